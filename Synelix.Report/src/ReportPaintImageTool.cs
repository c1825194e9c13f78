/*
 * Places an image inside a target rectangle according to a fill mode and an alignment, then draws
 * it with one color made transparent. The paint parameters are held in fields. PaintReportImage or
 * SetPaintParams fills them, and GetInnerPaintRect and InnerPaintImage read them, so the
 * parameters must be set before either is called. GetInnerPaintRect first picks the drawn size
 * from the fill mode and then positions that size in the rectangle from the alignment.
 */
using System.Drawing;

namespace Synelix.Report
{
    public class ReportPaintImageTool
    {
        /// <summary>
        /// Paint parameters shared between the setters and the drawing code; they remain after a
        /// paint, so a later GetInnerPaintRect call reuses them.
        /// </summary>
        private Image FImage;
        private Rectangle FClipedRect;
        private ImageFillMode.DataType FFillMode;
        private ContentAlignment FAlignment;
        private ReportColor FTransparent;

        #region protected void InnerPaintImage(Graphics g)
        protected void InnerPaintImage(Graphics g)
        {
            // A null image draws nothing, so a tool whose parameters were never set paints
            // nothing.
            if (object.ReferenceEquals(FImage, null))
            {
                return;
            }
            #region --计算剪辑后,实际内图片尺寸--
            Rectangle displayRect;//显示矩形
            int imgWidth, imgHeight;//实际要显示的图片宽高

            GetInnerPaintRect(out displayRect, out imgWidth, out imgHeight);
            #endregion
            // The image is copied before MakeTransparent, so the caller's image is not changed.
            // The copy is then resampled to the computed size and drawn 1:1 into the display
            // rectangle, and both bitmaps are disposed right afterwards.
            using (Bitmap img = new Bitmap(FImage))
            {
                img.MakeTransparent(FTransparent.Color); //使图像位图透明。
                using (Bitmap temp = new Bitmap(img, imgWidth, imgHeight))
                {

                    // Nothing in this method clips to the target rectangle, so with fill mode None
                    // a larger image reaches past its edges unless g itself is clipped.
                    g.DrawImage(temp, displayRect, 0, 0, temp.Width, temp.Height, GraphicsUnit.Pixel);//对图片进行DrawImage  
                }
            }
        }
        #endregion

        #region public void PaintReportImage(EmbedObject EmbedObject, Rectangle Rect, Graphics g)
        /// <summary>
        /// * 将嵌入图片画到指定对象
        /// </summary>
        public void PaintReportImage(EmbedObject EmbedObject, Rectangle Rect, Graphics g)
        {
            // Reads the image, fill mode, alignment and transparent color from the embedded
            // object, the same values SetPaintParams takes as arguments.
            FImage = EmbedObject.Image;
            FClipedRect = Rect;
            FFillMode = EmbedObject.FillMode;
            FAlignment = EmbedObject.Alignment;
            FTransparent = EmbedObject.Transparent;

            InnerPaintImage(g);
        }
        #endregion

        #region  public void PaintReportImage(Image image,Rectangle rect,ImageFillMode.DataType fillmode,ContentAlignment alignment,ReportColor transparentcolor, Graphics g)
        /// <summary>
        /// * 将嵌入图片画到指定对象
        /// </summary>
        public void PaintReportImage(Image image,Rectangle rect,ImageFillMode.DataType fillmode,
            ContentAlignment alignment,ReportColor transparentcolor, Graphics g)
        {
            SetPaintParams(image, rect, fillmode, alignment, transparentcolor);
            InnerPaintImage(g);

        }
        #endregion

        public void SetPaintParams(Image image, Rectangle rect, ImageFillMode.DataType fillmode,ContentAlignment alignment, ReportColor transparentcolor)
        {
            FImage = image;
            FClipedRect = rect;
            FFillMode = fillmode;
            FAlignment = alignment;
            FTransparent = transparentcolor;
        }

        /// <summary>
        /// Both outputs depend only on the stored parameters. The size is chosen first because
        /// every alignment other than top and left needs it.
        /// </summary>
        public void GetInnerPaintRect(out Rectangle DestRect, out int ImageWidth, out int ImageHeight)
        {
            #region --计算真实图像宽高--
            switch (FFillMode)
            {
                case ImageFillMode.DataType.None:
                    // None keeps the image's own size; Fill stretches it to the rectangle without
                    // keeping its proportions.
                    ImageWidth = FImage.Width;
                    ImageHeight = FImage.Height;
                    break;
                case ImageFillMode.DataType.Fill:
                    ImageWidth = FClipedRect.Width;
                    ImageHeight = FClipedRect.Height;
                    break;
                case ImageFillMode.DataType.Horizontal:
                    ImageWidth = FClipedRect.Width;
                    // Horizontal fits the width and scales the height in proportion: a 200x100
                    // image in a rectangle 50 wide gets height Round(100 * 50 / 200) = 25.
                    // Vertical does the same with width and height swapped.
                    ImageHeight = Enterprise.MathUtils.Round(1.0f*FImage.Height*ImageWidth/FImage.Width);
                    break;
                case ImageFillMode.DataType.Vertical:
                    ImageHeight = FClipedRect.Height;
                    ImageWidth = Enterprise.MathUtils.Round(1.0f * FImage.Width * ImageHeight / FImage.Height);
                    break;
                case ImageFillMode.DataType.Auto:
                    #region --自动Fill,保持原始图片的宽高比--
                    // Auto fits the whole image inside the rectangle and keeps its ratio. It
                    // compares the image's ratio with the rectangle's along the image's longer
                    // side, and a square image takes the second branch.
                    if (FImage.Width > FImage.Height)
                    {
                        float imgScale=1.0f*FImage.Width/FImage.Height;
                        float cellScale=1.0f*FClipedRect.Width/FClipedRect.Height;
                        // Example: a 400x200 image has ratio 2 and a 100x80 rectangle has 1.25, so
                        // width is the limit, giving width 100 and height Round(200 * 100 / 400) =
                        // 50.
                        if (imgScale>cellScale)
                        {
                            ImageWidth = FClipedRect.Width;
                            ImageHeight = Enterprise.MathUtils.Round(1.0f * FImage.Height * ImageWidth / FImage.Width);
                        }
                        else
                        {
                            ImageHeight = FClipedRect.Height;
                            ImageWidth = Enterprise.MathUtils.Round(1.0f * FImage.Width * ImageHeight / FImage.Height);
                        }
                    }
                    else
                    {
                        float imgScale = 1.0f * FImage.Height / FImage.Width;
                        float cellScale = 1.0f * FClipedRect.Height / FClipedRect.Width;
                        // Example: a 100x300 image has ratio 3 and a 60x120 rectangle has 2, so
                        // height is the limit, giving height 120 and width Round(100 * 120 / 300)
                        // = 40.
                        if (imgScale>cellScale)
                        {
                            ImageHeight = FClipedRect.Height;
                            ImageWidth = Enterprise.MathUtils.Round(1.0f * FImage.Width * ImageHeight / FImage.Height);
                        }
                        else
                        {
                            ImageWidth = FClipedRect.Width;
                            ImageHeight = Enterprise.MathUtils.Round(1.0f * FImage.Height * ImageWidth / FImage.Width);
                        }
                    }
                    #endregion
                    break;
                default:
                    // Fill modes not listed above stretch like Fill.
                    ImageWidth = FClipedRect.Width;
                    ImageHeight = FClipedRect.Height;
                    break;
            }
            #endregion

            #region --对齐方式处理--
            int imageX, imageY;

            switch (FAlignment)
            {
                case ContentAlignment.TopLeft: //左上对齐
                    imageX = FClipedRect.Left;
                    imageY = FClipedRect.Top;
                    break;
                case ContentAlignment.TopCenter://上中对齐
                    // Centering offsets by half of the free space, which is negative when the
                    // image is larger, so an oversized image overhangs both sides; for a rectangle
                    // at Left 10 and Width 100 with a 40-wide image, x is 10 + Div(60, 2).
                    imageX = FClipedRect.Left + Enterprise.MathUtils.Div(FClipedRect.Width - ImageWidth, 2);
                    imageY = FClipedRect.Top;
                    break;
                case ContentAlignment.TopRight://上右对齐
                    // Right and bottom alignment subtract the image size from the far edge, so the
                    // image ends exactly on that edge.
                    imageX = FClipedRect.Right - ImageWidth;
                    imageY = FClipedRect.Top;
                    break;
                case ContentAlignment.MiddleRight://右中对齐
                    imageX = FClipedRect.Right - ImageWidth;
                    imageY = FClipedRect.Top + Enterprise.MathUtils.Div(FClipedRect.Height - ImageHeight, 2);
                    break;
                case ContentAlignment.BottomRight://下右对齐
                    imageX = FClipedRect.Right - ImageWidth;
                    imageY = FClipedRect.Bottom - ImageHeight;
                    break;
                case ContentAlignment.BottomCenter://下中对齐
                    imageX = FClipedRect.Left + Enterprise.MathUtils.Div(FClipedRect.Width - ImageWidth, 2);
                    imageY = FClipedRect.Bottom - ImageHeight;
                    break;
                case ContentAlignment.BottomLeft://下左对齐
                    imageX = FClipedRect.Left;
                    imageY = FClipedRect.Bottom - ImageHeight;
                    break;
                case ContentAlignment.MiddleLeft://左中对齐
                    imageX = FClipedRect.Left;
                    imageY = FClipedRect.Top + Enterprise.MathUtils.Div(FClipedRect.Height - ImageHeight, 2);
                    break;
                case ContentAlignment.MiddleCenter://中中对齐
                    imageX = FClipedRect.Left + Enterprise.MathUtils.Div(FClipedRect.Width - ImageWidth, 2);
                    imageY = FClipedRect.Top + Enterprise.MathUtils.Div(FClipedRect.Height - ImageHeight, 2);
                    break;
                default://按照居中处理
                    imageX = FClipedRect.Left + Enterprise.MathUtils.Div(FClipedRect.Width - ImageHeight, 2);
                    imageY = FClipedRect.Top + Enterprise.MathUtils.Div(FClipedRect.Height - ImageHeight, 2);
                    break;
            }
            #endregion

            #region --计算最终裁剪区域--
            // The result keeps the full image size and is not clipped to the target rectangle.
            DestRect = new Rectangle(imageX, imageY, ImageWidth, ImageHeight);
            #endregion
        }
        /// <summary>
        /// Creates a tool without an image; InnerPaintImage draws nothing until parameters are set.
        /// </summary>
        public ReportPaintImageTool()
        {

        }
    }
}
