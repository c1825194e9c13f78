/*
 * Wires the Windows event frame into the event module, and creates an age-group module as the
 * child of each selected event, titled with that event's name.
 */
using System.Data.Common;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Database;


namespace Province.CYSAVEX.GameManage.Win
{
	public class EventModuleWin : Business.EventModule
	{
		protected override void DoCreateFrames()
		{
			AddFrame(new EventFrameWin());
		}
		
		protected override BSModule DoCreateChildModule(int CreateIndex)
		{
			AgeGroupModuleWin Result = new AgeGroupModuleWin();
			
			// The caption comes from the Name column of the SelectedTable row at CreateIndex.
			Result.Caption = SelectedTable.Rows[CreateIndex][GameManageIntf.Event.Name.FieldName].ToString();
			
			return Result;
		}
	}
}
