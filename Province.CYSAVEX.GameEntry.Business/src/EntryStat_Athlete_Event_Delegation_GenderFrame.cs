/*
 * Report frame for a statistic keyed by delegation. It loads the delegation list once, passes it
 * to the table interface's CreateParams, then asks that interface for the query text. Delegations
 * are read using the connection's provider type. Under BusinessType2, neither the list nor the
 * query is filtered by GameID; otherwise both are.
 */
using System.Windows.Forms;
using Province.CYSAVEX.GameEntry.Database;
using Synelix.Framework;
using Synelix.Database;
using Synelix.Report;
using System.Data;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    /// <summary>
	/// 统计项目报名单位及领导及运动员
	/// </summary>
    public class EntryStat_Athlete_Event_Delegation_GenderFrame : EntryStatChildFrame
	{
        /// <summary>
        /// Cache behind the Delegation property; it stays null until the first read.
        /// </summary>
        private DataTable FDelegation;
		
		public EntryStat_Athlete_Event_Delegation_GenderFrame():base()
		{
			Caption = GameEntryIntf.EntryStat_Athlete_Event_Delegation_Gender.DisplayName;
            FrameName = GameEntryIntf.EntryStat_Athlete_Event_Delegation_Gender.TableName;
            TableIntf = GameEntryIntf.EntryStat_Athlete_Event_Delegation_Gender;

            
		}

        public DataTable Delegation
        {
            get
            {
                if (object.ReferenceEquals(FDelegation, null))
                {
                    if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                    {
                        FDelegation = Connection.GetData(GameManageIntf.Delegation.GetCommandText(Connection.ProviderType));
                    }
                    else
                    {
                        FDelegation = Connection.GetData(GameManageIntf.Delegation.GetCommandText_ByGameID(Connection.ProviderType, GameID));
                    }
                }
                return FDelegation;
            }
        }

        /// <summary>
        /// Reading Delegation as the CreateParams argument loads the list on first use, so the
        /// parameters and the query are built from the same cached table.
        /// </summary>
        public override string GetCommandText()
        {
            (this.TableIntf as EntryStat_Athlete_Event_Delegation_Gender_Intf).CreateParams(this.Delegation);
            // This matches the branch in the Delegation getter.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                return GameEntryIntf.EntryStat_Athlete_Event_Delegation_Gender.GetCommandText(Delegation, DataState);
            }
            else
            {
                return GameEntryIntf.EntryStat_Athlete_Event_Delegation_Gender.GetCommandText(Delegation, GameID, DataState);
            }
        }

	}
}
