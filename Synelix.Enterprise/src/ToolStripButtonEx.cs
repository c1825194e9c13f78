/*
 * Extends ToolStripButton so that its Image is chosen from an ImageList by a number, GraphicIndex,
 * which the designer edits with the image-index editor linked to the ImageList property. Setting
 * either GraphicIndex or ImageList calls DoGetImage. The two can therefore be set in either order,
 * and Image follows the latest pair.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Synelix.Enterprise
{
    /// <summary>
    /// 工具栏对象扩展
    /// </summary>
    [
        System.ComponentModel.DefaultProperty("Value"),
        System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.ToolStripButton)),
        System.Windows.Forms.Design.ToolStripItemDesignerAvailability(System.Windows.Forms.Design.ToolStripItemDesignerAvailability.All)
    ]
    public class ToolStripButtonEx : System.Windows.Forms.ToolStripButton
    {
        /// <summary>
        /// 图形
        /// </summary>
        [
            Editor("System.Windows.Forms.Design.ToolStripImageIndexEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor)),
            RelatedImageList("ImageList"), // 图像清单链接
            RefreshProperties(RefreshProperties.Repaint),
            Localizable(true)
        ]
        public int GraphicIndex
        {
            get
            {
                return FGraphicIndex;
            }
            set
            {
                // The value is clamped to the range -1 to 1000, so 5000 is stored as 1000 and -7
                // as -1. A value of -1 leaves the button with no image.
                FGraphicIndex = value;
                if (FGraphicIndex < -1) { FGraphicIndex = -1; }
                if (FGraphicIndex > 1000) { FGraphicIndex = 1000; }
                this.DoGetImage();
            }
        }

        private int FGraphicIndex;
        private ImageList FImageList;

        /// <summary>
        /// 获取图形
        /// </summary>
        private void DoGetImage()
        {
            // An image is taken only when a list is set and the index is inside its Images count.
            // With 2 images, an index of 3 clears Image instead of throwing.
            if (!object.ReferenceEquals(FImageList, null) && FGraphicIndex >= 0 && FGraphicIndex < FImageList.Images.Count)
            {
                Image = FImageList.Images[FGraphicIndex];
            }
            else
            {
                Image = null;
            }
        }

        /// <summary>
        /// 图像清单
        /// </summary>
        public ImageList ImageList
        {
            get
            {
                return FImageList;
            }
            set
            {
                // Assigning null, or a list too short for the stored index, clears Image. The
                // index itself is kept, so setting a longer list later shows the image again.
                FImageList = value;
                DoGetImage();
            }
        }
    }
}
