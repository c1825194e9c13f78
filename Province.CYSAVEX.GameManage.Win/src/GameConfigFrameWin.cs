/*
 * Windows frame for global game-config settings. It shows checkbox and image columns, uses the
 * generic BrowseForm as its work form, and opens a GameConfigEditForm for insert, update and
 * property views.
 */
using System.Windows.Forms;
using Province.CYSAVEX.GameManage.Business;
using Synelix.Framework;
using Synelix.Framework.Win;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// 基础配置-全局变量设置Win端框架
    /// </summary>
    public class GameConfigFrameWin : GameConfigFrame
    {
        public GameConfigFrameWin()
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
            // The dialog runs modally inside the using block, and its OperateCount, read before
            // disposal, is what the caller gets back.
            using (GameConfigEditForm dialog = new GameConfigEditForm(this))
            {
                dialog.ShowInsert(null);
                return dialog.OperateCount;
            }
        }

        public override object ShowUpdate()
        {
            using (GameConfigEditForm dialog = new GameConfigEditForm(this))
            {
                dialog.ShowUpdate(null);
                return dialog.OperateCount;
            }
        }

        public override object ShowProperty()
        {
            using (GameConfigEditForm dialog = new GameConfigEditForm(this))
            {
                dialog.ShowProperty(null);
                return dialog.OperateCount;
            }
        }
    }
}
