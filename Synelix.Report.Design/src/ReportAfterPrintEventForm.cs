/*
 * Edits the report-wide after-print event script rather than a cell's script. The script is read
 * from and saved to the report's AfterPrintEvent, and saving also marks the report modified.
 * Source for analysis is assembled the same way as for the cell form, but with the report print
 * event prefix.
 */
namespace Synelix.Report.Design
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Synelix.CodeEditor;

	public class ReportAfterPrintEventForm : ReportPrintEventForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public ReportAfterPrintEventForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override string GetCodesEventHandler(object sender, System.EventArgs e)
		{
			string strCode = this.Report.Compiler.CreateReportPrintEventCSharpCode(this.Report);
			
			Editor.PrefixLength = strCode.Length;

			// PrefixLine counts the line breaks in the prefix, for example 2 for a prefix ending
			// "x\ny\n", and PrefixLength counts its characters.
			string[] arr = strCode.Split('\n');
			if (arr == null)
				Editor.PrefixLine = 0;
			else
				Editor.PrefixLine = (arr.Length - 1);

			strCode += Editor.Text;
			strCode += "\r\n";
			strCode += string.Empty.PadLeft(4)+ "}\r\n";
			strCode += "}\r\n";

			return strCode;
		}
		
		protected override string GetReportEventCode()
		{
			return this.Report.AfterPrintEvent;
		}

		protected override void SaveReportEventCodes()
		{
			this.Report.AfterPrintEvent = Editor.Text;
			// Without this flag the report would not register the new script as an unsaved change.
			this.Report.Modified = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportAfterPrintEventForm));
			this.SuspendLayout();
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(709, 554);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form1";
			this.Text = "报表打印后事件";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
