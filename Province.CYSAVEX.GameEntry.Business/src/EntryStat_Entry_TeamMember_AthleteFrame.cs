/*
 * Report frame counting staff and athletes per unit. The game ID and delegation ID come from the
 * GetValueEvent callback, whose result is cast to an int array holding the game ID and then the
 * delegation ID; with no handler, both stay 0. GetCommandText builds the main query from these
 * IDs, and LoadReportDataSet adds two name lists to the report's data set.
 */
using System.Windows.Forms;
using Province.CYSAVEX.GameEntry.Database;
using Synelix.Framework;
using Synelix.Database;
using Synelix.Report;
using Synelix.Enterprise;
using Synelix.Report.DataSet;

namespace Province.CYSAVEX.GameEntry.Business
{
    /// <summary>
    /// 统计各单位各领导及运动员人数
    /// </summary>
    public class EntryStat_Entry_TeamMember_AthleteFrame : EntryStatChildFrame
	{
       
		
		public EntryStat_Entry_TeamMember_AthleteFrame():base()
		{
			Caption = GameEntryIntf.EntryStat_Entry_TeamMember_Athlete.DisplayName;
            FrameName = GameEntryIntf.EntryStat_Entry_TeamMember_Athlete.TableName;
            TableIntf = GameEntryIntf.EntryStat_Entry_TeamMember_Athlete;

		}

       public override string GetCommandText()
       {
           // This local GameID hides the inherited member of that name, so the value from the
           // callback drives this query.
           int GameID = 0;
           int DelegationID = 0;
           if (!object.ReferenceEquals(GetValueEvent, null))
           {
               // The cast throws if the handler returns anything other than an int array, and an
               // array with fewer than two elements throws on the index.
               int[] iArr = (int[])GetValueEvent(this, null);
               GameID = iArr[0];
               DelegationID = iArr[1];
           }
            return GameEntryIntf.EntryStat_Entry_TeamMember_Athlete.GetCommandText(Connection.ProviderType, GameID, DelegationID, DataState);
       }

       public override void LoadReportDataSet(GridReport Report)
       {
           base.LoadReportDataSet(Report);
           int GameID = 0;
           int DelegationID = 0;
           if (!object.ReferenceEquals(GetValueEvent, null))
           {
               int[] iArr = (int[])GetValueEvent(this, null);
               GameID = iArr[0];
               DelegationID = iArr[1];
           }

           // This name list is restricted to the Pass data-flow state rather than DataState. The
           // table is renamed to the Athlete table name and given field info from this frame's
           // interface and from the Athlete interface.
           System.Data.DataTable dtEntryByName = Connection.GetData(GameEntryIntf.EntryStat_Entry_TeamMember_Athlete.GetCommandText_EntryByNameList(Connection.ProviderType, GameID, DelegationID, Synelix.Framework.DataFlowState2.DataType.Pass));
           dtEntryByName.TableName = GameEntryIntf.Athlete.TableName;
           DataTableItem dtItem = Report.DataSet.SourceList.Add(dtEntryByName, "代表队工作人员与报名运动员名单");
           FrameworkGlobal.LoadTableIntfToDataTableItem(TableIntf, dtItem);
           FrameworkGlobal.UpdateDataTableItemFromTableIntf(dtItem, GameEntryIntf.Athlete);

           // This second list is per event. It is named after the Entry table, but is still
           // updated from the Athlete interface.
           System.Data.DataTable dtEntryByEvent = Connection.GetData(GameEntryIntf.EntryStat_Entry_TeamMember_Athlete.GetCommandText_EntryByEventList(Connection.ProviderType, GameID, DelegationID, Synelix.Framework.DataFlowState2.DataType.Pass));
           dtEntryByEvent.TableName = GameEntryIntf.Entry.TableName;
           dtItem = Report.DataSet.SourceList.Add(dtEntryByEvent, "代表队工作人员与报项运动员名单");
           FrameworkGlobal.LoadTableIntfToDataTableItem(TableIntf, dtItem);
           FrameworkGlobal.UpdateDataTableItemFromTableIntf(dtItem, GameEntryIntf.Athlete);

       }
	}
}
