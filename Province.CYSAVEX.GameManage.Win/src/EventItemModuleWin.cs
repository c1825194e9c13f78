/*
 * Wires the Windows event-item frame into the item module, and makes one child module per item row
 * so each item opens its own sub-module, titled with the item name.
 */
using System.Data.Common;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Database;


namespace Province.CYSAVEX.GameManage.Win
{
	public class EventItemModuleWin : Business.EventItemModule
	{
		protected override void DoCreateFrames()
		{
			AddFrame(new EventItemFrameWin());
		}
		
		protected override BSModule DoCreateChildModule(int CreateIndex)
		{
			EventSubModuleWin Result = new EventSubModuleWin();
			
			// CreateIndex is taken as a row index into SelectedTable, so it must be below that
			// table's row count.
			Result.Caption = SelectedTable.Rows[CreateIndex][GameManageIntf.EventItem.Name.FieldName].ToString();
			
			return Result;
		}
	}
}
