/*
 * Draws a grid of image thumbnails from a list of file paths, each with its file name as a
 * caption. Cells run left to right and wrap after ColumnCount, and their size comes from ViewMode:
 * 320×240 for Large, otherwise 170×140. Each paint reloads every file from disk, shrinks it to fit
 * the cell's image area and centres it, then centres the caption in a strip below. Adding or
 * removing paths does not repaint, so callers must invalidate the control or call PaintImages.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;

namespace Synelix.Enterprise
{
    public class PhotoViewer : UserControl
    {
        #region 字段
        private int FLargeWidthUnit = 320;
        private int FLargeHeightUnit = 240;
        private int FBigWidthUnit = 170;
        private int FBigHeightUnit = 140;
        /// <summary>
        /// Holds file paths in grid order; duplicates are allowed.
        /// </summary>
        private List<string> FImageList;
        private PhotoViewMode FViewMode;
        #endregion
        private IContainer components;
        public PhotoViewer()
        {
            InitializeComponent();
            BackColor = Color.White;
            FImageList = new List<string>();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintImages();
        }
        public void PaintImages()
        {
            // Draws on a new Graphics from CreateGraphics, not the paint event's, and disposes it
            // in finally.
            Graphics g = CreateGraphics();
            try
            {
                for (int i = 0; i < FImageList.Count; i++)
                {
                    Application.DoEvents();
                    // DoEvents can run handlers that shrink the list during the loop, so the index
                    // is checked again before use.
                    if (i >= FImageList.Count)
                    {
                        break;
                    }
                    PaintImageItem(g, FImageList[i], i);
                }
            }
            finally
            {
                g.Dispose();
            }
        }
        private void PaintImageItem(Graphics g, String Item, int i)
        {
            // With ColumnCount 3, item 7 lands in column 1 of row 2.
            int X = i % ColumnCount;
            int Y = i / ColumnCount;

            Rectangle ItemRect = GetItemRect(Y, X);
            DrawItemImage(g, Item, ItemRect);
            DrawItemText(g, Item, ItemRect);
        }
        private void DrawItemText(Graphics g, string Item, Rectangle Rect)
        {
            Rectangle TextRect = GetItemTextRect(Rect);
            String s = Path.GetFileName(Item);
            Rectangle DrawRect = GetItemDrawTextRect(g, s, TextRect);
            g.DrawString(s, Font, new SolidBrush(Color.Black), DrawRect);
        }

        private void DrawItemImage(Graphics g, String Item, Rectangle Rect)
        {
            Rectangle ImageRect = GetItemImageRect(Rect);
            if (File.Exists(Item))
            {
                // Image.FromFile keeps the file locked until the image is disposed, which the
                // finally block does.
                Image IMG = Image.FromFile(Item);
                try
                {
                    int ImageWidth, ImageHeight;
                    GraphicTool.CalcImageStretchRect(IMG, ImageRect, out ImageWidth, out ImageHeight);
                    // A zero width or height from the stretch calculation skips drawing the image,
                    // but the caption is still drawn.
                    if ((ImageWidth > 0) && (ImageHeight > 0))
                    {
                        Image Img = GraphicTool.GetReducedImage(IMG, ImageWidth, ImageHeight);
                        Rectangle DrawRect = GetItemDrawImageRect(ImageRect, Img);
                        g.DrawImage(Img, DrawRect);
                        Img.Dispose();
                    }
                }
                finally
                {
                    IMG.Dispose();
                }
            }
        }
        private Rectangle GetItemTextRect(Rectangle Rect)
        {
            // For a 170×140 cell at the origin this gives (10, 110, 150, 20), which ends 10 px
            // above the cell bottom.
            return new Rectangle(Rect.Left + 10, Rect.Bottom - 30, Rect.Width - 20, 20);
        }
        private Rectangle GetItemDrawTextRect(Graphics g, String s, Rectangle TextRect)
        {
            IntPtr HDC = g.GetHdc();
            Size TextExtent = Win32.GetTextExtent(HDC, Font, s);
            g.ReleaseHdc(HDC);
            // Centres the measured text; text wider than the strip gets a smaller Left and spills
            // past both sides.
            return new Rectangle(TextRect.Left + (TextRect.Width - TextExtent.Width) / 2,
                TextRect.Top + (TextRect.Height - TextExtent.Height) / 2, TextExtent.Width, TextExtent.Height);
        }
        private Rectangle GetItemImageRect(Rectangle Rect)
        {
            // For a 170×140 cell this gives (10, 10, 150, 100), which ends where the caption strip
            // begins.
            return new Rectangle(Rect.Left + 10, Rect.Top + 10, Rect.Width - 20, Rect.Height - 40);
        }
        private Rectangle GetItemDrawImageRect(Rectangle ImageRect, Image IMG)
        {
            return new Rectangle(ImageRect.Left + (ImageRect.Width - IMG.Width) / 2,
                ImageRect.Top + (ImageRect.Height - IMG.Height) / 2,
                IMG.Width, IMG.Height);
        }
        private Rectangle GetItemRect(int RowIndex, int ColumnIndex)
        {
            int X = ColumnIndex * ItemWidth;
            int Y = RowIndex * ItemHeight;
            return new Rectangle(X, Y, ItemWidth, ItemHeight);
        }
        public void AddImage(string ImageName)
        {
            FImageList.Add(ImageName);
        }
        public void RemoveImage(string item)
        {
            int Index = FImageList.IndexOf(item);
            // Only the first matching path is removed.
            if (Index >= 0)
            {
                DeleteImage(Index);
            }
        }
        /// <summary>
        /// Removes the entry at Index, so with duplicate paths only that one goes.
        /// </summary>
        public void DeleteImage(int Index)
        {
            FImageList.RemoveAt(Index);
        }
        public void ClearImage()
        {
            FImageList.Clear();
        }
        public string Images(int Index)
        {
            return FImageList[Index];
        }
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
        #region 计算属性
        public int ItemHeight
        {
            get
            {
                if (this.FViewMode == PhotoViewMode.Large)
                {
                    return FLargeHeightUnit;
                }
                else
                {
                    return FBigHeightUnit;
                }
            }
        }
        public int ItemWidth
        {
            get
            {
                if (FViewMode == PhotoViewMode.Large)
                {
                    return FLargeWidthUnit;
                }
                else
                {
                    return FBigWidthUnit;
                }
            }
        }
        public int ColumnCount
        {
            get
            {
                // Width / ItemWidth is integer division, so Ceil gets a value already rounded
                // down: a width of 500 with 170-wide cells gives 2 columns. Max keeps the result
                // at least 1 when the control is narrower than a cell.
                return Math.Max(1, MathUtils.Ceil(Width / ItemWidth));
            }
        }
        public int RowCount
        {
            get
            {
                // A partly filled last row counts: 7 images over 3 columns gives 3.
                return MathUtils.Ceil(FImageList.Count, ColumnCount);
            }
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PhotoViewer";
            this.Size = new System.Drawing.Size(300, 230);
            this.ResumeLayout(false);
        }
    }
}
