using System;
using System.Windows.Forms;

using Synelix.Enterprise;

namespace Synelix.Report
{
    /// <summary>
    /// 报表窗体基类: fills its controls' images from the report image manager (Report.Image)
    /// instead of the global one.
    /// </summary>
    public class ReportAncestorForm : AncestorForm
    {
        public ReportAncestorForm()
            : base()
        {
        }

        protected override ModuleImageManage GetModuleImageManage()
        {
            return ReportGlobal.ModuleImageManage;
        }
    }
}
