/*
 * Lets the user edit the selected cell's before-print script in a dockable designer window that
 * holds a code editor. When the report selection changes, the script is loaded into the editor,
 * and applying writes the editor text back through the report command. When the editor asks for
 * source, it receives generated code, then the user's text, then closing braces, plus the length
 * and line count of the generated part. On load, a background parser thread starts if an editor
 * exists.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Synelix.CodeEditor;
using Synelix.CodeEditor.Document;
using Synelix.CSharp.Dom;
using Synelix.Report;

namespace Synelix.Report.Design
{
	public class BeforePrintEventForm : CodeEditorForm
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
        private CodeEditorControl textBox_Command;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Editor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Copy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Cut;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Paste;
		#region Window 窗体设计器生成的代码

        public BeforePrintEventForm()
		{
			//
			// Window 设计器支持所需的构造函数
			//
			InitializeComponent();
            FirstControl = textBox_Command;

		}

        public BeforePrintEventForm( Form DockForm, TabControl DockControl, GridReport report, 
            ReportDesignSpace designspace, ReportCommand command )
            : base( DockForm, DockControl, report, designspace, command )
        {
            //
            // Window 设计器支持所需的构造函数
            //
            InitializeComponent();
            FirstControl = textBox_Command;

            ApplyChange = false;
            // The editor calls this delegate to get the complete source it works on, not just the
            // user's text.
            this.textBox_Command.GetCodesEvent = new GetCodesEventHandler( GetCodesEventHandler );
        }

        protected override void ReportSelectionChanged(object sender, EventArgs e) {
            // With no page or no selected cell, the editor keeps whatever text it already shows.
            if (this.Report.Page != null && this.Report.Page.SelectedCell != null) {
                this.textBox_Command.Text = this.Report.Page.SelectedCell.BeforePrintEvent;
                this.textBox_Command.Refresh();
            }
        }

        protected override void DoApplySet() {
            if (this.Report.Page != null && this.Report.Page.SelectedCell != null) {
                // The text is passed to ReportCommand.SetBeforePrint rather than assigned to the
                // cell here.
                this.ReportCommand.SetBeforePrint(this.textBox_Command.Text);
            }
        }

        private string GetCodesEventHandler( object sender, EventArgs e ) {
            string Code = this.Report.Compiler.CreateReportCellPrintEventCSharpCode( this.Report );
            // PrefixLength and PrefixLine tell the editor where the user's text begins inside the
            // combined source. For example, a prefix "a\nb\n" has length 4 and splits into 3
            // pieces, so PrefixLine is 2, the zero-based line holding the first user character.
            textBox_Command.PrefixLength = Code.Length;
            String [] strs = Code.Split( '\n' );
            if (strs == null) {
                textBox_Command.PrefixLine = 0;
            } else {
                textBox_Command.PrefixLine = strs.Length - 1;
            }

            // Adds the user text, a line break, a brace indented four spaces and an unindented
            // brace, so two closing braces follow the user's code.
            Code += textBox_Command.Text;
            Code += "\r\n";
            Code += string.Empty.PadLeft(4, ' ') + "}\r\n";
            Code += "}\r\n";
            return Code;
        }

        
        protected override CodeEditorControl GetTextEditorControl() {
            return textBox_Command;
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            if (Editor != null) {
                // Initial parsing runs before the thread starts; IsBackground keeps the thread
                // from holding the process open at exit.
                DoInitCodeParse();
                FParserThread = new Thread( new ThreadStart( this.ParserThread ) );
                FParserThread.IsBackground = true;
                FParserThread.Start();
            }
        }

        /// <summary>
        /// The context menu items pass straight through to the editor's clipboard commands.
        /// </summary>
        private void toolStripMenuItem_Copy_Click(object sender, EventArgs e) {
            Editor.Copy();
        }

        private void toolStripMenuItem_Cut_Click(object sender, EventArgs e) {
            Editor.Cut();
        }

        private void toolStripMenuItem_Paste_Click(object sender, EventArgs e) {
            Editor.Paste();
        }
        #endregion

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// The editor fills the space above panel1, which sits at y 422 with height 30 and so fills
        /// the 452-pixel-high client area.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.textBox_Command = new Synelix.CodeEditor.CodeEditorControl();
            this.contextMenuStrip_Editor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.contextMenuStrip_Editor.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 422);
            this.panel1.Size = new System.Drawing.Size(214, 30);
            // 
            // Button_Dock
            // 
            this.Button_Dock.Location = new System.Drawing.Point(184, 0);
            // 
            // textBox_Command
            // 
            this.textBox_Command.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox_Command.GetCodesEvent = null;
            this.textBox_Command.IsReadOnly = false;
            this.textBox_Command.LineViewerStyle = Synelix.CodeEditor.Document.LineViewerStyle.FullRow;
            this.textBox_Command.Location = new System.Drawing.Point(0, 0);
            this.textBox_Command.Name = "textBox_Command";
            this.textBox_Command.PrefixLength = 0;
            this.textBox_Command.PrefixLine = 0;
            this.textBox_Command.ShowLineNumbers = false;
            this.textBox_Command.Size = new System.Drawing.Size(214, 422);
            this.textBox_Command.TabIndex = 11;
            // 
            // contextMenuStrip_Editor
            // 
            this.contextMenuStrip_Editor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Copy,
            this.toolStripMenuItem_Cut,
            this.toolStripMenuItem_Paste});
            this.contextMenuStrip_Editor.Name = "contextMenuStrip_Editor";
            this.contextMenuStrip_Editor.Size = new System.Drawing.Size(153, 92);
            // 
            // toolStripMenuItem_Copy
            // 
            this.toolStripMenuItem_Copy.Name = "toolStripMenuItem_Copy";
            this.toolStripMenuItem_Copy.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_Copy.Text = "复制(&C)";
            this.toolStripMenuItem_Copy.Click += new System.EventHandler(this.toolStripMenuItem_Copy_Click);
            // 
            // toolStripMenuItem_Cut
            // 
            this.toolStripMenuItem_Cut.Name = "toolStripMenuItem_Cut";
            this.toolStripMenuItem_Cut.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_Cut.Text = "剪切(&X)";
            this.toolStripMenuItem_Cut.Click += new System.EventHandler(this.toolStripMenuItem_Cut_Click);
            // 
            // toolStripMenuItem_Paste
            // 
            this.toolStripMenuItem_Paste.Name = "toolStripMenuItem_Paste";
            this.toolStripMenuItem_Paste.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_Paste.Text = "粘贴(&V)";
            this.toolStripMenuItem_Paste.Click += new System.EventHandler(this.toolStripMenuItem_Paste_Click);
            // 
            // BeforePrintEventForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(214, 452);
            this.Controls.Add(this.textBox_Command);
            this.MinimumSize = new System.Drawing.Size(230, 490);
            this.Name = "BeforePrintEventForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "打印前事件";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.textBox_Command, 0);
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip_Editor.ResumeLayout(false);
            this.ResumeLayout(false);

        }
	}
}
