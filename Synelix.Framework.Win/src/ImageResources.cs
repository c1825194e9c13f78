/*
 * Gives typed access to the bitmaps embedded in this assembly under the resource base name
 * "Synelix.Framework.Win.ImageResources". A single ResourceManager is created on first use and
 * reused. Each image property looks up its key and casts the result to Bitmap.
 */
using System.Drawing;
using System.Resources;

namespace Synelix.Framework.Win
{
    /// <summary>
    /// 框架窗体用图片，取自 ImageResources.resx
    /// </summary>
    public static class ImageResources
    {
        private static ResourceManager FResourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                // The manager is built lazily the first time any image property is read, then kept
                // for every later lookup.
                if (object.ReferenceEquals(FResourceManager, null))
                {
                    FResourceManager = new ResourceManager("Synelix.Framework.Win.ImageResources", typeof(ImageResources).Assembly);
                }
                return FResourceManager;
            }
        }

        /// <summary>
        /// 工具栏背景
        /// </summary>
        public static Bitmap ToolbarBackImage1
        {
            // ResourceManager.GetObject returns null for an unknown key, and the cast lets null
            // through, so a missing image reads as null rather than failing.
            get { return (Bitmap)ResourceManager.GetObject("ToolbarBackImage1"); }
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        public static Bitmap CloseButtonImage
        {
            get { return (Bitmap)ResourceManager.GetObject("CloseButtonImage"); }
        }

        /// <summary>
        /// 收起按钮
        /// </summary>
        public static Bitmap Collaspe
        {
            get { return (Bitmap)ResourceManager.GetObject("Collaspe"); }
        }

        /// <summary>
        /// 展开按钮
        /// </summary>
        public static Bitmap Expand
        {
            get { return (Bitmap)ResourceManager.GetObject("Expand"); }
        }
    }
}
