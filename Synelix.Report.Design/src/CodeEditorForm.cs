/*
 * Hosts a report script editor with code completion. DoInitCodeParse builds one shared
 * CodeCompletionParams object that links the editor, language, icon list and project content to a
 * key handler and a tool-tip provider. ParserThread then re-parses the editor text every two
 * seconds until the form is disposed. Each pass reads the text on the UI thread, parses
 * declarations only, converts the tree into a compilation unit and swaps it into the project
 * content, so completion sees current declarations. DoInitCodeParse must run before any parse,
 * because ParseStep reads the shared parameters.
 */
namespace Synelix.Report.Design
{
    using System;
    using Synelix.CodeEditor;
    using Synelix.CodeEditor.CodeCompletion;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Synelix.CSharp.Dom;
    using Synelix.CSharp.ReflectFactory;
    using Synelix.Report;

    public class CodeEditorForm : DesignToolForm
    {
        /// <summary>
        /// State shared by the key handler, the tool-tip provider and the background parse; it
        /// stays null until DoInitCodeParse runs.
        /// </summary>
        private CodeCompletionParams FCodeCompletionParams = null;

        protected Thread FParserThread;

        private CodeCompletionKeyHandler FCodeCompletionKeyHandler;

        private CodeToolTipProvider FCodeToolTipProvider;

        private IContainer components;

        internal ImageList imageList_CodeCompetion;

        public CodeEditorForm()
        {
            InitializeComponent();
        }

        public CodeEditorForm(
            Form DockForm,
            TabControl DockControl,
            GridReport report,
            ReportDesignSpace designspace,
            ReportCommand command
        ) : base(DockForm, DockControl, report, designspace, command)
        {
            InitializeComponent();
        }

        protected void DoInitCodeParse()
        {
            FCodeCompletionParams = new CodeCompletionParams();
            FCodeCompletionParams.ParentForm = this;
            FCodeCompletionParams.Editor = this.Editor;
            Editor.SetHighlighting("C#");

            // Every later UpdateCompilationUnit call passes this name together with the previous
            // unit.
            FCodeCompletionParams.DummyFileName = "edited.cs";
            FCodeCompletionParams.LanguageProperties = SynelixLanguageProperties.CSharp;
            FCodeCompletionParams.ImageList = this.imageList_CodeCompetion;

            FCodeCompletionParams.ProjectContentRegistry = ReportProjectContents.Registry;
            FCodeCompletionParams.ProjectContent = ReportProjectContents.DefaultProjectContent;
            FCodeCompletionParams.ProjectContent.Language = FCodeCompletionParams.LanguageProperties;

            // Starts with an empty compilation unit, so completion has parse information before
            // the first background parse finishes.
            FCodeCompletionParams.ParseInformation = new SynelixParseInformation(new SynelixDefaultCompilationUnit(FCodeCompletionParams.ProjectContent));

            FCodeCompletionKeyHandler = new CodeCompletionKeyHandler(FCodeCompletionParams);
            FCodeToolTipProvider = new CodeToolTipProvider(FCodeCompletionParams);
            FCodeCompletionKeyHandler.Attach();
            FCodeToolTipProvider.Attach();
        }
        protected void ParserThread()
        {
            while (!IsDisposed)
            {
                ParseStep();
                
                // The loop does not retry a failed parse sooner. It waits two seconds, parses the
                // whole text again, and stops once IsDisposed is true.
                Thread.Sleep(2000);
            }
        }

        private void ParseStep()
        {
            if (object.ReferenceEquals(this,null))return ;
            try
            {
                string code = null;
                // Invoke blocks until the UI thread has read the text, so the editor control is
                // never touched from the parser thread. If the form's handle is gone, the
                // exception ends in the empty catch.
                Invoke(new MethodInvoker(
                    ()=>
                    {
                        code = GetEditorText();
                    }));

                TextReader reader = new StringReader(code);

                SupportedLanguage prefferedLanguage = SupportedLanguage.CSharp;
                if (FCodeCompletionParams.IsVisualBasic)
                {
                    prefferedLanguage = SupportedLanguage.VBNet;
                }

                ISynelixCompilationUnit lastCompilationUnit;
                using (ISynelixParser parser = SynelixParserFactory.CreateParser(prefferedLanguage, reader))
                {
                    // Completion needs only declarations, so method bodies are skipped.
                    parser.ParseMethodBodies = false;
                    parser.Parse();

                    lastCompilationUnit = ConvertCompilationUnit(parser.CompilationUnit);
                }

                // LastCompilationUnit must still hold the old unit here so the project content can
                // replace it. It is overwritten only on the next line.
                FCodeCompletionParams.ProjectContent.UpdateCompilationUnit(FCodeCompletionParams.LastCompilationUnit,lastCompilationUnit, FCodeCompletionParams.DummyFileName);
                FCodeCompletionParams.LastCompilationUnit = lastCompilationUnit;
                FCodeCompletionParams.ParseInformation = new SynelixParseInformation(lastCompilationUnit);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns an empty string when there is no editor control, so the parse still runs on
        /// empty text.
        /// </summary>
        protected virtual string GetEditorText()
        {
            if (!object.ReferenceEquals(this.Editor, null))
                return this.Editor.Codes;

            return "";
        }

        private ISynelixCompilationUnit ConvertCompilationUnit(SynelixCompilationUnit cu)
        {
            SupportedLanguage prefferedLanguage = SupportedLanguage.CSharp;
            if (FCodeCompletionParams.IsVisualBasic)
            {
                prefferedLanguage = SupportedLanguage.VBNet;
            }

            SynelixReflectFactoryASTConvertVisitor cv = new SynelixReflectFactoryASTConvertVisitor(FCodeCompletionParams.ProjectContent, prefferedLanguage);
            cu.AcceptVisitor(cv, null);
            return cv.Cu;
        }

        /// <summary>
        /// Returns null here, so Editor is null unless a derived form overrides this method.
        /// </summary>
        protected virtual CodeEditorControl GetTextEditorControl()
        {
            return null;
        }

        protected CodeEditorControl Editor
        {
            get
            {
                return this.GetTextEditorControl();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads the completion icon list from the form's resources and gives its eight images key
        /// names by index.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CodeEditorForm));
            this.imageList_CodeCompetion = new ImageList(this.components);
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.imageList_CodeCompetion.ImageStream = (ImageListStreamer)resources.GetObject("imageList_CodeCompetion.ImageStream");
            this.imageList_CodeCompetion.TransparentColor = Color.Transparent;
            this.imageList_CodeCompetion.Images.SetKeyName(0, "Class.png");
            this.imageList_CodeCompetion.Images.SetKeyName(1, "Mothed.png");
            this.imageList_CodeCompetion.Images.SetKeyName(2, "Property.png");
            this.imageList_CodeCompetion.Images.SetKeyName(3, "Field.png");
            this.imageList_CodeCompetion.Images.SetKeyName(4, "Enum.png");
            this.imageList_CodeCompetion.Images.SetKeyName(5, "NameSpace.png");
            this.imageList_CodeCompetion.Images.SetKeyName(6, "Event.png");
            this.imageList_CodeCompetion.Images.SetKeyName(7, "Interface.png");
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(334, 473);
            base.Name = "CodeEditorForm";
            base.Text = "Form1";
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
