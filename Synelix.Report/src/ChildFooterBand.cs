/*
 * A page band tied to its page at construction and typed as ChildFooter.
 */
using System.Windows.Forms;
namespace Synelix.Report
{
	/// <summary>
	/// ChildFooterBand 的摘要说明。
	/// </summary>
	public class ChildFooterBand: PageBand
	{
		public ChildFooterBand( ReportPage page )
		{
			this.Page = page;
			this.BandType = PageBandType.DataType.ChildFooter;
		}
	}
}
