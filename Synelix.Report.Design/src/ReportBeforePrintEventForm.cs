/*
 * Editor form for the report's before-print event code: it loads the code from
 * Report.BeforePrintEvent, stores edits back there while marking the report modified, and wraps
 * the edited text in compiler-generated source for the base form's event handler.
 */
#region Uses

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Synelix.Report;

#endregion

namespace Synelix.Report.Design
{
	/// <summary>
	/// 报表打印前事件
	/// </summary>
	public class ReportBeforePrintEventForm : ReportPrintEventForm
	{
		/// <summary>
		/// 设计器设置窗口实例
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 清理正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportBeforePrintEventForm));
			this.SuspendLayout();
			// 
			// ReportBeforePrintEventForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(709, 554);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ReportBeforePrintEventForm";
			this.Text = "报表打印前事件";
			this.ResumeLayout(false);
		}
		#endregion Windows 窗体设计器生成的代码
		
		#region Constructors and finalizer

		/// <summary>
		/// 构造函数
		/// </summary>
		public ReportBeforePrintEventForm()
		{
			InitializeComponent();
		}

		#endregion Constructors and finalizer

		#region Base class overrides
        
		protected override String GetCodesEventHandler(Object sender, EventArgs e)
		{
			String s = Report.Compiler.CreateReportPrintEventCSharpCode(Report);
			// For a prefix "a\nb\n", PrefixLength is 4 and Split gives 3 pieces, so PrefixLine is
			// 2, the number of newlines before the user's text.
			Editor.PrefixLength = s.Length;
			String[] st = s.Split(new char[]{'\n'});
			if (st == null)
				Editor.PrefixLine = 0;
			else
				Editor.PrefixLine = st.Length-1;

			// The generated prefix is expected to end inside an open method within an open
			// namespace; the two closing braces appended below complete them.
			s = s + Editor.Text + "\r\n";
			// 增加方法结束符
			s = s + String.Empty.PadLeft(4, ' ') + "}\r\n";
			// 关闭命名空间
			s = s + "}\r\n";
			return s;
		}
		
		protected override String GetReportEventCode()
		{
			return Report.BeforePrintEvent;
		}
		
		/// <summary>
		/// 记录编码改变
		/// </summary>
		protected override void SaveReportEventCodes()
		{
			Report.BeforePrintEvent = Editor.Text;
			Report.Modified = true;
		}

		#endregion Base class overrides
	}
}
