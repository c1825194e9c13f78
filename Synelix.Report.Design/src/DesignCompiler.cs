/*
 * Turns a report's design into C# source text and compiles it into an in-memory program whose
 * methods the report calls when it needs cell values and when it prints. The Create* methods each
 * append one piece to a shared StringBuilder. CreateReportCSharpCode calls them in a fixed order
 * and wraps everything in the top-level class Synelix_MainProgram, while the other three
 * Create...CSharpCode variants stop after an open method header. CompileReportProgram compiles
 * that text, creates Synelix_MainProgram with the report and keeps it in ProgramObject.
 * GetCellValue and the Execute methods then look up methods by the names the Get_*_EventName
 * helpers give, so generation and lookup must produce the same names.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using System.Text;
using Synelix.Report;
using Synelix.Report.DataSet;
using Synelix.Enterprise;
using Synelix.CSharp;
using System.Drawing.Drawing2D;

namespace Synelix.Report.Design
{
    //报表编译器（用于生成C#代码）
    public class DesignCompiler : ReportCompiler
    {
        /// <summary>
        /// Opens a parameterless PrintEvent method. Nothing here closes it, so the text returned by
        /// CreateReportPrintEventCSharpCode ends inside this method and inside the class.
        /// </summary>
        protected override void CreateReport_PrintEvent_Prefix_CSharpCode(StringBuilder CodeList)
        {
            CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"public void PrintEvent()");
            CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"{");
        }

        /// <summary>
        /// Writes a bare return as the last line, so whatever expression text is appended next
        /// becomes the method's returned value. Both the method and the class are left open.
        /// </summary>
        protected override void CreateReportCell_GetValue_Prefix_CSharpCode(StringBuilder CodeList)
        {
            CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"public object GetValue(ReportCell Cell)");
            CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"{");
            CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"return");
        }

        /// <summary>
        /// Follows the same pattern as the report PrintEvent prefix, but the generated method
        /// receives the cell being printed.
        /// </summary>
        protected override void CreateReportCell_PrintEvent_Prefix_CSharpCode(StringBuilder CodeList)
        {
            CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"public void PrintEvent(ReportCell Cell)");
            CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"{");
        }
        /// <summary>
        /// Emits one value method for the cell, named by Get_CellGetValue_EventName, whose body is
        /// a single return statement built from Cell.Lines. A null or empty Lines array emits
        /// nothing, and GetCellValue then has no method to call for this cell.
        /// </summary>
        protected override void Create_CellGetValue_CSharpCode(ReportCell Cell, StringBuilder CodeList)
        {
            string CellGetValue_EventName = Get_CellGetValue_EventName(Cell);

            string[] CellGetValue_Event = Cell.Lines;
            if ((!ReferenceEquals(CellGetValue_Event, null)) && (CellGetValue_Event.Length > 0))
            {
                CodeList.AppendLine();
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"//========================================================");
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"//第[" + Cell.Page.Index + @"]页第[" + Cell.Index + "]格的取值方法");
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"//========================================================");
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"public object " + CellGetValue_EventName + @"(ReportCell Cell)");
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"{");
                CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"//以下是用户自定义的代码");
                CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"return");
                // Lines are copied unchanged and only the last one gets a semicolon, so all the
                // user lines together must form one expression. For example, Lines {"a +", "b"}
                // produce the lines return, a + and b; in that order.
                for (int i = 0; i < CellGetValue_Event.Length; i++)
                {
                    if (i == (CellGetValue_Event.Length - 1))
                    {
                        CodeList.AppendLine(string.Empty.PadLeft(12, ' ') + CellGetValue_Event[i] + ";");
                    }
                    else
                    {
                        CodeList.AppendLine(string.Empty.PadLeft(12, ' ') + CellGetValue_Event[i]);
                    }
                }
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"}");
                CodeList.AppendLine();
            }
        }

        /// <summary>
        /// The body is the cell's before-print script split by ConvertTool.ToStrings and copied
        /// verbatim, so each line must already be complete C# statement text. Cell event methods
        /// use 8 and 12 spaces of indent, while report-level members use 4 and 8; the indent does
        /// not affect compilation.
        /// </summary>
        protected override void Create_Cell_BeforePrint_CSharpCode(ReportCell Cell, StringBuilder CodeList)
        {
            string CellBeforePrint_EventName = Get_CellBeforePrint_EventName(Cell);

            string[] CellBeforePrint_Event = ConvertTool.ToStrings(Cell.BeforePrintEvent);
            if ((!ReferenceEquals(CellBeforePrint_Event, null)) && (CellBeforePrint_Event.Length > 0))
            {
                CodeList.AppendLine();
                CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"//========================================================");
                CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"//第[" + Cell.Page.Index + @"]页第[" + Cell.Index + "]格的打印前事件");
                CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"//========================================================");
                CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"public void " + CellBeforePrint_EventName + @"(ReportCell Cell)");
                CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"{");
                CodeList.AppendLine(string.Empty.PadLeft(12, ' ') + @"//以下是用户自定义的代码");
                for (int i = 0; i < CellBeforePrint_Event.Length; i++)
                {
                    CodeList.AppendLine(string.Empty.PadLeft(12, ' ') + CellBeforePrint_Event[i]);
                }
                CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"}");
                CodeList.AppendLine();
            }
        }

        /// <summary>
        /// Mirrors the before-print method for the after-print script. CreateReportCSharpCode calls
        /// it only when AfterPrintEvent is non-blank, and the null-and-length check here also
        /// guards the split result.
        /// </summary>
        protected override void Create_Cell_AfterPrint_CSharpCode(ReportCell Cell, StringBuilder CodeList)
        {
            string CellAfterPrint_EventName = Get_CellAfterPrint_EventName(Cell);

            string[] CellAfterPrint_Event = ConvertTool.ToStrings(Cell.AfterPrintEvent);
            if ((!ReferenceEquals(CellAfterPrint_Event, null)) && (CellAfterPrint_Event.Length > 0))
            {
                CodeList.AppendLine();
                CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"//========================================================");
                CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"//第[" + Cell.Page.Index + @"]页第[" + Cell.Index + "]格的打印后事件");
                CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"//========================================================");
                CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"public void " + CellAfterPrint_EventName + @"(ReportCell Cell)");
                CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"{");
                CodeList.AppendLine(string.Empty.PadLeft(12, ' ') + @"//以下是用户自定义的代码");

                for (int i = 0; i < CellAfterPrint_Event.Length; i++)
                {
                    CodeList.AppendLine(string.Empty.PadLeft(12, ' ') + CellAfterPrint_Event[i]);
                }
                CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"}");
                CodeList.AppendLine();
            }
        }

        /// <summary>
        /// The generated constructor takes the report. CompileReportProgram passes the report as
        /// the single constructor argument, so this signature and that call must stay in step.
        /// </summary>
        protected override void CreateConstructorCode(GridReport Report, StringBuilder CodeList)
        {
            CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"public Synelix_MainProgram(GridReport report)");
            CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"{");
            
            // Stores the report in the field declared by CreatePrivateCode; the properties from
            // CreatePublicCode read that field.
            CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"FSynelixReport = report;");
            
            CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"}");
        }

        protected override void CreatePrivateCode(GridReport Report, StringBuilder CodeList)
        {
            CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"private GridReport FSynelixReport;");
        }

        protected override void CreatePublicCode(GridReport Report, StringBuilder CodeList)
        {
            // Exposes the report to user scripts under the name SynelixReport.
            CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"public GridReport SynelixReport");
            CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"{");
            CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"get { return FSynelixReport; }");
            CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"}");
            // Emits one read-only property per data set table, named after the table and bound to
            // the table's position. For example, if Tables[0] is named Orders, the emitted
            // property Orders returns FSynelixReport.DataSet.Tables[0]. Table names must therefore
            // be valid, distinct C# identifiers, or the generated code will not compile.
            for (int i = 0; i < Report.DataSet.Tables.Count; i++)
            {
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"public ReportTable " + Report.DataSet.Tables[i].TableName);
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"{");
                // The index is fixed as a literal when the code is generated, so if the tables are
                // reordered, each property returns whatever table is now at its old position until
                // the code is generated again.
                CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"get { return FSynelixReport.DataSet.Tables[" + i.ToString() + @"]; }");
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"}");
            }
        }

        /// <summary>
        /// Emits the report-level before-print method with no parameters, which matches the empty
        /// argument array that ExecuteBeBeforePrintEvent passes. Nothing is emitted when the split
        /// script is null or has no lines.
        /// </summary>
        protected override void Create_BeforePrint_CSharpCode(GridReport Report, StringBuilder CodeList)
        {
            string BeforePrint_EventName = Get_BeforePrint_EventName();

            string[] BeforePrint_Event = ConvertTool.ToStrings(Report.BeforePrintEvent);
            if ((!ReferenceEquals(BeforePrint_Event, null)) && (BeforePrint_Event.Length > 0))
            {
                CodeList.AppendLine();
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"//========================================================");
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"//报表打印前事件");
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"//========================================================");
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"public void " + BeforePrint_EventName + @"()");
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"{");
                CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"//以下是用户自定义的代码");
                for (int i = 0; i < BeforePrint_Event.Length; i++)
                {
                    CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + BeforePrint_Event[i]);
                }
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"}");
                CodeList.AppendLine();
            }
        }
        /// <summary>
        /// Emits the report after-print method. Unlike the before-print method, it takes a
        /// GridReport parameter named DestReport, so whatever invokes it must pass one argument.
        /// </summary>
        protected override void Create_AfterPrint_CSharpCode(GridReport Report, StringBuilder CodeList)
        {
            string AfterPrint_EventName = Get_AfterPrint_EventName();

            string[] AfterPrint_Event = ConvertTool.ToStrings(Report.AfterPrintEvent);
            if ((!ReferenceEquals(AfterPrint_Event, null)) && (AfterPrint_Event.Length > 0))
            {
                CodeList.AppendLine();
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"//========================================================");
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"//报表打印后事件");
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"//========================================================");
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"public void " + AfterPrint_EventName + @"(GridReport DestReport)");
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"{");
                CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + @"//以下是用户自定义的代码");
                for (int i = 0; i < AfterPrint_Event.Length; i++)
                {
                    CodeList.AppendLine(string.Empty.PadLeft(8, ' ') + AfterPrint_Event[i]);
                }
                CodeList.AppendLine(string.Empty.PadLeft(4, ' ') + @"}");
                CodeList.AppendLine();
            }
        }

        /// <summary>
        /// Writes the header comment and the fixed using directives that every generated program
        /// starts with. User scripts can use these namespaces without declaring them.
        /// </summary>
        protected override void Create_Using_CSharpCode(StringBuilder CodeList)
        {
            CodeList.AppendLine(@"//========================================================");
            CodeList.AppendLine(@"//说明：此代码由报表内置生成器自动生成");
            CodeList.AppendLine(@"//代码版本：ReportCompiler ver1.00");
            CodeList.AppendLine(@"//作者：Synelix");
            CodeList.AppendLine(@"//========================================================");
            CodeList.AppendLine();
            CodeList.AppendLine(@"using System;");
            CodeList.AppendLine(@"using System.Data;");
            CodeList.AppendLine(@"using System.Windows.Forms;");
            CodeList.AppendLine(@"using System.Drawing;");
            CodeList.AppendLine(@"using System.Drawing.Drawing2D;");
            CodeList.AppendLine(@"using System.Collections;");
            CodeList.AppendLine(@"using System.Text;");
            CodeList.AppendLine(@"using System.Xml;");
            CodeList.AppendLine(@"using Synelix.Enterprise;");
            CodeList.AppendLine(@"using Synelix.Report.DataSet;");
            CodeList.AppendLine(@"using Synelix.Report.Design;");
            CodeList.AppendLine(@"using Synelix.Report.Preview;");
            CodeList.AppendLine(@"using Synelix.Report;");

        }

        /// <summary>
        /// Adds one using directive per entry in InductionNameList. The assemblies referenced at
        /// compile time come from a separate list, InductionProgramList, which CompileReportProgram
        /// reads; the two lists are not compared with each other here.
        /// </summary>
        protected override void Create_Induction_CSharpCode(GridReport Report, StringBuilder CodeList)
        {
            string[] InductionNameList = Report.Inductions.InductionNameList;
            if ((!ReferenceEquals(InductionNameList, null)) && (InductionNameList.Length > 0))
            {
                for (int i = 0; i < InductionNameList.Length; i++)
                {
                    CodeList.AppendLine(@"using " + InductionNameList[i] + ";");
                }
            }
        }

        /// <summary>
        /// The class is declared at top level with no namespace, which is why CompileReportProgram
        /// can create it by the plain name Synelix_MainProgram. Only the opening brace is written
        /// here, and callers must close it.
        /// </summary>
        protected override void Create_MainClass_CSharpCode(StringBuilder CodeList)
        {
            CodeList.AppendLine(@"//========================================================");
            CodeList.AppendLine(@"//主程序");
            CodeList.AppendLine(@"//========================================================");
            CodeList.AppendLine(@"public class " + @"Synelix_MainProgram");
            CodeList.AppendLine(@"{");
        }

        //创建C#代码
        public override string CreateReportCSharpCode(GridReport Report)
        {

            // The order matters: the using directives must come before the class, and the
            // constructor, field and properties must come after the class header. Unlike the three
            // partial variants below, this method closes the class at the end.
            StringBuilder CodeList = new StringBuilder();

            Create_Using_CSharpCode(CodeList);
            CodeList.AppendLine();
            Create_Induction_CSharpCode(Report, CodeList);
            CodeList.AppendLine();
            Create_MainClass_CSharpCode(CodeList);
            CodeList.AppendLine();
            CreateConstructorCode(Report, CodeList);
            CodeList.AppendLine();
            CreatePrivateCode(Report, CodeList);
            CodeList.AppendLine();
            CreatePublicCode(Report, CodeList);
            CodeList.AppendLine();
            Create_BeforePrint_CSharpCode(Report, CodeList);
            Create_AfterPrint_CSharpCode(Report, CodeList);

            int PagesCount = Report.PageCount;
            int CellCount = 0;
            // Walks every cell on every page. Each cell can add up to three methods, and the
            // Get_*_EventName helpers name each one by page and cell.
            for (int i = 0; i < Report.PageCount; i++)
            {
                CellCount = Report.Pages[i].Cells.Count;
                for (int n = 0; n < CellCount; n++)
                {
                    // Only expression cells get a value method; before- and after-print methods are
                    // emitted for any cell whose script is non-blank after trimming.
                    if (Report.Pages[i].Cells[n].CellType == ReportCellType.DataType.Expression)
                    {
                        Create_CellGetValue_CSharpCode(Report.Pages[i].Cells[n], CodeList);
                    }
                    // The script is checked for null before Trim is called, so a cell without a
                    // script does not throw.
                    if (!ReferenceEquals(Report.Pages[i].Cells[n].BeforePrintEvent, null))
                    {
                        if (Report.Pages[i].Cells[n].BeforePrintEvent.Trim().Length > 0)
                        {
                            Create_Cell_BeforePrint_CSharpCode(Report.Pages[i].Cells[n], CodeList);
                        }
                    }
                    if (!ReferenceEquals(Report.Pages[i].Cells[n].AfterPrintEvent, null))
                    {
                        if (Report.Pages[i].Cells[n].AfterPrintEvent.Trim().Length > 0)
                        {
                            Create_Cell_AfterPrint_CSharpCode(Report.Pages[i].Cells[n], CodeList);
                        }
                    }
                }
            }
            CodeList.AppendLine();
            // Closes the Synelix_MainProgram class that Create_MainClass_CSharpCode opened.
            CodeList.AppendLine(@"}");
            return CodeList.ToString();
        }

        //创建单元格取值C#代码
        public override string CreateReportCellGetValueCSharpCode(GridReport Report)
        {
            // Builds the same header and class members as the full program, then ends with the
            // open GetValue method whose body is a pending return. The returned text contains no
            // closing braces.
            StringBuilder CodeList = new StringBuilder();

            Create_Using_CSharpCode(CodeList);
            CodeList.AppendLine();
            Create_Induction_CSharpCode(Report, CodeList);
            CodeList.AppendLine();
            Create_MainClass_CSharpCode(CodeList);
            CodeList.AppendLine();
            CreateConstructorCode(Report, CodeList);
            CodeList.AppendLine();
            CreatePrivateCode(Report, CodeList);
            CodeList.AppendLine();
            CreatePublicCode(Report, CodeList);
            CodeList.AppendLine();
            CreateReportCell_GetValue_Prefix_CSharpCode(CodeList);            
            return CodeList.ToString();
        }

        //创建报表打印事件C#代码
        public override string CreateReportPrintEventCSharpCode(GridReport Report)
        {
            // Uses the same preamble as the method above and ends inside the open parameterless
            // PrintEvent method.
            StringBuilder CodeList = new StringBuilder();

            Create_Using_CSharpCode(CodeList);
            CodeList.AppendLine();
            Create_Induction_CSharpCode(Report, CodeList);
            CodeList.AppendLine();
            Create_MainClass_CSharpCode(CodeList);
            CodeList.AppendLine();
            CreateConstructorCode(Report, CodeList);
            CodeList.AppendLine();
            CreatePrivateCode(Report, CodeList);
            CodeList.AppendLine();
            CreatePublicCode(Report, CodeList);
            CodeList.AppendLine();
            CreateReport_PrintEvent_Prefix_CSharpCode(CodeList);

            return CodeList.ToString();
        }

        //创建单元格打印事件C#代码
        public override string CreateReportCellPrintEventCSharpCode(GridReport Report)
        {
            // Uses the same preamble and ends inside the open PrintEvent(ReportCell) method.
            StringBuilder CodeList = new StringBuilder();

            Create_Using_CSharpCode(CodeList);
            CodeList.AppendLine();
            Create_Induction_CSharpCode(Report, CodeList);
            CodeList.AppendLine();
            Create_MainClass_CSharpCode(CodeList);
            CodeList.AppendLine();
            CreateConstructorCode(Report, CodeList);
            CodeList.AppendLine();
            CreatePrivateCode(Report, CodeList);
            CodeList.AppendLine();
            CreatePublicCode(Report, CodeList);
            CodeList.AppendLine();
            CreateReportCell_PrintEvent_Prefix_CSharpCode(CodeList);

            return CodeList.ToString();
        }

        public override void CompileReportProgram(string CSharpCode, GridReport Report)
        {
            // Resets the call counters and drops any earlier assembly and program before
            // compiling. If compilation or construction then fails, ProgramObject stays null and
            // GetCellValue returns an empty string.
            this.MethodExecuteItems.Clear();
            if (ProgramObject != null)
            {
                ProgramObject = null;
            }
            if (AssemblyObject != null)
            {
                AssemblyObject = null;
            }

            string[] Errors;
            string[] AssemblyList = null;

            // Framework assemblies are referenced by bare file name, without a directory.
            List<string> SystemList = new List<string>();
            SystemList.Add(@"System.dll");
            SystemList.Add(@"System.Data.dll");
            SystemList.Add(@"System.Windows.Forms.dll");
            SystemList.Add(@"System.Drawing.dll");

            string BaseFilePath = GetType().Assembly.CodeBase;
            // CodeBase is a URI, so it is converted to a local path before the parent folder is
            // taken. A trailing backslash is added if missing so that file names can be appended
            // directly.
            BaseFilePath = System.IO.Directory.GetParent(new System.Uri(GetType().Assembly.CodeBase).LocalPath).FullName;
            if (BaseFilePath.Substring(BaseFilePath.Length - 1) != @"\")
            {
                BaseFilePath += @"\";
            }

            //添加引用组件
            string[] InductionProgramList = Report.Inductions.InductionProgramList;
            if ((!ReferenceEquals(InductionProgramList, null)) && (InductionProgramList.Length > 0))
            {
                // Keeps two extra slots at the end for the library assemblies set below. For
                // example, 4 system entries and 2 induction programs give a length of 8, with the
                // induction files at indexes 4 and 5 and the library files at 6 and 7.
                AssemblyList = new string[SystemList.Count + InductionProgramList.Length + 2];
                for (int i = 0; i < SystemList.Count; i++)
                {
                    AssemblyList[i] = SystemList[i];
                }
                for (int i = 0; i < InductionProgramList.Length; i++)
                {
                    // Induction program names are treated as file names in this library's own
                    // folder.
                    AssemblyList[i + SystemList.Count] = BaseFilePath + InductionProgramList[i];
                }
            }
            else
            {
                AssemblyList = new string[SystemList.Count + 2];
                for (int i = 0; i < SystemList.Count; i++)
                {
                    AssemblyList[i] = SystemList[i];
                }
            }
            // The Synelix.Enterprise and Synelix.Report namespaces are compiled into the library
            // that holds these classes, so that file is referenced for both.
            AssemblyList[AssemblyList.Length - 2] = typeof(CSharpCodeCompiler).Assembly.Location;
            AssemblyList[AssemblyList.Length - 1] = typeof(GridReport).Assembly.Location;

            // When the result is null, the compiler's error list is stored as CompileErrors.
            AssemblyObject = CompileToMemory(CSharpCode, AssemblyList, out Errors);
            if (AssemblyObject != null)
            {
                try
                {
                    // Looks up the un-namespaced class name case-sensitively and passes the report
                    // to the constructor written by CreateConstructorCode.
                    ProgramObject = AssemblyObject.CreateInstance("Synelix_MainProgram", false, BindingFlags.Default, null, new object[] { Report }, null, null);
                    CompileErrors = null;
                }
                catch (Exception e)
                {
                    // Compilation succeeded but construction threw, so the exception message is
                    // appended after any compiler messages. CompileErrors is therefore never null
                    // on this path.
                    if (ReferenceEquals(Errors, null))
                    {
                        CompileErrors = new string[1];
                        CompileErrors[0] = e.Message;
                    }
                    else
                    {
                        CompileErrors = new string[Errors.Length + 1];
                        for (int i = 0; i < Errors.Length; i++)
                        {
                            CompileErrors[i] = Errors[i];
                        }
                        CompileErrors[CompileErrors.Length - 1] = e.Message;
                    }
                }
            }
            else
            {
                CompileErrors = Errors;
            }
        }

        /// <summary>
        /// Guards against cells whose scripts call each other endlessly. Each value method counts
        /// its calls still in progress; past 100000 nested calls the shared flag is
        /// set and an exception names the cell.
        /// </summary>
        public override object GetCellValue(ReportCell Cell)
        {
            if (ProgramObject != null)
            {
                // Calls are tracked per generated method name. The first call for a name only
                // registers it. Each later call raises ExecuteTimes and lowers it again when it
                // finishes, so the count grows only with calls nested inside one another.
                string EventName = Get_CellGetValue_EventName(Cell);
                MethodExecuteItem ExecuteItem = MethodExecuteItems.ItemOf(EventName);
                if (ExecuteItem == null)
                {
                    MethodExecuteItems.Add(EventName);
                }
                else
                {
                    ExecuteItem.ExecuteTimes++;
                    // Past the limit, the increment is undone before throwing because the finally
                    // block below is not reached on this path. StrackOverflow is set so that outer
                    // calls rethrow instead of returning a placeholder.
                    if (ExecuteItem.ExecuteTimes > 100000)
                    {
                        ExecuteItem.ExecuteTimes--;
                        MethodExecuteItems.StrackOverflow = true;
                        throw new Exception(string.Format(@"单元格[{0},{1}]存在循环调用！", Cell.RowIndex, Cell.ColumnIndex));
                    }
                }
                MethodInfo Method = GetMethod(ProgramObject, EventName);
                if (Method != null)
                {
                    try
                    {
                        return ExecuteMethod(ProgramObject, Method, new object[] { Cell });
                    }
                    catch
                    {
                        // Any failure in the user expression shows as the infinity sign in the
                        // cell. The exception is when the nesting limit was hit: then a new
                        // exception passes up through every enclosing cell call.
                        if (MethodExecuteItems.StrackOverflow)
                            throw new Exception(@"循环调用");
                        else
                            return '\u221E'.ToString();
                    }
                    finally
                    {
                        // Balances the increment made above. ExecuteItem is null on a name's first
                        // call, which was never counted.
                        if (ExecuteItem != null) ExecuteItem.ExecuteTimes--;
                    }
                }
                else
                {
                    // No method was found under this name, so the count is restored and the
                    // infinity sign is returned.
                    if (ExecuteItem != null) ExecuteItem.ExecuteTimes--;
                    return '\u221E'.ToString();
                }
            }
            else
            {
                // Before a program has been compiled, or after a failed compile, every cell value
                // is an empty string.
                return @"";
            }
        }

        /// <summary>
        /// Runs the cell's generated before-print method if one exists. Cells with a blank script
        /// have no such method, so the call does nothing for them.
        /// </summary>
        public override void ExecuteCellBeforePrintEvent(ReportCell Cell)
        {
            if (ProgramObject != null)
            {
                MethodInfo Method = GetMethod(ProgramObject, Get_CellBeforePrint_EventName(Cell));
                if (Method != null)
                {
                    ExecuteMethod(ProgramObject, Method, new object[] { Cell });
                }
            }
        }

        /// <summary>
        /// Runs the parameterless report before-print method. Nothing happens if no program has
        /// been compiled or if no method was found for the script.
        /// </summary>
        public override void ExecuteBeBeforePrintEvent()
        {
            if (ProgramObject == null) return;
            MethodInfo Method = GetMethod(ProgramObject, Get_BeforePrint_EventName());
            if (Method != null)
            {
                ExecuteMethod(ProgramObject, Method, new object[] { });
            }
        }
    }
}
