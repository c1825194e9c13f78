/*
 * Represents one grid column on a report page and stores only its width; position, height, cells
 * and merge state are worked out from the owning page on each call. Left is the page's left edge
 * plus the widths of all earlier columns, and ClientRect scales the column's box by the report's
 * Scale, read as a percentage. Only the width is saved to and loaded from XML.
 */
using System;
using System.Drawing;
using System.Xml;
using Synelix.Enterprise;

namespace Synelix.Report
{
    /// <summary>
    /// 电子表格列对像
    /// </summary>
    public class ReportColumn : ReportElement
    {
        #region Private Field
        /// <summary>
        /// 列宽度
        /// </summary>
        int FWidth;

        /// <summary>
        /// 列所属的页面
        /// </summary>
        ReportPage FPage;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="Page"></param>
        public ReportColumn(ReportPage Page)
        {
            // New columns are 50 wide by default.
            this.FPage = Page;
            this.FWidth = 50;
        }
        /// <summary>
        /// The given width is stored as is; the 1-minimum only applies through the Width setter.
        /// </summary>
        public ReportColumn(ReportPage Page, int width)
        {
            this.FPage = Page;
            this.FWidth = width;
        }

        #region Public Property
        /// <summary>
        /// Each accessor walks one step further up: page, page collection, report, then the
        /// report's scale percentage.
        /// </summary>
        public ReportPage Page { get { return FPage; } }
        public ReportPageCollection Pages { get { return Page.Pages; } }
        public GridReport Report { get { return Pages.Report; } }
        public int Scale { get { return this.Report.Scale; } }
        /// <summary>
        /// 返回当前列的索引号
        /// </summary>
        public int Index
        {
            // -1 when the column has no page or the page has no column list; otherwise a search of
            // the page's columns.
            get
            {
                if (object.ReferenceEquals(FPage, null))
                {
                    return -1;
                }
                if (object.ReferenceEquals(FPage.Columns, null))
                {
                    return -1;
                }
                return FPage.Columns.IndexOf(this);
            }
        }

        /// <summary>
        /// 返回当前列左边边线的坐标
        /// </summary>
        public int Left
        {
            get
            {
                if (object.ReferenceEquals(FPage, null))
                {
                    return 0;
                }

                if (object.ReferenceEquals(FPage.Columns, null))
                {
                    return 0;
                }

                // Sums the widths of earlier columns: with the page's left at 10 and earlier
                // widths 50 and 80, the third column's Left is 140. A column not found in the list
                // (Index -1) gets the page's left edge.
                int catchLeft = FPage.Left;
                for (int i = 0; i < Index; i++)
                {
                    catchLeft += FPage.Columns[i].Width;
                }
                return catchLeft;
            }
        }

        /// <summary>
        /// 返回当前列右边边线的坐标
        /// </summary>
        public int Right
        {
            get
            {
                // Right is inclusive: Left 140 and width 60 give 199.
                return this.Left + this.Width - 1;
            }
        }

        /// <summary>
        /// 返回当前列上边边线的坐标
        /// </summary>
        public int Top
        {
            get
            {
                return FPage.Top;
            }
        }

        /// <summary>
        /// 返回当前列下边边线的坐标
        /// </summary>
        public int Bottom
        {
            get
            {
                return FPage.Bottom;
            }
        }

        /// <summary>
        /// 返回(设置)当前列的宽度
        /// </summary>
        public int Width
        {
            get
            {
                return FWidth;
            }
            set
            {
                // Widths below 1 become 1, so 0 or -5 are stored as 1.
                FWidth = value;
                if (FWidth < 1) FWidth = 1;
            }
        }

        /// <summary>
        /// 返回当前列的高度
        /// </summary>
        public int Height
        {
            get
            {
                // Every column is as high as the page's rows together.
                return FPage.Rows.Height;
            }
        }

        /// <summary>
        /// 返回当前列的所有单元格对像
        /// </summary>
        public ReportCell[] ColumnCells
        {
            get
            {
                // One cell per page row, in row order, taken from the page's cell grid at this
                // column's index.
                ReportCell[] catchRet = new ReportCell[FPage.RowCount];
                for (int i = 0; i < FPage.RowCount; i++)
                {
                    catchRet[i] = FPage.Cells[i, Index];
                }
                return catchRet;
            }
        }

        /// <summary>
        /// 通过指定的行索引返回单元格对像
        /// </summary>
        public ReportCell this[int rowindex]
        {
            get
            {
                return FPage.CellOf(rowindex, Index);
            }
        }

        /// <summary>
        /// 返回当前列的第一个单元格对像
        /// </summary>
        public ReportCell FirstCell
        {
            get
            {
                return FPage.CellOf(0, Index);
            }
        }

        /// <summary>
        /// 返回当前列的最后一个单元格对像
        /// </summary>
        public ReportCell LastCell
        {
            get
            {
                return FPage.CellOf(FPage.RowCount - 1, Index);
            }
        }

        /// <summary>
        /// 返回当前列的客户矩形区域
        /// </summary>
        public Rectangle ClientRect
        {
            get
            {
                if (!object.ReferenceEquals(FPage,null) && !object.ReferenceEquals(FPage.Columns,null))
                {
                    // Scale is a percentage applied with integer division: Left 140 at scale 150
                    // gives 210, and fractions are dropped. The height uses the page's Height, not
                    // this column's Height.
                    return new Rectangle(Left * Scale / 100, Top * Scale / 100, Width * Scale / 100, FPage.Height * Scale / 100);
                }
                else
                {
                    return Rectangle.Empty;
                }
            }
        }

        /// <summary>
        /// 判断当前列是否已合并
        /// </summary>
        public bool Merged
        {
            get
            {
                // True when any merge's column range covers this column, whatever rows the merge
                // spans.
                for (int i = 0; i < FPage.Merges.Count; i++)
                {
                    if (Index >= FPage.Merges[i].MinColumnIndex && Index <= FPage.Merges[i].MaxColumnIndex)
                    {
                        return true;
                    }

                }
                return false;
            }
        }
        #endregion

        #region Public Method
        public override string Name
        {
            get { return "ReportColumn"; }
        }
        public override string Display
        {
            get { return "列"; }
        }

        /// <summary>
        /// 保存到XML节点元素
        /// </summary>
        /// <param name="Node"></param>
        public override void SaveToXmlNode(XmlElement Node)
        {
            base.SaveToXmlNode(Node);
            // Only the width is written; position and cells are derived from the page.
            Node.SetAttribute("Width", Width.ToString());
        }

        /// <summary>
        /// 从XML节点元素中加载
        /// </summary>
        /// <param name="Node"></param>
        public override void LoadFromXmlNode(XmlElement Node)
        {
            base.LoadFromXmlNode(Node);
            // A missing Width attribute keeps the current width; the loaded value is stored
            // directly, without the setter's 1-minimum.
            FWidth = XmlUtils.GetAttributeAsInteger(Node, "Width",Width);
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="Source"></param>
        /// <param name="Recursion"></param>
        public override void Assign(ReportElement Source, bool Recursion = false)
        {
            // Takes the source's width when the source is a column; other element types only get
            // the base copy.
            base.Assign(Source, Recursion);
            if (Source is ReportColumn)
            {
                FWidth = (Source as ReportColumn).Width;
            }
        }

        #endregion
    }
}
