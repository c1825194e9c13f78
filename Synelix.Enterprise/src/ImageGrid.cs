/*
 * Shows the images of a DataTable as a grid of zoomed image cells. The layout is a single row, a
 * single column, or as many fixed-size columns as fit the control's width. The view mode sets the
 * cell size through ItemWidth and ItemHeight. InitGrid rebuilds columns and rows from that size
 * and the table's row count, then ShowImages fills the cells in row-major order, either from an
 * image column or from files named in a column under FilePath. Property setters only store values,
 * so changes show at the next InitGrid and ShowImages pair, which every resize runs. ConvMatrix
 * holds nine integer weights in a 3×3 arrangement, plus a Factor and an Offset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Management;

namespace Synelix.Enterprise
{
    /// <summary>
    /// Holds nine weights laid out as a 3×3 grid, with Pixel as the centre and the eight named
    /// neighbours around it, plus Factor and Offset; by default only Pixel and Factor are 1 and all
    /// others are 0.
    /// </summary>
    public class ConvMatrix
    {
        public int TopLeft;
        public int TopMid;
        public int TopRight;
        public int MidLeft;
        public int MidRight;
        public int BottomLeft;
        public int BottomMid;
        public int BottomRight;
        public int Offset = 0;
        /// <summary>
        /// Sets all nine grid weights, the centre Pixel included, to nVal; Factor and Offset keep
        /// their values, so SetAll(1) on a new instance gives nine ones, Factor 1 and Offset 0.
        /// </summary>
        public void SetAll(int nVal)
        {
            TopLeft = TopMid = TopRight = MidLeft = Pixel = MidRight = BottomLeft = BottomMid = BottomRight = nVal;
        }

        public int Pixel = 1;

        public int Factor = 1;

        public ConvMatrix()
        { }
    };

    public class ImageGrid : DataGridView
    {
        private IContainer components;
        /// <summary>
        /// Starts in Normal mode, so a new grid uses 150×100 cells.
        /// </summary>
        private PhotoViewMode FViewMode = PhotoViewMode.Normal;
        /// <summary>
        /// Fixed cell sizes for the four sized modes; each width and height pair keeps a 3:2 ratio,
        /// from 600×400 down to 90×60.
        /// </summary>
        private Int32 FLargeWidthUnit = 600;
        private Int32 FLargeHeightUnit = 400;
        private Int32 FBigWidthUnit = 300;
        private Int32 FBigHeightUnit = 200;
        private Int32 FNormalWidthUnit = 150;
        private Int32 FNormalHeightUnit = 100;
        private Int32 FSmallWidthUnit = 90;
        private Int32 FSmallHeightUnit = 60;
        /// <summary>
        /// Cell size used only by modes that the ItemWidth and ItemHeight switches do not list,
        /// such as Horizontal and Vertical; the ItemWidth and ItemHeight setters write only these
        /// two fields.
        /// </summary>
        private Int32 FItemHeight = 100;
        private Int32 FItemWidth = 100;
        /// <summary>
        /// Source rows; its row count drives both the layout and which cells get filled.
        /// </summary>
        private DataTable FLinkDataTable;
        private String FImageMember;
        /// <summary>
        /// When non-null and non-empty, names the column holding file names, and ShowImages then
        /// ignores FImageMember.
        /// </summary>
        private String FFileNameMember;
        private String FFilePath;
        public ImageGrid()
        {
            InitializeComponent();
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.RowHeadersVisible = false;
            this.ColumnHeadersVisible = false;
        }

        /// <summary>
        /// Column count per mode: Horizontal gives one column per table row, Vertical a single
        /// column, and every other mode as many ItemWidth-wide columns as Width allows. Width /
        /// ItemWidth is C# integer division, so a 320-pixel grid in Normal mode (150 wide) gives 2
        /// before MathUtils.Ceil sees it.
        /// </summary>
        public Int32 GetColumnCount()
        {
            if (FViewMode == PhotoViewMode.Horizontal)
            {
                return LinkDataTable != null ? LinkDataTable.Rows.Count : 0;
            }
            else if (FViewMode == PhotoViewMode.Vertical)
            {
                return 1;
            }
            else
            {
                return MathUtils.Ceil(this.Width / ItemWidth);
            }
        }

        /// <summary>
        /// Vertical and the other modes read this.ColumnCount, the columns already in the grid,
        /// rather than calling GetColumnCount, so InitGrid must add the columns before it asks for
        /// the row count.
        /// </summary>
        public Int32 GetRowCount()
        {
            if (FViewMode == PhotoViewMode.Horizontal)
            {
                return 1;
            }
            else if (FViewMode == PhotoViewMode.Vertical)
            {
                return LinkDataTable != null ? MathUtils.Ceil(LinkDataTable.Rows.Count, this.ColumnCount) : 0;
            }
            else
            {
                return LinkDataTable != null ? MathUtils.Ceil(LinkDataTable.Rows.Count, this.ColumnCount) : 0;
            }
        }

        /// <summary>
        /// Rebuilds the layout from scratch; clearing rows and columns also drops every cell value,
        /// so ShowImages has to run after it. With a null or empty table the grid is left with no
        /// columns and no rows.
        /// </summary>
        public void InitGrid()
        {
            this.Rows.Clear();
            this.Columns.Clear();

            if (FLinkDataTable != null && FLinkDataTable.Rows.Count > 0)
            {
                Int32 mColumnCount = GetColumnCount();
                for (Int32 i = 0; i < mColumnCount; i++)
                {
                    DataGridViewImageColumn PhotoColumn = new DataGridViewImageColumn();
                    PhotoColumn.Width = ItemWidth;
                    PhotoColumn.ImageLayout = DataGridViewImageCellLayout.Zoom;
                    // A null NullValue keeps cells that have no value blank, instead of showing
                    // the column's default missing-image picture.
                    PhotoColumn.DefaultCellStyle.NullValue = null;
                    this.Columns.Add(PhotoColumn);
                }

                Int32 mRowCount = GetRowCount();
                // When the width fits no column, for example a 100-pixel grid in Normal mode, no
                // rows are added.
                if (mColumnCount > 0)
                {
                    for (Int32 i = 0; i < mRowCount; i++)
                    {
                        this.Rows.Add();
                    }

                    // Heights are set once every row exists, so each row gets ItemHeight.
                    for (Int32 i = 0; i < Rows.Count; i++)
                    {
                        Rows[i].Height = ItemHeight;
                    }
                }
            }
        }

        /// <summary>
        /// Cell (iRow, iCol) takes table row iRow * columns + iCol, so with 2 columns cell (1, 0)
        /// shows table row 2. Cells past the last table row stay empty.
        /// </summary>
        public void ShowImages()
        {
            if (FLinkDataTable != null && FLinkDataTable.Rows.Count > 0)
            {
                // Recomputes the same column count InitGrid used, so the index math matches the
                // built layout only while ViewMode and Width have not changed since InitGrid.
                Int32 mColumnCount = GetColumnCount();
                for (Int32 iRow = 0; iRow < this.Rows.Count; iRow++)
                {
                    for (Int32 iCol = 0; iCol < this.Columns.Count; iCol++)
                    {
                        Int32 mIndex = iRow * mColumnCount + iCol;
                        if (mIndex < FLinkDataTable.Rows.Count)
                        {
                            // File mode: the cell loads FilePath combined with this row's
                            // FileNameMember text; a file that does not exist leaves the cell
                            // untouched.
                            if (FileNameMember != null && FFileNameMember.Length > 0)
                            {
                                String mFileName = Path.Combine(FilePath, FLinkDataTable.Rows[mIndex][FFileNameMember].ToString());
                                if (File.Exists(mFileName))
                                {
                                    // The loaded Image is disposed right after conversion, so the
                                    // cell keeps the JPEG bytes from ConvertTool and the file is
                                    // released at once.
                                    using (Image mImage = Image.FromFile(mFileName))
                                    {
                                        Rows[iRow].Cells[iCol].Value = ConvertTool.ToBytes(mImage, ImageFormat.Jpeg);
                                    }
                                }
                            }
                            else
                            {
                                // Image mode: the ImageMember column's value is copied into the
                                // cell as it is.
                                Rows[iRow].Cells[iCol].Value = FLinkDataTable.Rows[mIndex][FImageMember];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns off both the default error dialog and the rethrow, so a cell value that cannot be
        /// shown as an image is silently ignored.
        /// </summary>
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            displayErrorDialogIfNoHandler = false;
            e.ThrowException = false;
            base.OnDataError(displayErrorDialogIfNoHandler, e);
        }

        /// <summary>
        /// In the width-based modes the column count depends on Width, so each resize rebuilds the
        /// grid and then reloads every image, in that order.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            InitGrid();
            ShowImages();
        }

        /// <summary>
        /// For a selected cell, sets its border to double outset and draws a 2-pixel frame in the
        /// selection back colour, inset 2 pixels from the cell bounds.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            DataGridViewCell mCurrentCell = this.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (mCurrentCell.Selected)
            {
                e.AdvancedBorderStyle.All = DataGridViewAdvancedCellBorderStyle.OutsetDouble;
                Pen pen = new Pen(new SolidBrush(DefaultCellStyle.SelectionBackColor));
                Rectangle rect = e.CellBounds;
                rect.Inflate(-2, -2);
                pen.Width = 2F;
                e.Graphics.DrawRectangle(pen, rect);
            }
        }

        /// <summary>
        /// Only stores the mode; InitGrid and ShowImages, or a resize, have to run before the grid
        /// shows it.
        /// </summary>
        public PhotoViewMode ViewMode
        {
            get
            {
                return FViewMode;
            }
            set
            {
                FViewMode = value;
            }
        }

        /// <summary>
        /// Large, Big, Normal and Small return their fixed heights, and any other mode returns the
        /// last value set here, 100 by default. Setting it therefore changes nothing while one of
        /// those four modes is active.
        /// </summary>
        public Int32 ItemHeight
        {
            get
            {
                switch (FViewMode)
                {
                    case PhotoViewMode.Large : return FLargeHeightUnit;
                    case PhotoViewMode.Big: return FBigHeightUnit;
                    case PhotoViewMode.Normal: return FNormalHeightUnit;
                    case PhotoViewMode.Small: return FSmallHeightUnit;
                    default : return FItemHeight;
                }
            }
            set
            {
                FItemHeight = value;
            }
        }

        /// <summary>
        /// Same rule as ItemHeight: Small gives 90, while Vertical gives the value set here.
        /// </summary>
        public Int32 ItemWidth
        {
            get
            {
                switch (FViewMode)
                {
                    case PhotoViewMode.Large: return FLargeWidthUnit;
                    case PhotoViewMode.Big: return FBigWidthUnit;
                    case PhotoViewMode.Normal: return FNormalWidthUnit;
                    case PhotoViewMode.Small: return FSmallWidthUnit;
                    default : return FItemWidth;
                }
            }
            set
            {
                FItemWidth = value;
            }
        }

        /// <summary>
        /// Assigning a table does not redraw; the next InitGrid and ShowImages read it.
        /// </summary>
        public DataTable LinkDataTable
        {
            get
            {
                return FLinkDataTable;
            }
            set
            {
                FLinkDataTable = value;
            }
        }

        public String ImageMember
        {
            get
            {
                return FImageMember;
            }
            set
            {
                FImageMember = value;
            }
        }

        public String FileNameMember
        {
            get
            {
                return FFileNameMember;
            }
            set
            {
                FFileNameMember = value;
            }
        }

        /// <summary>
        /// Folder that each FileNameMember value is combined with; read only in file mode.
        /// </summary>
        public String FilePath
        {
            get
            {
                return FFilePath;
            }
            set
            {
                FFilePath = value;
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, then lets the base release
        /// the grid itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Default size 300×230, which fits two 150-pixel columns in Normal mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "ImageGrid";
            this.Size = new Size(300, 230);
            this.ResumeLayout(false);
        }
    }
}
