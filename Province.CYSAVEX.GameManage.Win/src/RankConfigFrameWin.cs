/*
 * Windows frame for rank parameter settings. It turns on checkbox and image columns, supplies a
 * RankConfigBrowseForm bound to this frame, and opens a RankConfigEditForm for insert, update and
 * property actions.
 */
using System.Windows.Forms;
using Province.CYSAVEX.GameManage.Business;
using Synelix.Framework;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// 名次参数设置Win端框架
    /// </summary>
    public class RankConfigFrameWin : RankConfigFrame
    {
        public RankConfigFrameWin()
        {
            this.ShowCheckBoxColumn = true;
            this.ShowImageColumn = true;
        }

        public override object CreateWorkForm()
        {
            return new RankConfigBrowseForm(this);
        }

        public override object ShowInsert()
        {
            // Each action creates a new dialog and shows it in the matching mode with a null
            // argument. It returns the dialog's OperateCount before the using block disposes it.
            using (RankConfigEditForm dialog = new RankConfigEditForm(this))
            {
                dialog.ShowInsert(null);
                return dialog.OperateCount;
            }
        }

        public override object ShowUpdate()
        {
            using (RankConfigEditForm dialog = new RankConfigEditForm(this))
            {
                dialog.ShowUpdate(null);
                return dialog.OperateCount;
            }
        }

        public override object ShowProperty()
        {
            using (RankConfigEditForm dialog = new RankConfigEditForm(this))
            {
                dialog.ShowProperty(null);
                return dialog.OperateCount;
            }
        }
    }
}
