/*
 * Describes a report band bound to one named table of the report's data set, with a row cursor, a
 * starting row and an auto row height flag. DataSource names the table, and DataTable and
 * ReportDataTable look that name up in Page.Report.DataSet on every read. Setting DataRowIndex
 * pushes the index into the resolved ReportTable, so the band and the table point at the same row.
 * SaveToXmlNode writes only non-default settings as attributes prefixed with the band type, and
 * LoadFromXmlNode resets any missing attribute to its default.
 */
using System;
using System.Data;
using Synelix.Report.DataSet ;
using System.Drawing.Drawing2D ;
using System.Xml ;
using Synelix.Enterprise;

namespace Synelix.Report
{
    public class PageDataBand : PageBand
    {
        //数据返回 
        private string FDataSource;
        //起始数据行索引
        private int FStartDataRowIndex;
        //当前数据行索引
        private int FDataRowIndex;
        //自动设置行高(报表数据段使用) 
        private bool FAutoRowHeight ;

        /// <summary>
        /// Every band made here starts as master data, with start row 0 and auto row height off.
        /// </summary>
        public PageDataBand( ReportPage page )
        {
            this.Page = page ;
            this.BandType = PageBandType.DataType.MasterData ;
            this.FAutoRowHeight = false ;
            this.FStartDataRowIndex =  0 ;
        }

        public virtual System.Data.DataTable DataTable
        {
            get
            {
                // Returns null when no name is set or when the data set has no table under it;
                // otherwise returns that table's Mapping.
                if ( DataSource == ""
                    || DataSource == string.Empty 
                    || DataSource == null
                    || object.ReferenceEquals( Page.Report.DataSet.Tables[DataSource] , null ) )
                {
                    return ( null ) ;
                }
                else
                {
                    return( Page.Report.DataSet.Tables[DataSource].Mapping );
                }       
            }
        }

        public virtual ReportTable ReportDataTable
        {
            get
            {
                // Unlike DataTable, this does not check that the named table exists and returns
                // the lookup result directly.
                if (DataSource == ""
                    || DataSource == string.Empty
                    || DataSource == null)
                {
                    return ( null ) ;
                }
                else
                {
                    return ( Page.Report.DataSet.Tables[DataSource] ) ;
                }
            }
        }

        public int DataRowIndex
        {
            get { return FDataRowIndex; }
            set 
            {
                FDataRowIndex = value;
                // ReportDataTable is resolved again here, so an unbound band only stores the
                // index.
                if ( ! object.ReferenceEquals ( this.ReportDataTable , null ) )
                {
                    this.ReportDataTable.RowIndex = this.FDataRowIndex;
                }
            }
        }

        /// <summary>
        /// 数据集名称。
        /// </summary>
        public string DataSource
        {
            get { return FDataSource; }
            set { FDataSource = value; }
        }

        public int StartDataRowIndex
        {
            get { return FStartDataRowIndex; }
            set 
            {
                FStartDataRowIndex = value;
                // Negative values are clamped: setting -3 stores 0.
                if (FStartDataRowIndex < 0)
                {
                    FStartDataRowIndex = 0;
                }
            }
        }

        /// <summary>
        /// 相应数据集中行数改变自动调整行高。
        /// </summary>
        public bool AutoRowHeight
        {
            get { return FAutoRowHeight; }
            set 
            {
                FAutoRowHeight = value;
            }
        }

        public override void SaveToXmlNode(System.Xml.XmlElement Node)
        {
            base.SaveToXmlNode(Node);
            // Each attribute is written only when it differs from its default: empty or null
            // source, start row 0, auto height off.
            if (!object.ReferenceEquals(this.DataSource, null) && this.DataSource.Trim().Length > 0)
            {
                // Attribute names use the band type's text as a prefix, followed by ".DataSource",
                // ".StartDataRowIndex" or ".AutoRowHeight".
                Node.SetAttribute(this.BandType.ToString() + ".DataSource", FDataSource);
            }
            if (this.FStartDataRowIndex > 0)
            {
                Node.SetAttribute(this.BandType.ToString() + ".StartDataRowIndex", this.FStartDataRowIndex.ToString());
            }
            if (this.AutoRowHeight)
            {
                Node.SetAttribute(this.BandType.ToString() + ".AutoRowHeight", FAutoRowHeight.ToString());
            }
        }

        public override void LoadFromXmlNode(System.Xml.XmlElement Node)
        {
            base.LoadFromXmlNode(Node);
            if (Node.HasAttribute(this.BandType.ToString() + ".DataSource"))
            {
                // The current value is passed to XmlUtils as the fallback for the read.
                this.FDataSource = XmlUtils.GetAttrbuteAsString(Node, this.BandType.ToString() + ".DataSource", this.FDataSource);
            }
            else
            {
                // Missing attributes reset the fields to their defaults, so loading restores
                // exactly the values SaveToXmlNode left out.
                this.FDataSource = "";
            }
            if (Node.HasAttribute(this.BandType.ToString() + ".StartDataRowIndex"))
            {
                // Assigns the field directly, so the StartDataRowIndex clamp is not applied to
                // loaded values.
                this.FStartDataRowIndex = XmlUtils.GetAttributeAsInteger(Node, this.BandType.ToString() + ".StartDataRowIndex", this.FStartDataRowIndex);
            }
            else
            {
                this.FStartDataRowIndex = 0;
            }
            if (Node.HasAttribute(this.BandType.ToString() + ".AutoRowHeight"))
            {
                this.FAutoRowHeight = XmlUtils.GetAttrbuteAsBoolean(Node, this.BandType.ToString() + ".AutoRowHeight", this.FAutoRowHeight);
            }
            else
            {
                this.FAutoRowHeight = false;
            }
        }
    }
}
