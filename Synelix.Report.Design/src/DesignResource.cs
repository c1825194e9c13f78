/*
 * Exposes designer images kept in the assembly's resource set
 * "Synelix.Report.Design.DesignResource". One ResourceManager is created on first use, and every
 * image property reads from it by key.
 */
using System.Drawing;
using System.Resources;

namespace Synelix.Report.Design
{
    /// <summary>
    /// 设计器界面用图片，取自 DesignResource.resx
    /// </summary>
    public static class DesignResource
    {
        private static ResourceManager FResourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                // The manager is created on first access and reused afterwards.
                if (object.ReferenceEquals(FResourceManager, null))
                {
                    FResourceManager = new ResourceManager("Synelix.Report.Design.DesignResource", typeof(DesignResource).Assembly);
                }
                return FResourceManager;
            }
        }

        /// <summary>
        /// 工具栏背景
        /// </summary>
        public static Bitmap ToolbarBackImage1
        {
            // GetObject returns null for a missing key, so the property then returns null; the
            // cast assumes any stored object under this key is a Bitmap.
            get { return (Bitmap)ResourceManager.GetObject("ToolbarBackImage1"); }
        }

        /// <summary>
        /// 弹出窗体标题栏背景
        /// </summary>
        public static Bitmap TitleBackImage
        {
            get { return (Bitmap)ResourceManager.GetObject("TitleBackImage"); }
        }

        /// <summary>
        /// 弹出窗体关闭按钮
        /// </summary>
        public static Bitmap CloseButtonImage
        {
            get { return (Bitmap)ResourceManager.GetObject("CloseButtonImage"); }
        }
    }
}
