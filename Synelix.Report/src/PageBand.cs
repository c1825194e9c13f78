/*
 * Models a page band as a run of consecutive rows of its page, described only by a row count and a
 * band type. A band's first row is the total row count of all bands whose type comes before it, so
 * the band types form an ordered list from Header to Footer. Changing one band's count therefore
 * shifts the rows of every later band. Rows, merges, top, bottom and height are all read from the
 * page through that index range, and neighbouring visible bands are found by stepping through the
 * types. PageBand itself saves only its row count, and the master footer adds a first-page flag.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Synelix.Enterprise;

namespace Synelix.Report
{
    public abstract class PageBand : ReportElement
    {
        #region 字段
        /// <summary>
        /// Must be set before any row-based property is read, because they all index into this
        /// page's rows and merges.
        /// </summary>
        private ReportPage FPage;
        private PageBandType.DataType FBandType;
        /// <summary>
        /// Starts at 1. A count of 0 makes the band invisible, so Rows and Merges return null and
        /// Top, Bottom and Height return 0.
        /// </summary>
        private int FRowCount;
        #endregion

        #region 构造
        public PageBand() : base() { this.FRowCount = 1; }
        #endregion

        #region 虚方法
        /// <summary>
        /// Defaults to the summed row height; an override changes what PrintHeight reports.
        /// </summary>
        protected virtual int GetPrintHeight()
        {
            return this.Height;
        }
        #endregion

        #region 属性
        public ReportPage Page
        {
            get { return this.FPage; }
            set { this.FPage = value; }
        }
        /// <summary>
        /// Copies page rows StartRowIndex through EndRowIndex into a new array of RowCount entries,
        /// so the band holds no rows of its own. With a start of 5 and a count of 3, the result
        /// holds page rows 5, 6 and 7.
        /// </summary>
        public ReportRow[] Rows
        {
            get
            {
                if (this.Visible)
                {
                    ReportRow[] Rows = new ReportRow[this.FRowCount];
                    for (Int32 i = this.StartRowIndex; i <= this.EndRowIndex; i++)
                    {
                        Rows[i - this.StartRowIndex] = this.FPage.Rows[i];
                    }
                    return Rows;
                }
                return null;
            }
        }
        /// <summary>
        /// Keeps only merges lying wholly inside the band's rows, so a merge reaching into another
        /// band is left out; returns null rather than an empty array when none qualify.
        /// </summary>
        public Merge[] Merges
        {
            get
            {
                if (this.Visible)
                {
                    System.Collections.ArrayList Merges = new System.Collections.ArrayList();
                    for (Int32 i = 0; i < this.FPage.Merges.Count; i++)
                    {
                        if (this.FPage.Merges[i].MinRowIndex >= this.StartRowIndex && this.FPage.Merges[i].MaxRowIndex <= this.EndRowIndex)
                        {
                            Merges.Add(this.FPage.Merges[i]);
                        }
                    }
                    if (Merges.Count == 0)
                        return null;
                    Merge[] myM = new Merge[Merges.Count];
                    Merges.CopyTo(myM);
                    return myM;
                }
                return null;
            }
        }
        /// <summary>
        /// Top comes from the band's first row and Bottom from its last, so both follow the page's
        /// row layout.
        /// </summary>
        public Int32 Top
        {
            get
            {
                if (this.Visible)
                {
                    return this.FPage.Rows[this.StartRowIndex].Top;
                }
                return 0;
            }
        }
        public Int32 Bottom
        {
            get
            {
                if (this.Visible)
                {
                    return this.FPage.Rows[this.EndRowIndex].Bottom;
                }
                return 0;
            }
        }
        public Boolean Visible
        {
            get { return this.FRowCount> 0; }
        }
        public PageBandType.DataType BandType
        {
            get { return this.FBandType; }
            set { this.FBandType = value; }
        }
        public Int32 Height
        {
            get
            {
                if (this.Visible)
                {
                    Int32 Row = 0;
                    foreach (ReportRow r in this.Rows)
                    {
                        Row += r.Height;
                    }
                    return Row;
                }
                return 0;
            }
        }
        /// <summary>
        /// Adds up the row counts of every band the page has whose type precedes this one, starting
        /// at Header. If the page has a Header of 2 rows and one other earlier band of 3 rows, this
        /// band starts at row 5, and with a row count of 4 EndRowIndex is 8. Absent bands add
        /// nothing, and invisible bands add their count of 0.
        /// </summary>
        public Int32 StartRowIndex
        {
            get
            {
                Int32 Index = 0;
                PageBandType.DataType DataType = PageBandType.DataType.Header;
                while (DataType < this.FBandType)
                {
                    PageBand Band = this.Page.GetPageBandByBandType(DataType);
                    if (!Object.ReferenceEquals(Band, null))
                    {
                        Index += Band.FRowCount;
                    }
                    DataType = DataType + 1;
                }
                return Index;
            }
        }
        public Int32 EndRowIndex
        {
            get { return this.StartRowIndex + this.FRowCount - 1; }
        }
        public Int32 PrintHeight
        {
            get { return this.GetPrintHeight(); }
        }
        /// <summary>
        /// Steps down through the earlier types and returns the nearest band the page has that is
        /// visible, skipping missing or zero-row bands; Header has no predecessor and gets null.
        /// </summary>
        public PageBand PriorPageBand
        {
            get
            {
                if (this.FBandType == PageBandType.DataType.Header) return null;
                PageBandType.DataType DataType = this.FBandType - 1;
                while (DataType >= PageBandType.DataType.Header)
                {
                    PageBand Band = this.FPage.GetPageBandByBandType(DataType);
                    if (!Object.ReferenceEquals(Band, null))
                    {
                        if (Band.Visible)
                        {
                            return Band;
                        }
                    }
                    DataType = DataType - 1;
                }
                return null;
            }
        }
        /// <summary>
        /// Mirrors PriorPageBand, stepping up towards Footer, which has no successor.
        /// </summary>
        public PageBand NextPageBand
        {
            get
            {
                if (this.FBandType == PageBandType.DataType.Footer) return null;//最后一位不用检查
                PageBandType.DataType DataType = this.FBandType + 1;
                while (DataType <= PageBandType.DataType.Footer)
                {
                    PageBand Band = this.FPage.GetPageBandByBandType(DataType);
                    if (!Object.ReferenceEquals(Band, null))
                    {
                        if (Band.Visible)
                        {
                            return Band;
                        }
                    }
                    DataType = DataType + 1;
                }
                return null;
            }
        }
        public override string Name
        {
            get { return PageBandType.ToString(this.FBandType); }
        }
        public override string Display
        {
            get { return PageBandType.ToLocalString(this.FBandType); }
        }
        #endregion

        #region 文件
        /// <summary>
        /// The attribute name starts with the band type, so bands of different types can write to
        /// the same XML element without clashing.
        /// </summary>
        public override void SaveToXmlNode(XmlElement Node)
        {
            base.SaveToXmlNode(Node);
            Node.SetAttribute(this.FBandType.ToString() + ".RowCount", this.FRowCount.ToString());
        }
        /// <summary>
        /// Only a present attribute changes the row count, and the current count is passed as the
        /// default value.
        /// </summary>
        public override void LoadFromXmlNode(XmlElement Node)
        {
            base.LoadFromXmlNode(Node);
            if (Node.HasAttribute(this.FBandType.ToString() + ".RowCount"))
            {
                this.FRowCount = XmlUtils.GetAttributeAsInteger(Node, this.FBandType.ToString() + ".RowCount", this.FRowCount);
            }
        }
        #endregion

        #region 对象
        /// <summary>
        /// Copies the row count but not the band type or the page, so the copy keeps its own
        /// position on its own page.
        /// </summary>
        public override void Assign(ReportElement Source, Boolean Recursion = false)
        {
            base.Assign(Source, Recursion);
            if (Source is PageBand)
            {
                this.FRowCount = (Source as PageBand).FRowCount;
            }
        }
        /// <summary>
        /// No check is made on the value; setting 0 hides the band, and any change moves the start
        /// row of every later band.
        /// </summary>
        public Int32 RowCount
        {
            get
            {
                return this.FRowCount;
            }

            set
            {
                this.FRowCount = value;
            }
        }
        #endregion
    }
    /// <summary>
    /// Each subclass fixes its band type in the constructor, which also decides the attribute names
    /// it uses in XML.
    /// </summary>
    public class DetailFooterBand : PageBand
    {
        public DetailFooterBand(ReportPage page) : base()
        {
            this.Page = page;
            this.BandType = PageBandType.DataType.DetailFooter;
        }
    }
    public class MasterFooterBand : PageBand
    {
        /// <summary>
        /// Saved as the text form of the Boolean under a name prefixed with the band type, and read
        /// back only when that attribute exists.
        /// </summary>
        private Boolean FOnlyFirstPage;
        public MasterFooterBand(ReportPage page) : base()
        {
            this.Page = page;
            this.BandType = PageBandType.DataType.MasterFooter;
            this.FOnlyFirstPage = false;
        }
        public Boolean OnlyFirstPage
        {
            get { return this.FOnlyFirstPage; }
            set { this.FOnlyFirstPage = value; }
        }
        #region 文件
        public override void SaveToXmlNode(XmlElement Node)
        {
            base.SaveToXmlNode(Node);
            Node.SetAttribute(this.BandType.ToString() + ".OnlyFirstPage", this.FOnlyFirstPage.ToString());
        }
        public override void LoadFromXmlNode(XmlElement Node)
        {
            base.LoadFromXmlNode(Node);
            if (Node.HasAttribute(this.BandType.ToString() + ".OnlyFirstPage"))
            {
                this.FOnlyFirstPage = XmlUtils.GetAttrbuteAsBoolean(Node, this.BandType.ToString() + ".OnlyFirstPage", this.FOnlyFirstPage);
            }
        }
        #endregion
    }
}
