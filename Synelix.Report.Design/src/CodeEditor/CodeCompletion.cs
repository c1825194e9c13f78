using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Synelix.CSharp.Dom;
using Synelix.CSharp.ReflectFactory;

namespace Synelix.CodeEditor.CodeCompletion
{
    /// <summary>
    /// 代码完成与提示共用的参数；分析线程替换其中的分析结果
    /// </summary>
    public class CodeCompletionParams
    {
        public Form ParentForm;
        public CodeEditorControl Editor;
        public string DummyFileName;
        public SynelixLanguageProperties LanguageProperties;
        public ImageList ImageList;
        public SynelixProjectContentRegistry ProjectContentRegistry;
        public SynelixDefaultProjectContent ProjectContent;
        public ISynelixCompilationUnit LastCompilationUnit;
        /// <summary>
        /// Volatile because the analysis thread replaces this while the UI thread reads it.
        /// </summary>
        private volatile SynelixParseInformation FParseInformation;

        public SynelixParseInformation ParseInformation
        {
            get { return FParseInformation; }
            set { FParseInformation = value; }
        }

        public bool IsVisualBasic
        {
            get { return LanguageProperties == SynelixLanguageProperties.VBNet; }
        }

        /// <summary>
        /// 分析给定的完整代码。后台分析的结果最多晚两秒，其中的位置与正在编辑的代码对不上，
        /// 所以完成和提示用当前代码现分析一次；分析失败时用最近的结果。
        /// </summary>
        public ISynelixCompilationUnit ParseCodes(string codes)
        {
            try
            {
                using (ISynelixParser parser = SynelixParserFactory.CreateParser(IsVisualBasic ? SupportedLanguage.VBNet : SupportedLanguage.CSharp, new System.IO.StringReader(codes)))
                {
                    // Method bodies are not parsed. Local variables are found from the text by
                    // SynelixResolver.FindLocalType instead.
                    parser.ParseMethodBodies = false;
                    parser.Parse();
                    SynelixReflectFactoryASTConvertVisitor visitor = new SynelixReflectFactoryASTConvertVisitor(ProjectContent, IsVisualBasic ? SupportedLanguage.VBNet : SupportedLanguage.CSharp);
                    parser.CompilationUnit.AcceptVisitor(visitor, null);
                    return visitor.Cu;
                }
            }
            catch
            {
                // Any parse failure falls back to the last background result, which is null before
                // the first analysis.
                return CompilationUnit;
            }
        }

        /// <summary>
        /// 最近分析得到的编译单元
        /// </summary>
        public ISynelixCompilationUnit CompilationUnit
        {
            get
            {
                // Read once so that a replacement between the null check and the access cannot be
                // seen.
                SynelixParseInformation info = FParseInformation;
                return info == null ? null : info.MostRecentCompilationUnit;
            }
        }
    }

    /// <summary>
    /// 代码完成：输入“.”后列出左边表达式所指类的成员，Ctrl+空格列出当前类的成员及局部可见的类。
    /// 上下键选择，回车或Tab插入，Esc关闭。
    /// </summary>
    public class CodeCompletionKeyHandler
    {
        private CodeCompletionParams FParams;
        private ListBox FList;
        private int FWordStart;
        private List<SynelixMember> FItems = new List<SynelixMember>();

        public CodeCompletionKeyHandler(CodeCompletionParams completionParams)
        {
            FParams = completionParams;
        }

        private CodeEditorControl Editor { get { return FParams.Editor; } }

        public void Attach()
        {
            Editor.KeyDown += new KeyEventHandler(Editor_KeyDown);
            Editor.KeyPress += new KeyPressEventHandler(Editor_KeyPress);
            Editor.KeyUp += new KeyEventHandler(Editor_KeyUp);
            Editor.MouseDown += delegate { HideList(); };
            Editor.Disposed += delegate { if (FList != null) FList.Dispose(); };
        }

        private bool ListVisible { get { return FList != null && FList.Visible; } }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Space is checked before the visibility test, so it opens the list at any time.
            // SuppressKeyPress keeps the space out of the text.
            if (e.Control && e.KeyCode == Keys.Space)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                ShowCompletion(false);
                return;
            }
            if (!ListVisible) return;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    if (FList.SelectedIndex > 0) FList.SelectedIndex--;
                    break;
                case Keys.Down:
                    if (FList.SelectedIndex < FList.Items.Count - 1) FList.SelectedIndex++;
                    break;
                case Keys.PageUp:
                    // A page is 8 items, because the list is 160 pixels high with 18-pixel rows.
                    FList.SelectedIndex = Math.Max(0, FList.SelectedIndex - 8);
                    break;
                case Keys.PageDown:
                    FList.SelectedIndex = Math.Min(FList.Items.Count - 1, FList.SelectedIndex + 8);
                    break;
                case Keys.Enter:
                case Keys.Tab:
                    InsertSelected();
                    break;
                case Keys.Escape:
                    HideList();
                    break;
                default:
                    // Other keys reach the editor, so typing goes on and Editor_KeyUp narrows the
                    // selection.
                    return;
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        private void Editor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' && !Editor.ReadOnly)
            {
                HideList();
                // 点号插入之后再分析
                Editor.BeginInvoke(new MethodInvoker(delegate { ShowCompletion(true); }));
            }
            else if (ListVisible && !char.IsLetterOrDigit(e.KeyChar) && e.KeyChar != '_' && e.KeyChar != '\b')
            {
                HideList();
            }
        }

        private void Editor_KeyUp(object sender, KeyEventArgs e)
        {
            if (!ListVisible) return;
            // Navigation keys are skipped so the prefix search does not undo the user's choice.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown) return;
            int caret = Editor.SelectionStart;
            // The caret has moved before the word, for example by backspacing over the dot.
            if (caret < FWordStart) { HideList(); return; }
            // FWordStart and caret are indexes into Editor.Text, not into Codes.
            string typed = Editor.Text.Substring(FWordStart, caret - FWordStart);
            for (int i = 0; i < FItems.Count; i++)
            {
                // When nothing matches, the current selection stays as it is.
                if (FItems[i].Name.StartsWith(typed, StringComparison.OrdinalIgnoreCase))
                {
                    FList.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// 取可完成的成员，并在光标下方显示列表
        /// </summary>
        private void ShowCompletion(bool afterDot)
        {
            ISynelixProjectContent pc = FParams.ProjectContent;
            if (pc == null) return;
            string codes = Editor.Codes;
            ISynelixCompilationUnit cu = FParams.ParseCodes(codes);
            int caret = Editor.SelectionStart;
            int wordStart = caret;
            string text = Editor.Text;
            while (wordStart > 0 && (char.IsLetterOrDigit(text[wordStart - 1]) || text[wordStart - 1] == '_')) wordStart--;
            // Text indexes are mapped to Codes offsets before resolving. An offset beyond Codes
            // ends the request.
            int offset = Editor.CodesOffset(wordStart);
            if (offset > codes.Length) return;

            List<SynelixMember> items = new List<SynelixMember>();
            if (afterDot)
            {
                if (offset < 1 || codes[offset - 1] != '.') return;
                // offset - 1 leaves out the dot itself.
                string expression = SynelixResolver.GetExpressionBefore(codes, offset - 1);
                SynelixResolveResult r = SynelixResolver.ResolveExpression(expression, codes, offset, cu, pc);
                if (r == null || r.Class == null) return;
                items = SynelixResolver.GetMembers(r.Class, r.IsTypeAccess, cu, pc);
            }
            else
            {
                SynelixClass enclosing = SynelixResolver.EnclosingClass(cu, offset);
                if (enclosing != null)
                    items = SynelixResolver.GetMembers(enclosing, false, cu, pc);
                if (cu != null)
                {
                    // Classes of the unit are appended after the sorted members as extra entries.
                    // ReturnType holds the kind word.
                    foreach (SynelixClass c in cu.Classes)
                    {
                        SynelixMember m = new SynelixMember();
                        m.Name = c.Name;
                        m.Kind = c.Kind;
                        m.ReturnType = c.Kind == SynelixMemberKind.Interface ? "interface" : (c.Kind == SynelixMemberKind.Enum ? "enum" : "class");
                        items.Add(m);
                    }
                }
            }
            // With nothing to show, the previous items and word start stay as they were.
            if (items.Count == 0) return;
            FItems = items;
            FWordStart = wordStart;
            ShowList(caret);
        }

        private void ShowList(int caret)
        {
            // The list is placed on the form so it can extend past the editor's bounds.
            Form form = FParams.ParentForm ?? Editor.FindForm();
            if (form == null) return;
            if (FList == null)
            {
                FList = new ListBox();
                FList.DrawMode = DrawMode.OwnerDrawFixed;
                FList.ItemHeight = 18;
                FList.IntegralHeight = false;
                FList.Size = new Size(260, 160);
                FList.DrawItem += new DrawItemEventHandler(List_DrawItem);
                FList.DoubleClick += delegate { InsertSelected(); };
                FList.KeyDown += delegate (object s, KeyEventArgs e)
                {
                    if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab) { InsertSelected(); e.Handled = true; }
                    else if (e.KeyCode == Keys.Escape) { HideList(); e.Handled = true; }
                };
            }
            if (FList.Parent != form) form.Controls.Add(FList);
            FList.BeginUpdate();
            FList.Items.Clear();
            foreach (SynelixMember m in FItems) FList.Items.Add(m.Name);
            FList.EndUpdate();
            // Items is never empty here, so index 0 exists.
            FList.SelectedIndex = 0;
            Point p = Editor.GetPositionFromCharIndex(Math.Max(0, Math.Min(caret, Editor.TextLength)));
            // Placed one line below the caret, with 2 pixels of spacing.
            p.Y += Editor.Font.Height + 2;
            p = form.PointToClient(Editor.PointToScreen(p));
            if (p.X + FList.Width > form.ClientSize.Width) p.X = Math.Max(0, form.ClientSize.Width - FList.Width);
            // Flipped above the caret line if it would overflow the bottom of the form.
            if (p.Y + FList.Height > form.ClientSize.Height) p.Y = Math.Max(0, p.Y - FList.Height - Editor.Font.Height - 4);
            FList.Location = p;
            FList.Visible = true;
            FList.BringToFront();
            // Focus goes back to the editor so keys keep arriving at Editor_KeyDown.
            Editor.Focus();
        }

        private void List_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= FItems.Count) return;
            SynelixMember m = FItems[e.Index];
            int x = e.Bounds.Left + 2;
            ImageList images = FParams.ImageList;
            // Kind is used as the image index, so the image list must follow the order of
            // SynelixMemberKind.
            if (images != null && (int)m.Kind < images.Images.Count)
            {
                images.Draw(e.Graphics, x, e.Bounds.Top + (e.Bounds.Height - images.ImageSize.Height) / 2, (int)m.Kind);
                x += images.ImageSize.Width + 2;
            }
            TextRenderer.DrawText(e.Graphics, m.Name, e.Font, new Point(x, e.Bounds.Top + 2),
                (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : SystemColors.WindowText);
            e.DrawFocusRectangle();
        }

        private void InsertSelected()
        {
            if (!ListVisible || FList.SelectedIndex < 0) { HideList(); return; }
            // FList was filled from FItems in the same order, so the index applies to both.
            string name = FItems[FList.SelectedIndex].Name;
            int caret = Editor.SelectionStart;
            // If the caret is before the word start, nothing is inserted and the list is only
            // closed.
            if (caret >= FWordStart)
            {
                Editor.Select(FWordStart, caret - FWordStart);
                Editor.SelectedText = name;
            }
            HideList();
            Editor.Focus();
        }

        private void HideList()
        {
            if (FList != null) FList.Visible = false;
        }
    }

    /// <summary>
    /// 鼠标停在标识符上时显示它的声明
    /// </summary>
    public class CodeToolTipProvider
    {
        private CodeCompletionParams FParams;
        private ToolTip FToolTip;
        private int FLastIndex = -1;

        public CodeToolTipProvider(CodeCompletionParams completionParams)
        {
            FParams = completionParams;
        }

        private CodeEditorControl Editor { get { return FParams.Editor; } }

        public void Attach()
        {
            FToolTip = new ToolTip();
            Editor.MouseMove += new MouseEventHandler(Editor_MouseMove);
            Editor.MouseLeave += delegate { FToolTip.Hide(Editor); FLastIndex = -1; };
            Editor.Disposed += delegate { FToolTip.Dispose(); };
        }

        private void Editor_MouseMove(object sender, MouseEventArgs e)
        {
            string text = Editor.Text;
            if (text.Length == 0) return;
            int index = Editor.GetCharIndexFromPosition(e.Location);
            if (index < 0 || index >= text.Length) return;
            int start = index, end = index;
            while (start > 0 && IsWordChar(text[start - 1])) start--;
            while (end < text.Length && IsWordChar(text[end])) end++;
            if (end == start) { FToolTip.Hide(Editor); FLastIndex = -1; return; }
            // Same word as last time, so no new analysis runs on each mouse move.
            if (start == FLastIndex) return;
            FLastIndex = start;
            string tip = GetToolTip(start, end);
            if (tip == null)
                FToolTip.Hide(Editor);
            else
                FToolTip.Show(tip, Editor, e.X + 12, e.Y + 18, 4000);
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        private string GetToolTip(int start, int end)
        {
            ISynelixProjectContent pc = FParams.ProjectContent;
            if (pc == null) return null;
            string codes = Editor.Codes;
            ISynelixCompilationUnit cu = FParams.ParseCodes(codes);
            // The word's end is used so the whole hovered identifier, together with any "a.b."
            // before it, is resolved.
            int offset = Editor.CodesOffset(end);
            if (offset > codes.Length) return null;
            string expression = SynelixResolver.GetExpressionBefore(codes, offset);
            SynelixResolveResult r = SynelixResolver.ResolveExpression(expression, codes, offset, cu, pc);
            if (r == null) return null;
            // A local shows as "type name".
            if (r.LocalType != null) return r.LocalType + " " + Editor.Text.Substring(start, end - start);
            if (r.Member != null) return r.Member.Signature;
            if (r.Class != null) return (r.Class.Kind == SynelixMemberKind.Interface ? "interface " : (r.Class.Kind == SynelixMemberKind.Enum ? "enum " : "class ")) + r.Class.FullName;
            return null;
        }
    }
}
