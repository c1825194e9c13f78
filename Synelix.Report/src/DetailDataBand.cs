/*
 * Defines a page's detail data band and the height it can print into.
 */
namespace Synelix.Report
{
    /// <summary>
    /// 明细数据带
    /// </summary>
    public class DetailDataBand : PageDataBand
    {
        public DetailDataBand(ReportPage page) : base(page)
        {
            BandType = PageBandType.DataType.DetailData;
        }

        /// <summary>
        /// Uses the visible master footer's top, else the visible page footer's top, else
        /// BottomMargin: a band top of 100 with a master footer at 700 gives 600.
        /// </summary>
        protected override int GetPrintHeight()
        {
            if (Page.MasterFooterBand.Visible)
            {
                return Page.MasterFooterBand.Top - Top;
            }
            if (Page.PageFooterBand.Visible)
            {
                return Page.PageFooterBand.Top - Top;
            }
            return Page.BottomMargin - Top;
        }
    }
}
