/*
 * A MasterHeader page band with an OnlyFirstPage flag, false by default, stored as an attribute
 * named after the band type plus ".OnlyFirstPage" next to the base band attributes.
 */
using System.Xml;
using System.Windows.Forms;

namespace Synelix.Report
{
	/// <summary>
	/// MasterHeaderBand 的摘要说明。
	/// </summary>
	public class MasterHeaderBand: PageBand
	{
		private bool FOnlyFirstPage;
		public MasterHeaderBand( ReportPage page )
		{
			this.Page = page;
			this.BandType = PageBandType.DataType.MasterHeader;
			FOnlyFirstPage = false; 
		}

		public bool OnlyFirstPage
		{
			get{return FOnlyFirstPage;}
			set{ FOnlyFirstPage=value;}	
		}


		public override void SaveToXmlNode( XmlElement Node )
		{
			base.SaveToXmlNode( Node );
			Node.SetAttribute( this.BandType.ToString()+".OnlyFirstPage",FOnlyFirstPage.ToString() );
		}

		public override void LoadFromXmlNode( XmlElement Node )
		{
			base.LoadFromXmlNode( Node );
			// A missing attribute leaves the current value untouched; that value is also the
			// fallback passed to the parser.
			if( Node.HasAttribute( this.BandType.ToString()+".OnlyFirstPage" ) )
				FOnlyFirstPage = Synelix.Enterprise.XmlUtils.GetAttrbuteAsBoolean( Node,this.BandType.ToString()+".OnlyFirstPage",FOnlyFirstPage );
		}
	}
}
