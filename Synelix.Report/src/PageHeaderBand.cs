/*
 * Page band that binds itself to its page and marks itself as the header band.
 */
namespace Synelix.Report
{   /// <summary>
    /// 页眉区域
    /// </summary>
    public class PageHeaderBand : PageBand
    {
        public PageHeaderBand(ReportPage page)
        {
            this.Page = page;
            this.BandType = PageBandType.DataType.Header;
        }
    }
}
