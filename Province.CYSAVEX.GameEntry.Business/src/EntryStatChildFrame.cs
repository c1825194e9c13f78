/*
 * Holds a statistics frame base that lists without paging, gets its game ID from a
 * GameChildModule, and reads its data state from an optional callback. For reports it adds
 * delegation and event tables, scoped to the game unless the business type is BusinessType2. The
 * derived team-member gender frame loads the delegation table once, builds query parameters from
 * it, and then asks its table interface for command text using the current data state.
 */
using System.Data;
using Synelix.Framework;
using Synelix.Database;
using Synelix.Enterprise;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    /// <summary>
    /// 报名统计主表
    /// </summary>
    public class EntryStatChildFrame : BSDataSetFrame
    {
        /// <summary>
        /// Zero means no game ID is known yet, so the getter below asks the module on each read.
        /// </summary>
        int FGameID;

        /// <summary>
        /// Fallback data state, set to All by the constructor and used only when no OnGetDataState
        /// handler is set.
        /// </summary>
        DataFlowState2.DataType FDataState;

        /// <summary>
        /// 报名统计主表构造函数
        /// </summary>
        public EntryStatChildFrame()
            : base()
        {
            PageMode = false;
            ShowCheckBoxColumn = false;
            ShowImageColumn = true;
            FDataState = Synelix.Framework.DataFlowState2.DataType.All;
            FGameID = 0;
        }

        /// <summary>
        /// 比赛编号
        /// </summary>
        public int GameID
        {
            get
            {
                // The ID comes only from a GameChildModule, and the module is asked only while the
                // cached value is 0; a nonzero value stays until the setter changes it.
                if ((FGameID == 0) && (Module is GameChildModule))
                {
                    FGameID = (Module as GameChildModule).GameID;
                }
                return FGameID;
            }
            set { FGameID = value; }
        }

        /// <summary>
        /// 为报表加载数据集
        /// </summary>
        /// <param name="Report"></param>
        public override void LoadReportDataSet(Synelix.Report.GridReport Report)
        {
            base.LoadReportDataSet(Report);

            DataTable LDelegation, LEvent;

            // BusinessType2 loads all delegations and events, while other business types restrict
            // both tables to GameID.
            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
            {
                LDelegation = Connection.GetData(GameManageIntf.Delegation.GetCommandText(Connection.ProviderType));
                LEvent = Connection.GetData(GameManageIntf.Event.GetCommandText());
            }
            else
            {
                LDelegation = Connection.GetData(GameManageIntf.Delegation.GetCommandText_ByGameID(Connection.ProviderType, GameID));
                LEvent = Connection.GetData(GameManageIntf.Event.GetCommandText_ByGameID(GameID));
            }
            LDelegation.TableName = GameManageIntf.Delegation.TableName;
            LEvent.TableName = GameManageIntf.Event.TableName;

            // Each table is added under its display name, and the interface's field metadata is
            // then loaded into the returned item. The item variable is reused for the event table.
            Synelix.Report.DataSet.DataTableItem LDataItem = Report.DataSet.SourceList.Add(LDelegation, GameManageIntf.Delegation.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameManageIntf.Delegation, LDataItem);

            LDataItem = Report.DataSet.SourceList.Add(LEvent, GameManageIntf.Event.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameManageIntf.Event, LDataItem);
        }

        /// <summary>
        /// 获取或设置数据状态
        /// </summary>
        public Synelix.Framework.DataFlowState2.DataType DataState
        {
            get
            {
                // A handler takes priority over the setter. Each read calls it with this frame and
                // null and stores its integer cast to the enum, so a value set earlier is
                // overwritten on the next read.
                if (!ReferenceEquals(OnGetDataState, null))
                {
                    FDataState = (DataFlowState2.DataType)OnGetDataState(this, null);
                }
                return FDataState;
            }
            set { FDataState = value; }
        }

        /// <summary>
        /// 获取数据状态
        /// </summary>
        public GetIntegerValueEventHandler OnGetDataState { get; set; }

    }

    /// <summary>
    /// 团体赛性别统计主表
    /// </summary>
    public class EntryStat_TeamMember_Event_Delegation_GenderFrame : EntryStatChildFrame
    {
        /// <summary>
        /// Delegation rows, cached on the first read of Delegation.
        /// </summary>
        DataTable FDelegation;

        /// <summary>
        /// 团体赛性别统计主表构造函数
        /// </summary>
        public EntryStat_TeamMember_Event_Delegation_GenderFrame()
            : base()
        {
            Caption = GameEntryIntf.EntryStat_TeamMember_Event_Delegation_Gender.DisplayName;
            FrameName = GameEntryIntf.EntryStat_TeamMember_Event_Delegation_Gender.TableName;
            TableIntf = GameEntryIntf.EntryStat_TeamMember_Event_Delegation_Gender;
        }

        /// <summary>
        /// 获取代表团
        /// </summary>
        public DataTable Delegation
        {
            get
            {
                // The table is loaded on first access and kept for the frame's lifetime. A later
                // change of GameID or business type does not reload it.
                if (ReferenceEquals(FDelegation, null))
                {
                    if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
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
        /// 获取报名命令文本
        /// </summary>
        /// <returns>命令文本</returns>
        public override string GetCommandText()
        {
            (TableIntf as EntryStat_TeamMember_Event_Delegation_Gender_Intf).CreateParams(Delegation);
            // CreateParams on the line above receives the same cached table that this call passes,
            // so parameters and query text come from one delegation set. Reading DataState here
            // may call OnGetDataState.
            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
            {
                return GameEntryIntf.EntryStat_TeamMember_Event_Delegation_Gender.GetCommandText(Delegation, DataState);
            }
            else
            {
                return GameEntryIntf.EntryStat_TeamMember_Event_Delegation_Gender.GetCommandText(Delegation, GameID, DataState);
            }
        }

    }
}
