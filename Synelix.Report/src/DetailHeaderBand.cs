/*
 * A page band tied to its page at construction and typed as DetailHeader.
 */
using System.Windows.Forms;

namespace Synelix.Report
{
	/// <summary>
	/// DetailHeaderBand 的摘要说明。
	/// </summary>
	public class DetailHeaderBand: PageBand
	{
		public DetailHeaderBand( ReportPage page )
		{
			this.Page = page;
			this.BandType = PageBandType.DataType.DetailHeader;
		}

	}
}
