/*
 * Wraps a C# expression in generated source and compiles C# source through the CodeDom C# provider
 * into an executable file, a library file or an in-memory assembly, then creates objects and calls
 * their methods by reflection. GetValue chains these steps: CreateCSharpProgram(Expression, null),
 * then CompileToMemory, then CreateMainProgramObject with "Program", then ExecuteMethod with
 * "GetValue". The three compile methods share one contract: on compile errors they report failure
 * and fill Errors with the collected texts, on an exception they put its message in a one-element
 * array, and on success Errors is null. The class holds no fields, so its calls do not depend on
 * each other's order.
 */
using System;
using System.Text;
using Microsoft.CSharp;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Security.Permissions;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting;

namespace Synelix.Enterprise
{
    // 动态编译C#源程序
    // 动态生成可执行文件或库
    // 动态加载库并创建入口类
    // 动态获取方法
    // 动态执行方法
    public class CSharpCodeCompiler
    {
        // 创建C#程序，MainProgramName-主程序类名；MethodName-方法名；Assemblies-引入的程序库名列表
        protected virtual String CreateCSharpProgram(String MainProgramName, String MethodName, String Expression, String[] Assemblies)
        {
            // The source is built as a single line with no line breaks. For example,
            // MainProgramName "Calc", MethodName "Run", Expression "1+2" and Assemblies
            // {"System.Text"} give "using System;using System.Text;public class Calc{public object
            // Run(){return 1+2;}}".
            StringBuilder iBuilder = new StringBuilder();        
            iBuilder.Append("using System;");
            // Names in Assemblies become using directives, so they must be namespace names here,
            // not assembly file names; null adds nothing beyond System.
            if (!Object.ReferenceEquals(Assemblies, null))
            for (Int32 i=0; i<Assemblies.Length; i++) {
                iBuilder.Append("using "+Assemblies[i]+";");
            }

            iBuilder.Append("public class "+MainProgramName);
            iBuilder.Append("{");
            iBuilder.Append("public object "+MethodName+"()");
            iBuilder.Append("{");
            // Expression is pasted verbatim after return, so it must be one C# expression whose
            // value converts to object; value types come back boxed.
            iBuilder.Append("return "+Expression+";");
            iBuilder.Append("}");
            iBuilder.Append("}");

            return iBuilder.ToString();
        }

        // 创建C#程序，Expression-表达式；Assemblies-引入的程序库名列表
        protected virtual String CreateCSharpProgram(String Expression, String[] Assemblies)
        {
            StringBuilder iBuilder = new StringBuilder();        
            iBuilder.Append("using System;");
            if (!Object.ReferenceEquals(Assemblies, null))
            for (Int32 i=0; i<Assemblies.Length; i++) {
                iBuilder.Append("using "+Assemblies[i]+";");
            }

            // The fixed names Program and GetValue are the ones GetValue(String, out String[])
            // looks up by string, so renaming them here breaks that lookup.
            iBuilder.Append("public class Program");
            iBuilder.Append("{");
            iBuilder.Append("public object GetValue()");
            iBuilder.Append("{");
            iBuilder.Append("return "+Expression+";");
            iBuilder.Append("}");
            iBuilder.Append("}");

            return iBuilder.ToString();
        }

        // 创建C#程序，Expression-表达式
        protected virtual String CreateCSharpProgram(String Expression)
        {
            // Same output as the two-argument overload with null Assemblies: only System is
            // imported.
            StringBuilder iBuilder = new StringBuilder();        
            iBuilder.Append("using System;");

            iBuilder.Append("public class Program");
            iBuilder.Append("{");
            iBuilder.Append("public object GetValue()");
            iBuilder.Append("{");
            iBuilder.Append("return "+Expression+";");
            iBuilder.Append("}");
            iBuilder.Append("}");

            return iBuilder.ToString();
        }

        // 动态编译C#程序(生成可执行文件)，CSharpCode-C#源代码；ExecuteFileName-可执行文件名；Assemblies-引入的程序库名列表，Errors-输出编译错误信息
        public Boolean CompileToExecuteFile(String CSharpCode, String ExecuteFileName, String[] Assemblies,
                        out String[] Errors)
        {
            // 编译选项
            CompilerParameters iCompilerParameters = new CompilerParameters();
            // CompilerOptions are raw compiler switches; with GenerateExecutable true the source
            // must contain a Main entry point or the compile reports an error.
            iCompilerParameters.CompilerOptions = "/optimize";
            iCompilerParameters.GenerateInMemory = false;
            iCompilerParameters.IncludeDebugInformation = false;
            iCompilerParameters.GenerateExecutable = true;
            iCompilerParameters.TreatWarningsAsErrors = false;
            iCompilerParameters.WarningLevel = 3;
            // The compiled executable is written to this path instead of being loaded.
            iCompilerParameters.OutputAssembly = ExecuteFileName;
            // Here Assemblies are assembly references (for example "System.Xml.dll"), unlike the
            // namespace names CreateCSharpProgram turns into using directives.
            if (!Object.ReferenceEquals(Assemblies, null))
                iCompilerParameters.ReferencedAssemblies.AddRange(Assemblies);

            CodeDomProvider iProvider = CodeDomProvider.CreateProvider("CSharp");
            try
            {
                // Errors.Count also counts warnings, so failure is decided by HasErrors.
                CompilerResults iCompilerResults = iProvider.CompileAssemblyFromSource(iCompilerParameters, CSharpCode);

                // 是否有错误
                if (iCompilerResults.Errors.HasErrors)
                {
                    // The array takes the ErrorText of every entry in the collection, warnings
                    // included, in collection order.
                    Errors = new String[iCompilerResults.Errors.Count];
                    for (Int32 i=0; i<iCompilerResults.Errors.Count; i++)
                        Errors[i] = iCompilerResults.Errors[i].ErrorText;
                    return false;
                }
                else
                {
                    // Success leaves Errors null rather than empty, so callers must test for null
                    // before reading it.
                    Errors = null;
                    return true;
                }
            }
            catch(Exception e)
            {
                // An exception from the provider is reduced to its message, so the caller sees it
                // in the same shape as a compile error.
                Errors = new String[1];
                Errors[0] = e.Message;
                return false;
            }                
        }

        // 动态编译C#程序(生成库文件)， CSharpCode-C#源代码；LibraryFileName-库文件名；Assemblies-引入的程序库名列表，Errors-输出编译错误信息
        public Boolean CompileToLibraryFile(String CSharpCode, String LibraryFileName, String[] Assemblies, out String[] Errors)
        {
            // 编译选项
            CompilerParameters iCompilerParameters = new CompilerParameters();
            // Same settings as CompileToExecuteFile except the library target, so the source needs
            // no Main method.
            iCompilerParameters.CompilerOptions = "/target:library /optimize";
            iCompilerParameters.GenerateInMemory = false;
            iCompilerParameters.IncludeDebugInformation = false;
            iCompilerParameters.GenerateExecutable = false;
            iCompilerParameters.TreatWarningsAsErrors = false;
            iCompilerParameters.WarningLevel = 3;
            iCompilerParameters.OutputAssembly = LibraryFileName;
            if (!Object.ReferenceEquals(Assemblies, null))
                iCompilerParameters.ReferencedAssemblies.AddRange(Assemblies);        

            CodeDomProvider iProvider = CodeDomProvider.CreateProvider("CSharp");
            try
            {
                CompilerResults iCompilerResults = iProvider.CompileAssemblyFromSource(iCompilerParameters, CSharpCode);

                // 是否有错误
                if (iCompilerResults.Errors.HasErrors)
                {
                    Errors = new String[iCompilerResults.Errors.Count];
                    for (Int32 i=0; i<iCompilerResults.Errors.Count; i++)
                        Errors[i] = iCompilerResults.Errors[i].ErrorText;
                    return false;
                }
                else
                {
                    Errors = null;
                    return true;
                }
            }
            catch(Exception e)
            {
                Errors = new String[1];
                Errors[0] = e.Message;
                return false;
            }                
        }

        // 动态编译C#程序(生成内存库)，CSharpCode-C#源代码；Assemblies-引入的程序库名列表，Errors-输出编译错误信息
        public Assembly CompileToMemory(String CSharpCode, String[] Assemblies, out String[] Errors)
        {
            // 编译选项
            CompilerParameters iCompilerParameters = new CompilerParameters();
            iCompilerParameters.CompilerOptions = "/target:library /optimize";
            // With GenerateInMemory and no OutputAssembly the compiler picks the output name
            // itself and the result is loaded into the current process, reachable through
            // CompiledAssembly.
            iCompilerParameters.GenerateInMemory = true;
            iCompilerParameters.IncludeDebugInformation = false;
            iCompilerParameters.GenerateExecutable = false;
            iCompilerParameters.TreatWarningsAsErrors = false;              
            iCompilerParameters.WarningLevel = 3;
            // Also skips an empty array; both checks leave the reference list unchanged.
            if (!Object.ReferenceEquals(Assemblies, null) && Assemblies.Length>0)
                iCompilerParameters.ReferencedAssemblies.AddRange(Assemblies);

            CodeDomProvider iProvider = CodeDomProvider.CreateProvider("CSharp");
            try
            {
                CompilerResults iCompilerResults = iProvider.CompileAssemblyFromSource(iCompilerParameters, CSharpCode);

                // 是否有错误
                if (iCompilerResults.Errors.HasErrors)
                {
                    Errors = new String[iCompilerResults.Errors.Count];
                    for (Int32 i=0; i<iCompilerResults.Errors.Count; i++)
                        Errors[i] = iCompilerResults.Errors[i].ErrorText;
                    // A null return is the failure signal; the reasons are in Errors.
                    return null;
                }
                else
                {
                    Errors = null;
                    return iCompilerResults.CompiledAssembly;
                }
            }
            catch(Exception e)
            {
                Errors = new String[1];
                Errors[0] = e.Message;
                return null;
            }                
        }

        // 创建主程序对象
        public Object CreateMainProgramObject(Assembly ObjAssembly, String MainProgramName)
        {
            // Looks up MainProgramName as a full, case-sensitive type name and calls its public
            // parameterless constructor; it returns null when no such type exists.
            return ObjAssembly.CreateInstance(MainProgramName);
        }

        // 获取方法对象
        public MethodInfo GetMethod(Object ObjMainProgram, String MethodName)
        {
            // Type.GetMethod(String) finds only public methods and returns null when none has this
            // name; an overloaded name raises AmbiguousMatchException.
            return ObjMainProgram.GetType().GetMethod(MethodName);
        }

        // 调用方法
        public Object ExecuteMethod(Object ObjMainProgram, MethodInfo MethodInfo, Object[] Params)
        {
            // Params must match the method's parameters in count and type; an exception thrown
            // inside the invoked method reaches the caller wrapped in TargetInvocationException.
            Object iRetValue = MethodInfo.Invoke(ObjMainProgram, Params);
            return iRetValue;
        }

        public Object ExecuteMethod(Object ObjMainProgram, String MethodName, Object[] Params)
        {
            // 查找方法是否存在
            MethodInfo iMethod = ObjMainProgram.GetType().GetMethod(MethodName);
            // A missing method becomes a plain Exception naming it, before Invoke is reached.
            if (Object.ReferenceEquals(iMethod, null))
                throw new Exception(String.Format("程序未找到方法[{0}]入口！", MethodName));

            return ExecuteMethod(ObjMainProgram, iMethod, Params);
        }

        public Object ExecuteMethod(Object ObjMainProgram, String MethodName)
        {
            // 查找方法是否存在
            MethodInfo iMethod = ObjMainProgram.GetType().GetMethod(MethodName);
            if (Object.ReferenceEquals(iMethod, null))
                throw new Exception(String.Format("程序未找到方法[{0}]入口！", MethodName));

            // An empty argument array fits a parameterless method such as the generated GetValue.
            return ExecuteMethod(ObjMainProgram, iMethod, new Object[]{} );
        }

        /// <summary>
        /// Returns null in three cases: compilation failed (Errors is then non-null), the Program
        /// object could not be created, or the expression itself evaluated to null. For example,
        /// "1+2" returns a boxed Int32 3 and leaves Errors null.
        /// </summary>
        public virtual Object GetValue(String Expression, out String[] Errors)
        {
            // 生成表达式对应的C#程序
            String s = CreateCSharpProgram(Expression, null);

            // 编译程序到内存
            Assembly iAssembly = CompileToMemory(s, null, out Errors);
            if (!Object.ReferenceEquals(iAssembly, null))
            {
                // 创建程序的对象
                Object ObjMainProgram = CreateMainProgramObject(iAssembly, "Program");
                if (!Object.ReferenceEquals(ObjMainProgram, null))
                {
                    // A runtime exception from the expression is not caught here, so it propagates
                    // and Errors stays null.
                    return ExecuteMethod(ObjMainProgram, "GetValue");                    
                }
            }

            return null;
        }

        public Object CallAssembly(String AssemblyName, String MainProgram)
        {
            // Activator loads the assembly by its display name and creates MainProgram with its
            // parameterless constructor; Unwrap yields the object from the returned handle.
            ObjectHandle handle = Activator.CreateInstance(AssemblyName, MainProgram);
            return handle.Unwrap();    
        }
    }
}
