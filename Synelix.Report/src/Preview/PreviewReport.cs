/*
 * A GridReport that holds a built preview and shows it through a print-setup flow or a configured
 * preview form, setting State for each operation and restoring it in finally. BuildReport picks
 * ShowBuildReport or DoBuildReport by the environment's PreviewProgress flag; both are virtual
 * with empty bodies here.
 */
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

using Synelix.Enterprise;

namespace Synelix.Report.Preview
{
	/// <summary>
	/// 预览报表记录
	/// </summary>
	public class PreviewReport : GridReport
	{
		/// <summary>
		/// 显示并打印配置界面
		/// </summary>
		public virtual void ShowPrintForm(System.Windows.Forms.Form PF = null, bool ShowDialog = true)
		{
			// An empty preview is reported and nothing is printed, whereas ShowPreviewForm adds a
			// blank page instead.
			if (Pages.Count == 0)
			{
				MessageBox.Show("没有任何可以打印的数据!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			Report.Design.DesignState.DataType vOldState = this.State;
			this.State = Report.Design.DesignState.DataType.Print;
			// A new ReportPrint is used per call, and ShowDialog decides whether its setup dialog
			// appears.
			ReportPrint vPrint = new ReportPrint();
			try
			{
				vPrint.ShowPrintSetupDialog = ShowDialog;
				vPrint.PrintReport(this, PF);
			}
			finally
			{
				vPrint = null;
				this.State = vOldState;
			}
		}

		/// <summary>
		/// 打开报表预览界面
		/// </summary>
		public virtual void ShowPreviewForm(System.Windows.Forms.Form PF = null)
		{
			Report.Design.DesignState.DataType vOldState = this.State;
			if (Pages.Count == 0)
				Pages.Add();

			try
			{
				this.State = Report.Design.DesignState.DataType.Preview;
				// Nothing is shown unless the configured form type derives from PreviewForm; the
				// form is disposed once its ShowPreview returns.
				if (ReportGlobal.ReportEnvironment.ReportPreviewFormType != null && typeof(Report.Design.PreviewForm).IsAssignableFrom(ReportGlobal.ReportEnvironment.ReportPreviewFormType))
				{
					using (Report.Design.PreviewForm vPreviewForm = ReportGlobal.ReportEnvironment.ReportPreviewFormType.Assembly.CreateInstance(ReportGlobal.ReportEnvironment.ReportPreviewFormType.FullName) as Report.Design.PreviewForm)
					{
						vPreviewForm.ShowPreview(this, PF);
					}
				}
			}
			finally
			{
				this.State = vOldState;
			}
		}


		#region 构建界面级预览
		/// <summary>
		/// 创建预览报表,显示报表构建界面
		/// </summary>
		/// <param name="Source"></param>
        public virtual void BuildReport(GridReport Source, System.Windows.Forms.Form PF = null)
        {
            
            if (ReportGlobal.ReportEnvironment.PreviewProgress)
            {
                ShowBuildReport(Source, PF);
            }
            else
            {
                DoBuildReport(Source);
            }
            
        }

        /// <summary>
        /// 在界面级直接显示报表制作界面
        /// </summary>
        /// <param name="Source"></param>
        protected virtual void ShowBuildReport(GridReport Source, System.Windows.Forms.Form PF)
        {
        }

		/// <summary>
		/// 执行报表的生成
		/// </summary>
		/// <param name="Source"></param>
		public virtual void DoBuildReport(GridReport Source)
        {
        }
		#endregion

		#region 接口规范
        /// <summary>
        /// Opens this report's own preview form instead of compiling and building a second preview
        /// from it, as GridReport.ShowPreview would.
        /// </summary>
        public override void ShowPreview(System.Windows.Forms.Form PF = null)
        {
            ShowPreviewForm(PF);
        }

		public override void Print(ReportPrint AReportPrint)
		{
			Report.Design.DesignState.DataType vOldState = this.State;
			try
			{
				this.State = Report.Design.DesignState.DataType.Print;
				// Prints this already-built report directly, without creating another preview as
				// GridReport.Print does.
				AReportPrint.PrintReport(this, null);
			}
			finally
			{
				this.State = vOldState;
			}
		}
		#endregion
	}
}
