/*
 * Provides a modal dialog for editing, compiling and testing the C# program generated for a
 * GridReport. ShowCompiler stores the report. The toolbar buttons then regenerate the source into
 * the editor and compile it through the report's Compiler. After a compile they list expression
 * cells and print events, so that a cell value can be evaluated or an event method looked up. Each
 * action's output replaces the text of the lower read-only box. On load, code completion is set up
 * and a background thread reparses the editor text every two seconds to keep completion
 * information current.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Text;
using System.Reflection;

using Synelix.Report;
using Synelix.Enterprise;
using Synelix.CSharp.ReflectFactory;
using Synelix.CSharp.Dom;

namespace Synelix.Report.Design
{
    public class CompilerForm : DesignForm
    {
        private System.ComponentModel.IContainer components;
        private TabControl tabPage_Event;
        private TabPage tabPage_Script;
        private Panel panel_Script;
        private Panel panel_Debug;
        private TextBox textBox_Debug;
        private ToolStrip toolStrip_Script;
        private ToolStripButton Button_Refresh;
        private ToolStripButton Button_Compiler;
        private Splitter splitter;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton Button_GetCellValue;
        private ToolStripComboBox ComboBox_GetValue;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton Button_Event;
        private ToolStripComboBox ComboBox_Event;
        private Synelix.CodeEditor.CodeEditorControl Editor;
        /// <summary>
        /// Completion state read by the background parser; it is null until DoInitCodeParse runs in
        /// OnLoad.
        /// </summary>
        private Synelix.CodeEditor.CodeCompletion.CodeCompletionParams FCodeCompletionParams;
        private Thread FParserThread;

        /// <summary>
        /// Report whose code is edited and compiled; every button handler dereferences it, so it
        /// must be set by ShowCompiler first.
        /// </summary>
        private GridReport FReport;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the editor fills the upper panel above a splitter, and a
        /// bottom-docked panel holds the toolbar and the multiline, read-only, non-wrapping output
        /// box; each button's Click is wired to its handler here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Synelix.Report.Design.CompilerForm));
            this.tabPage_Event = new System.Windows.Forms.TabControl();
            this.tabPage_Script = new System.Windows.Forms.TabPage();
            this.panel_Script = new System.Windows.Forms.Panel();
            this.splitter = new System.Windows.Forms.Splitter();
            this.panel_Debug = new System.Windows.Forms.Panel();
            this.textBox_Debug = new System.Windows.Forms.TextBox();
            this.toolStrip_Script = new System.Windows.Forms.ToolStrip();
            this.Button_Refresh = new System.Windows.Forms.ToolStripButton();
            this.Button_Compiler = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Button_GetCellValue = new System.Windows.Forms.ToolStripButton();
            this.ComboBox_GetValue = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.Button_Event = new System.Windows.Forms.ToolStripButton();
            this.ComboBox_Event = new System.Windows.Forms.ToolStripComboBox();
            this.Editor = new Synelix.CodeEditor.CodeEditorControl();
            this.tabPage_Event.SuspendLayout();
            this.tabPage_Script.SuspendLayout();
            this.panel_Script.SuspendLayout();
            this.panel_Debug.SuspendLayout();
            this.toolStrip_Script.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage_Event
            // 
            this.tabPage_Event.Controls.Add(this.tabPage_Script);
            this.tabPage_Event.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage_Event.Location = new System.Drawing.Point(0, 0);
            this.tabPage_Event.Name = "tabPage_Event";
            this.tabPage_Event.SelectedIndex = 0;
            this.tabPage_Event.Size = new System.Drawing.Size(697, 559);
            this.tabPage_Event.TabIndex = 12;
            // 
            // tabPage_Script
            // 
            this.tabPage_Script.Controls.Add(this.panel_Script);
            this.tabPage_Script.Controls.Add(this.panel_Debug);
            this.tabPage_Script.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Script.Name = "tabPage_Script";
            this.tabPage_Script.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Script.Size = new System.Drawing.Size(689, 533);
            this.tabPage_Script.TabIndex = 2;
            this.tabPage_Script.Text = "脚本";
            this.tabPage_Script.UseVisualStyleBackColor = true;
            // 
            // panel_Script
            // 
            this.panel_Script.Controls.Add(this.Editor);
            this.panel_Script.Controls.Add(this.splitter);
            this.panel_Script.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Script.Location = new System.Drawing.Point(3, 3);
            this.panel_Script.Name = "panel_Script";
            this.panel_Script.Size = new System.Drawing.Size(683, 327);
            this.panel_Script.TabIndex = 25;
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter.Location = new System.Drawing.Point(0, 324);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(683, 3);
            this.splitter.TabIndex = 14;
            this.splitter.TabStop = false;
            // 
            // panel_Debug
            // 
            this.panel_Debug.Controls.Add(this.textBox_Debug);
            this.panel_Debug.Controls.Add(this.toolStrip_Script);
            this.panel_Debug.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Debug.Location = new System.Drawing.Point(3, 330);
            this.panel_Debug.Name = "panel_Debug";
            this.panel_Debug.Size = new System.Drawing.Size(683, 200);
            this.panel_Debug.TabIndex = 24;
            // 
            // textBox_Debug
            // 
            this.textBox_Debug.BackColor = System.Drawing.Color.White;
            this.textBox_Debug.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Debug.Location = new System.Drawing.Point(0, 25);
            this.textBox_Debug.Multiline = true;
            this.textBox_Debug.Name = "textBox_Debug";
            this.textBox_Debug.ReadOnly = true;
            this.textBox_Debug.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Debug.Size = new System.Drawing.Size(683, 175);
            this.textBox_Debug.TabIndex = 24;
            this.textBox_Debug.WordWrap = false;
            // 
            // toolStrip_Script
            // 
            this.toolStrip_Script.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Button_Refresh,
            this.Button_Compiler,
            this.toolStripSeparator1,
            this.Button_GetCellValue,
            this.ComboBox_GetValue,
            this.toolStripSeparator2,
            this.Button_Event,
            this.ComboBox_Event});
            this.toolStrip_Script.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_Script.Name = "toolStrip_Script";
            this.toolStrip_Script.Size = new System.Drawing.Size(683, 25);
            this.toolStrip_Script.TabIndex = 23;
            // 
            // Button_Refresh
            // 
            this.Button_Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Refresh.Name = "Button_Refresh";
            this.Button_Refresh.Size = new System.Drawing.Size(36, 22);
            this.Button_Refresh.Text = "刷新";
            this.Button_Refresh.Click += new System.EventHandler(this.Button_Refresh_Click);
            // 
            // Button_Compiler
            // 
            this.Button_Compiler.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Compiler.Name = "Button_Compiler";
            this.Button_Compiler.Size = new System.Drawing.Size(36, 22);
            this.Button_Compiler.Text = "编译";
            this.Button_Compiler.Click += new System.EventHandler(this.Button_Compiler_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // Button_GetCellValue
            // 
            this.Button_GetCellValue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_GetCellValue.Name = "Button_GetCellValue";
            this.Button_GetCellValue.Size = new System.Drawing.Size(36, 22);
            this.Button_GetCellValue.Text = "取值";
            this.Button_GetCellValue.Click += new System.EventHandler(this.Button_GetCellValue_Click);
            // 
            // ComboBox_GetValue
            // 
            this.ComboBox_GetValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_GetValue.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.ComboBox_GetValue.Name = "ComboBox_GetValue";
            this.ComboBox_GetValue.Size = new System.Drawing.Size(180, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // Button_Event
            // 
            this.Button_Event.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Event.Name = "Button_Event";
            this.Button_Event.Size = new System.Drawing.Size(60, 22);
            this.Button_Event.Text = "语法检查";
            this.Button_Event.Click += new System.EventHandler(this.Button_Event_Click);
            // 
            // ComboBox_Event
            // 
            this.ComboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Event.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.ComboBox_Event.Name = "ComboBox_Event";
            this.ComboBox_Event.Size = new System.Drawing.Size(200, 25);
            // 
            // Editor
            // 
            this.Editor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Editor.GetCodesEvent = null;
            this.Editor.IsReadOnly = false;
            this.Editor.LineViewerStyle = Synelix.CodeEditor.Document.LineViewerStyle.FullRow;
            this.Editor.Location = new System.Drawing.Point(0, 0);
            this.Editor.Name = "Editor";
            this.Editor.PrefixLength = 0;
            this.Editor.PrefixLine = 0;
            this.Editor.ShowLineNumbers = false;
            this.Editor.Size = new System.Drawing.Size(683, 324);
            this.Editor.TabIndex = 41;
            // 
            // CompilerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(697, 559);
            this.Controls.Add(this.tabPage_Event);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(230, 490);
            this.Name = "CompilerForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "报表编译器";
            this.tabPage_Event.ResumeLayout(false);
            this.tabPage_Script.ResumeLayout(false);
            this.panel_Script.ResumeLayout(false);
            this.panel_Debug.ResumeLayout(false);
            this.panel_Debug.PerformLayout();
            this.toolStrip_Script.ResumeLayout(false);
            this.toolStrip_Script.PerformLayout();
            this.ResumeLayout(false);

        }

        public CompilerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the report, then shows the form modally, owned by PF when one is given and with
        /// no explicit owner otherwise.
        /// </summary>
        public void ShowCompiler(GridReport reporte, Form PF = null)
        {
            FReport = reporte;
            if (object.ReferenceEquals(PF, null))
                this.ShowDialog();
            else
                this.ShowDialog(PF);
        }

        private void Button_Refresh_Click(object sender, EventArgs e)
        {
            // Overwrites whatever is in the editor, including any manual edits, with source
            // regenerated from the current report.
            Editor.Text = FReport.Compiler.CreateReportCSharpCode(FReport);
        }

        private void Button_Compiler_Click(object sender, EventArgs e)
        {
            // Compiles the editor text rather than freshly regenerated source, so manual edits are
            // what gets built; CompileErrors is read afterwards, and null there means success.
            FReport.Compiler.CompileReportProgram(Editor.Text, FReport);
            StringBuilder SBUtil = new StringBuilder();
            try
            {
                SBUtil.Append("编译结果:\r\n");
                if (object.ReferenceEquals(FReport.Compiler.CompileErrors, null))
                {
                    SBUtil.Append(string.Empty.PadLeft(8, ' ') + "OK!" + "\r\n");
                }
                else
                {
                    SBUtil.Append(string.Empty.PadLeft(8, ' ') + "编译发生错误!" + "\r\n");
                    SBUtil.Append("\r\n");
                    SBUtil.Append("错误信息：" + "\r\n");
                    // Each error goes on its own line, indented by eight spaces like the status
                    // line above it.
                    for (int i = 0; i < FReport.Compiler.CompileErrors.Length; i++)
                        SBUtil.Append(string.Empty.PadLeft(8, ' ') + FReport.Compiler.CompileErrors[i] + "\r\n");
                }
                textBox_Debug.Clear();
                textBox_Debug.Text = SBUtil.ToString();
                //---防止数据重复
                ComboBox_GetValue.Items.Clear();
                ComboBox_Event.Items.Clear();
                // Walks every cell of every page; a cell with both print events contributes two
                // entries to ComboBox_Event.
                for (int p = 0; p < FReport.PageCount; p++)
                {
                    for (int i = 0; i < FReport.Pages[p].Cells.Count; i++)
                    {
                        // Only expression cells get a GetValue entry. The value button later parses the
                        // page and cell indexes back out of that name.
                        if (FReport.Pages[p].Cells[i].CellType == ReportCellType.DataType.Expression)
                        {
                            ComboBox_GetValue.Items.Add(FReport.Compiler.Get_CellGetValue_EventName(FReport.Pages[p].Cells[i]));
                        }
                        // An event is listed only when its code is non-null and not
                        // whitespace-only; the same rule applies to AfterPrintEvent below.
                        if (!object.ReferenceEquals(FReport.Pages[p].Cells[i].BeforePrintEvent, null) && FReport.Pages[p].Cells[i].BeforePrintEvent.Trim().Length > 0)
                        {
                            ComboBox_Event.Items.Add(FReport.Compiler.Get_CellBeforePrint_EventName(FReport.Pages[p].Cells[i]));
                        }
                        if (!object.ReferenceEquals(FReport.Pages[p].Cells[i].AfterPrintEvent, null) && FReport.Pages[p].Cells[i].AfterPrintEvent.Trim().Length > 0)
                        {
                            ComboBox_Event.Items.Add(FReport.Compiler.Get_CellAfterPrint_EventName(FReport.Pages[p].Cells[i]));
                        }
                    }
                }
            }
            finally
            {
                SBUtil = null;
            }
        }

        private void Button_GetCellValue_Click(object sender, EventArgs e)
        {
            // Evaluating a cell needs both compiled objects, so either being null means the last
            // compile failed or never ran, and the user gets a message instead.
            if (object.ReferenceEquals(FReport.Compiler.AssemblyObject, null) || object.ReferenceEquals(FReport.Compiler.ProgramObject, null))
            {
                System.Windows.Forms.MessageBox.Show(this, "编译未通过或未进行编译!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (ComboBox_GetValue.SelectedIndex >= 0)
            {
                StringBuilder SBUtil = new StringBuilder();
                // Recovers the indexes from the selected name: for text containing
                // Page_2_Cell_15_GetValue, the page digits run from pl+5 up to "_Cell_", giving 2,
                // and the cell digits run from cl+6 up to "_GetValue", giving 15.
                int pl = ComboBox_GetValue.Text.IndexOf("Page_");
                int cl = ComboBox_GetValue.Text.IndexOf("_Cell_");
                int il = ComboBox_GetValue.Text.IndexOf("_GetValue");
                int pageIndex = Convert.ToInt32(ComboBox_GetValue.Text.Substring(pl + 5, cl - pl - 5));
                int cellIndex = Convert.ToInt32(ComboBox_GetValue.Text.Substring(cl + 6, il - cl - 6));
                // The indexes come from names listed at the last compile, so the lookup relies on
                // the report's pages and cells still matching that state.
                ReportCell Cell = FReport.Pages[pageIndex].Cells[cellIndex];
                Object Value = Cell.GetValues();
                SBUtil.Append("运算结果:\r\n");
                // The branch depends on the compile errors, not on the value; with no errors the
                // value's ToString is shown.
                if (object.ReferenceEquals(FReport.Compiler.CompileErrors, null))
                {
                    SBUtil.Append(string.Empty.PadLeft(8, ' ') + Value.ToString() + "\r\n");
                }
                else
                {
                    SBUtil.Append(string.Empty.PadLeft(8, ' ') + "取值错误!" + "\r\n");
                    SBUtil.Append("\r\n");
                    SBUtil.Append("错误信息：" + "\r\n");
                    for (int i = 0; i < FReport.Compiler.CompileErrors.Length; i++)
                        SBUtil.Append(string.Empty.PadLeft(8, ' ') + FReport.Compiler.CompileErrors[i] + "\r\n");
                }
                textBox_Debug.Clear();
                textBox_Debug.Text = SBUtil.ToString();
            }
        }

        private void Button_Event_Click(object sender, EventArgs e)
        {
            if (object.ReferenceEquals(FReport.Compiler.AssemblyObject, null) || object.ReferenceEquals(FReport.Compiler.ProgramObject, null))
            {
                System.Windows.Forms.MessageBox.Show(this, "编译未通过或未进行编译!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (ComboBox_Event.SelectedIndex >= 0)
            {
                StringBuilder SBUtil = new StringBuilder();
                SBUtil.Append("检查结果:\r\n");
                // The check only asks whether the compiled program object exposes a method with
                // the selected name; the event code is not run.
                MethodInfo MI = FReport.Compiler.GetMethod(FReport.Compiler.ProgramObject, ComboBox_Event.Text);
                if (!object.ReferenceEquals(MI, null))
                {
                    SBUtil.Append(string.Empty.PadLeft(8, ' ') + "语法检查通过!" + "\r\n");
                }
                else
                {
                    SBUtil.Append(string.Empty.PadLeft(8, ' ') + "语法检查错误!" + "\r\n");
                    SBUtil.Append("\r\n");
                    SBUtil.Append("错误信息：" + "\r\n");
                    SBUtil.Append(string.Empty.PadLeft(8, ' ') + "事件[" + ComboBox_Event.Text + "]代码错误!");
                }
                textBox_Debug.Clear();
                textBox_Debug.Text = SBUtil.ToString();
            }
        }

        /// <summary>
        /// Must run before the parser thread starts, because ParseStep reads FCodeCompletionParams
        /// without checking it.
        /// </summary>
        protected void DoInitCodeParse()
        {
            this.FCodeCompletionParams = new CodeEditor.CodeCompletion.CodeCompletionParams();
            this.FCodeCompletionParams.ParentForm = this;
            this.FCodeCompletionParams.Editor = this.Editor;
            this.Editor.SetHighlighting("C#");
            this.FCodeCompletionParams.DummyFileName = "edited.cs";
            this.FCodeCompletionParams.LanguageProperties = SynelixLanguageProperties.CSharp;
            // Completion resolves types against the shared report project content, whose language
            // is set to the chosen language properties just below.
            this.FCodeCompletionParams.ProjectContentRegistry = ReportProjectContents.Registry;
            this.FCodeCompletionParams.ProjectContent = ReportProjectContents.DefaultProjectContent;
            this.FCodeCompletionParams.ProjectContent.Language = this.FCodeCompletionParams.LanguageProperties;
            // Gives completion a parse result before the first background parse finishes.
            this.FCodeCompletionParams.ParseInformation = new SynelixParseInformation(new SynelixDefaultCompilationUnit(this.FCodeCompletionParams.ProjectContent));

        }

        /// <summary>
        /// Runs on the background thread: one parse step, then a two-second pause, until the form
        /// is disposed; disposal is checked only between steps.
        /// </summary>
        protected void ParserThread()
        {
            while (true)
            {
                if (this.IsDisposed)
                {
                    break;
                }
                this.ParseStep();
                Thread.Sleep(2000);
            }
        }

        private void ParseStep()
        {
            if (object.ReferenceEquals(this, null))
            {
                return;
            }
            // Any exception in a step, such as a parse failure or an Invoke on a form that is
            // closing, is swallowed, and the next pass tries again.
            try
            {
                string code = null;
                // Controls belong to the UI thread, so the text is read through Invoke, which
                // blocks until the UI thread has returned it.
                this.Invoke(new MethodInvoker(() =>
                {
                    code = GetEditorText();
                }));
                TextReader textReader = new StringReader(code);

                SupportedLanguage lang;
                if (this.FCodeCompletionParams.IsVisualBasic)
                {
                    lang = SupportedLanguage.VBNet;
                }
                else
                {
                    lang = SupportedLanguage.CSharp;
                }
                ISynelixCompilationUnit cu;
                using (var parser = SynelixParserFactory.CreateParser(lang, textReader))
                {
                    // Only declarations are parsed, not method bodies.
                    parser.ParseMethodBodies = false;
                    parser.Parse();
                    cu = ConvertCompilationUnit(parser.CompilationUnit);
                }
                // The previous unit is passed so the project content replaces it under the same
                // dummy file name; LastCompilationUnit is reassigned only after this call so the
                // old unit is still what gets passed.
                this.FCodeCompletionParams.ProjectContent.UpdateCompilationUnit(this.FCodeCompletionParams.LastCompilationUnit, cu, this.FCodeCompletionParams.DummyFileName);
                this.FCodeCompletionParams.LastCompilationUnit = cu;
                this.FCodeCompletionParams.ParseInformation = new SynelixParseInformation(cu);
            }
            catch
            {
            }
        }

        private string GetEditorText()
        {
            return this.Editor.Text;
        }

        /// <summary>
        /// Turns the parser's syntax tree into the completion model by running a visitor over it,
        /// using the same language choice as ParseStep.
        /// </summary>
        private ISynelixCompilationUnit ConvertCompilationUnit(SynelixCompilationUnit cu)
        {
            SupportedLanguage lang;
            if (this.FCodeCompletionParams.IsVisualBasic)
            {
                lang = SupportedLanguage.VBNet;
            }
            else
            {
                lang = SupportedLanguage.CSharp;
            }
            var visitor = new SynelixReflectFactoryASTConvertVisitor(this.FCodeCompletionParams.ProjectContent, lang);
            cu.AcceptVisitor(visitor, null);
            return visitor.Cu;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!object.ReferenceEquals(this.Editor, null))
            {
                this.DoInitCodeParse();

                this.FParserThread = new Thread(new ThreadStart(ParserThread));
                // A background thread does not keep the process alive once the form and
                // application close.
                this.FParserThread.IsBackground = true;
                this.FParserThread.Start();
            }
        }
    }
}
