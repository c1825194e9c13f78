/*
 * Windows front end for the event item record-breaking settings. It turns on the check box and
 * image columns of the list, supplies the browse form as the work form, and opens an edit dialog
 * for insert, update and property view. Each Show method reports the dialog's OperateCount as its
 * result.
 */
using Province.CYSAVEX.GameManage.Business;
using Synelix.Framework;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// 小项破纪录设置Win端框架
    /// </summary>
    public class BreakingConfigItemFrameWin : BreakingConfigItemFrame
    {
        public BreakingConfigItemFrameWin()
        {
            // Both column switches are set in the constructor, before any work form is created.
            this.ShowCheckBoxColumn = true;
            this.ShowImageColumn = true;
        }

        /// <summary>
        /// Uses the browse form with the event, age group, event item and record type filters.
        /// </summary>
        public override object CreateWorkForm()
        {
            return new BreakingConfigItemBrowseForm(this);
        }

        public override object ShowInsert()
        {
            // The using block disposes the dialog, but only after OperateCount has been read, so
            // the count is still available to return.
            using (BreakingConfigItemEditForm dialog = new BreakingConfigItemEditForm(this))
            {
                dialog.ShowInsert(null);
                return dialog.OperateCount;
            }
        }

        public override object ShowUpdate()
        {
            using (BreakingConfigItemEditForm dialog = new BreakingConfigItemEditForm(this))
            {
                dialog.ShowUpdate(null);
                return dialog.OperateCount;
            }
        }

        public override object ShowProperty()
        {
            using (BreakingConfigItemEditForm dialog = new BreakingConfigItemEditForm(this))
            {
                dialog.ShowProperty(null);
                return dialog.OperateCount;
            }
        }
    }
}
