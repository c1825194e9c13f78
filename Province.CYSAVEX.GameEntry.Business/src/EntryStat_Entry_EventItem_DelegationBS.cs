/*
 * Supplies the module and frame for an entry statistic of event items by delegation. Among the
 * modules shown, only this one overrides DoCreateFrames, where it adds its frame. The frame loads
 * the delegation rows once, feeds them to CreateParams, and builds the query for one event. Here
 * GetValueEvent supplies that event's ID rather than filter text to append.
 */
using System;
using System.Data;
using Synelix.Framework;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Report;
using Game.Foundation.Database;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    public class EntryStat_Entry_EventItem_DelegationModule : EntryStatChildModule
    {
        public EntryStat_Entry_EventItem_DelegationModule()
        {
            HasChild = false;

            Caption = GameEntryIntf.EntryStat_Entry_EventItem_Delegation.DisplayName;
            ModuleName = GameEntryIntf.EntryStat_Entry_EventItem_Delegation.TableName;
        }

        protected override void DoCreateFrames()
        {
            AddFrame(new EntryStat_Entry_EventItem_DelegationFrame());
        }
    }

    public class EntryStat_Entry_EventItem_DelegationFrame : EntryStatChildFrame
    {
        public EntryStat_Entry_EventItem_DelegationFrame()
        {
            Caption = GameEntryIntf.EntryStat_Entry_EventItem_Delegation.DisplayName;
            FrameName = GameEntryIntf.EntryStat_Entry_EventItem_Delegation.TableName;

            TableIntf = GameEntryIntf.EntryStat_Entry_EventItem_Delegation;
        }

        /// <summary>
        /// Holds the delegation rows. The BusinessType choice happens only at load time; after the
        /// first read the table is reused unchanged.
        /// </summary>
        private DataTable FDelegation;

        public DataTable Delegation
        {
            get
            {
                if (ReferenceEquals(FDelegation, null))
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
        /// Unlike the sibling frames, the query text itself has no BusinessType branch. It always
        /// uses the EventID read at this moment, and that read may call the GetValueEvent handler.
        /// </summary>
        public override string GetCommandText()
        {
            (TableIntf as EntryStat_Entry_EventItem_Delegation_Intf).CreateParams(Delegation);

            return GameEntryIntf.EntryStat_Entry_EventItem_Delegation.GetCommandText(Delegation, EventID, DataState);
        }

        private int FEventID;

        public int EventID
        {
            get
            {
                // While a handler is attached, its result overwrites FEventID on every read, so a
                // value from the setter lasts only without a handler. The result goes through
                // ConvertTool.TryToInt32 with 0 as the second argument.
                if (!ReferenceEquals(GetValueEvent, null))
                {
                    object Result = GetValueEvent(this, null);

                    FEventID = ConvertTool.TryToInt32(Result, 0);
                }

                return FEventID;
            }
            set
            {
                FEventID = value;
            }
        }
    }
}
