/*
 * Windows module for age groups. It registers one AgeGroupFrameWin and builds an
 * EventItemModuleWin child for a selected row.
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
	public class AgeGroupModuleWin : AgeGroupModule
	{
		protected override void DoCreateFrames()
		{
            AddFrame(new AgeGroupFrameWin());
		}

        protected override BSModule DoCreateChildModule(int CreateIndex)
        {
            EventItemModuleWin AModuleWin = new EventItemModuleWin();
            // CreateIndex is used as a row index into SelectedTable, and the child's caption is
            // that row's age-group name. An index past the last row throws.
            AModuleWin.Caption = SelectedTable.Rows[CreateIndex][GameManageIntf.AgeGroup.Name.FieldName].ToString();
            return AModuleWin;
        }

	}
}
