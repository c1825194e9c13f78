/*
 * Provides a base for turning a GridReport into C# source, compiling that source and running the
 * generated cell and report events, plus a small table of per-method execution counts. Every
 * code-emitting hook here writes nothing, and every code-building method returns an empty string,
 * so a derived compiler supplies the real behaviour by overriding them. CreateReportProgram ties
 * the steps together: it builds the source with CreateReportCSharpCode and hands it to
 * CompileReportProgram. The Get_*_EventName methods produce the method names that link each cell,
 * or the report, to its generated code.
 */
using System;
using System.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Reflection;

using Synelix.Enterprise;

namespace Synelix.Report
{
    /// <summary>
    /// Pairs a method name with a count of how often it has run; MethodExecuteItems.Add starts the
    /// count at 0.
    /// </summary>
    public class MethodExecuteItem
    {
        private string FMethodName;
        private int FExecuteTimes;

        public string MethodName
        {
            get
            {
                return FMethodName;
            }
            set
            {
                FMethodName = value;
            }
        }

        public int ExecuteTimes
        {
            get
            {
                return FExecuteTimes;
            }
            set
            {
                FExecuteTimes = value;
            }
        }
    }

    /// <summary>
    /// Holds the execution counters plus a flag; Clear resets both the list and the flag.
    /// </summary>
    public class MethodExecuteItems
    {
        private List<MethodExecuteItem> FMethodExecuteItems;
        private bool FStrackOverflow;

        public MethodExecuteItems()
        {
            FMethodExecuteItems = new List<MethodExecuteItem>();
        }

        public bool StrackOverflow
        {
            get
            {
                return FStrackOverflow;
            }
            set
            {
                FStrackOverflow = value;
            }
        }

        /// <summary>
        /// Add does not check for an existing name, so duplicates can occur, and lookups then find
        /// only the first one.
        /// </summary>
        public void Add(string name)
        {
            MethodExecuteItem item = new MethodExecuteItem();
            item.MethodName = name;
            item.ExecuteTimes = 0;
            FMethodExecuteItems.Add(item);
        }

        public void Clear()
        {
            FStrackOverflow = false;
            FMethodExecuteItems.Clear();
        }

        public int Count
        {
            get
            {
                return FMethodExecuteItems.Count;
            }
        }

        public MethodExecuteItem this[int Index]
        {
            get
            {
                return FMethodExecuteItems[Index];
            }
        }

        public MethodExecuteItem ItemOf(string name)
        {
            // Names compare case-insensitively through ToUpper, so "Page_0_Cell_1_GetValue"
            // matches "PAGE_0_CELL_1_GETVALUE"; a null name throws when ToUpper is called on it.
            for (int i = 0; i < Count; i++)
            {
                if (this[i].MethodName.ToUpper() == name.ToUpper())
                {
                    return this[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the same case-insensitive match as ItemOf but returns the position, or -1 when no
        /// name matches.
        /// </summary>
        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].MethodName.ToUpper() == name.ToUpper())
                {
                    return i;
                }
            }
            return -1;
        }
    }

    public class ReportCompiler : CSharpCodeCompiler, IDisposable
    {
        private MethodExecuteItems FMethodExecuteItems;

        /// <summary>
        /// Hold the compiled assembly and the program instance created from it; both are set from
        /// outside through the public properties and cleared by Dispose.
        /// </summary>
        private Assembly FAssemblyObject;
        private object FProgramObject;

        private string[] FCompileErrors;

        public ReportCompiler()
        {
            FMethodExecuteItems = new MethodExecuteItems();
        }

        /// <summary>
        /// The finalizer only drops the references through Dispose and releases nothing else.
        /// </summary>
        ~ReportCompiler()
        {
            Dispose();
        }

        public MethodExecuteItems MethodExecuteItems
        {
            get
            {
                return FMethodExecuteItems;
            }
        }

        /// <summary>
        /// Dispose only sets the program object and assembly references to null, so it can be
        /// called more than once.
        /// </summary>
        public void Dispose()
        {
            if (!ReferenceEquals(FProgramObject, null))
            {
                FProgramObject = null;
            }
            if (!ReferenceEquals(FAssemblyObject, null))
            {
                FAssemblyObject = null;
            }
        }

        protected virtual void CreateReport_PrintEvent_Prefix_CSharpCode(StringBuilder CodeList)
        {
        }

        protected virtual void CreateReportCell_GetValue_Prefix_CSharpCode(StringBuilder CodeList)
        {
        }

        protected virtual void CreateReportCell_PrintEvent_Prefix_CSharpCode(StringBuilder CodeList)
        {
        }

        protected virtual void Create_CellGetValue_CSharpCode(ReportCell Cell, StringBuilder CodeList)
        {
        }

        protected virtual void Create_Cell_BeforePrint_CSharpCode(ReportCell Cell, StringBuilder CodeList)
        {
        }

        protected virtual void Create_Cell_AfterPrint_CSharpCode(ReportCell Cell, StringBuilder CodeList)
        {
        }

        protected virtual void CreateConstructorCode(GridReport Report, StringBuilder CodeList)
        {
        }

        protected virtual void CreatePrivateCode(GridReport Report, StringBuilder CodeList)
        {
        }

        protected virtual void CreatePublicCode(GridReport Report, StringBuilder CodeList)
        {
        }

        protected virtual void Create_BeforePrint_CSharpCode(GridReport Report, StringBuilder CodeList)
        {
        }

        protected virtual void Create_AfterPrint_CSharpCode(GridReport Report, StringBuilder CodeList)
        {
        }

        protected virtual void Create_Using_CSharpCode(StringBuilder CodeList)
        {

        }

        protected virtual void Create_Induction_CSharpCode(GridReport Report, StringBuilder CodeList)
        {

        }

        protected virtual void Create_MainClass_CSharpCode(StringBuilder CodeList)
        {

        }

        public virtual string CreateReportCSharpCode(GridReport Report)
        {
            return "";
        }

        public virtual string CreateReportCellGetValueCSharpCode(GridReport Report)
        {
            return "";
        }

        public virtual string CreateReportCellPrintEventCSharpCode(GridReport Report)
        {
            return "";
        }

        public virtual string CreateReportPrintEventCSharpCode(GridReport Report)
        {
            return "";
        }

        /// <summary>
        /// The source has to exist before compiling; with the base implementations the code is
        /// empty and compiling does nothing.
        /// </summary>
        public void CreateReportProgram(GridReport Report)
        {
            string code = CreateReportCSharpCode(Report);
            CompileReportProgram(code, Report);
        }

        public virtual void CompileReportProgram(string CSharpCode, GridReport Report)
        {
        }

        /// <summary>
        /// Without generated code, a cell's value is just its text.
        /// </summary>
        public virtual object GetCellValue(ReportCell Cell)
        {
            return Cell.Text;
        }

        public virtual void ExecuteCellBeforePrintEvent(ReportCell Cell)
        {
        }

        public virtual void ExecuteBeBeforePrintEvent()
        {
        }

        /// <summary>
        /// Names combine the page index and the cell index: page 0, cell 5 gives
        /// "Page_0_Cell_5_GetValue". Two cells share a name only if both indices match.
        /// </summary>
        public string Get_CellGetValue_EventName(ReportCell Cell)
        {
            return string.Format("Page_{0}_Cell_{1}_GetValue", Cell.Page.Index, Cell.Index);
        }

        public string Get_CellBeforePrint_EventName(ReportCell Cell)
        {
            return string.Format("Page_{0}_Cell_{1}_BeforePrint", Cell.Page.Index, Cell.Index);
        }

        public string Get_CellAfterPrint_EventName(ReportCell Cell)
        {
            return string.Format("Page_{0}_Cell_{1}_AfterPrint", Cell.Page.Index, Cell.Index);
        }

        /// <summary>
        /// The report-level event names are fixed strings, one for before printing and one for
        /// after.
        /// </summary>
        public string Get_AfterPrint_EventName()
        {
            return "Report_AfterPrint";
        }

        public string Get_BeforePrint_EventName()
        {
            return "Report_BeforePrint";
        }

        public Assembly AssemblyObject
        {
            get
            {
                return FAssemblyObject;
            }
            set
            {
                FAssemblyObject = value;
            }
        }

        public object ProgramObject
        {
            get
            {
                return FProgramObject;
            }
            set
            {
                FProgramObject = value;
            }
        }

        /// <summary>
        /// Stays null until something assigns it.
        /// </summary>
        public string[] CompileErrors
        {
            get
            {
                return FCompileErrors;
            }
            set
            {
                FCompileErrors = value;
            }
        }
    }
}
