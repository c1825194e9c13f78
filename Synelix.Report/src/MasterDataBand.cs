/*
 * Defines the master data band of a report page, which adds a BreakPage flag to what PageDataBand
 * provides. Its print height is the space from its own top down to the nearest visible boundary
 * below it. The flag is written to and read from an XML element next to the base band's
 * attributes, under a key built from the band type.
 */
using System.Xml;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Data.Common;
using Synelix.Enterprise;
using Synelix.Report;

namespace Synelix.Report
{
    /// <summary>
    /// 报表数据带
    /// </summary>
	public class MasterDataBand : PageDataBand
	{
		private bool FBreakPage;

        /// <summary>
        /// 构造报表数据带实例
        /// </summary>
        /// <param name="page">所属的页面</param>
        public MasterDataBand(ReportPage page)
            : base(page)
        {
            // Marks the band as the master-data kind; the XML attribute key for BreakPage is built
            // from this value.
            BandType = PageBandType.DataType.MasterData;
        }

        /// <summary>
        /// 获取数据带打印的高度
        /// </summary>
        /// <returns>返回数据带打印的高度</returns>
        protected override int GetPrintHeight()
        {
            // Boundaries are tried in the order master footer, page footer, bottom margin; e.g.
            // Top 120 with a visible master footer at 300 gives 180.
            if (Page.MasterFooterBand.Visible)
                return Page.MasterFooterBand.Top - this.Top;
            else if (Page.PageFooterBand.Visible)
                return Page.PageFooterBand.Top - this.Top;
            else 
                return Page.BottomMargin - this.Top;
        }

        /// <summary>
        /// 获取或设置是否换页
        /// </summary>
        public bool BreakPage
        {
            get { return FBreakPage; }
            set { FBreakPage = value; }
        }

        /// <summary>
        /// 将数据带的属性保存进XML节点
        /// </summary>
        /// <param name="Node">XML节点对象</param>
        /// <remarks>数据带的属性是指BandType、Visible、Height、
        /// Text、BreakPage等</remarks>
        public override void SaveToXmlNode(XmlElement Node)
        {
            base.SaveToXmlNode(Node);
            Node.SetAttribute(this.BandType.ToString() + ".BreakPage", FBreakPage.ToString());
        }


        /// <summary>
        /// 从XML节点加载数据带的属性
        /// </summary>
        /// <param name="Node">XML节点对象</param>
        public override void LoadFromXmlNode(XmlElement Node)
        {
            base.LoadFromXmlNode(Node);
            // The attribute is read only if present, so a missing key keeps the current flag; the
            // key uses BandType as it stands after the base load.
            if (Node.HasAttribute(this.BandType.ToString() + ".BreakPage"))
                FBreakPage = XmlUtils.GetAttrbuteAsBoolean(Node, this.BandType.ToString() + ".BreakPage", FBreakPage);
        }


    }



}
