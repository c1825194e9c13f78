/*
 * Fits an image to a rectangle while keeping its aspect ratio: CalcImageStretchRect makes the
 * whole image fit inside, CalcImageStretchMaxRect makes it cover the rectangle with one side
 * overflowing. GetReducedImage uses the inside fit to build a thumbnail. Images smaller than the
 * rectangle are scaled up as well.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Synelix.Enterprise
{
    public static class GraphicTool
    {
        public static void CalcImageStretchRect(Image img, Rectangle r, out Int32 w, out Int32 h)
        {
            w = img.Width;
            h = img.Height;

            // 计算各自的宽高比
            Single soureRatio = (Single)r.Width / (Single)r.Height;
            Single destRatio = (Single)w / (Single)h;

            // 根据放大后的图像计算裁剪矩形范围
            if (destRatio > soureRatio)
            {
                w = r.Width;
                h = (Int32)(w / destRatio);
            }
            else
            {
                h = r.Height;
                w = (Int32)(h * destRatio);
            }
        }

        public static void CalcImageStretchMaxRect(Image img, Rectangle r, out Int32 w, out Int32 h)
        {
            w = img.Width;
            h = img.Height;

            // 计算各自的宽高比
            Single soureRatio = (Single)r.Width / (Single)r.Height;
            Single destRatio = (Single)w / (Single)h;

            // 根据放大后的图像计算裁剪矩形范围
            if (destRatio < soureRatio)
            {
                w = r.Width;
                h = (Int32)(w / destRatio);
            }
            else
            {
                h = r.Height;
                w = (Int32)(h * destRatio);
            }
        }

        /// <summary>
        /// Supplied as the abort delegate GetThumbnailImage requires; returning false never asks to
        /// abort.
        /// </summary>
        public static bool ThumbnailCallback()
        {
            return false;
        }

        public static Image GetReducedImage(Image Source, Int32 Width, Int32 Height)
        {
            Int32 w, h;
            CalcImageStretchRect(Source, new Rectangle(0,0,Width,Height), out w, out h);

            Image img;
            Image.GetThumbnailImageAbort callb = new Image.GetThumbnailImageAbort(ThumbnailCallback);
            // The thumbnail is a new image with the computed size; Source is left unchanged.
            img = Source.GetThumbnailImage(w, h, callb, new IntPtr());

            return img;
        }            
    }
}
