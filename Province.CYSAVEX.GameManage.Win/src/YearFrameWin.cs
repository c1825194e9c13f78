/*
 * Windows frame for year settings. It enables checkbox and image columns, uses the generic
 * BrowseForm as its work form, and opens a YearEditForm for insert, update and property actions.
 */
using System.Windows.Forms;
using Province.CYSAVEX.GameManage.Business;
using Synelix.Framework;
using Synelix.Framework.Win;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// 基础配置-年度设置
    /// </summary>
    public class YearFrameWin : YearFrame
    {
        public YearFrameWin()
        {
            this.ShowCheckBoxColumn = true;
            this.ShowImageColumn = true;
        }

        public override object CreateWorkForm()
        {
            return new BrowseForm(this);
        }

        public override object ShowInsert()
        {
            // Each dialog is created per call and disposed by the using block after its
            // OperateCount is returned to the caller.
            using (YearEditForm dialog = new YearEditForm(this))
            {
                dialog.ShowInsert(null);
                return dialog.OperateCount;
            }
        }

        public override object ShowUpdate()
        {
            using (YearEditForm dialog = new YearEditForm(this))
            {
                dialog.ShowUpdate(null);
                return dialog.OperateCount;
            }
        }

        public override object ShowProperty()
        {
            using (YearEditForm dialog = new YearEditForm(this))
            {
                dialog.ShowProperty(null);
                return dialog.OperateCount;
            }
        }
    }
}
