/*
 * Defines the child-data page bands: a data band that fills the space down to the next visible
 * boundary, and a header band tied to its page.
 */
namespace Synelix.Report
{
   public class ChildDataBand : PageDataBand
   {
      public ChildDataBand(ReportPage page) : base(page) {
         BandType = PageBandType.DataType.ChildData;
      }

      /// <summary>
      /// Checks the master footer, then the page footer, then the bottom margin; e.g. Top 100 with
      /// the master footer at 400 gives 300.
      /// </summary>
      protected override int GetPrintHeight() {
         if (Page.MasterFooterBand.Visible)
            return Page.MasterFooterBand.Top - Top;
         if (Page.PageFooterBand.Visible)
            return Page.PageFooterBand.Top - Top;
         return Page.BottomMargin - Top;
      }
   }

   public class ChildHeaderBand : PageBand
	{
      public ChildHeaderBand(ReportPage page)
      {
        Page = page;
		BandType = PageBandType.DataType.ChildHeader;
      }
    }
}
