/*
 * Connects the breaking-config business frame to WinForms. The constructor turns on the grid's
 * checkbox and image columns, and CreateWorkForm supplies a BreakingConfigBrowseForm bound to this
 * frame. The insert, update and property actions each open a BreakingConfigEditForm in the
 * matching mode.
 */
using System.Windows.Forms;
using Province.CYSAVEX.GameManage.Business;
using Synelix.Framework;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// 闯关设置Win端框架
    /// </summary>
    public class BreakingConfigFrameWin : BreakingConfigFrame
    {
        public BreakingConfigFrameWin()
        {
            this.ShowCheckBoxColumn = true;
            this.ShowImageColumn = true;
        }

        public override object CreateWorkForm()
        {
            return new BreakingConfigBrowseForm(this);
        }

        public override object ShowInsert()
        {
            // Each action builds a new dialog and runs it with a null argument. It returns the
            // dialog's OperateCount before the using block disposes it, so the count has to be
            // read inside the block.
            using (BreakingConfigEditForm dialog = new BreakingConfigEditForm(this))
            {
                dialog.ShowInsert(null);
                return dialog.OperateCount;
            }
        }

        public override object ShowUpdate()
        {
            using (BreakingConfigEditForm dialog = new BreakingConfigEditForm(this))
            {
                dialog.ShowUpdate(null);
                return dialog.OperateCount;
            }
        }

        public override object ShowProperty()
        {
            using (BreakingConfigEditForm dialog = new BreakingConfigEditForm(this))
            {
                dialog.ShowProperty(null);
                return dialog.OperateCount;
            }
        }
    }
}
