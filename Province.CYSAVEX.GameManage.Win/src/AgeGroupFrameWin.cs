/*
 * Windows Forms frame for age groups. Browsing runs in a BrowseForm bound to this frame. Insert,
 * update and property requests each open a new AgeGroupEditForm in that mode and return the form's
 * OperateCount to the caller.
 */
using System.Windows.Forms;

using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameManage.Win
{
    public class AgeGroupFrameWin : AgeGroupFrame
    {
        public AgeGroupFrameWin()
        {
            // Turns on the check-box and image columns that the base frame exposes for its browse
            // grid.
            ShowCheckBoxColumn = true;
            ShowImageColumn = true;
        }

        public override object CreateWorkForm()
        {
            return new BrowseForm(this);
        }

        public override object ShowInsert()
        {
            using (AgeGroupEditForm form = new AgeGroupEditForm(this))
            {
                form.ShowInsert();
                // OperateCount is read inside the using block, before the edit form is disposed.
                // The update and property methods below follow the same pattern.
                return form.OperateCount;
            }
        }

        public override object ShowUpdate()
        {
            using (AgeGroupEditForm form = new AgeGroupEditForm(this))
            {
                form.ShowUpdate();
                return form.OperateCount;
            }
        }

        public override object ShowProperty()
        {
            using (AgeGroupEditForm form = new AgeGroupEditForm(this))
            {
                form.ShowProperty();
                return form.OperateCount;
            }
        }


    }
}
