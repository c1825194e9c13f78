/*
 * Creates the footer band for a page and fixes its band type to Footer.
 */
using Synelix.Report;

namespace Synelix.Report
{
    public class PageFooterBand : PageBand
    {
        public PageFooterBand(ReportPage page)
        {
            Page = page;
            BandType = PageBandType.DataType.Footer;
        }
    }
}
