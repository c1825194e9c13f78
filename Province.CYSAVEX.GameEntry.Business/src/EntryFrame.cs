/*
 * Supplies a workflow frame base that gets its game ID from the owning module, and an entry frame
 * built on the entry table interface set in its constructor. The entry frame picks a list query by
 * workflow role and data state. The query is scoped to the current game unless the global business
 * type is BusinessType2, and it is then wrapped so a caller-supplied filter can be appended.
 * Insert and Update flatten a member DataTable into nested object arrays, write through the table
 * interface on the connection, and then copy the same fields into the frame's local data. The
 * workflow transitions pass the key straight to the table interface, and report loading adds
 * member and game tables after the base data set.
 */
using System;
using System.Data;
using Synelix.Framework;
using Synelix.Database;
using Synelix.Enterprise;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    public class CYSAVEXWorkFlowFrame : WorkFlowFrame2
    {
        /// <summary>
        /// Cached game ID; zero means it is not yet known, so the getter asks the module again.
        /// </summary>
        int FGameID;

        public int GameID
        {
            get
            {
                // The lookup runs only while the cached value is 0 and the module is a
                // GameChildModule. If the module reports 0, or is another module type, the getter
                // returns 0 and repeats the check on every read. Once a nonzero value is cached it
                // is kept until the setter replaces it, and setting 0 turns the lookup back on.
                if ((FGameID == 0) && (Module is GameChildModule))
                {
                    FGameID = (Module as GameChildModule).GameID;
                }
                return FGameID;
            }
            set { FGameID = value; }
        }

        /// <summary>
        /// 工作流主表构造函数
        /// </summary>
        public CYSAVEXWorkFlowFrame()
            : base()
        {
        }

    }

    /// <summary>
    /// 报名主表
    /// </summary>
    public class EntryFrame : CYSAVEXWorkFlowFrame, IEntryLocal
    {
        /// <summary>
        /// 报名主表构造函数
        /// </summary>
        public EntryFrame()
            : base()
        {
            // Every later (TableIntf as EntryIntf) cast relies on this assignment being an
            // EntryIntf. If TableIntf held another interface type, the cast would give null and
            // those calls would throw.
            TableIntf = GameEntryIntf.Entry;
            // Caption and frame name are taken from the same table interface, so they match the
            // table definition.
            Caption = GameEntryIntf.Entry.DisplayName;
            FrameName = GameEntryIntf.Entry.TableName;
        }

        /// <summary>
        /// 获取显示列表命令文本
        /// </summary>
        /// <returns>命令文本</returns>
        public override string GetCommandText()
        {
            // Every path through the switch below assigns Ret, because each level has a default
            // case.
            string Ret = "";
            // The outer choice is the workflow role. Apply uses the ByApplyOperatorID queries,
            // Audit uses grant or approver queries depending on state, Admin uses the grant query
            // for all states, and None or any other value uses grant queries filtered by state.
            // Every branch passes the current user's ID.
            switch (WorkState)
            {
                case Synelix.Framework.WorkFlowState2.DataType.Apply:
                    // Under Apply, each specific DataState passes that same state to the query,
                    // while All and any unlisted state use the form without a state argument.
                    switch (DataState)
                    {
                        case Synelix.Framework.DataFlowState2.DataType.Apply:
                            // Each case has a BusinessType2 form without a game ID and a _ByGameID
                            // form used for every other business type.
                            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByApplyOperatorID_ByState(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.Apply);
                            }
                            else
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByApplyOperatorID_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.Apply, GameID);
                            }
                            break;
                        case Synelix.Framework.DataFlowState2.DataType.ReferForAudit:
                            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByApplyOperatorID_ByState(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.ReferForAudit);
                            }
                            else
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByApplyOperatorID_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.ReferForAudit, GameID);
                            }
                            break;
                        case Synelix.Framework.DataFlowState2.DataType.Audit:
                            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByApplyOperatorID_ByState(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.Audit);
                            }
                            else
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByApplyOperatorID_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.Audit, GameID);
                            }
                            break;
                        case Synelix.Framework.DataFlowState2.DataType.Pass:
                            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByApplyOperatorID_ByState(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.Pass);
                            }
                            else
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByApplyOperatorID_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.Pass, GameID);
                            }
                            break;
                        case Synelix.Framework.DataFlowState2.DataType.All:
                        default:
                            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByApplyOperatorID(Connection.ProviderType, Connection.UserInfo.ID);
                            }
                            else
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByApplyOperatorID_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, GameID);
                            }
                            break;
                    }
                    break;
                case Synelix.Framework.WorkFlowState2.DataType.Audit:
                    // In the Audit role the state decides the query family. Apply and
                    // ReferForAudit use the grant queries, while Audit, Pass, All and default use
                    // the approver queries keyed by the current user.
                    switch (DataState)
                    {
                        case Synelix.Framework.DataFlowState2.DataType.Apply:
                            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.Apply);
                            }
                            else
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.Apply, GameID);
                            }
                            break;
                        case Synelix.Framework.DataFlowState2.DataType.ReferForAudit:
                            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.ReferForAudit);
                            }
                            else
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.ReferForAudit, GameID);
                            }
                            break;
                        case Synelix.Framework.DataFlowState2.DataType.Audit:
                            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByApproveOperatorID_ByState(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.Audit);
                            }
                            else
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByApproveOperatorID_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.Audit, GameID);
                            }
                            break;
                        // Trace: WorkState Audit, DataState Pass, a business type other than
                        // BusinessType2 and GameID 7 lead to
                        // GetCommandText_ByApproveOperatorID_ByState_ByGameID(provider type, user
                        // ID, Pass, 7).
                        case Synelix.Framework.DataFlowState2.DataType.Pass:
                            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByApproveOperatorID_ByState(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.Pass);
                            }
                            else
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByApproveOperatorID_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.Pass, GameID);
                            }
                            break;
                        case Synelix.Framework.DataFlowState2.DataType.All:
                        default:
                            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByApproveOperatorID(Connection.ProviderType, Connection.UserInfo.ID);
                            }
                            else
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByApproveOperatorID_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, GameID);
                            }
                            break;
                    }
                    break;
                // Admin ignores DataState entirely and takes the grant query without a state
                // argument, scoped to GameID unless the business type is BusinessType2.
                case Synelix.Framework.WorkFlowState2.DataType.Admin:
                    if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
                    {
                        Ret = (TableIntf as EntryIntf).GetCommandText_ByGrant(Connection.ProviderType, Connection.UserInfo.ID);
                    }
                    else
                    {
                        Ret = (TableIntf as EntryIntf).GetCommandText_ByGrant_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, GameID);
                    }
                    break;
                // None and any unlisted workflow state fall back to grant queries. Each specific
                // data state is passed through to the query, including Audit and Pass, which the
                // Audit role sends to the approver queries instead.
                case Synelix.Framework.WorkFlowState2.DataType.None:
                default:
                    switch (DataState)
                    {
                        case Synelix.Framework.DataFlowState2.DataType.Apply:
                            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.Apply);
                            }
                            else
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.Apply, GameID);
                            }
                            break;
                        case Synelix.Framework.DataFlowState2.DataType.ReferForAudit:
                            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.ReferForAudit);
                            }
                            else
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.ReferForAudit, GameID);
                            }
                            break;
                        case Synelix.Framework.DataFlowState2.DataType.Audit:
                            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.Audit);
                            }
                            else
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.Audit, GameID);
                            }
                            break;
                        case Synelix.Framework.DataFlowState2.DataType.Pass:
                            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByGrant_ByState(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.Pass);
                            }
                            else
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByGrant_ByState_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, Synelix.Framework.DataFlowState2.DataType.Pass, GameID);
                            }
                            break;
                        case Synelix.Framework.DataFlowState2.DataType.All:
                        default:
                            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByGrant(Connection.ProviderType, Connection.UserInfo.ID);
                            }
                            else
                            {
                                Ret = (TableIntf as EntryIntf).GetCommandText_ByGrant_ByGameID(Connection.ProviderType, Connection.UserInfo.ID, GameID);
                            }
                            break;
                    }
                    break;
            }
            // Wrapping the chosen query as derived table T lets the appended filter refer to its
            // output columns however the inner query was built. The always-true where 1 = 1 lets
            // the filter be appended as is, so a nonempty filter has to begin with a connective
            // such as and.
            Ret = " select * from ( " + Ret + " ) T where 1 = 1 ";
            // The filter comes from GetValueEvent, called with this frame and an argument carrying
            // null. With no handler attached, the result is every row the chosen inner query
            // returns.
            if (!ReferenceEquals(GetValueEvent, null))
            {
                // The handler's result is turned into text with ToString and appended directly
                // after the trailing space of the where clause.
                string LFilter = GetValueEvent(this, new ValueEventArgs(null)).ToString();
                Ret += LFilter;
            }
            return Ret;
        }

        /// <summary>
        /// 报名
        /// </summary>
        /// <param name="AName">姓名</param>
        /// <param name="ADelegationID">代表团编号</param>
        /// <param name="AEventItemID">项目编号</param>
        /// <param name="AResult">成绩</param>
        /// <param name="ADescription">成绩说明</param>
        /// <param name="AMembers">成员列表</param>
        public void Insert(string AName, int ADelegationID, string ADelegationName, int AEventID, string AEventName, int AAgeGroupID, string AAgeGroupName, int AEventItemID, string AEventItemName, string AResult, string ADescription, DataTable AMembers)
        {
            // AMembers must not be null. Each row becomes an object array in column order, and the
            // rows are gathered into an outer array of the same length. Example: a table with 2
            // rows and 3 columns gives LMembers of length 2, each element an object[3]. An empty
            // table yields an empty outer array.
            object[] LMembers = new object[AMembers.Rows.Count];
            for (int i = 0; i < AMembers.Rows.Count; i++)
            {
                object[] LMember = new object[AMembers.Columns.Count];
                for (int j = 0; j < AMembers.Columns.Count; j++)
                {
                    // DBNull cells are stored as plain null in the copied array, and every other
                    // value is copied as it is.
                    if (AMembers.Rows[i][j] is System.DBNull)
                    {
                        LMember[j] = null;
                    }
                    else
                    {
                        LMember[j] = AMembers.Rows[i][j];
                    }
                }
                LMembers[i] = LMember;
            }

            // The server insert receives only the IDs, texts, the current user's ID and the
            // flattened members. It returns the new row's key, which the local copy reuses so that
            // later local updates matched on the ID field find the row.
            int LKeyValue = (TableIntf as EntryIntf).Insert(Connection, AName, ADelegationID, AEventItemID, AResult, ADescription, Connection.UserInfo.ID, LMembers);

            // The local row also gets data the server call did not receive: the delegation, event,
            // age group and event item names, the event and age group IDs, the starting state
            // Apply with its local text from DataFlowState2.ToLocal, and the current user's ID and
            // name. Because this runs after the server insert, nothing is added locally if that
            // insert throws.
            LocalInsert(LKeyValue, AName, ADelegationID, ADelegationName, AEventID, AEventName, AAgeGroupID, AAgeGroupName, AEventItemID, AEventItemName, AResult, ADescription, DataFlowState2.DataType.Apply, DataFlowState2.ToLocal(DataFlowState2.DataType.Apply), Connection.UserInfo.ID, Connection.UserInfo.Name);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="KeyValue">关键字的值</param>
        /// <param name="AName">姓名</param>
        /// <param name="AResult">成绩</param>
        /// <param name="ADescription">成绩说明</param>
        /// <param name="AMembers">成员列表</param>
        public void Update(object KeyValue, string AName, string AResult, string ADescription, DataTable AMembers)
        {
            // Uses the same flattening as Insert: one object[] per row in column order, with
            // DBNull turned into null. The member table must not be null.
            object[] LMembers = new object[AMembers.Rows.Count];
            for (int i = 0; i < AMembers.Rows.Count; i++)
            {
                object[] LMember = new object[AMembers.Columns.Count];
                for (int j = 0; j < AMembers.Columns.Count; j++)
                {
                    if (AMembers.Rows[i][j] is System.DBNull)
                    {
                        LMember[j] = null;
                    }
                    else
                    {
                        LMember[j] = AMembers.Rows[i][j];
                    }
                }
                LMembers[i] = LMember;
            }

            (TableIntf as EntryIntf).Update(Connection, KeyValue, AName, AResult, ADescription, LMembers);

            // Only name, result and description are refreshed locally, matched on the ID field
            // against KeyValue. Delegation, event item and state are left as they were. Because
            // this runs after the server update, a failed server call leaves the local row
            // unchanged.
            LocalUpdate(TableIntf.ID.FieldName, KeyValue, new string[] { (TableIntf as EntryIntf).Name.FieldName, (TableIntf as EntryIntf).Result.FieldName, (TableIntf as EntryIntf).Description.FieldName }, new object[] { AName, AResult, ADescription });
        }

        /// <summary>
        /// 申请提交
        /// </summary>
        /// <param name="KeyValue">关键字的值</param>
        public override void ApplyRefer(object KeyValue)
        {
            (TableIntf as EntryIntf).ApplyRefer(Connection, KeyValue);
        }

        /// <summary>
        /// 审核接回
        /// </summary>
        /// <param name="KeyValue">关键字的值</param>
        public override void AuditReceipt(object KeyValue)
        {
            (TableIntf as EntryIntf).AuditReceipt(Connection, KeyValue);
        }

        /// <summary>
        /// 审核通过
        /// </summary>
        /// <param name="KeyValue">关键字的值</param>
        public override void AuditPass(object KeyValue)
        {
            (TableIntf as EntryIntf).AuditPass(Connection, KeyValue);
        }

        /// <summary>
        /// 审核撤回
        /// </summary>
        /// <param name="KeyValue">关键字的值</param>
        public override void AuditTakeBack(object KeyValue)
        {
            (TableIntf as EntryIntf).AuditTakeBack(Connection, KeyValue);
        }

        /// <summary>
        /// 申请撤回
        /// </summary>
        /// <param name="KeyValue">关键字的值</param>
        public override void ApplyTakeBack(object KeyValue)
        {
            (TableIntf as EntryIntf).ApplyTakeBack(Connection, KeyValue);
        }

        /// <summary>
        /// 审核不通过
        /// </summary>
        /// <param name="KeyValue">关键字的值</param>
        public override void AuditUntread(object KeyValue)
        {
            (TableIntf as EntryIntf).AuditUntread(Connection, KeyValue);
        }

        /// <summary>
        /// 结束
        /// </summary>
        /// <param name="KeyValue">关键字的值</param>
        public override void Over(object KeyValue)
        {
            (TableIntf as EntryIntf).Over(Connection, KeyValue);
        }

        /// <summary>
        /// 取消结束
        /// </summary>
        /// <param name="KeyValue">关键字的值</param>
        public override void UnOver(object KeyValue)
        {
            (TableIntf as EntryIntf).UnOver(Connection, KeyValue);
        }

        /// <summary>
        /// 清零
        /// </summary>
        /// <param name="KeyValue">关键字的值</param>
        public override void ClearData(object KeyValue)
        {
            (TableIntf as EntryIntf).ClearData(Connection, KeyValue);
        }

        /// <summary>
        /// 为报表加载数据集
        /// </summary>
        /// <param name="Report"></param>
        public override void LoadReportDataSet(Synelix.Report.GridReport Report)
        {
            // The base data set is loaded first, and the member and game tables are then appended
            // to the report's source list.
            base.LoadReportDataSet(Report);

            DataTable LEntryMember;
            // The member table comes from the print query, which takes only the provider type.
            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
            {
                LEntryMember = Connection.GetData(GameEntryIntf.EntryMember.GetCommandText_ByPrint(Connection.ProviderType));
            }
            else
            {
                LEntryMember = Connection.GetData(GameEntryIntf.EntryMember.GetCommandText_ByPrint(Connection.ProviderType));
            }
            LEntryMember.TableName = GameEntryIntf.EntryMember.TableName;
            Report.DataSet.SourceList.Add(LEntryMember);

            DataTable LGame;
            // With BusinessType2 the report gets full info for all games. Otherwise it gets only
            // the rows for the current GameID, which is 0 if no game module supplied one.
            if (Synelix.Framework.FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
            {
                LGame = Connection.GetData(GameManageIntf.Game.GetCommandText_ByFullInfo(Connection.ProviderType));
            }
            else
            {
                LGame = Connection.GetData(GameManageIntf.Game.GetCommandText_ByFullInfo_ByGameID(Connection.ProviderType, GameID));
            }
            LGame.TableName = GameManageIntf.Game.TableName;
            Report.DataSet.SourceList.Add(LGame);
        }

    }
}
