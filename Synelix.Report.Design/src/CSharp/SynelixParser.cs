/*
 * Reads C# source and builds a SynelixCompilationUnit of usings and type declarations with their
 * members, without a full grammar. Parse reads the whole reader, and Tokenize turns the text into
 * a flat token list. ParseBlock then walks that list with one shared cursor, FPos, handing type
 * headers to ParseType and other declarations inside types to ParseMember. Each of these consumes
 * tokens and leaves the cursor after its construct, passing over bodies, initializers, attributes
 * and generic lists by bracket balancing. Nested types go into the same flat Types list, with the
 * enclosing type's full name as their namespace.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Synelix.CSharp.Dom
{
    /// <summary>
    /// 语法树访问者
    /// </summary>
    public interface ISynelixAstVisitor
    {
        /// <summary>
        /// Each node's AcceptVisitor calls back only once, so the visitor drives the descent;
        /// VisitCompilationUnit must visit the types itself if it wants them.
        /// </summary>
        object VisitCompilationUnit(SynelixCompilationUnit unit, object data);
        object VisitTypeDeclaration(SynelixTypeDeclaration type, object data);
        object VisitMemberDeclaration(SynelixMemberDeclaration member, object data);
    }

    /// <summary>
    /// 语法树：源文件（只含声明）
    /// </summary>
    public class SynelixCompilationUnit
    {
        public List<string> Usings = new List<string>();
        public List<SynelixTypeDeclaration> Types = new List<SynelixTypeDeclaration>();

        public object AcceptVisitor(ISynelixAstVisitor visitor, object data)
        {
            return visitor.VisitCompilationUnit(this, data);
        }
    }

    /// <summary>
    /// StartOffset is the offset of the class, struct, interface or enum keyword. EndOffset is the
    /// offset of the closing brace, or int.MaxValue when the body never closes.
    /// </summary>
    public class SynelixTypeDeclaration
    {
        public string Namespace = "";
        public string Name;
        public SynelixMemberKind Kind = SynelixMemberKind.Class;
        public List<string> BaseTypes = new List<string>();
        public List<SynelixMemberDeclaration> Members = new List<SynelixMemberDeclaration>();
        public int StartOffset;
        public int EndOffset;

        public object AcceptVisitor(ISynelixAstVisitor visitor, object data)
        {
            return visitor.VisitTypeDeclaration(this, data);
        }
    }

    public class SynelixMemberDeclaration
    {
        public string Name;
        public string TypeName;
        public SynelixMemberKind Kind;
        public string Parameters;
        public bool IsStatic;

        public object AcceptVisitor(ISynelixAstVisitor visitor, object data)
        {
            return visitor.VisitMemberDeclaration(this, data);
        }
    }

    public interface ISynelixParser : IDisposable
    {
        bool ParseMethodBodies { get; set; }
        void Parse();
        SynelixCompilationUnit CompilationUnit { get; }
    }

    public static class SynelixParserFactory
    {
        /// <summary>
        /// Only C# is parsed and VBNet raises NotSupportedException. The parser keeps the reader
        /// and disposes it in Dispose.
        /// </summary>
        public static ISynelixParser CreateParser(SupportedLanguage language, TextReader reader)
        {
            if (language != SupportedLanguage.CSharp)
                throw new NotSupportedException("只支持C#代码分析");
            return new SynelixCSharpParser(reader);
        }
    }

    /// <summary>
    /// C#声明分析器：读出 using、命名空间、类型及其成员的声明；方法体与访问器体按括号跳过。
    /// </summary>
    public class SynelixCSharpParser : ISynelixParser
    {
        /// <summary>
        /// Offset is the character index where the token starts in the source. IsIdentifier is set
        /// for keywords as well as names, because the tokenizer does not tell them apart.
        /// </summary>
        private struct Token
        {
            public string Text;
            public int Offset;
            public bool IsIdentifier;
        }

        /// <summary>
        /// ParseBlock collects these ahead of a declaration, and ParseMember reads only "static"
        /// and "const" from them.
        /// </summary>
        private static readonly HashSet<string> Modifiers = new HashSet<string>(new string[] {
            "public", "private", "protected", "internal", "static", "readonly", "virtual", "override",
            "abstract", "sealed", "partial", "new", "const", "extern", "unsafe", "volatile", "async", "fixed" });

        private TextReader FReader;
        private bool FParseMethodBodies = true;
        private SynelixCompilationUnit FCompilationUnit;
        private List<Token> FTokens;
        /// <summary>
        /// Index of the next unread token, shared by every parse method; each method leaves it just
        /// after what it consumed.
        /// </summary>
        private int FPos;

        public SynelixCSharpParser(TextReader reader)
        {
            FReader = reader;
        }

        /// <summary>
        /// 方法体中没有声明可读，两种取值下方法体都按括号跳过。
        /// </summary>
        public bool ParseMethodBodies { get { return FParseMethodBodies; } set { FParseMethodBodies = value; } }
        public SynelixCompilationUnit CompilationUnit { get { return FCompilationUnit; } }

        public void Dispose()
        {
            if (FReader != null) FReader.Dispose();
            FReader = null;
        }

        /// <summary>
        /// Must run before CompilationUnit is read. It reads to the end of the reader, so parsing
        /// again on the same instance sees only whatever text remains.
        /// </summary>
        public void Parse()
        {
            FTokens = Tokenize(FReader.ReadToEnd());
            FPos = 0;
            FCompilationUnit = new SynelixCompilationUnit();
            // Starts at file level with an empty namespace and no owning type; a closing brace at
            // this level ends the walk.
            ParseBlock("", null);
        }

        #region 词法
        /// <summary>
        /// Produces tokens for identifiers, numbers, literals and single punctuation characters,
        /// and drops whitespace, comments and preprocessor lines.
        /// </summary>
        private static List<Token> Tokenize(string s)
        {
            List<Token> list = new List<Token>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                // A line comment runs up to the newline, which is left for the whitespace branch.
                if (c == '/' && i + 1 < s.Length && s[i + 1] == '/')
                {
                    while (i < s.Length && s[i] != '\n') i++;
                    continue;
                }
                if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    // An unterminated block comment swallows the rest of the text.
                    int e = s.IndexOf("*/", i + 2);
                    i = e < 0 ? s.Length : e + 2;
                    continue;
                }
                // A '#' anywhere drops the rest of its line, not only at the start of a line.
                if (c == '#')
                {
                    // 预处理行
                    while (i < s.Length && s[i] != '\n') i++;
                    continue;
                }
                Token t = new Token();
                t.Offset = i;
                // Covers "..." and '...' literals, verbatim @"..." strings and interpolated $"..."
                // strings. For @ and $ the prefix is stepped over so that q becomes the quote
                // character.
                if (c == '"' || c == '\'' || ((c == '@' || c == '$') && i + 1 < s.Length && s[i + 1] == '"'))
                {
                    bool verbatim = c == '@';
                    if (c != '"' && c != '\'') i++;
                    char q = s[i];
                    i++;
                    while (i < s.Length)
                    {
                        // A backslash skips the next character, so an escaped quote does not end a
                        // regular literal.
                        if (!verbatim && s[i] == '\\') { i += 2; continue; }
                        if (s[i] == q)
                        {
                            // In a verbatim string a doubled quote stands for one quote and does
                            // not end the string.
                            if (verbatim && i + 1 < s.Length && s[i + 1] == q) { i += 2; continue; }
                            i++;
                            break;
                        }
                        // A regular literal stops at a newline so that an unterminated one cannot
                        // swallow the following lines; the newline stays for the next iteration.
                        if (!verbatim && s[i] == '\n') break;
                        i++;
                    }
                    // Every literal becomes the same placeholder, so braces, commas or quotes
                    // inside it never reach bracket matching. Offset still points at the literal's
                    // start.
                    t.Text = "\"\"";
                }
                else if (char.IsLetter(c) || c == '_' || c == '@')
                {
                    int st = i;
                    i++;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_')) i++;
                    // A leading '@' is removed, so @event yields the text "event".
                    t.Text = s.Substring(st, i - st).TrimStart('@');
                    t.IsIdentifier = true;
                }
                else if (char.IsDigit(c))
                {
                    int st = i;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                    t.Text = s.Substring(st, i - st);
                }
                else
                {
                    // Every other character is its own token. So "=>" arrives as "=" then ">", and
                    // ">>" arrives as two ">" tokens, which lets SkipBalanced close nested generic
                    // lists.
                    t.Text = c.ToString();
                    i++;
                }
                list.Add(t);
            }
            return list;
        }

        private bool AtEnd { get { return FPos >= FTokens.Count; } }
        /// <summary>
        /// Returns null past the end. Comparisons with null fail, so callers stop by checking
        /// AtEnd.
        /// </summary>
        private string Peek(int ahead = 0) { return FPos + ahead < FTokens.Count ? FTokens[FPos + ahead].Text : null; }
        /// <summary>
        /// Past the end this gives the last token's offset plus one; with no tokens at all it gives
        /// 0.
        /// </summary>
        private int OffsetAt(int pos) { return pos < FTokens.Count ? FTokens[pos].Offset : (FTokens.Count > 0 ? FTokens[FTokens.Count - 1].Offset + 1 : 0); }

        /// <summary>
        /// 从当前的开括号跳到与之配对的闭括号之后
        /// </summary>
        private void SkipBalanced(string open, string close)
        {
            // Assumes the cursor is on the open token. On "Dictionary<string, List<int>>",
            // starting at the first "<", the depths go 1, 2, 1, 0 and the cursor ends after the
            // last ">". Other bracket kinds inside are not counted.
            int depth = 0;
            while (!AtEnd)
            {
                string t = FTokens[FPos].Text;
                FPos++;
                if (t == open) depth++;
                else if (t == close)
                {
                    depth--;
                    if (depth <= 0) return;
                }
            }
        }

        /// <summary>
        /// 跳到本层的某个标记（不越过本层的闭括号），括号内的内容整体跳过
        /// </summary>
        private void SkipTo(params string[] stops)
        {
            // Stop tokens are checked before the bracket cases, so "{" can itself be a stop.
            // Nested groups are skipped whole, so a "," inside a call is not taken as a stop. An
            // unmatched "}" or ")" ends the skip, so the enclosing block is never left.
            while (!AtEnd)
            {
                string t = Peek();
                if (Array.IndexOf(stops, t) >= 0) return;
                if (t == "(") SkipBalanced("(", ")");
                else if (t == "{") SkipBalanced("{", "}");
                else if (t == "[") SkipBalanced("[", "]");
                else if (t == "}" || t == ")") return;
                else FPos++;
            }
        }
        #endregion

        #region 语法
        /// <summary>
        /// Joins adjacent identifier and dot tokens without spaces and stops at the first other
        /// token. "System . Collections . Generic" reads as "System.Collections.Generic".
        /// </summary>
        private string ReadDottedName()
        {
            StringBuilder sb = new StringBuilder();
            while (!AtEnd && (FTokens[FPos].IsIdentifier || Peek() == "."))
            {
                sb.Append(Peek());
                FPos++;
            }
            return sb.ToString();
        }

        /// <summary>
        /// 返回 true 表示块以闭括号结束，false 表示到了源代码末尾（块未闭合）
        /// </summary>
        private bool ParseBlock(string ns, SynelixTypeDeclaration owner)
        {
            // Modifiers gather until a declaration takes them or a ";" clears them. Attributes in
            // square brackets are skipped whole.
            List<string> modifiers = new List<string>();
            while (!AtEnd)
            {
                string t = Peek();
                if (t == "}") { FPos++; return true; }
                if (t == ";") { FPos++; modifiers.Clear(); continue; }
                if (t == "[") { SkipBalanced("[", "]"); continue; }
                // Usings are read only at namespace level and their text is joined without spaces,
                // so "using System.IO;" records "System.IO".
                if (owner == null && t == "using")
                {
                    FPos++;
                    int start = FPos;
                    // SkipTo leaves the cursor on ";", which the loop below excludes and the next
                    // iteration consumes.
                    SkipTo(";");
                    StringBuilder sb = new StringBuilder();
                    bool alias = false;
                    for (int i = start; i < FPos; i++)
                    {
                        if (FTokens[i].Text == "=") alias = true;
                        sb.Append(FTokens[i].Text);
                    }
                    // Aliases such as "using X = A.B;" and "using static" directives are not
                    // recorded.
                    if (!alias && sb.Length > 0 && !sb.ToString().StartsWith("static")) FCompilationUnit.Usings.Add(sb.ToString());
                    continue;
                }
                // Block namespaces nest by joining names, so inside "A", "namespace B.C {" parses
                // its body with "A.B.C". Without a following "{", the name is read and dropped,
                // and later declarations keep the outer namespace.
                if (owner == null && t == "namespace")
                {
                    FPos++;
                    string name = ReadDottedName();
                    if (Peek() == "{")
                    {
                        FPos++;
                        // The result is ignored; an unclosed namespace runs to the end of the
                        // text.
                        ParseBlock(ns.Length == 0 ? name : ns + "." + name, null);
                    }
                    continue;
                }
                if (Modifiers.Contains(t)) { modifiers.Add(t); FPos++; continue; }
                // A struct is handed over like a class and ends up with the Class kind.
                if (t == "class" || t == "struct" || t == "interface" || t == "enum")
                {
                    ParseType(ns, owner, t);
                    modifiers.Clear();
                    continue;
                }
                // Delegates are skipped and leave no member or type.
                if (t == "delegate") { SkipTo(";"); continue; }
                // Inside a type, every token not handled above starts a member declaration.
                if (owner != null)
                {
                    ParseMember(owner, modifiers);
                    modifiers.Clear();
                    continue;
                }
                // 命名空间层上不认识的内容
                if (t == "{") SkipBalanced("{", "}");
                else FPos++;
            }
            return false;
        }

        /// <summary>
        /// Called with the cursor on the type keyword. If no identifier follows, it returns having
        /// consumed only the keyword and records nothing.
        /// </summary>
        private void ParseType(string ns, SynelixTypeDeclaration owner, string keyword)
        {
            SynelixTypeDeclaration type = new SynelixTypeDeclaration();
            type.StartOffset = OffsetAt(FPos);
            FPos++;
            if (AtEnd || !FTokens[FPos].IsIdentifier) return;
            type.Name = Peek();
            FPos++;
            // A nested type's namespace is its owner's full name. An owner "N.Outer" gives Inner
            // the namespace "N.Outer" and the full name "N.Outer.Inner".
            type.Namespace = owner == null ? ns : owner.Namespace + (owner.Namespace.Length > 0 ? "." : "") + owner.Name;
            type.Kind = keyword == "enum" ? SynelixMemberKind.Enum : (keyword == "interface" ? SynelixMemberKind.Interface : SynelixMemberKind.Class);
            // The generic parameter list is skipped, so "List<T>" is recorded as "List".
            if (Peek() == "<") SkipBalanced("<", ">");
            if (Peek() == ":")
            {
                FPos++;
                // ": B, C<int>, D {" yields B, C and D. The last branch steps over any token that
                // is neither a name nor a comma, so the loop always advances.
                while (!AtEnd && Peek() != "{" && Peek() != "where")
                {
                    string b = ReadDottedName();
                    if (b.Length > 0) type.BaseTypes.Add(b);
                    if (Peek() == "<") SkipBalanced("<", ">");
                    if (Peek() == ",") FPos++;
                    else if (b.Length == 0) FPos++;
                }
            }
            // Passes any constraints up to the body; if no "{" follows, the type is not added.
            SkipTo("{");
            if (AtEnd) return;
            FPos++;
            // The type is added before its body is parsed, so an outer type precedes its nested
            // types in Types.
            FCompilationUnit.Types.Add(type);
            // In an enum body, the first identifier of each entry becomes a static Enum member and
            // any initializer is skipped. So "enum E { A = 1, B }" gives members A and B, both
            // typed "E".
            if (type.Kind == SynelixMemberKind.Enum)
            {
                while (!AtEnd && Peek() != "}")
                {
                    if (FTokens[FPos].IsIdentifier)
                    {
                        SynelixMemberDeclaration m = new SynelixMemberDeclaration();
                        m.Name = Peek();
                        m.TypeName = type.Name;
                        m.Kind = SynelixMemberKind.Enum;
                        m.IsStatic = true;
                        type.Members.Add(m);
                        FPos++;
                    }
                    SkipTo(",", "}");
                    if (Peek() == ",") FPos++;
                }
                FPos++;
            }
            else if (!ParseBlock(ns, type))
            {
                // 未闭合的类型（正在编辑的代码）延伸到源代码末尾
                type.EndOffset = int.MaxValue;
                return;
            }
            // FPos - 1 is the closing brace just consumed, whether by ParseBlock or by the enum
            // loop.
            type.EndOffset = OffsetAt(FPos - 1);
        }

        /// <summary>
        /// Gathers the head tokens (type and name) up to the first "(", "{", ";", "=", "," or "}",
        /// then chooses the member kind from that stop token.
        /// </summary>
        private void ParseMember(SynelixTypeDeclaration owner, List<string> modifiers)
        {
            bool isEvent = false;
            List<string> head = new List<string>();
            while (!AtEnd)
            {
                string t = Peek();
                if (t == "event") { isEvent = true; FPos++; continue; }
                if (t == "(" || t == "{" || t == ";" || t == "=" || t == "," || t == "}") break;
                // The bracket group is merged into the previous head token, so "List<int> items;"
                // gives the head "List<int>", "items".
                if (t == "<" || t == "[")
                {
                    // 泛型参数或数组标记并入类型名
                    int start = FPos;
                    SkipBalanced(t, t == "<" ? ">" : "]");
                    StringBuilder sb = new StringBuilder();
                    for (int i = start; i < FPos; i++) sb.Append(FTokens[i].Text);
                    if (head.Count > 0) head[head.Count - 1] += sb.ToString();
                    continue;
                }
                head.Add(t);
                FPos++;
            }
            if (AtEnd) return;
            string stop = Peek();
            // A "}" is left for ParseBlock to close the type.
            if (stop == "}") return;
            // A stop token with no head before it is consumed so that the caller's loop advances.
            if (head.Count == 0) { FPos++; return; }
            string name = head[head.Count - 1];
            // The name is the last head token and the type is the rest joined without spaces, so
            // "System . String x" gives the type "System.String".
            string typeName = head.Count > 1 ? string.Join("", head.GetRange(0, head.Count - 1).ToArray()) : null;
            bool isStatic = modifiers.Contains("static") || modifiers.Contains("const");

            // Operators and indexers are skipped without an entry.
            if (head.Contains("operator") || name == "this")
            {
                SkipMemberRest();
                return;
            }
            if (stop == "(")
            {
                // The parameter text is rebuilt from the tokens inside the parentheses, with a
                // space between two identifiers and after each comma. "(int a, string b = "x")"
                // gives int a, string b="".
                int start = FPos + 1;
                SkipBalanced("(", ")");
                StringBuilder ps = new StringBuilder();
                for (int i = start; i < FPos - 1; i++)
                {
                    if (ps.Length > 0 && FTokens[i].IsIdentifier && FTokens[i - 1].IsIdentifier) ps.Append(' ');
                    ps.Append(FTokens[i].Text);
                    if (FTokens[i].Text == ",") ps.Append(' ');
                }
                // A constructor has no type before its name, so it is skipped without an entry.
                if (typeName != null)
                {
                    SynelixMemberDeclaration m = new SynelixMemberDeclaration();
                    m.Name = name;
                    m.TypeName = typeName;
                    m.Kind = SynelixMemberKind.Method;
                    m.Parameters = ps.ToString();
                    m.IsStatic = isStatic;
                    owner.Members.Add(m);
                }
                SkipMemberRest();
                return;
            }
            // A "{" after the name means an accessor block, and "=" followed by ">" means an
            // expression body. Either makes a property, or an event when "event" appeared.
            if (stop == "{" || (stop == "=" && Peek(1) == ">"))
            {
                SynelixMemberDeclaration m = new SynelixMemberDeclaration();
                m.Name = name;
                m.TypeName = typeName;
                m.Kind = isEvent ? SynelixMemberKind.Event : SynelixMemberKind.Property;
                m.IsStatic = isStatic;
                owner.Members.Add(m);
                SkipMemberRest();
                return;
            }
            // 字段：可能以逗号声明多个
            while (true)
            {
                // "int a = 1, b;" gives two Field members, a and b, both typed "int". Initializers
                // are skipped with SkipTo, so commas inside calls do not split declarators.
                SynelixMemberDeclaration m = new SynelixMemberDeclaration();
                m.Name = name;
                m.TypeName = typeName;
                m.Kind = isEvent ? SynelixMemberKind.Event : SynelixMemberKind.Field;
                m.IsStatic = isStatic;
                owner.Members.Add(m);
                if (Peek() == "=") { FPos++; SkipTo(",", ";"); }
                if (Peek() == ",")
                {
                    FPos++;
                    if (!AtEnd && FTokens[FPos].IsIdentifier) { name = Peek(); FPos++; continue; }
                }
                break;
            }
            // Consumes the closing ";" when present.
            if (Peek() == ";") FPos++;
        }

        /// <summary>
        /// 跳过参数表之后的部分：构造器初始化、约束、方法体、访问器体、表达式体或初始值
        /// </summary>
        private void SkipMemberRest()
        {
            // Stops after a ";" or after the first balanced brace block, stepping over
            // parenthesized groups, and leaves a "}" for the caller. On "int X { get; set; } = 5;"
            // it skips the accessors and then "= 5;". On ": base(a) { }" it skips the call and
            // then the body.
            while (!AtEnd)
            {
                string t = Peek();
                if (t == ";") { FPos++; return; }
                if (t == "}") return;
                if (t == "{")
                {
                    SkipBalanced("{", "}");
                    // 自动属性的初始值
                    if (Peek() == "=") { SkipTo(";"); if (Peek() == ";") FPos++; }
                    return;
                }
                if (t == "(") { SkipBalanced("(", ")"); continue; }
                FPos++;
            }
        }
        #endregion
    }
}
