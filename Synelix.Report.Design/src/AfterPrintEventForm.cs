/*
 * Edits the after-print event script of the report's selected cell in a code editor. When the
 * selection changes, the form loads that cell's script, and applying changes writes the editor
 * text back through the report command. To build the full source for code analysis, it wraps the
 * editor text in a compiler-generated prefix plus closing braces and records the prefix's length
 * and line count on the editor. On load it starts a background parser thread.
 */
namespace Synelix.Report.Design
{
	using System;
	using System.Drawing;
	using System.Threading;
	using System.Windows.Forms;
	using Synelix.CodeEditor;

	public class AfterPrintEventForm : CodeEditorForm
	{
		private System.ComponentModel.IContainer components;

		private Synelix.CodeEditor.CodeEditorControl textBox_Command;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Editor;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Copy;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Cut;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Paste;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.textBox_Command = new Synelix.CodeEditor.CodeEditorControl();
			this.contextMenuStrip_Editor = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_Cut = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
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
			this.textBox_Command.TabIndex = 12;
			// 
			// contextMenuStrip_Editor
			// 
			this.contextMenuStrip_Editor.Name = "contextMenuStrip_Editor";
			this.contextMenuStrip_Editor.Size = new System.Drawing.Size(61, 4);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Copy,
            this.toolStripMenuItem_Cut,
            this.toolStripMenuItem_Paste});
			this.contextMenuStrip1.Name = "contextMenuStrip_Editor";
			this.contextMenuStrip1.Size = new System.Drawing.Size(153, 92);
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
			// AfterPrintEventForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(214, 452);
			this.Controls.Add(this.textBox_Command);
			this.MinimumSize = new System.Drawing.Size(230, 490);
			this.Name = "AfterPrintEventForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "打印后事件";
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.textBox_Command, 0);
			this.panel1.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public AfterPrintEventForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// textBox_Command is created only inside InitializeComponent, so this assignment must
			// come after it.
			FirstControl = textBox_Command;
		}

		public AfterPrintEventForm(Form DockForm, TabControl DockControl, GridReport report, ReportDesignSpace designspace, ReportCommand command) : base(DockForm, DockControl, report, designspace, command)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			FirstControl = textBox_Command;

			this.ApplyChange = false;

			// This must follow InitializeComponent, which sets GetCodesEvent to null. Only this
			// constructor wires the hook.
			textBox_Command.GetCodesEvent = new GetCodesEventHandler(GetCodesEventHandler);
		}

		protected override void ReportSelectionChanged(object sender, System.EventArgs e)
		{
			// If there is no page or no selected cell, the editor keeps whatever text it showed
			// last.
			if (!object.ReferenceEquals(this.Report.Page, null) &&
				!object.ReferenceEquals(this.Report.Page.SelectedCell, null))
			{
				textBox_Command.Text = this.Report.Page.SelectedCell.AfterPrintEvent;
				textBox_Command.Refresh();
			}
		}

		/// <summary>
		/// Skipped when no cell is selected, so the editor text is then not saved anywhere.
		/// </summary>
		protected override void DoApplySet()
		{
			if (!object.ReferenceEquals(this.Report.Page, null) &&
				!object.ReferenceEquals(this.Report.Page.SelectedCell, null))
			{
				this.ReportCommand.SetAfterPrint(textBox_Command.Text);
			}
		}

		private string GetCodesEventHandler(object sender, System.EventArgs e)
		{
			string strCode = this.Report.Compiler.CreateReportCellPrintEventCSharpCode(this.Report);
			
			textBox_Command.PrefixLength = strCode.Length;

			// Splitting on '\n' gives one more piece than there are line breaks, so PrefixLine
			// equals the break count: "a\nb\n" yields three pieces and PrefixLine 2.
			string[] arr = strCode.Split('\n');
			if (arr == null)
				textBox_Command.PrefixLine = 0;
			else
				textBox_Command.PrefixLine = (arr.Length - 1);

			// The editor text follows the prefix, then a line break and two closing braces, the
			// first padded with four spaces.
			strCode += textBox_Command.Text;
			strCode += "\r\n";
			strCode += string.Empty.PadLeft(4)+ "}\r\n";
			strCode += "}\r\n";

			return strCode;
		}

		protected override Synelix.CodeEditor.CodeEditorControl GetTextEditorControl()
		{
			return textBox_Command;
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad (e);

			//初始化代码分析类
			if (!object.ReferenceEquals(Editor, null)) 
			{
				DoInitCodeParse();

				FParserThread = new Thread(new ThreadStart(ParserThread));
				// As a background thread, the parser does not keep the process running once the
				// foreground threads end.
				FParserThread.IsBackground = true;
				FParserThread.Start();
			}
		}

		private void toolStripMenuItem_Copy_Click(object sender, EventArgs e)
		{
			Editor.Copy();
		}

		private void toolStripMenuItem_Cut_Click(object sender, EventArgs e)
		{
			Editor.Cut();
		}

		private void toolStripMenuItem_Paste_Click(object sender, EventArgs e)
		{
			Editor.Paste();
		}
	}
}
