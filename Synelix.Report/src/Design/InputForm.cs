/*
 * Base report input dialog: a small form kept out of the taskbar, whose virtual ShowInput takes a
 * report and an optional parent form and does nothing here, so subclasses supply the input
 * behaviour.
 */
using System.Windows.Forms;
namespace Synelix.Report.Design
{
	public class InputForm : ReportAncestorForm
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.Name = "InputForm";
			this.ShowInTaskbar = false;
			this.Text = "报表设计窗体";
			this.ResumeLayout(false);
		}

		public InputForm()
		{
			InitializeComponent();
		}

		public virtual void ShowInput(GridReport AReport, Form PF = null)
		{

		}
	}
}
