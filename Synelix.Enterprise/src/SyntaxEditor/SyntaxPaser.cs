/*
 * Splits an editor's lines into sentence collections and renders them back as RTF, with colour,
 * bold and italic for each sentence looked up through the editor from its Prop. Paser must run
 * first: BuildRTF and GetFormatText read the list it leaves, and both treat a null list as no
 * text. BuildRTF writes the header, font table, colour table and body in that order. The body
 * indexes into the colour table that the colour-table step has just rebuilt. The four keyword
 * lists are static, so assigning one on any instance changes it for all instances.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Synelix.Enterprise.SyntaxEditor
{
    /// <summary>
    /// 语法解析对象
    /// </summary>
    public class SyntaxPaser
    {
        private ColorTable FColorTable;
        /// <summary>
        /// Holds one collection per editor line. It is null before the first Paser call and after
        /// Paser runs on an empty editor.
        /// </summary>
        private SentenceCollection[] FSentencesList;

        /// <summary>
        /// Static, so these lists are shared by every SyntaxPaser instance.
        /// </summary>
        private static string[] FCommands;
        private static string[] FDataTypes;
        private static string[] FTableNames;
        private static string[] FExtKeywords;

        /// <summary>
        /// 语法解析对象构造函数
        /// </summary>
        public SyntaxPaser()
            : base()
        {
            FColorTable = new ColorTable();
        }
                
        //取得RTF文件样式
        private string GetRTFHead()
        {
            // Declares the ANSI code page 936 and default font 0, which matches the single \f0
            // entry of the font table.
            return @"{\rtf1\fbidis\ansi\ansicpg936\deff0\deflang1033\deflangfe2052" + "\r\n";
        }

        //取得字体表
        private string GetRTFFontTable(SyntaxRichEditor Editor)
        {
            // A single font entry, f0, named after the editor's current font.
            return (@"{\fonttbl{\f0\fnil\fcharset134 " + Editor.Font.Name + @";}}" + "\r\n");
        }

        //生成颜色列表
        private void UpdateColorTable(SyntaxRichEditor Editor)
        {
            // Entry 0 is always the editor's ForeColor. Each distinct sentence colour is then
            // added once, in first-seen order. For example, Black foreground with sentences Blue,
            // Black, Red gives [Black, Blue, Red].
            this.ColorTable.Clear();
            this.ColorTable.Add(Editor.ForeColor);

            if (!Object.ReferenceEquals(FSentencesList, null))
            {
                Color TempColor;
                for (int I = 0; I < FSentencesList.Length; I++)
                {
                    for (int J = 0; J < FSentencesList[I].Count; J++)
                    {
                        TempColor = Editor.GetColorByStringProp(FSentencesList[I][J].Prop);
                        if (this.ColorTable.IndexOf(TempColor) == -1)
                        {
                            this.ColorTable.Add(TempColor);
                        }
                    }
                }
            }
        }

        //取得颜色列表
        private string GetRTFColorTable(SyntaxRichEditor Editor)
        {
            // Rebuilds the table first, so the output always matches the current sentences.
            UpdateColorTable(Editor);

            // The bare ";" is an empty first RTF colour slot, so ColorTable[i] becomes RTF colour
            // i+1. With [Black, Blue, Red], Blue is \cf2.
            string Result = @"{\colortbl ;";
            for (int I = 0; I < this.ColorTable.Count; I++)
            {
                Result += string.Format(@"\red{0}\green{1}\blue{2};",
                    this.ColorTable[I].R, this.ColorTable[I].G, this.ColorTable[I].B);
            }
            Result += "}";
            return Result + "\r\n";
        }

        //取得插入文本段
        private string GetRTFText(SyntaxRichEditor Editor)
        {
            string Result = "";

            Color TempColor;
            bool BoldFlag = false;
            bool ItalicFlag = false;
            string Bold = "";
            string Italic = "";

            bool TempBold = false;
            bool TempItalic = false;

            if (!Object.ReferenceEquals(FSentencesList, null))
            {
                int ColorIndex;
                for (int I = 0; I < FSentencesList.Length; I++)
                {
                    for (int J = 0; J < FSentencesList[I].Count; J++)
                    {
                        TempColor = Editor.GetColorByStringProp(FSentencesList[I][J].Prop);
                        // A colour missing from the table falls back to entry 0 (the foreground
                        // colour). The +1 then skips the empty first RTF slot.
                        ColorIndex = this.ColorTable.IndexOf(TempColor);
                        if (ColorIndex < 0) ColorIndex = 0;
                        ColorIndex++;

                        TempBold = Editor.GetBoldByStringProp(FSentencesList[I][J].Prop);
                        TempItalic = Editor.GetItalicByStringProp(FSentencesList[I][J].Prop);

                        // A control word is written only when the state changes: runs Bold, Bold,
                        // Plain emit "\b", "", "\b0". The flags persist across lines because they
                        // are declared outside the loops.
                        if (TempBold)
                        {
                            if (BoldFlag) Bold = ""; else Bold = @"\b";
                            BoldFlag = true;
                        }
                        else
                        {
                            if (BoldFlag) Bold = @"\b0"; else Bold = "";
                            BoldFlag = false;
                        }

                        if (TempItalic)
                        {
                            if (ItalicFlag) Italic = ""; else Italic = @"\i";
                            ItalicFlag = true;
                        }
                        else
                        {
                            if (ItalicFlag) Italic = @"\i0"; else Italic = "";
                            ItalicFlag = false;
                        }

                        // Each run selects its colour, optional bold and italic, and size \fs20
                        // (10 points, since RTF sizes are half-points). Each backslash in the text
                        // becomes the hex escape \'5c.
                        Result += string.Format(@"\cf{0}{1}{2}\fs20 {3}",
                            ColorIndex.ToString(), Bold, Italic,
                            FSentencesList[I][J].Text.Replace(@"\".ToString(),
                            @"\'" + Convert.ToString(92, 16)));
                    }
                    // Every line ends with \par; only the last one also gets a CRLF.
                    if (I < FSentencesList.Length - 1)
                    {
                        Result += @"\par";
                    }
                    else
                    {
                        Result += @"\par" + "\r\n";
                    }
                }
            }
            // Braces are escaped after assembly. The control words contain no braces, so only
            // braces in the sentence text are affected.
            Result = Result.Replace("{", @"\{");
            Result = Result.Replace("}", @"\}");

            return Result;
        }

        /// <summary>
        /// 解析文本内容分析句子结构
        /// </summary>
        /// <param name="Editor">编辑控件</param>
        public void Paser(SyntaxRichEditor Editor)
        {
            // Empty editor: clears any previous collections, sets the list to null so later calls
            // emit no text, then forces a garbage collection.
            if (Editor.Lines.Length == 0)
            {
                if (!Object.ReferenceEquals(FSentencesList, null))
                {
                    for (int I = 0; I < FSentencesList.Length; I++)
                    {
                        FSentencesList[I].Clear();
                    }
                }
                FSentencesList = null;
                GC.Collect();
                return;
            }

            // Each line is analysed in a scratch collection, and the resulting sentences are
            // copied into a fresh collection. The scratch array is then dropped.
            FSentencesList = new SentenceCollection[Editor.Lines.Length];
            SentenceCollection[] Temp = new SentenceCollection[Editor.Lines.Length];
            for (int I = 0; I < Editor.Lines.Length; I++)
            {
                FSentencesList[I] = new SentenceCollection(this);
                Temp[I] = new SentenceCollection(this);

                Temp[I].AnalyseText(Editor.Lines[I]);
                Sentence[] SentenceList = Temp[I].GetAnalyseSentenceList();
                // A null result leaves that line's collection empty, but the line still produces a
                // \par in the RTF.
                if (!Object.ReferenceEquals(SentenceList, null))
                {
                    for (int J = 0; J < SentenceList.Length; J++)
                    {
                        FSentencesList[I].Add(SentenceList[J]);
                    }
                }
            }
        }

        /// <summary>
        /// 创建RTF数据
        /// </summary>
        /// <param name="Editor">编辑控件</param>
        public string BuildRTF(SyntaxRichEditor Editor)
        {
            // The order matters: the colour table must be rebuilt before GetRTFText looks up
            // indices in it. The closing brace ends the group that the header opened.
            string Result = "";
            Result += GetRTFHead();
            Result += GetRTFFontTable(Editor);
            Result += GetRTFColorTable(Editor);
            Result += @"\viewkind4\uc1\pard";
            Result += GetRTFText(Editor);
            Result += "}";

            return Result;
        }

        /// <summary>
        /// 取得格式化文本
        /// </summary>
        public string GetFormatText()
        {
            // Formats each line's collection and combines the results with ConvertTool.ToString.
            // Returns "" when Paser has produced no list.
            if (!Object.ReferenceEquals(FSentencesList, null))
            {
                string[] Texts=new string[FSentencesList.Length];
                for (int I = 0; I < FSentencesList.Length; I++)
                {
                    Texts[I]=FSentencesList[I].FormatText();
                }
                return ConvertTool.ToString(Texts);
            }
            return "";
        }

        /// <summary>
        /// 取得句子列表
        /// </summary>
        public SentenceCollection[] SentencesList
        {
            // Returns the internal array itself, so callers see the same collections the parser
            // renders.
            get { return FSentencesList; }
        }

        /// <summary>
        /// 取得颜色列表
        /// </summary>
        public ColorTable ColorTable
        {
            // Its contents reflect the most recent BuildRTF call.
            get { return FColorTable; }
        }

        /// <summary>
        /// 命令列表
        /// </summary>
        public string[] Commands
        {
            get { return FCommands; }
            // Writes the static field, affecting every instance.
            set { FCommands = value; }
        }

        /// <summary>
        /// 数据类型列表
        /// </summary>
        public string[] DataTypes
        {
            get { return FDataTypes; }
            set { FDataTypes = value; }
        }

        /// <summary>
        /// 表名列表
        /// </summary>
        public string[] TableNames
        {
            get { return FTableNames; }
            set { FTableNames = value; }
        }

        /// <summary>
        /// 其他关键字列表
        /// </summary>
        public string[] ExtKeywords
        {
            get { return FExtKeywords; }
            set { FExtKeywords = value; }
        }
    }
}
