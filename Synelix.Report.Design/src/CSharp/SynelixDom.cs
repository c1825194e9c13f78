/*
 * Models classes, members and per-file compilation units for a code model built from source and
 * from reflection, and defines the project contents that look classes up by full name. A
 * SynelixClass comes either from parsed source, with character offsets, or from
 * SynelixClass.FromType over a reflected type. SynelixDefaultProjectContent holds one compilation
 * unit per file name. It searches those classes first and then each referenced content in
 * insertion order. SynelixReflectionProjectContent builds classes on demand from public types of
 * assemblies loaded into the current AppDomain, limits them to a namespace prefix and caches them
 * per full name. The registry creates one reflection content per reference name on first request
 * and reuses it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Synelix.CSharp.Dom
{
    /// <summary>
    /// 代码分析支持的语言
    /// </summary>
    public enum SupportedLanguage
    {
        CSharp,
        VBNet,
    }

    /// <summary>
    /// 语言属性：名称及名称比较方式
    /// </summary>
    public class SynelixLanguageProperties
    {
        /// <summary>
        /// Both languages compare names ordinally, so culture never changes a match; C# names are
        /// case-sensitive and VB names ignore case.
        /// </summary>
        public static readonly SynelixLanguageProperties CSharp = new SynelixLanguageProperties("C#", StringComparer.Ordinal);
        public static readonly SynelixLanguageProperties VBNet = new SynelixLanguageProperties("VBNet", StringComparer.OrdinalIgnoreCase);

        private string FName;
        private StringComparer FNameComparer;

        public SynelixLanguageProperties(string name, StringComparer nameComparer)
        {
            FName = name;
            FNameComparer = nameComparer;
        }

        public string Name { get { return FName; } }
        public StringComparer NameComparer { get { return FNameComparer; } }
    }

    /// <summary>
    /// 成员种类，顺序与代码完成图标列表一致（类、方法、属性、字段、枚举、命名空间、事件、接口）
    /// </summary>
    public enum SynelixMemberKind
    {
        Class,
        Method,
        Property,
        Field,
        Enum,
        Namespace,
        Event,
        Interface,
    }

    /// <summary>
    /// 类的成员
    /// </summary>
    public class SynelixMember
    {
        public string Name;
        public string ReturnType;
        public SynelixMemberKind Kind;
        public string Parameters;
        public bool IsStatic;
        /// <summary>
        /// 反射得到的成员类型，源代码中的成员为null
        /// </summary>
        public Type ReflectedType;

        /// <summary>
        /// Builds display text from the short return type, the name and, for methods only, the
        /// parameter text. ReturnType "Int32", Name "Parse" and Parameters "String s" give "Int32
        /// Parse(String s)", and a method with null Parameters gets "()". A member with a null
        /// ReturnType shows just its name.
        /// </summary>
        public string Signature
        {
            get
            {
                string s = (ReturnType == null ? "" : ReturnType + " ") + Name;
                if (Kind == SynelixMemberKind.Method)
                    s += "(" + (Parameters ?? "") + ")";
                return s;
            }
        }
    }

    /// <summary>
    /// 类（来自源代码或反射）
    /// </summary>
    public class SynelixClass
    {
        /// <summary>
        /// Defaults to the empty string so that FullName of a type in the global namespace has no
        /// leading dot.
        /// </summary>
        public string Namespace = "";
        public string Name;
        public SynelixMemberKind Kind = SynelixMemberKind.Class;
        public List<string> BaseTypes = new List<string>();
        public List<SynelixMember> Members = new List<SynelixMember>();
        /// <summary>
        /// Character offsets into the source text, copied from the parser. Reflected classes keep
        /// zero, and a type whose closing brace was never found ends at int.MaxValue.
        /// </summary>
        public int StartOffset;
        public int EndOffset;
        public Type ReflectedType;

        public string FullName
        {
            // Namespace "A.B" with Name "C" gives "A.B.C"; Namespace "" gives just "C".
            get { return string.IsNullOrEmpty(Namespace) ? Name : Namespace + "." + Name; }
        }

        /// <summary>
        /// Builds the class from public static and instance members, and FlattenHierarchy adds the
        /// public static members of base types. Constructors, nested types and other member kinds
        /// fall into the default branch and are left out. A struct stays Class because only enum
        /// and interface are told apart.
        /// </summary>
        public static SynelixClass FromType(Type type)
        {
            SynelixClass c = new SynelixClass();
            c.Namespace = type.Namespace ?? "";
            c.Name = type.Name;
            c.ReflectedType = type;
            if (type.IsEnum) c.Kind = SynelixMemberKind.Enum;
            else if (type.IsInterface) c.Kind = SynelixMemberKind.Interface;
            // Only the direct base class is recorded, by full name. An interface has no BaseType
            // and gets no entry, and implemented interfaces are not listed.
            if (type.BaseType != null) c.BaseTypes.Add(type.BaseType.FullName);
            foreach (MemberInfo mi in type.GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy))
            {
                SynelixMember m = new SynelixMember();
                m.Name = mi.Name;
                switch (mi.MemberType)
                {
                    case MemberTypes.Method:
                        MethodInfo method = (MethodInfo)mi;
                        // Skips special-name methods such as property getters and setters and
                        // event add/remove methods, which would otherwise repeat the property or
                        // event entries.
                        if (method.IsSpecialName) continue;
                        m.Kind = SynelixMemberKind.Method;
                        m.ReflectedType = method.ReturnType;
                        m.IsStatic = method.IsStatic;
                        List<string> ps = new List<string>();
                        foreach (ParameterInfo p in method.GetParameters())
                            ps.Add(p.ParameterType.Name + " " + p.Name);
                        m.Parameters = string.Join(", ", ps.ToArray());
                        break;
                    case MemberTypes.Property:
                        PropertyInfo property = (PropertyInfo)mi;
                        m.Kind = SynelixMemberKind.Property;
                        m.ReflectedType = property.PropertyType;
                        MethodInfo getter = property.GetGetMethod();
                        // Static-ness comes from the public getter, so a property without a public
                        // getter is marked non-static.
                        m.IsStatic = getter != null && getter.IsStatic;
                        break;
                    case MemberTypes.Field:
                        FieldInfo field = (FieldInfo)mi;
                        // Enum values are public static fields, so inside an enum they take the
                        // Enum kind rather than Field.
                        m.Kind = type.IsEnum ? SynelixMemberKind.Enum : SynelixMemberKind.Field;
                        m.ReflectedType = field.FieldType;
                        m.IsStatic = field.IsStatic;
                        break;
                    case MemberTypes.Event:
                        EventInfo ev = (EventInfo)mi;
                        m.Kind = SynelixMemberKind.Event;
                        // IsStatic is not set for events and stays false.
                        m.ReflectedType = ev.EventHandlerType;
                        break;
                    default:
                        continue;
                }
                // ReturnType is the short name, for example "String" rather than "System.String",
                // and Signature shows it.
                if (m.ReflectedType != null)
                    m.ReturnType = m.ReflectedType.Name;
                c.Members.Add(m);
            }
            return c;
        }
    }

    /// <summary>
    /// 编译单元：一个源文件中的 using 及类
    /// </summary>
    public interface ISynelixCompilationUnit
    {
        ISynelixProjectContent ProjectContent { get; }
        string FileName { get; set; }
        List<string> Usings { get; }
        List<SynelixClass> Classes { get; }
    }

    /// <summary>
    /// A plain holder whose lists are created once and handed out for callers to fill. FileName is
    /// assigned by SynelixDefaultProjectContent.UpdateCompilationUnit.
    /// </summary>
    public class SynelixDefaultCompilationUnit : ISynelixCompilationUnit
    {
        private ISynelixProjectContent FProjectContent;
        private string FFileName;
        private List<string> FUsings = new List<string>();
        private List<SynelixClass> FClasses = new List<SynelixClass>();

        public SynelixDefaultCompilationUnit(ISynelixProjectContent projectContent)
        {
            FProjectContent = projectContent;
        }

        public ISynelixProjectContent ProjectContent { get { return FProjectContent; } }
        public string FileName { get { return FFileName; } set { FFileName = value; } }
        public List<string> Usings { get { return FUsings; } }
        public List<SynelixClass> Classes { get { return FClasses; } }
    }

    /// <summary>
    /// 最近一次分析的结果
    /// </summary>
    public class SynelixParseInformation
    {
        private ISynelixCompilationUnit FCompilationUnit;

        public SynelixParseInformation(ISynelixCompilationUnit compilationUnit)
        {
            FCompilationUnit = compilationUnit;
        }

        public ISynelixCompilationUnit MostRecentCompilationUnit { get { return FCompilationUnit; } }
    }

    /// <summary>
    /// 项目内容：可按全名查找的类
    /// </summary>
    public interface ISynelixProjectContent
    {
        SynelixLanguageProperties Language { get; set; }
        SynelixClass GetClass(string fullName);
        bool NamespaceExists(string name);
        void UpdateCompilationUnit(ISynelixCompilationUnit oldUnit, ISynelixCompilationUnit newUnit, string fileName);
    }

    /// <summary>
    /// 以已载入程序集中某命名空间（及其子命名空间）的公开类型为内容
    /// </summary>
    public class SynelixReflectionProjectContent : ISynelixProjectContent
    {
        private string FNamespace;
        private SynelixLanguageProperties FLanguage = SynelixLanguageProperties.CSharp;
        /// <summary>
        /// Maps full names to built classes. Names that were not found are stored as null so they
        /// are not searched again, and entries are never removed.
        /// </summary>
        private Dictionary<string, SynelixClass> FCache = new Dictionary<string, SynelixClass>();

        /// <param name="ns">命名空间前缀；空串表示不限</param>
        public SynelixReflectionProjectContent(string ns)
        {
            // Null is taken as the empty prefix, which puts every namespace in scope.
            FNamespace = ns ?? "";
        }

        public string Namespace { get { return FNamespace; } }
        public SynelixLanguageProperties Language { get { return FLanguage; } set { FLanguage = value; } }

        private bool InScope(string ns)
        {
            // With prefix "System", both "System" and "System.IO" are in scope, but "SystemX" is
            // not because a dot must follow the prefix.
            if (FNamespace.Length == 0) return true;
            return ns == FNamespace || ns.StartsWith(FNamespace + ".");
        }

        public SynelixClass GetClass(string fullName)
        {
            if (string.IsNullOrEmpty(fullName)) return null;
            // The whole lookup, including the assembly scan, runs under the cache lock, so two
            // threads asking for the same name build it once.
            lock (FCache)
            {
                SynelixClass c;
                if (FCache.TryGetValue(fullName, out c)) return c;
                // Names without a dot, or whose only dot is the first character, are not searched
                // and are cached as null.
                int dot = fullName.LastIndexOf('.');
                if (dot > 0 && InScope(fullName.Substring(0, dot)))
                {
                    foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        Type t = null;
                        // GetType with throwOnError false returns null when the type is absent.
                        // Any exception from an assembly is swallowed so the scan goes on. The
                        // first assembly holding a top-level public type of that name wins.
                        try { t = a.GetType(fullName, false); } catch { }
                        if (t != null && t.IsPublic)
                        {
                            c = SynelixClass.FromType(t);
                            break;
                        }
                    }
                }
                FCache[fullName] = c;
                return c;
            }
        }

        /// <summary>
        /// Matches the namespace exactly against exported types and scans every assembly on each
        /// call without caching. A namespace that holds only sub-namespaces reports false, for
        /// example "A.B" when types exist only in "A.B.C".
        /// </summary>
        public bool NamespaceExists(string name)
        {
            if (!InScope(name)) return false;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                // Assemblies whose exported types cannot be listed are skipped.
                try { types = a.GetExportedTypes(); } catch { continue; }
                foreach (Type t in types)
                    if (t.Namespace == name) return true;
            }
            return false;
        }

        /// <summary>
        /// 反射内容不来自源文件，不接受编译单元
        /// </summary>
        public void UpdateCompilationUnit(ISynelixCompilationUnit oldUnit, ISynelixCompilationUnit newUnit, string fileName)
        {
        }
    }

    /// <summary>
    /// 编辑中的源文件的内容，再加上引用的项目内容
    /// </summary>
    public class SynelixDefaultProjectContent : ISynelixProjectContent
    {
        private SynelixLanguageProperties FLanguage = SynelixLanguageProperties.CSharp;
        /// <summary>
        /// Compilation units keyed by the file name given to UpdateCompilationUnit, with at most
        /// one unit per file.
        /// </summary>
        private Dictionary<string, ISynelixCompilationUnit> FUnits = new Dictionary<string, ISynelixCompilationUnit>();
        private List<ISynelixProjectContent> FReferencedContents = new List<ISynelixProjectContent>();

        public SynelixLanguageProperties Language { get { return FLanguage; } set { FLanguage = value; } }
        public List<ISynelixProjectContent> ReferencedContents { get { return FReferencedContents; } }

        public void AddReferencedContent(ISynelixProjectContent content)
        {
            // A null content or one already present is ignored. Insertion order is the order in
            // which GetClass and NamespaceExists consult the contents.
            if (content != null && !FReferencedContents.Contains(content))
                FReferencedContents.Add(content);
        }

        /// <summary>
        /// Classes from source files are searched before referenced contents, so a class in an
        /// edited file shadows a reflected type with the same full name. Among source files, the
        /// order follows the dictionary's enumeration.
        /// </summary>
        public SynelixClass GetClass(string fullName)
        {
            lock (FUnits)
            {
                foreach (ISynelixCompilationUnit cu in FUnits.Values)
                    foreach (SynelixClass c in cu.Classes)
                        if (c.FullName == fullName) return c;
            }
            foreach (ISynelixProjectContent pc in FReferencedContents)
            {
                SynelixClass c = pc.GetClass(fullName);
                if (c != null) return c;
            }
            return null;
        }

        /// <summary>
        /// Only referenced contents are asked; namespaces declared in source files are not counted.
        /// </summary>
        public bool NamespaceExists(string name)
        {
            foreach (ISynelixProjectContent pc in FReferencedContents)
                if (pc.NamespaceExists(name)) return true;
            return false;
        }

        /// <summary>
        /// 以新的编译单元替换同一文件名下的旧单元
        /// </summary>
        public void UpdateCompilationUnit(ISynelixCompilationUnit oldUnit, ISynelixCompilationUnit newUnit, string fileName)
        {
            lock (FUnits)
            {
                // When the old unit was stored under a different name, that entry is dropped. An
                // old unit "a.cs" with fileName "b.cs" removes "a.cs" and stores the new unit
                // under "b.cs".
                if (oldUnit != null && oldUnit.FileName != null && oldUnit.FileName != fileName)
                    FUnits.Remove(oldUnit.FileName);
                if (newUnit == null)
                {
                    // A null new unit removes the file's entry entirely.
                    FUnits.Remove(fileName);
                }
                else
                {
                    // The stored unit's FileName is overwritten so that it always matches its key.
                    newUnit.FileName = fileName;
                    FUnits[fileName] = newUnit;
                }
            }
        }
    }

    /// <summary>
    /// 按引用名登记的项目内容（引用名即命名空间名）
    /// </summary>
    public class SynelixProjectContentRegistry
    {
        private Dictionary<string, ISynelixProjectContent> FContents = new Dictionary<string, ISynelixProjectContent>();
        /// <summary>
        /// Scoped to the "System" prefix and kept apart from FContents, so
        /// GetProjectContentForReference("System") returns a different instance.
        /// </summary>
        private ISynelixProjectContent FMscorlib = new SynelixReflectionProjectContent("System");

        public ISynelixProjectContent Mscorlib { get { return FMscorlib; } }

        /// <summary>
        /// Returns one reflection content per name, using the name as its namespace prefix. The
        /// content is created under the lock on first request, so concurrent callers share the same
        /// instance.
        /// </summary>
        public ISynelixProjectContent GetProjectContentForReference(string name)
        {
            lock (FContents)
            {
                ISynelixProjectContent pc;
                if (!FContents.TryGetValue(name, out pc))
                {
                    pc = new SynelixReflectionProjectContent(name);
                    FContents[name] = pc;
                }
                return pc;
            }
        }
    }
}
