/*
 * Hosts a code editor for a report's event code and keeps a background parse of that code current
 * so code completion and tooltips can use it. ShowEdit stores the report, loads the text from
 * GetReportEventCode and opens the form modally. The Load handler then wires completion to the
 * shared ReportProjectContents and starts a thread that reparses the editor text every two seconds
 * until the form is disposed. Each pass replaces the previous compilation unit in the shared
 * project content. Loading, saving and supplying the editor's codes are left to subclasses through
 * virtual hooks that do nothing here.
 */
using System;
using Synelix.Report;
using Synelix.CSharp.Dom;
using Synelix.CodeEditor.CodeCompletion;
using Synelix.CSharp.ReflectFactory;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Synelix.Report.Design
{
    public partial class ReportPrintEventForm : DesignForm
    {
        /// <summary>
        /// Shared by the completion key handler, the tooltip provider and the parser thread;
        /// ParseStep replaces its LastCompilationUnit and ParseInformation on every successful
        /// pass.
        /// </summary>
        private CodeCompletionParams FCodeCompletionParams;
        protected Thread FParserThread;
        private CodeCompletionKeyHandler FCodeCompletionKeyHandler;
        private CodeToolTipProvider FCodeToolTipProvider;
        private GridReport FReport;

        public ReportPrintEventForm()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Text and GetCodesEvent are set before ShowDialog, so they are in place when Load starts
        /// the parser. With no PF the dialog is shown without an owner; otherwise PF owns it.
        /// </summary>
        public void ShowEdit(GridReport reporte, Form PF = null)
        {
            this.FReport = reporte;
            this.CodeEditorControl_Editor.Text = this.GetReportEventCode();
            this.CodeEditorControl_Editor.GetCodesEvent = new Synelix.CodeEditor.GetCodesEventHandler(this.GetCodesEventHandler);
            if ((object.ReferenceEquals(PF, null)))
            {
                this.ShowDialog();
            }
            else
            {
                this.ShowDialog(PF);
            }
        }
        public Synelix.Report.GridReport Report { get { return this.FReport; } }
        public Synelix.CodeEditor.CodeEditorControl Editor { get { return this.CodeEditorControl_Editor; } }


        /// <summary>
        /// Must run before the parser thread starts, because ParseStep reads FCodeCompletionParams.
        /// The project content comes from the static ReportProjectContents, so setting its Language
        /// changes it for every form that uses it.
        /// </summary>
        protected void DoInitCodeParse()
        {
            this.FCodeCompletionParams = new CodeCompletionParams();
            this.FCodeCompletionParams.ParentForm = this;
            this.FCodeCompletionParams.Editor = this.CodeEditorControl_Editor;

            this.CodeEditorControl_Editor.SetHighlighting("C#");

            this.FCodeCompletionParams.DummyFileName = "edited.cs";
            this.FCodeCompletionParams.LanguageProperties = SynelixLanguageProperties.CSharp;
            this.FCodeCompletionParams.ImageList = this.imageList_CodeCompetion;
            this.FCodeCompletionParams.ProjectContentRegistry = ReportProjectContents.Registry;
            this.FCodeCompletionParams.ProjectContent = ReportProjectContents.DefaultProjectContent;
            this.FCodeCompletionParams.ProjectContent.Language = this.FCodeCompletionParams.LanguageProperties;
            this.FCodeCompletionParams.ParseInformation = new Synelix.CSharp.Dom.SynelixParseInformation(new Synelix.CSharp.Dom.SynelixDefaultCompilationUnit(this.FCodeCompletionParams.ProjectContent));
            this.FCodeCompletionKeyHandler = new Synelix.CodeEditor.CodeCompletion.CodeCompletionKeyHandler(this.FCodeCompletionParams);
            this.FCodeToolTipProvider = new Synelix.CodeEditor.CodeCompletion.CodeToolTipProvider(this.FCodeCompletionParams);
            this.FCodeCompletionKeyHandler.Attach();
            this.FCodeToolTipProvider.Attach();
        }
        /// <summary>
        /// The loop ends only once the form reports IsDisposed; the two-second sleep spaces the
        /// reparses.
        /// </summary>
        protected void ParserThread()
        {
            while ((!this.IsDisposed))
            {
                this.ParseStep();
                System.Threading.Thread.Sleep(2000);
            }
        }

        private void ParseStep()
        {
            if ((!object.ReferenceEquals(this, null)))
            {
                // Any exception in a pass, including Invoke on a form that has just been disposed,
                // is dropped, and the next pass tries again after the sleep.
                try
                {
                    string code = null;
                    // The editor control belongs to the UI thread, so its text is read through
                    // Invoke, which blocks this thread until the read completes.
                    this.Invoke(new MethodInvoker(() => { code = this.GetEditorText(); }));
                    TextReader SR = new StringReader(code);
                    SupportedLanguage parserLanguage;
                    if ((this.FCodeCompletionParams.IsVisualBasic))
                    {
                        parserLanguage = SupportedLanguage.VBNet;
                    }
                    else
                    {
                        parserLanguage = SupportedLanguage.CSharp;
                    }
                    ISynelixCompilationUnit CU = null;
                    using (ISynelixParser parser = SynelixParserFactory.CreateParser(parserLanguage, SR))
                    {
                        // Method bodies are skipped, so the resulting unit holds declarations
                        // only.
                        parser.ParseMethodBodies = false;
                        parser.Parse();
                        CU = this.ConvertCompilationUnit(parser.CompilationUnit);
                    }
                    // The previous unit is passed in before LastCompilationUnit is overwritten, so
                    // the project content can swap the old declarations for the new ones under the
                    // same dummy file name.
                    this.FCodeCompletionParams.ProjectContent.UpdateCompilationUnit(this.FCodeCompletionParams.LastCompilationUnit, CU, this.FCodeCompletionParams.DummyFileName);
                    this.FCodeCompletionParams.LastCompilationUnit = CU;
                    this.FCodeCompletionParams.ParseInformation = new Synelix.CSharp.Dom.SynelixParseInformation(CU);
                }
                catch
                {
                }
            }

        }
        /// <summary>
        /// Returns an empty string when the editor is null, so the parser still gets a reader.
        /// </summary>
        protected virtual string GetEditorText()
        {
            if ((!object.ReferenceEquals(this.CodeEditorControl_Editor, null)))
            {
                return this.CodeEditorControl_Editor.Codes;
            }
            else
            {
                return "";
            }
        }



        /// <summary>
        /// 将语法分析器的编译单元转换成我们的标准编译单元，以进行代码完成处理。
        /// </summary>
        private ISynelixCompilationUnit ConvertCompilationUnit(SynelixCompilationUnit cu)
        {
            // Makes the same language choice as ParseStep, so the converter and the parser agree.
            SupportedLanguage lang;
            if ((this.FCodeCompletionParams.IsVisualBasic))
            {
                lang = SupportedLanguage.VBNet;
            }
            else
            {
                lang = SupportedLanguage.CSharp;
            }
            // The visitor walks the parser's tree and builds the converted unit against the shared
            // project content; its Cu holds the result.
            SynelixReflectFactoryASTConvertVisitor visitor = new SynelixReflectFactoryASTConvertVisitor(this.FCodeCompletionParams.ProjectContent, lang);
            cu.AcceptVisitor(visitor, null);
            return visitor.Cu;
        }

        /// <summary>
        /// Virtual hooks: subclasses override them to supply the editor's codes, load the report's
        /// event code and save it.
        /// </summary>
        protected virtual string GetCodesEventHandler(object sender, EventArgs e)
        {
            return "";
        }
        protected virtual string GetReportEventCode()
        {
            return "";
        }
        protected virtual void SaveReportEventCodes()
        {
        }
        /// <summary>
        /// Only saves: the form stays open because this button has no DialogResult, unlike the
        /// close button, which returns Cancel.
        /// </summary>
        private void Button_OK_Click(object sender, EventArgs e)
        {
            this.SaveReportEventCodes();
        }

        private void ReportPrintEventForm_Load(object sender, EventArgs e)
        {
            this.DoInitCodeParse();

            // A background thread, so it does not keep the process alive after the UI exits.
            this.FParserThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.ParserThread));
            this.FParserThread.IsBackground = true;
            this.FParserThread.Start();
        }
    }
}
