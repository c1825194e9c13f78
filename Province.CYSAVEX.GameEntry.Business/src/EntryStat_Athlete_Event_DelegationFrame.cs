/*
 * Pairs a leaf module and a frame for one statistics view named after athletes, events and
 * delegations. The module copies the view's display name and table name. The frame loads the
 * delegation list once and passes it to the view's interface, first to CreateParams and then to
 * the command-text builder. It filters by GameID unless the business type is BusinessType2.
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
    /// A leaf entry: HasChild is false, and ModuleName matches the frame's FrameName because both
    /// come from the same interface's TableName.
    /// </summary>
    public class EntryStat_Athlete_Event_DelegationModule : EntryStatChildModule
    {
        public EntryStat_Athlete_Event_DelegationModule()
        {
            HasChild = false;
            Caption = GameEntryIntf.EntryStat_Athlete_Event_Delegation.DisplayName;
            ModuleName = GameEntryIntf.EntryStat_Athlete_Event_Delegation.TableName;
        }
    }

    /// <summary>
    /// 生成 EntryStat_Athlete_Event_Delegation 框架的摘要说明。
    /// </summary>
    public class EntryStat_Athlete_Event_DelegationFrame : EntryStatChildFrame
    {
        /// <summary>
        /// This field caches Delegation; null means the list is not loaded yet.
        /// </summary>
        DataTable FDelegation = null;

        public EntryStat_Athlete_Event_DelegationFrame()
        {
            Caption = GameEntryIntf.EntryStat_Athlete_Event_Delegation.DisplayName;
            FrameName = GameEntryIntf.EntryStat_Athlete_Event_Delegation.TableName;
            TableIntf = GameEntryIntf.EntryStat_Athlete_Event_Delegation;
        }

        public DataTable Delegation
        {
            get
            {
                if (Object.ReferenceEquals(FDelegation, null))
                {
                    // BusinessType2 loads every delegation with no game filter. Any other business
                    // type loads only the current GameID's delegations, mirroring the branch in
                    // GetCommandText.
                    if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                        FDelegation = Connection.GetData(GameManageIntf.Delegation.GetCommandText(Connection.ProviderType));
                    else
                        FDelegation = Connection.GetData(GameManageIntf.Delegation.GetCommandText_ByGameID(Connection.ProviderType, GameID));
                }
                // Once the table is set, every later call returns it, so a change of GameID or
                // business type after the first read is not reflected.
                return FDelegation;
            }
        }

        /// <summary>
        /// Reading Delegation runs the query if the cache is empty. The same table then goes to
        /// CreateParams and to the builder, so both work on an identical delegation set.
        /// </summary>
        public override string GetCommandText()
        {
            (TableIntf as EntryStat_Athlete_Event_Delegation_Intf).CreateParams(Delegation);
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                return GameEntryIntf.EntryStat_Athlete_Event_Delegation.GetCommandText(Delegation, this.DataState);
            return GameEntryIntf.EntryStat_Athlete_Event_Delegation.GetCommandText(Delegation, GameID, this.DataState);
        }
    }
}
