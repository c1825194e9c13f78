using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Synelix.CSharp.Dom
{
    /// <summary>
    /// 表达式的解析结果：所指的类，以及是否以类型名访问（只列静态成员）
    /// </summary>
    public class SynelixResolveResult
    {
        public SynelixClass Class;
        public bool IsTypeAccess;
        public SynelixMember Member;
        public string LocalType;
    }

    /// <summary>
    /// 在编译单元与项目内容中解析类型名和 a.b.c 形式的表达式
    /// </summary>
    public static class SynelixResolver
    {
        private static readonly Dictionary<string, string> Aliases = new Dictionary<string, string>()
        {
            { "object", "System.Object" }, { "string", "System.String" }, { "bool", "System.Boolean" },
            { "int", "System.Int32" }, { "long", "System.Int64" }, { "short", "System.Int16" },
            { "byte", "System.Byte" }, { "char", "System.Char" }, { "double", "System.Double" },
            { "float", "System.Single" }, { "decimal", "System.Decimal" }, { "uint", "System.UInt32" },
            { "ulong", "System.UInt64" }, { "ushort", "System.UInt16" }, { "sbyte", "System.SByte" },
        };

        private static readonly HashSet<string> NotTypes = new HashSet<string>(new string[] {
            "return", "new", "else", "in", "out", "ref", "using", "namespace", "class", "struct", "interface",
            "enum", "case", "goto", "throw", "is", "as", "typeof", "sizeof", "params", "this", "base", "await" });

        /// <summary>
        /// Lookup order: first the classes of the unit by short or full name, then the project
        /// content by exact name, then each using as a prefix, in order. The first hit wins.
        /// Returns null for an empty name or when there is no project content.
        /// </summary>
        public static SynelixClass ResolveType(string typeName, ISynelixCompilationUnit cu, ISynelixProjectContent pc)
        {
            if (string.IsNullOrEmpty(typeName) || pc == null) return null;
            string name = typeName.Trim();
            // Generic arguments are dropped, so "List<int>" is looked up as "List".
            int lt = name.IndexOf('<');
            if (lt >= 0) name = name.Substring(0, lt);
            // Any array type resolves to System.Array. This check runs before the nullable mark is
            // trimmed.
            if (name.EndsWith("[]")) return pc.GetClass("System.Array");
            // "int?" becomes "int", and the alias table then makes it "System.Int32".
            name = name.TrimEnd('?');
            string alias;
            if (Aliases.TryGetValue(name, out alias)) name = alias;
            if (cu != null)
            {
                foreach (SynelixClass c in cu.Classes)
                    if (c.Name == name || c.FullName == name) return c;
            }
            SynelixClass result = pc.GetClass(name);
            if (result != null) return result;
            if (cu != null)
            {
                foreach (string u in cu.Usings)
                {
                    result = pc.GetClass(u + "." + name);
                    if (result != null) return result;
                }
            }
            return null;
        }

        public static SynelixClass EnclosingClass(ISynelixCompilationUnit cu, int offset)
        {
            SynelixClass found = null;
            if (cu == null) return null;
            foreach (SynelixClass c in cu.Classes)
            {
                // A class whose end offset is not past its start is treated as open, so it covers
                // every offset after its start.
                if (c.StartOffset <= offset && (offset <= c.EndOffset || c.EndOffset <= c.StartOffset))
                {
                    // 取最内层的类
                    if (found == null || c.StartOffset >= found.StartOffset) found = c;
                }
            }
            return found;
        }

        /// <summary>
        /// 在类及其基类中按名查找成员
        /// </summary>
        public static SynelixMember FindMember(SynelixClass c, string name, ISynelixCompilationUnit cu, ISynelixProjectContent pc)
        {
            // The limit of 16 levels ends the walk on a cyclic base-type chain.
            for (int depth = 0; c != null && depth < 16; depth++)
            {
                foreach (SynelixMember m in c.Members)
                    if (m.Name == name) return m;
                SynelixClass b = null;
                // The first base type that resolves to a class is followed. If none does, the
                // result of the last base type is followed, and that may be an interface or null.
                foreach (string bt in c.BaseTypes)
                {
                    b = ResolveType(bt, cu, pc);
                    if (b != null && b.Kind == SynelixMemberKind.Class) break;
                }
                c = b;
            }
            return null;
        }

        /// <summary>
        /// 成员列表（含基类成员，同名只留一个）
        /// </summary>
        public static List<SynelixMember> GetMembers(SynelixClass c, bool staticOnly, ISynelixCompilationUnit cu, ISynelixProjectContent pc)
        {
            List<SynelixMember> list = new List<SynelixMember>();
            HashSet<string> names = new HashSet<string>();
            for (int depth = 0; c != null && depth < 16; depth++)
            {
                foreach (SynelixMember m in c.Members)
                {
                    if (staticOnly && !m.IsStatic) continue;
                    // Each name is kept once, derived classes first, so a derived member hides a
                    // base one and overloads show as a single entry.
                    if (names.Add(m.Name)) list.Add(m);
                }
                if (c.ReflectedType != null) break;
                SynelixClass b = null;
                foreach (string bt in c.BaseTypes)
                {
                    b = ResolveType(bt, cu, pc);
                    if (b != null && b.Kind == SynelixMemberKind.Class) break;
                }
                c = b;
            }
            // Case-insensitive order matches the prefix search in Editor_KeyUp, which selects the
            // first match.
            list.Sort(delegate (SynelixMember a, SynelixMember b) { return string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase); });
            return list;
        }

        public static SynelixClass MemberClass(SynelixMember m, ISynelixCompilationUnit cu, ISynelixProjectContent pc)
        {
            if (m == null) return null;
            if (m.ReflectedType != null)
            {
                Type t = m.ReflectedType;
                if (t.IsArray) t = typeof(Array);
                // A type without a full name skips the project content and is built from the
                // reflected type.
                SynelixClass c = t.FullName == null ? null : pc.GetClass(t.FullName);
                return c ?? SynelixClass.FromType(t);
            }
            return ResolveType(m.ReturnType, cu, pc);
        }

        /// <summary>
        /// 在 offset 之前的源代码中查找局部变量或参数 name 的声明类型
        /// </summary>
        public static string FindLocalType(string source, int offset, string name)
        {
            if (offset > source.Length) offset = source.Length;
            string before = source.Substring(0, offset);
            // The type must be followed by the name and then =, ;, a comma, ) or "in". For
            // example, "List<int> items =" gives "List<int>" and "foreach (Foo f in" gives "Foo".
            Regex re = new Regex(@"([A-Za-z_][\w\.]*(?:<[\w\s\.,<>]*>)?(?:\[\])?)\s+" + Regex.Escape(name) + @"\s*(?:=|;|,|\)|\bin\b)");
            string result = null;
            foreach (Match m in re.Matches(before))
            {
                string type = m.Groups[1].Value;
                // Keywords are skipped so that "return x;" is not read as a declaration of type
                // "return".
                if (NotTypes.Contains(type)) continue;
                // The last match wins, so the nearest declaration before offset is used.
                result = type;
            }
            // The type of a "var" is known only from "var x = new T". Any other initializer leaves
            // it unknown.
            if (result == "var")
            {
                Match m = new Regex(@"var\s+" + Regex.Escape(name) + @"\s*=\s*new\s+([A-Za-z_][\w\.]*)").Match(before);
                result = m.Success ? m.Groups[1].Value : null;
            }
            return result;
        }

        /// <summary>
        /// 取 offset 之前的 a.b(...).c 形式的表达式（不含最后的点），调用的参数被去掉
        /// </summary>
        public static string GetExpressionBefore(string source, int offset)
        {
            // Walks backwards from offset - 1. For example, "a.b(x, y).c" ending at offset gives
            // "a.b().c".
            int i = offset - 1;
            List<string> parts = new List<string>();
            while (i >= 0)
            {
                bool call = false;
                if (source[i] == ')')
                {
                    int depth = 0;
                    for (; i >= 0; i--)
                    {
                        if (source[i] == ')') depth++;
                        else if (source[i] == '(') { depth--; if (depth == 0) { i--; break; } }
                    }
                    call = true;
                }
                int end = i;
                while (i >= 0 && (char.IsLetterOrDigit(source[i]) || source[i] == '_')) i--;
                if (end == i) break;
                parts.Insert(0, source.Substring(i + 1, end - i) + (call ? "()" : ""));
                // Only a dot joins parts, so whitespace before a dot ends the expression.
                if (i >= 0 && source[i] == '.') i--;
                else break;
            }
            return string.Join(".", parts.ToArray());
        }

        /// <summary>
        /// 解析 a.b.c 形式的表达式（在源代码 offset 处）
        /// </summary>
        public static SynelixResolveResult ResolveExpression(string expression, string source, int offset, ISynelixCompilationUnit cu, ISynelixProjectContent pc)
        {
            if (string.IsNullOrEmpty(expression) || pc == null) return null;
            string[] parts = expression.Split('.');
            SynelixResolveResult r = new SynelixResolveResult();
            SynelixClass enclosing = EnclosingClass(cu, offset);
            int index = 0;
            string first = parts[0].Replace("()", "");
            if (first == "this")
            {
                r.Class = enclosing;
            }
            else if (first == "base")
            {
                r.Class = enclosing != null && enclosing.BaseTypes.Count > 0 ? ResolveType(enclosing.BaseTypes[0], cu, pc) : null;
            }
            else
            {
                // A call is never a local. Locals are tried first, so they hide members of the
                // same name.
                string local = parts[0].EndsWith("()") ? null : FindLocalType(source, offset, first);
                SynelixMember m = local == null && enclosing != null ? FindMember(enclosing, first, cu, pc) : null;
                if (local != null)
                {
                    r.LocalType = local;
                    r.Class = ResolveType(local, cu, pc);
                }
                else if (m != null)
                {
                    r.Member = m;
                    r.Class = MemberClass(m, cu, pc);
                }
                else
                {
                    // 类型名，或命名空间前缀加类型名
                    string name = first;
                    r.Class = ResolveType(name, cu, pc);
                    // Parts are joined until a type resolves. For example,
                    // "System.Text.StringBuilder.Append" tries "System", then "System.Text", then
                    // "System.Text.StringBuilder".
                    while (r.Class == null && index + 1 < parts.Length)
                    {
                        index++;
                        name += "." + parts[index];
                        r.Class = ResolveType(name, cu, pc);
                    }
                    // Access through a type name lists only static members.
                    r.IsTypeAccess = r.Class != null;
                }
            }
            for (index++; index < parts.Length && r.Class != null; index++)
            {
                SynelixMember m = FindMember(r.Class, parts[index].Replace("()", ""), cu, pc);
                r.Member = m;
                r.LocalType = null;
                // The member is kept even when its type does not resolve, so the tooltip can still
                // show its signature.
                r.Class = MemberClass(m, cu, pc);
                r.IsTypeAccess = false;
            }
            // Returns null only when neither a class, a member nor a local type was found.
            return r.Class == null && r.Member == null && r.LocalType == null ? null : r;
        }
    }
}
