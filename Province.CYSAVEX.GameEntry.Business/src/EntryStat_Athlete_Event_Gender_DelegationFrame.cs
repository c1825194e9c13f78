/*
 * Pairs a leaf module and a frame for the statistics view named after athletes, events, genders
 * and delegations. The module takes its caption and module name from that view's interface. The
 * frame caches the delegation table on first use, passes it to CreateParams, and then asks the
 * interface for the command text. GameID is added to both the delegation query and the command
 * text only when the business type is not BusinessType2.
 */
using System;
using System.Data;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Enterprise;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    /// <summary>
    /// HasChild is false, so this module has no sub-entries. ModuleName is the interface's
    /// TableName, the same string the frame uses as FrameName.
    /// </summary>
    public class EntryStat_Athlete_Event_Gender_DelegationModule : EntryStatChildModule
    {
        public EntryStat_Athlete_Event_Gender_DelegationModule()
        {
            HasChild = false;
            Caption = GameEntryIntf.EntryStat_Athlete_Event_Gender_Delegation.DisplayName;
            ModuleName = GameEntryIntf.EntryStat_Athlete_Event_Gender_Delegation.TableName;
        }
    }

    /// <summary>
    /// 生成 EntryStat_Athlete_Event_Gender_Delegation 框架的摘要说明。
    /// </summary>
    public class EntryStat_Athlete_Event_Gender_DelegationFrame : EntryStatChildFrame
    {
        /// <summary>
        /// This field is a lazily filled cache behind Delegation; it stays null until the first
        /// read.
        /// </summary>
        DataTable FDelegation = null;

        public EntryStat_Athlete_Event_Gender_DelegationFrame()
        {
            Caption = GameEntryIntf.EntryStat_Athlete_Event_Gender_Delegation.DisplayName;
            FrameName = GameEntryIntf.EntryStat_Athlete_Event_Gender_Delegation.TableName;
            TableIntf = GameEntryIntf.EntryStat_Athlete_Event_Gender_Delegation;
        }

        public DataTable Delegation
        {
            get
            {
                if (Object.ReferenceEquals(FDelegation, null))
                {
                    // Under BusinessType2 the query has no game filter; otherwise it is limited to
                    // GameID. The choice is made only once, when the cache is first filled.
                    if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                        FDelegation = Connection.GetData(GameManageIntf.Delegation.GetCommandText(Connection.ProviderType));
                    else
                        FDelegation = Connection.GetData(GameManageIntf.Delegation.GetCommandText_ByGameID(Connection.ProviderType, GameID));
                }
                // The cached table is kept for the frame's lifetime and is not reloaded if GameID
                // changes later.
                return FDelegation;
            }
        }

        /// <summary>
        /// CreateParams runs before the command text is built, and both receive the same cached
        /// delegation table. DataState is passed in both branches, while GameID is passed only
        /// outside BusinessType2.
        /// </summary>
        public override string GetCommandText()
        {
            (TableIntf as EntryStat_Athlete_Event_Gender_Delegation_Intf).CreateParams(Delegation);
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                return GameEntryIntf.EntryStat_Athlete_Event_Gender_Delegation.GetCommandText(Delegation, this.DataState);
            return GameEntryIntf.EntryStat_Athlete_Event_Gender_Delegation.GetCommandText(Delegation, GameID, this.DataState);
        }
    }
}
