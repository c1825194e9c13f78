using Synelix.Report.DataSet;

namespace Synelix.Report
{
    /// <summary>
    /// 自由的页区域
    /// </summary>
    public class PageFreeBand : PageBand
    {
        /// <summary>
        /// 实例化对象
        /// </summary>
        /// <param name="page"></param>
        public PageFreeBand(ReportPage page)
        {
            // The page is set before the band type.
            this.Page = page;
            // Marks this band as free-form.
            base.BandType = PageBandType.DataType.Free;
        }
    }
}
