/*
 * Splits SQL-like text into a tree of Sentence nodes, tags each node with a StringProp, and can
 * rebuild spaced text from that tree. SyntaxGlobal holds the static tables shared by all
 * sentences: the quote, comment, comma and dot marks, the operator list, command and data-type
 * lists split lazily from SQLKeyWords, and settable table names and extra keywords. A Sentence
 * with Prop None is broken up by AnalyseText(string,int). Each child then runs the parameterless
 * AnalyseText to classify itself or split further. FormatText and GetAnalyseSentenceList walk the
 * finished tree.
 */
using System;
using System.Collections;

namespace Synelix.Enterprise.SyntaxEditor
{
    #region 基本对象
    /// <summary>
    /// 总体参数
    /// </summary>
    public static class SyntaxGlobal
    {
        /// <summary>
        /// 设置值分隔符
        /// </summary>
        public static char QuoteChar = '\'';

        /// <summary>
        /// 备注分隔符
        /// </summary>
        public static string NoteChars = "//";

        /// <summary>
        /// 分隔符
        /// </summary>
        public static string CommaChar = ",";

        /// <summary>
        /// 分隔符
        /// </summary>
        public static string DotChar = ".";

        /// <summary>
        /// 操作符
        /// </summary>
        public static string[] Operation = new string[] { "+", "-", "*", "/", "||", "<>", ">=", "<=", ">", "<", "=", "(", ")", ",", " " };

        /// <summary>
        /// 表达式
        /// </summary>
        public static string[] Expression = new string[] { "+", "-", "*", "/", "||", "<>", ">=", "<=", ">", "<", "=" };

        /// <summary>
        /// 分隔符
        /// </summary>
        public static string[] Delimiter = new string[] { "(", ")", ",", " " };

        private static string[] FCommands;
        /// <summary>
        /// 命令语句清单
        /// </summary>
        public static string[] Commands
        {
            get
            {
                // The comma list is split on first read and cached, so later changes to
                // SQLKeyWords.Commands are not seen.
                if (object.ReferenceEquals(FCommands, null))
                {
                    FCommands = SQLKeyWords.Commands.Split(new char[] { ',' });
                }
                return FCommands;
            }
        }

        private static string[] FDataTypes;
        /// <summary>
        /// 数据类型清单
        /// </summary>
        public static string[] DataTypes
        {
            get
            {
                // Same lazy split and cache as Commands, from SQLKeyWords.DataTypes.
                if (object.ReferenceEquals(FDataTypes, null))
                {
                    FDataTypes = SQLKeyWords.DataTypes.Split(new char[] { ',' });
                }
                return FDataTypes;
            }
        }

        private static string[] FTableNames;
        /// <summary>
        /// 表格名清单
        /// </summary>
        public static string[] TableNames
        {
            get
            {
                // This stays null until a caller sets it. Lookups against a null list find
                // nothing.
                return FTableNames;
            }
            set
            {
                FTableNames = value;
            }
        }

        private static string[] FExtKeywords;
        /// <summary>
        /// 扩展关键字清单
        /// </summary>
        public static string[] ExtKeywords
        {
            get
            {
                return FExtKeywords;
            }
            set
            {
                FExtKeywords = value;
            }
        }
    }
    #endregion

    #region Sentence
    /// <summary>
    /// 分析对象
    /// </summary>
    public class Sentence
    {
        /// <summary>
        /// This is the absolute start of the text within the whole analysed line. Child positions
        /// are computed from it.
        /// </summary>
        private int FPosition;
        private StringProp FProp;
        private string FText;

        private SentenceCollection FCollection;
        /// <summary>
        /// Holds the tokens this sentence is split into. The list is refilled on every analysis.
        /// </summary>
        private SentenceCollection FChildren;

        /// <summary>
        /// 初始化
        /// </summary>
        public Sentence(SentenceCollection collection)
        {
            FCollection = collection;
            // Children share the owning collection's Paser, so every level of the tree looks words
            // up in the same keyword lists.
            FChildren = new SentenceCollection(FCollection.Paser);
        }

        /// <summary>
        /// 检索分隔符
        /// </summary>
        /// <param name="s">源字符串</param>
        /// <returns>分隔符位置</returns>
        private int IndexOfDelimiter(string s)
        {// 检索分隔符
            for (int i = 0; i < SyntaxGlobal.Delimiter.Length; i++)
            {
                int l = s.ToUpper().IndexOf(SyntaxGlobal.Delimiter[i].ToUpper());
                if (l >= 0)
                {
                    return l;
                }
            }
            return -1;
        }

        /// <summary>
        /// 检索表达式
        /// </summary>
        /// <param name="s">源字符串</param>
        /// <returns>表达式位置</returns>
        private int IndexOfExpression(string s)
        {// 检索表达式
            for (int i = 0; i < SyntaxGlobal.Expression.Length; i++)
            {
                int l = s.ToUpper().IndexOf(SyntaxGlobal.Expression[i].ToUpper());
                if (l >= 0)
                {
                    return l;
                }
            }
            return -1;
        }

        /// <summary>
        /// 检索操作码
        /// </summary>
        /// <param name="s">源字符串</param>
        /// <param name="idx">分隔符序号</param>
        /// <returns>操作码位置</returns>
        private int IndexOfOperation(string s, out int idx)
        {// 检索操作码
            // Returns the position of the first Operation entry, taken in table order, that occurs
            // anywhere in s, and sets idx to that entry. Two-character operators come first, so in
            // "a>=b" the match is ">=" at 1 rather than ">" or "=". Text before the match is
            // analysed separately by the caller.
            for (int i = 0; i < SyntaxGlobal.Operation.Length; i++)
            {
                int l = s.ToUpper().IndexOf(SyntaxGlobal.Operation[i].ToUpper());
                if (l >= 0)
                {
                    idx = i;
                    return l;
                }
            }
            idx = -1;
            return -1;
        }

        /// <summary>
        /// 检索命令语句清单
        /// </summary>
        /// <param name="s">源对象</param>
        /// <returns>找到位置</returns>
        private int IndexOfCommand(string s)
        {
            // Comparison is case-insensitive and needs the whole word to match, so "select"
            // matches "SELECT" but "selects" does not. A null list counts as no match. The next
            // three lookups follow the same rule.
            if (!object.ReferenceEquals(FCollection.Paser.Commands, null))
            {
                for (int i = 0; i < FCollection.Paser.Commands.Length; i++)
                {
                    if (s.ToUpper() == FCollection.Paser.Commands[i].ToUpper())
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// 检索数据类型清单
        /// </summary>
        /// <param name="s">源对象</param>
        /// <returns>找到位置</returns>
        private int IndexOfDataTypes(string s)
        {
            if (!object.ReferenceEquals(FCollection.Paser.DataTypes, null))
            {
                for (int i = 0; i < FCollection.Paser.DataTypes.Length; i++)
                {
                    if (s.ToUpper() == FCollection.Paser.DataTypes[i].ToUpper())
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// 检索表格名清单
        /// </summary>
        /// <param name="s">源对象</param>
        /// <returns>找到位置</returns>
        private int IndexOfTableNames(string s)
        {
            if (!object.ReferenceEquals(FCollection.Paser.TableNames, null))
            {
                for (int i = 0; i < FCollection.Paser.TableNames.Length; i++)
                {
                    if (s.ToUpper() == FCollection.Paser.TableNames[i].ToUpper())
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// 检索扩展关键字清单
        /// </summary>
        /// <param name="s">源对象</param>
        /// <returns>找到位置</returns>
        private int IndexOfExtKeywords(string s)
        {
            if (!object.ReferenceEquals(FCollection.Paser.ExtKeywords, null))
            {
                for (int i = 0; i < FCollection.Paser.ExtKeywords.Length; i++)
                {
                    if (s.ToUpper() == FCollection.Paser.ExtKeywords[i].ToUpper())
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// 分析文本
        /// </summary>
        public void AnalyseText()
        {
            // Old children are dropped first, so analysing a sentence again never leaves duplicate
            // tokens.
            FChildren.Clear();

            // Only None and Word sentences need work. Any other Prop is already final, so those
            // nodes just end with no children.
            if (Prop != StringProp.None && Prop != StringProp.Word) { return; }

            if (Prop == StringProp.Word)
            {
                // A Word is classified by the first rule that matches, in this order: blank,
                // command, data type, table name, extra keyword, number, else Content. A word such
                // as "INT" that is on two lists takes the earlier one.
                if (this.Text.Trim() == "")
                {
                    Prop = StringProp.Blank;
                    return;
                }
                // 比较命令
                if (IndexOfCommand(Text) >= 0)
                {
                    Prop = StringProp.Keyword;
                    return;
                }
                // 比较类型
                if (IndexOfDataTypes(Text) >= 0)
                {
                    Prop = StringProp.DataType;
                    return;
                }
                // 比较表格名
                if (IndexOfTableNames(Text) >= 0)
                {
                    Prop = StringProp.Table;
                    return;
                }
                // 扩展关键字
                if (IndexOfExtKeywords(Text) >= 0)
                {
                    Prop = StringProp.ExtKeyword;
                    return;
                }
                // 判断数字
                float r = 0f;
                // A word that ConvertTool.TryToFloat accepts, such as "12.5", becomes a Number
                // once none of the keyword lists claimed it.
                if (ConvertTool.TryToFloat(Text, out r))
                {
                    Prop = StringProp.Number;
                    return;
                }

                // 作为内容
                Prop = StringProp.Content;
                return;
            }

            //无法分辨的情况
            AnalyseText(Text, Position);
        }

        /// <summary>
        /// 分析字符
        /// </summary>
        /// <param name="AText">字符</param>
        /// <param name="StartPos">开始位置</param>
        public void AnalyseText(string AText, int StartPos)
        {// 分析字符
            // Works on a copy that is cut down from the left as tokens are taken off. StartPos is
            // the absolute position of its first character.
            string FS = AText;

            // 剥离备注
            int AnoteIdx = FS.IndexOf(SyntaxGlobal.NoteChars);
            // Only the first quote and the first comment mark are looked at. Whichever comes first
            // decides which branch runs.
            int QIdx = FS.IndexOf(SyntaxGlobal.QuoteChar);
            // A quoted value that starts before any comment is kept whole as one Text node, and
            // the text around it is analysed on its own.
            if (QIdx >= 0 && (AnoteIdx < 0 || QIdx < AnoteIdx))
            {
                int QEnd = FS.IndexOf(SyntaxGlobal.QuoteChar, QIdx + 1);
                // With no closing quote, the quoted value runs to the end of the text. For "a='x'
                // b" at StartPos 0, this gives "a=" at 0, Text "'x'" at 2, and " b" analysed again
                // at 5.
                if (QEnd < 0) { QEnd = FS.Length - 1; }
                if (QIdx > 0) { AnalyseText(FS.Substring(0, QIdx), StartPos); }
                FChildren.Add(StringProp.Text, FS.Substring(QIdx, QEnd - QIdx + 1), StartPos + QIdx);
                if (QEnd < FS.Length - 1) { AnalyseText(FS.Substring(QEnd + 1), StartPos + QEnd + 1); }
            }
            else if (AnoteIdx >= 0)
            {
                // Code before the comment becomes a None child, which is split further at the end.
                // Everything from the comment mark onward is one Note token.
                if (AnoteIdx > 0) { FChildren.Add(StringProp.None, FS.Substring(0, AnoteIdx), this.FPosition); }
                FChildren.Add(StringProp.Note, FS.Substring(AnoteIdx), this.FPosition + AnoteIdx);
            }
            else
            {
                int OIdx;
                // f is the absolute position of the next token. It moves forward by each token's
                // length, so positions stay correct as FS is shortened.
                int f = StartPos;
                while (FS.Length > 0)
                {
                    // For "a+b" at StartPos 10: "a" is analysed at 10 and f becomes 11, "+" is
                    // added at 11 and f becomes 12, FS becomes "b", and the next pass adds it as a
                    // Word at 12.
                    int o = IndexOfOperation(FS, out OIdx);
                    if (o >= 0)
                    {// 有操作符
                        if (o > 0)
                        {
                            AnalyseText(FS.Substring(0, o), f);
                            f = f + FS.Substring(0, o).Length;
                        }
                        Sentence oSentence;
                        // A space is in the operator list so that it splits tokens, but it is
                        // stored as Blank rather than Operator.
                        if (SyntaxGlobal.Operation[OIdx] == " ")
                        {
                            oSentence = FChildren.Add(StringProp.Blank, SyntaxGlobal.Operation[OIdx], f);
                        }
                        else
                        {
                            oSentence = FChildren.Add(StringProp.Operator, SyntaxGlobal.Operation[OIdx], f);
                        }
                        f = f + oSentence.Length;

                        // This drops the text before the operator and the operator itself, whose
                        // length comes from the token just added.
                        FS = FS.Substring(o + oSentence.Length);
                    }
                    else
                    {// 没有操作符的情况

                        // 判断数字
                        float vast;
                        // This number check runs before the dot split, so "1.5" stays one Number
                        // and is not cut at its dot.
                        if (ConvertTool.TryToFloat(FS, out vast))
                        {
                            Sentence oSentence = FChildren.Add(StringProp.Number, FS, f);
                            f = f + oSentence.Length;
                            FS = "";
                        }
                        else if (FS.IndexOf(SyntaxGlobal.DotChar) >= 0)
                        {// “.”分隔符处理 【表.】【字段】
                            // A dotted name is split at each dot. For "t.name", this gives Word
                            // "t", Operator "." and Word "name".
                            while (FS.Length > 0)
                            {
                                int s = FS.IndexOf(SyntaxGlobal.DotChar);
                                if (s >= 0)
                                {// 有操作符
                                    if (s > 0)
                                    {
                                        AnalyseText(FS.Substring(0, s), f);
                                        f = f + FS.Substring(0, s).Length;
                                    }
                                    Sentence oSentence = FChildren.Add(StringProp.Operator, SyntaxGlobal.DotChar, f);
                                    f = f + oSentence.Length;

                                    FS = FS.Substring(s + oSentence.Length);
                                }
                                else
                                {// 没有操作符的情况

                                    Sentence oSentence = FChildren.Add(StringProp.Word, FS, f);
                                    f = f + oSentence.Length;
                                    FS = "";
                                }
                            }
                        }
                        else
                        {// 作为文字处理
                            Sentence oSentence = FChildren.Add(StringProp.Word, FS, f);
                            f = f + oSentence.Length;
                            FS = "";
                        }
                    }
                }
                // If nothing was split off, the whole sentence becomes one Word and is classified
                // by the parameterless overload.
                if (FChildren.Count == 0)
                {
                    Prop = StringProp.Word;
                    this.AnalyseText();
                }
            }

            // Each child now classifies itself. Words get their final Prop, and None children
            // holding code before a comment are split again.
            for (int ai = 0; ai < FChildren.Count; ai++) { FChildren[ai].AnalyseText(); }
        }

        /// <summary>
        /// 格式化文本
        /// </summary>
        /// <returns>格式化文本</returns>
        public string FormatText()
        {
            // Tokens are joined so that each word-like token or operator is followed by one space,
            // except the last one and those before a comma or dot. Original blanks are dropped
            // once a non-blank token has come before them.
            switch (Prop)
            {
                case StringProp.Blank:
                    // For input "a, b", the tokens "a", ",", " ", "b" format to "a", ", ", "" and
                    // "b", which gives "a, b". Only blanks before the first real token are kept.
                    for (int j = 0; j < Index; j++)
                    { if (Collection[j].Prop != StringProp.Blank) { return ""; } }
                    return Text;
                case StringProp.Note:
                    return Text.Trim();
                case StringProp.Operator:
                    // A dot never takes a trailing space, so "t . name" comes out as "t.name".
                    if (Index < Collection.Count - 1 && Text != SyntaxGlobal.DotChar)
                    { return Text.Trim() + " "; }
                    else { return Text.Trim(); }
                case StringProp.Keyword:
                case StringProp.DataType:
                case StringProp.Number:
                case StringProp.Table:
                case StringProp.ExtKeyword:
                case StringProp.Content:
                    // Looking at the next token's text means "a" before "," gives "a" and not "a
                    // ".
                    if (Index < Collection.Count - 1)
                    {
                        if (Collection[Index + 1].Text.Trim() != SyntaxGlobal.CommaChar && Collection[Index + 1].Text.Trim() != SyntaxGlobal.DotChar)
                        { return Text.Trim() + " "; }
                        else { return Text.Trim(); }
                    }
                    else
                    { return Text.Trim(); }
                case StringProp.Text:
                    // A quoted value is kept as written; like the tokens above, it is followed by
                    // one space unless it is last or a comma or a dot comes next.
                    if (Index < Collection.Count - 1 && Collection[Index + 1].Text.Trim() != SyntaxGlobal.CommaChar && Collection[Index + 1].Text.Trim() != SyntaxGlobal.DotChar)
                    { return Text + " "; }
                    else { return Text; }
                default:
                    // None and any other Prop not listed above are the concatenation of their
                    // children's formatted text.
                    string f = "";
                    for (int i = 0; i < FChildren.Count; i++)
                    { f += FChildren[i].FormatText(); }
                    return f;
            }
        }


        /// <summary>
        /// 获取分析清单
        /// </summary>
        /// <returns>分析清单</returns>
        public Sentence[] GetAnalyseSentenceList()
        {
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            for (int i = 0; i < FChildren.Count; i++)
            {
                // Final tokens are collected in order. None and Word nodes are replaced by the
                // flat list of their own descendants.
                if (FChildren[i].Prop != StringProp.None && FChildren[i].Prop != StringProp.Word)
                {
                    al.Add(FChildren[i]);
                }
                else
                {
                    Sentence[] ls = FChildren[i].GetAnalyseSentenceList();
                    for (int j = 0; j < ls.Length; j++)
                    { al.Add(ls[j]); }
                }
            }
            // An empty result comes back as null, not as an empty array.
            if (al.Count > 0)
            {
                Sentence[] s = new Sentence[al.Count];
                al.CopyTo(s);
                return s;
            }
            else
            { return null; }
        }

        /// <summary>
        /// 开始位置
        /// </summary>
        public int Position
        {
            get { return FPosition; }
            set { FPosition = value; }
        }

        /// <summary>
        /// 长度
        /// </summary>
        public int Length
        {
            get { return FText.Length; }
        }

        /// <summary>
        /// 开始
        /// </summary>
        public int Start
        {
            get { return FPosition; }
        }

        /// <summary>
        /// 结束
        /// </summary>
        public int End
        {
            // This is the position of the last character. For "SELECT" at 0, End is 5.
            get { return FPosition + Length - 1; }
        }

        /// <summary>
        /// 序号
        /// </summary>
        public int Index
        {
            // This is looked up in the sibling collection on every read. FormatText depends on it
            // to find the neighbouring tokens.
            get { return FCollection.IndexOf(this); }
        }

        /// <summary>
        /// 属性
        /// </summary>
        public StringProp Prop
        {
            get { return FProp; }
            set { FProp = value; }
        }

        /// <summary>
        /// 文本
        /// </summary>
        public string Text
        {
            get { return FText; }
            set { FText = value; }
        }

        /// <summary>
        /// 清单
        /// </summary>
        public SentenceCollection Collection
        {
            get { return FCollection; }
        }
    }
    #endregion
}
