/*
 * Two small event-argument holders, one carrying the affected report page and one the affected
 * cell, each stored in a public field by its constructor.
 */
namespace Synelix.Report
{
    #region Page Event
    public class PageEventArgs
    {
        public ReportPage Page;
        public PageEventArgs(ReportPage page)
        {
            Page = page;
        }
    }
    #endregion

    #region Cell Event
    public class CellEventArgs
    {
        public ReportCell Cell;
        public CellEventArgs(ReportCell cell)
        {
            Cell = cell;
        }
    }
    #endregion

}
