/*
 * Windows side of the score-line setup frame. The frame turns on check-box and image columns, and
 * its browse window is a RankConfigItemBrowseForm bound to this frame. Insert, update and property
 * requests each open a new RankConfigItemEditForm in the matching mode. When the dialog closes,
 * its OperateCount is returned.
 */
using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;
using Province.CYSAVEX.GameManage.Business;


namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// 分数线设置界面部分
    /// </summary>
    public class RankConfigItemFrameWin : RankConfigItemFrame
    {
        public RankConfigItemFrameWin()
        {
            ShowCheckBoxColumn = true;
            ShowImageColumn = true;
        }
        /// <summary>
        /// 创建工作窗口
        /// </summary>
        /// <returns></returns>
        public override object CreateWorkForm()
        {
            return new RankConfigItemBrowseForm(this);
        }

        /// <summary>
        /// 显示新增窗口
        /// </summary>
        /// <returns></returns>
        public override object ShowInsert()
        {
            // The dialog is disposed when the using block ends, but OperateCount is read first.
            // Passing null gives the edit form no extra argument.
            using (RankConfigItemEditForm dialog = new RankConfigItemEditForm(this))
            {
                dialog.ShowInsert(null);
                return dialog.OperateCount;
            }
        }


        /// <summary>
        /// 显示修改窗口
        /// </summary>
        /// <returns></returns>
        public override object ShowUpdate()
        {
            using (RankConfigItemEditForm dialog = new RankConfigItemEditForm(this))
            {
                dialog.ShowUpdate(null);
                return dialog.OperateCount;
            }
        }

        /// <summary>
        /// 显示属性窗口
        /// </summary>
        /// <returns></returns>
        public override object ShowProperty()
        {
            using (RankConfigItemEditForm dialog = new RankConfigItemEditForm(this))
            {
                dialog.ShowProperty(null);
                return dialog.OperateCount;
            }
        }

    }
}
