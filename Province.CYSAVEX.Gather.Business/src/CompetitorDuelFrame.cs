/*
 * Backs a grid of head-to-head match records, each with a shared header and an A-side and B-side
 * block, filtered to one schedule item. Insert and Update write through CompetitorDuelIntf to the
 * database and then mirror the same values into the loaded rows with LocalInsert and LocalUpdate,
 * so the grid stays current without a reload. Those local writes also fill display-only columns,
 * the return-type names, from DuelReturnType.ToLocal. Setting ScheduleItemID stores the filter and
 * reloads at once, and the query reads that stored value. A verb table exposes refresh, new, edit,
 * delete and score, with delete split into three row-scope sub-verbs.
 */
using System;
using System.Windows.Forms;
using Synelix.Framework;
using Synelix.Database;
using Province.CYSAVEX.Gather.Database;

namespace Province.CYSAVEX.Gather.Business
{
    /// <summary>
    /// Frame for the duel table; the dialogs that call Insert and Update are reached through the
    /// ShowInsert, ShowUpdate and ShowCalcScore hooks.
    /// </summary>
    public class CompetitorDuelFrame : BSDataSetFrame, ICompetitorDuelLocal
    {
        #region 字段
        /// <summary>
        /// Schedule item whose duels are shown; it is stamped on every inserted row and used as the
        /// query filter, and 0 is its starting value.
        /// </summary>
        private int FScheduleItemID;
        #endregion
        #region 构造函数
        /// <summary>
        /// 构建对象的新实例。
        /// </summary>
        public CompetitorDuelFrame()
            : base()
        {
            // TableIntf is typed as the general table interface, so Insert and Update cast it to
            // CompetitorDuelIntf each time they need duel-specific columns.
            TableIntf = GameGatherIntf.CompetitorDuel;
            Caption = GameGatherIntf.CompetitorDuel.DisplayName;
            FrameName = GameGatherIntf.CompetitorDuel.TableName;
            FScheduleItemID = 0;
        }
        #endregion
        #region 方法

        /// <summary>
        /// Builds the SELECT for the current FScheduleItemID, so FillDataSet only loads duels of
        /// that schedule item.
        /// </summary>
        public override string GetCommandText()
        {
            return GameGatherIntf.CompetitorDuel.GetCommandText_ByScheduleItemID(Connection.ProviderType, FScheduleItemID);
        }

        /// <summary>
        /// 重载父方法，转入对象设置显示字段
        /// </summary>
        public void Insert(int AGroup, int ARound, int AOrder, string AMatchName, string ATime, string APlace, string AResult, string ARemark
            , string AResultA, float AScoreA, int AReturnA, string ARemarkA, object ACompetitorAID, string ACompetitorAName
            , string AResultB, float AScoreB, int AReturnB, string ARemarkB, object ACompetitorBID, string ACompetitorBName)
        {
            // The database insert returns the new row's ID, which becomes the first local value;
            // the competitor names are not passed here and are written only to the local row.
            int ID = (TableIntf as CompetitorDuelIntf).Insert(Connection, FScheduleItemID, AGroup, ARound, AOrder, AMatchName, ATime,
                 APlace, AResult, ARemark, AResultA, AScoreA, AReturnA, ARemarkA, ACompetitorAID,
                AResultB, AScoreB, AReturnB, ARemarkB, ACompetitorBID);
            // The name array and the value array are matched by position and must have the same
            // length (23 here); AGroup is stored in the Section column, and each Return column is
            // followed by its display name from DuelReturnType.ToLocal, e.g. AReturnA feeds both
            // ReturnA and ReturnAName.
            LocalInsert(new string[] {
                (TableIntf as CompetitorDuelIntf).ID.FieldName,
                (TableIntf as CompetitorDuelIntf).Section.FieldName,
                (TableIntf as CompetitorDuelIntf).Round.FieldName,
                (TableIntf as CompetitorDuelIntf).Order.FieldName,
                (TableIntf as CompetitorDuelIntf).MatchName.FieldName,
                (TableIntf as CompetitorDuelIntf).Time.FieldName,
                (TableIntf as CompetitorDuelIntf).Place.FieldName,
                (TableIntf as CompetitorDuelIntf).Result.FieldName,
                (TableIntf as CompetitorDuelIntf).Remark.FieldName,

                (TableIntf as CompetitorDuelIntf).ResultA.FieldName,
                (TableIntf as CompetitorDuelIntf).ScoreA.FieldName, //积分
                (TableIntf as CompetitorDuelIntf).ReturnA.FieldName, //返回类型
                (TableIntf as CompetitorDuelIntf).ReturnAName.FieldName, //返回类型
                (TableIntf as CompetitorDuelIntf).RemarkA.FieldName, //备注Result
                (TableIntf as CompetitorDuelIntf).CompetitorAID.FieldName, //对阵队ID
                (TableIntf as CompetitorDuelIntf).CompetitorAName.FieldName, //对阵队名称

                (TableIntf as CompetitorDuelIntf).ResultB.FieldName,
                (TableIntf as CompetitorDuelIntf).ScoreB.FieldName, //积分
                (TableIntf as CompetitorDuelIntf).ReturnB.FieldName, //返回类型
                (TableIntf as CompetitorDuelIntf).ReturnBName.FieldName, //返回类型
                (TableIntf as CompetitorDuelIntf).RemarkB.FieldName, //备注Result
                (TableIntf as CompetitorDuelIntf).CompetitorBID.FieldName, //对阵队ID
                (TableIntf as CompetitorDuelIntf).CompetitorBName.FieldName //对阵队名称
            }, new object[] {
                ID,
                AGroup,
                ARound,
                AOrder,
                AMatchName,
                ATime,
                APlace,
                AResult,
                ARemark,

                AResultA,
                AScoreA,
                AReturnA,
                DuelReturnType.ToLocal(AReturnA),
                ARemarkA,
                ACompetitorAID,
                ACompetitorAName,

                AResultB,
                AScoreB,
                AReturnB,
                DuelReturnType.ToLocal(AReturnB),
                ARemarkB,
                ACompetitorBID,
                ACompetitorBName
            });
        }

        /// <summary>
        /// 重载父方法，转入对象设置显示字段
        /// </summary>
        public void Update(object KeyValue, int AGroup, int ARound, int AOrder, string AMatchName, string ATime, string APlace, string AResult, string ARemark,
            string AResultA, float AScoreA, int AReturnA, string ARemarkA, object ACompetitorAID, string ACompetitorAName,
            string AResultB, float AScoreB, int AReturnB, string ARemarkB, object ACompetitorBID, string ACompetitorBName)
        {
            (TableIntf as CompetitorDuelIntf).Update(Connection, KeyValue, AGroup, ARound, AOrder,
                AMatchName, ATime, APlace, AResult, ARemark,
                AResultA, AScoreA, AReturnA, ARemarkA, ACompetitorAID,
                AResultB, AScoreB, AReturnB, ARemarkB, ACompetitorBID);
            // Same column layout as Insert minus the ID, giving 22 names and 22 values in matching
            // order; the row to change is found by matching KeyValue against the ID column.
            LocalUpdate(TableIntf.ID.FieldName, KeyValue, new string[] {
                (TableIntf as CompetitorDuelIntf).Section.FieldName,
                (TableIntf as CompetitorDuelIntf).Round.FieldName,
                (TableIntf as CompetitorDuelIntf).Order.FieldName,
                (TableIntf as CompetitorDuelIntf).MatchName.FieldName,
                (TableIntf as CompetitorDuelIntf).Time.FieldName,
                (TableIntf as CompetitorDuelIntf).Place.FieldName,
                (TableIntf as CompetitorDuelIntf).Result.FieldName,
                (TableIntf as CompetitorDuelIntf).Remark.FieldName,

                (TableIntf as CompetitorDuelIntf).ResultA.FieldName,
                (TableIntf as CompetitorDuelIntf).ScoreA.FieldName, //积分
                (TableIntf as CompetitorDuelIntf).ReturnA.FieldName, //返回类型
                (TableIntf as CompetitorDuelIntf).ReturnAName.FieldName, //返回类型
                (TableIntf as CompetitorDuelIntf).RemarkA.FieldName, //备注Result
                (TableIntf as CompetitorDuelIntf).CompetitorAID.FieldName, //对阵队ID
                (TableIntf as CompetitorDuelIntf).CompetitorAName.FieldName, //对阵队名称

                (TableIntf as CompetitorDuelIntf).ResultB.FieldName,
                (TableIntf as CompetitorDuelIntf).ScoreB.FieldName, //积分
                (TableIntf as CompetitorDuelIntf).ReturnB.FieldName, //返回类型
                (TableIntf as CompetitorDuelIntf).ReturnBName.FieldName, //返回类型
                (TableIntf as CompetitorDuelIntf).RemarkB.FieldName, //备注Result
                (TableIntf as CompetitorDuelIntf).CompetitorBID.FieldName, //对阵队ID
                (TableIntf as CompetitorDuelIntf).CompetitorBName.FieldName //对阵队名称
            }, new object[] {
                AGroup,
                ARound,
                AOrder,
                AMatchName,
                ATime,
                APlace,
                AResult,
                ARemark,

                AResultA,
                AScoreA,
                AReturnA,
                DuelReturnType.ToLocal(AReturnA),
                ARemarkA,
                ACompetitorAID,
                ACompetitorAName,

                AResultB,
                AScoreB,
                AReturnB,
                DuelReturnType.ToLocal(AReturnB),
                ARemarkB,
                ACompetitorBID,
                ACompetitorBName
            });
        }

        /// <summary>
        /// Empty hook for the score verb (index 4); a subclass supplies the scoring dialog.
        /// </summary>
        protected virtual void ShowCalcScore()
        {
        }
        #endregion
        #region Verbs

        /// <summary>
        /// Five top-level verbs, indexes 0 to 4, which GetVerbTitle, GetVerbStatus and ExecuteVerb
        /// all switch on.
        /// </summary>
        public override int GetVerbCount()
        {
            return 5;
        }

        /// <summary>
        /// Titles in order: refresh, new, edit, delete, score; any other index yields an empty
        /// string.
        /// </summary>
        public override string GetVerbTitle(int Index)
        {
            switch (Index)
            {
                case 0:
                    return "刷新";
                case 1:
                    return "新建";
                case 2:
                    return "修改";
                case 3:
                    return "删除";
                case 4:
                    return "计分";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Index 3 (delete) does nothing here because it has sub-verbs and runs through
        /// ExecuteSubVerb; unknown indexes are ignored.
        /// </summary>
        public override void ExecuteVerb(int Index)
        {
            switch (Index)
            {
                case 0:
                    FillDataSet();
                    break;
                case 1:
                    ShowInsert();
                    break;
                case 2:
                    ShowUpdate();
                    break;
                case 4:
                    ShowCalcScore();
                    break;
            }
        }

        /// <summary>
        /// Double-click or default action opens the edit dialog, same as verb 2.
        /// </summary>
        public override void ExecuteDefaultVerb()
        {
            ShowUpdate();
        }

        /// <summary>
        /// Scoring changes data, so verb 4 is enabled by the same CanEdit right as edit.
        /// </summary>
        public override bool GetVerbStatus(int Index)
        {
            switch (Index)
            {
                case 0:
                    return CanRead;
                case 1:
                    return CanInsert;
                case 2:
                    return CanEdit ;
                case 3:
                    return CanDelete;
                case 4:
                    return CanEdit;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Only the delete verb (index 3) has sub-verbs, three of them.
        /// </summary>
        public override int GetSubVerbCount(int Index)//返回菜单项目
        {
            if (Index == 3)
            {
                return 3;
            }
            return 0;//没有字菜单
        }

        /// <summary>
        /// Index is not checked because index 3 is the only verb with sub-verbs; the titles are
        /// current row, checked rows and all rows on this page.
        /// </summary>
        public override string GetSubVerbTitle(int Index, int SubIndex)
        {
            switch (SubIndex)
            {
                case 0:
                    return "本页当前行";
                case 1:
                    return "本页选中行";
                case 2:
                    return "本页所有行";
                default:
                    return "";
            }
        }

        /// <summary>
        /// SubIndex 0, 1 and 2 delete the current row, the checked rows and every row on the page;
        /// other values do nothing.
        /// </summary>
        public override void ExecuteSubVerb(int Index, int SubIndex)//子菜单执行项目
        {
            switch (SubIndex)
            {
                case 0:
                    DeleteCurrentRow();
                    break;
                case 1:
                    DeleteSelectedRows();
                    break;
                case 2:
                    DeleteRows();
                    break;
            }
        }

        public override bool GetSubVerbStatus(int Index, int SubIndex)//菜单项的状态
        {
            return true;
        }
        /// <summary>
        /// The checked-rows delete option is shown only when the grid has its check-box column.
        /// </summary>
        public override bool GetSubVisible(int Index, int SubIndex)
        {
            if (Index == 3 && SubIndex == 1)
            {
                return ShowCheckBoxColumn;
            }
            return true;
        }
        #endregion
        #region 属性
        /// <summary>
        /// Filter for the grid; the getter only returns the stored value.
        /// </summary>
        public int ScheduleItemID
        {
            get { return FScheduleItemID; }
            // Setting a value, even the same one, reloads the grid right away with the new filter.
            set
            {
                FScheduleItemID = value;
                this.FillDataSet();
            }
        }
        #endregion
    }
}
