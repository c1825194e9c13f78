/*
 * Statistics frame whose SQL depends on a delegation list. The Delegation property loads that list
 * once from GameManageIntf.Delegation and keeps it in FDelegation. GetCommandText first hands the
 * list to CreateParams on the table interface, then requests SQL built from the same list plus
 * DataState, and also GameID unless BusinessType is BusinessType2.
 */
using System.Data;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Report;

namespace Province.CYSAVEX.GameEntry.Business
{
    /// <summary>
    /// 运动会-统计子模块-参赛人数按代表团按性别统计
    /// </summary>
    public class EntryStat_Athlete_Gender_DelegationFrame : EntryStatChildFrame
    {
        #region 域对象
        /// <summary>
        /// Null until Delegation is first read. Nothing in this class resets it, so a later change
        /// of GameID does not reload the list.
        /// </summary>
        DataTable FDelegation;

        #endregion
        #region 实体
        /// <summary>
        /// 实体
        /// </summary>
        public EntryStat_Athlete_Gender_DelegationFrame()
            : base()
        {
            Caption = GameEntryIntf.EntryStat_Athlete_Gender_Delegation.DisplayName;
            FrameName = GameEntryIntf.EntryStat_Athlete_Gender_Delegation.TableName;
            TableIntf = GameEntryIntf.EntryStat_Athlete_Gender_Delegation;
        }

        #endregion

        #region 属性

        #region 所属收集的单位
        /// <summary>
        /// 所属收集的单位
        /// </summary>
        public DataTable Delegation
        {
            get
            {
                // The query runs only on the first read; after that, the cached table is returned
                // unchanged.
                if (ReferenceEquals(FDelegation, null))
                {
                    // Under BusinessType2 the delegation query without GameID is used; otherwise
                    // the _ByGameID query receives the frame's GameID.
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
        #endregion
        #endregion

        #region 取WorkFlow类的SQL
       
        /// <summary>
        /// 取WorkFlow类的SQL
        /// </summary>
        public override string GetCommandText()
        {
            (TableIntf as EntryStat_Athlete_Gender_Delegation_Intf).CreateParams(Delegation);
            // CreateParams has already received the delegation table through an as-cast, which
            // makes it throw NullReferenceException if TableIntf is not an
            // EntryStat_Athlete_Gender_Delegation_Intf. Both branches then pass that same cached
            // table.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                return GameEntryIntf.EntryStat_Athlete_Gender_Delegation.GetCommandText(Delegation,DataState);
            }
            else
            {
                return GameEntryIntf.EntryStat_Athlete_Gender_Delegation.GetCommandText(Delegation, GameID, DataState);
            }
        }

        #endregion
    }
}
