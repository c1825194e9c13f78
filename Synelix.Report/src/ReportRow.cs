/*
 * Represents one row of a report page's grid, with its layout computed on demand from the page
 * rather than stored. A row stores only its page and its own height. Its index, top edge, band,
 * cells and merge state are derived by searching the page's row, band, cell and merge lists each
 * time they are read. Outside the Design state, a row inside a free band reshapes its height to
 * fill what the other bands leave. ClientRect scales the layout by the report's percentage scale.
 */
using Synelix.Enterprise;
using System;
using System.Drawing;

namespace Synelix.Report
{
    public class ReportRow : ReportElement
    {
        private int FHeight;
        private ReportPage FPage;
        /// <summary>
        /// New rows default to a height of 50 units.
        /// </summary>
        public ReportRow(ReportPage Page)
        {
            FPage = Page;
            FHeight = 50;
        }

        public ReportRow(ReportPage Page, int height)
        {
            FPage = Page;
            FHeight = height;
        }

        public ReportPage Page
        {
            get
            {
                return FPage;
            }
        }

        public ReportPageCollection Pages
        {
            get
            {
                return Page.Pages;
            }
        }

        public GridReport Report
        {
            get
            {
                return Pages.Report;
            }
        }

        public int Scale
        {
            get
            {
                return Report.Scale;
            }
        }

        /// <summary>
        /// Checks band types from Header to Footer and returns the first visible band whose row
        /// range includes this row's index, or null when none does.
        /// </summary>
        public PageBand PageBand
        {
            get
            {
                for (PageBandType.DataType i = PageBandType.DataType.Header; i <= PageBandType.DataType.Footer; i++)
                {
                    PageBand band = Page.GetPageBandByBandType(i);
                    if (!object.ReferenceEquals(band, null) && band.Visible && Index >= band.StartRowIndex && Index <= band.EndRowIndex)
                    {
                        return band;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Returns -1 when the page or its row list is missing, or when this row is not in the
        /// list.
        /// </summary>
        public int Index
        {
            get
            {
                if (object.ReferenceEquals(FPage, null))
                {
                    return -1;
                }
                if (object.ReferenceEquals(FPage.Rows, null))
                {
                    return -1;
                }
                return FPage.Rows.IndexOf(this);
            }
        }

        /// <summary>
        /// Adds the heights of all earlier rows to the page top; for example, page top 10 and
        /// earlier rows of 50 and 30 give 90 for the third row. Each read walks the list and calls
        /// every earlier row's Height getter.
        /// </summary>
        public int Top
        {
            get
            {
                if (object.ReferenceEquals(FPage, null))
                {
                    return 0;
                }
                if (object.ReferenceEquals(FPage.Rows, null))
                {
                    return 0;
                }
                int result = FPage.Top;
                for (int i = 0; i < this.Index; i++)
                {
                    result += FPage.Rows[i].Height;
                }
                return result;
            }
        }

        public int Bottom
        {
            get
            {
                return Top + Height;
            }
        }

        public int Left
        {
            get
            {
                return FPage.Left;
            }
        }

        public int Right
        {
            get
            {
                return FPage.Right;
            }
        }

        /// <summary>
        /// Outside the Design state a row in a free band is resized to fill the page height left
        /// over by the other bands, never below zero.
        /// </summary>
        public int Height
        {
            get
            {
                if (FPage.Report.State != Design.DesignState.DataType.Design)
                {
                    if (!object.ReferenceEquals(PageBand, null))
                    {
                        if (PageBand is PageFreeBand)
                        {
                            FHeight = FPage.Height - FPage.UsedBandHeight;
                            if (FHeight < 0)
                            {
                                FHeight = 0;
                            }
                        }
                    }
                }
                return FHeight;
            }
            set
            {
                // In a free band the passed value is ignored and the space left over is used
                // instead. If the page's used band height still exceeds the page height, this row
                // absorbs the overflow: page height 1000, used 1100 and a stored height of 300
                // give 1000 - (1100 - 300) = 200. The result never drops below zero.
                if (PageBand is PageFreeBand)
                {
                    FHeight = FPage.Height - FPage.UsedBandHeight;
                }
                else
                {
                    FHeight = value;
                }
                if (Page.UsedBandHeight > Page.Height)
                {
                    FHeight = Page.Height - (Page.UsedBandHeight - FHeight);
                }
                if (FHeight < 0)
                {
                    FHeight = 0;
                }
            }
        }

        public int Width
        {
            get
            {
                return FPage.Columns.Width;
            }
        }

        public ReportCell[] RowCells
        {
            get
            {
                // Returns one cell per page column, read through the page's two-dimensional Cells
                // indexer at this row's index.
                ReportCell[] result = new ReportCell[FPage.ColumnCount];
                for (int i = 0; i < FPage.ColumnCount; i++)
                {
                    result[i] = FPage.Cells[this.Index, i];
                }
                return result;
            }
        }

        public ReportCell this[int colindex]
        {
            get
            {
                return  FPage.CellOf(Index, colindex);
            }
        }

        public Rectangle ClientRect
        {
            get
            {
                // Returns Rectangle.Empty when the page or its rows are missing. Otherwise each
                // value is multiplied by Scale and then divided by 100 with integer truncation;
                // for example, Left 101 at Scale 150 gives 15150 / 100 = 151.
                if (!object.ReferenceEquals(FPage, null) && !object.ReferenceEquals(FPage.Rows, null))
                {
                    return new Rectangle(this.Left * Scale / 100,
                        this.Top * Scale / 100,
                        this.Width * Scale / 100,
                        this.Height * Scale / 100);
                }
                return Rectangle.Empty;
            }
        }

        public bool Merged
        {
            // True when any merge on the page spans this row's index, whatever columns the merge
            // covers.
            get
            {
                for (int i = 0; i < FPage.Merges.Count; i++)
                {
                    if (this.Index >= FPage.Merges[i].MinRowIndex && this.Index <= FPage.Merges[i].MaxRowIndex)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public ReportCell FirstCell
        {
            get
            {
                return  FPage.CellOf(Index, 0);
            }
        }

        public ReportCell LastCell
        {
            get
            {
                return FPage.CellOf(Index, FPage.ColumnCount - 1);
            }
        }

        /// <summary>
        /// Copies the stored height directly, bypassing the Height setter's free-band and overflow
        /// adjustments. Each cell then copies from the cell in the same column of the source row.
        /// </summary>
        public virtual void PrintFrom(ReportRow Source)
        {
            this.FHeight = Source.FHeight;
            for (int i = 0; i < FPage.ColumnCount; i++)
            {
                this[i].PrintFrom(Source[i]);
            }
        }

        /// <summary>
        /// Sets the stored height with none of the setter's band fitting or clamping.
        /// </summary>
        internal void SetHeight(int AValue)
        {
            FHeight = AValue;
        }

        public override string Name
        {
            get
            {
                return "Row";
            }
        }

        public override string Display
        {
            get
            {
                return "行";
            }
        }

        public override void SaveToXmlNode(System.Xml.XmlElement Node)
        {
            base.SaveToXmlNode(Node);
            // Writes through the Height getter, so outside Design a free-band row saves its
            // recomputed fill height.
            Node.SetAttribute("Height", Height.ToString());
        }

        public override void LoadFromXmlNode(System.Xml.XmlElement Node)
        {
            base.LoadFromXmlNode(Node);
            // Reads into the stored field rather than through the setter, so loaded heights are
            // not refitted; the current height is passed as the third argument.
            FHeight = XmlUtils.GetAttributeAsInteger(Node, "Height", FHeight);
        }

        public override void Assign(ReportElement Source, bool Recursion = false)
        {
            // The base copy is always called with Recursion set to false, whatever value was
            // passed in, and this method copies only the stored height.
            base.Assign(Source, false);
            if (Source is ReportRow)
            {
                FHeight = (Source as ReportRow).FHeight;
            }
        }
    }
}
