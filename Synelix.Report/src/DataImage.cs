/*
 * Supplies an embedded image read from a byte column of a report data table, not a stored picture.
 * The table and column names live in an InnerObject, and GetEditObject hands that object out, so
 * property editing sees only those two settings with their converters. The outer DataSource and
 * DataColumn properties just forward to it. GetImage resolves the names through the cell's report
 * data set each time it is called. Assign, SaveToXmlNode and LoadFromXmlNode carry the two names
 * along with the base state.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Xml;

namespace Synelix.Report
{
    /// <summary>
    /// 一个从数据表中获得图像的容器。
    /// </summary>
    public class DataImage : EmbedObject
    {
        /// <summary>
        /// 内部图像数据对象
        /// </summary>
        private InnerObject FInnerObject;

        /// <summary>
        /// Creates no InnerObject, so DataSource and DataColumn can't be used on an instance built
        /// this way.
        /// </summary>
        public DataImage()
            : base()
        {
        }

        public DataImage(ReportCell cell)
            : base(cell)
        {
            this.FInnerObject = new InnerObject(cell);
        }

        /// <summary>
        /// 图像数据表的名称
        /// </summary>
        public string DataSource
        {
            get { return FInnerObject.DataSource; }
            set { FInnerObject.DataSource = value; }
        }

        /// <summary>
        /// 图像数据表的图像数据列名称
        /// </summary>
        public string DataColumn
        {
            get { return FInnerObject.DataColumn; }
            set { FInnerObject.DataColumn = value; }
        }

        /// <summary>
        /// Returns null unless both names are non-blank, the table and column both resolve, and the
        /// table has rows. The value comes from CurrentRow, not the first row.
        /// </summary>
        protected override Image GetImage()
        {
            if (DataSource != null && DataSource.Trim().Length > 0
                && DataColumn != null && DataColumn.Trim().Length > 0)
            {
                DataSet.ReportTable report_table = this.Cell.Report.DataSet.Tables.ItemOfTableName(this.DataSource);
                if (report_table != null)
                {
                    global::System.Data.DataColumn c = this.Cell.Report.DataSet.Tables.ItemOfColumn(this.DataSource, this.DataColumn);
                    if (c != null && report_table.Rows != null && report_table.Rows.Count > 0)
                    {
                        object image_data = report_table.CurrentRow[this.DataColumn];
                        // Only byte arrays are decoded; DBNull or any other type gives null. Bytes
                        // that aren't a valid image make Image.FromStream throw instead of
                        // returning null.
                        if (image_data is byte[])
                        {
                            return Image.FromStream(new MemoryStream(image_data as byte[]));
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获得编辑对象
        /// </summary>
        /// <returns>编辑对象</returns>
        protected override object GetEditObject()
        {
            return this.FInnerObject;
        }

        /// <summary>
        /// Copies the names only when Source is also a DataImage; from other element kinds only the
        /// base state is taken.
        /// </summary>
        public override void Assign(DataElement Source)
        {
            base.Assign(Source);
            if (Source is DataImage)
            {
                this.DataSource = (Source as DataImage).DataSource;
                this.DataColumn = (Source as DataImage).DataColumn;
            }
        }

        /// <summary>
        /// Attribute names are built from Prefix, e.g. Prefix "Image" writes Image.DataSource and
        /// Image.DataColumn, the same names LoadFromXmlNode reads.
        /// </summary>
        public override void SaveToXmlNode(XmlElement Node, string Prefix)
        {
            base.SaveToXmlNode(Node, Prefix);
            Node.SetAttribute(Prefix + ".DataSource", this.DataSource);
            Node.SetAttribute(Prefix + ".DataColumn", this.DataColumn);
        }

        /// <summary>
        /// A missing attribute leaves the current name unchanged instead of clearing it.
        /// </summary>
        public override void LoadFromXmlNode(XmlElement Node, string Prefix)
        {
            base.LoadFromXmlNode(Node, Prefix);
            if (Node.HasAttribute(Prefix + ".DataSource"))
            {
                this.DataSource = Node.GetAttribute(Prefix + ".DataSource");
            }
            if (Node.HasAttribute(Prefix + ".DataColumn"))
            {
                this.DataColumn = Node.GetAttribute(Prefix + ".DataColumn");
            }
        }

        /// <summary>
        /// Holds the two names in the form shown to property editing: the attributes set category,
        /// label and description, and the type converters supply the choices.
        /// </summary>
        public class InnerObject
        {
            /// <summary>
            /// 数据源
            /// </summary>
            private string FDataSource;

            /// <summary>
            /// 数据列
            /// </summary>
            private string FDataColumn;

            /// <summary>
            /// 单元格
            /// </summary>
            private ReportCell FCell;

            public InnerObject(ReportCell cell)
            {
                this.FCell = cell;
            }

            [Category("数据")]
            [Description("包含图像数据的数据表")]
            [DisplayName("数据源")]
            [TypeConverter(typeof(ReportTableConverter))]
            public string DataSource
            {
                get { return this.FDataSource; }
                set { this.FDataSource = value; }
            }

            [Category("数据")]
            [TypeConverter(typeof(DataColumnConverter))]
            [Description("包含图像的数据列")]
            [DisplayName("数据列")]
            public string DataColumn
            {
                get { return this.FDataColumn; }
                set { this.FDataColumn = value; }
            }

            /// <summary>
            /// Kept out of browsing, the property grid and designer serialization, so the cell goes
            /// along with the object without being shown or saved.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public ReportCell Cell
            {
                get { return this.FCell; }
            }
        }



    }
}
