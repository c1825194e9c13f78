/*
 * Windows-side frame for the competitor list of one schedule item. Each overridden Show method
 * opens a modal form built around this frame, and a few of them call FillDataSet afterwards so the
 * grid shows the changes. Competitors can be brought in from the item's entry list or from another
 * match; picks from another match can carry a prior result, chosen per row by a result type. A
 * nested duel frame is created on first use and gets this frame's connection and schedule item at
 * that moment.
 */
using System;
using Synelix.Framework;
using System.Windows.Forms;
using Synelix.Framework.Win;
using Synelix.Enterprise;
using Synelix.Enterprise.Tools;
using Synelix.Database;
using Province.VRS.TK.Database;
using Province.VRS.TK.Business;
using Game.Foundation.Database;
using Province.VRS.Forms;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.Gather.Business;
using Province.CYSAVEX.GameResult.Database;

namespace Province.VRS.TK.Win
{
    /// <summary>
    /// 比赛项目选手Frame
    /// </summary>
    public class TKCompetitorFrameWin : TKCompetitorFrame
    {
        /// <summary>
        /// Display options are set here, before any data set is created or filled: no paging, plus
        /// check-box and image columns in the grid.
        /// </summary>
        public TKCompetitorFrameWin() 
            : base()
        {
            this.PageMode = false;
            this.ShowCheckBoxColumn = true;
            this.ShowImageColumn = true;
        }

        /// <summary>
        /// The browse form gets this frame, so the form's commands call back into the Show
        /// overrides below.
        /// </summary>
        public override object CreateWorkForm()
        {
            return new TKCompetitorBrowseForm(this);
        }

        /// <summary>
        /// Stays null until CompetitorDuel is first read.
        /// </summary>
        private TKCompetitorDuelFrameWin FCompetitorDuelFrame;

        public TKCompetitorDuelFrameWin CompetitorDuel
        {
            get
            {
                // Lazy creation. The duel frame copies Connection and ScheduleItemID only in its
                // constructor, so if this frame's ScheduleItemID changes after the first read, the
                // cached duel frame keeps the old value.
                if (object.ReferenceEquals(FCompetitorDuelFrame, null))
                    FCompetitorDuelFrame = new TKCompetitorDuelFrameWin(this);
                return FCompetitorDuelFrame;
            }
        }

        #region 创建子类

        public class TKCompetitorDuelFrameWin : CompetitorDuelFrame
        {
            private TKCompetitorFrameWin FCompetitor;

            /// <summary>
            /// Connection is copied before CreateWorkForm and CreateDataSet run, and ScheduleItemID
            /// is assigned last, after the data set exists. These are one-time copies, not links
            /// back to mainFrame.
            /// </summary>
            public TKCompetitorDuelFrameWin(TKCompetitorFrameWin mainFrame)
                : base()
            {
                this.PageMode = false;
                FCompetitor = mainFrame;
                this.Connection = mainFrame.Connection;
                this.WorkForm = CreateWorkForm();
                CreateDataSet();
                this.ScheduleItemID = mainFrame.ScheduleItemID;
            }

            public TKCompetitorFrameWin Competitor
            {
                get { return FCompetitor; }
            }

            public override object CreateWorkForm()
            {
                return new BrowseForm(this);
            }
        }

        #endregion

        #region 引入选手

        /// <summary>
        /// 引入输入项目报名表中的选手
        /// </summary>
        protected override void ShowInductFromEntry()
        {
            // Counts the entries imported. When the dialog is cancelled or nothing is checked, the
            // count stays 0 and the data set is not refilled.
            int operCount = 0;
            
            using (SelectFromEntryFrame selectFrame = new SelectFromEntryFrame(this))
            {
                selectFrame.Connection = this.Connection;
                using (SelectForm selectForm = new SelectForm(selectFrame))
                {
                    selectForm.Width = 450;
                    if (selectForm.ShowSelect(null) == DialogResult.OK)
                    {
                        DataGridViewRowList rowList = selectForm.CheckedList;

                        for (int i = 0; i < rowList.Count; i++)
                        {
                            // The ID cell's value is turned into text and then parsed. A null cell
                            // raises NullReferenceException, and non-numeric text raises
                            // FormatException.
                            int PKID = Convert.ToInt32(rowList[i].Cells[TableIntf.ID.FieldName].Value.ToString());
                            // One Entry call per checked row, with no batching. If a call throws
                            // partway, rows already entered stay entered and the refill below is
                            // skipped.
                            GameGatherIntf.Competitor.Entry(this.Connection, this.ScheduleItemID, PKID);
                            operCount ++;
                        }
                    }
                }
            }
            if (operCount > 0)
            {
                FillDataSet();
            }
        }

        /// <summary>
        /// 其他比赛项目引入
        /// </summary>
        protected override void ShowInductFromOtherMatch()
        {
            using (SelectFromOtherFrame selectFrame = new SelectFromOtherFrame(this))
            {
                selectFrame.Connection = this.Connection;
                using (CompetitorSelectFromOtherMatchForm selectForm = new CompetitorSelectFromOtherMatchForm(selectFrame))
                {
                    if (selectForm.ShowSelect(null) == DialogResult.OK)
                    {
                        // The form returns its choices by position: [0] is the same-category flag
                        // and [1] is the result type as an integer.
                        bool isSameCategory = Convert.ToBoolean(selectForm.OutParams[0]);
                        PriorResultType.DataType resultType = (PriorResultType.DataType)Convert.ToInt32(selectForm.OutParams[1]);

                        DataGridViewRowList rowList = selectForm.CheckedList;

                        for (int i = 0; i < rowList.Count; i++)
                        {
                            // Stays empty when the source match is not the same category, or when
                            // the result type matches no case below. Induct is then given an empty
                            // prior result.
                            string priorResult = "";
                            if (isSameCategory)
                            {
                                switch (resultType)
                                {
                                    case PriorResultType.DataType.EntryResult:
                                        priorResult = rowList[i].Cells[GameGatherIntf.Competitor.EntryResult.FieldName].Value.ToString();
                                        break;
                                    case PriorResultType.DataType.MatchResult:
                                        priorResult = rowList[i].Cells[GameGatherIntf.Competitor.Result.FieldName].Value.ToString();
                                        break;
                                    case PriorResultType.DataType.BestResult:
                                        string entryResult = rowList[i].Cells[GameGatherIntf.Competitor.EntryResult.FieldName].Value.ToString();
                                        string result = rowList[i].Cells[GameGatherIntf.Competitor.Result.FieldName].Value.ToString();

                                        // If one of the two results is blank, the other is used.
                                        // For example, entry "" and match "12.50" gives "12.50".
                                        // Only when both are present are they ranked against each
                                        // other.
                                        if (entryResult.Trim().Length == 0)
                                            priorResult = result;
                                        else if (result.Trim().Length == 0)
                                            priorResult = entryResult;
                                        else
                                        {
                                            SortRankTool st = new SortRankTool();
                                            st.Add(0, entryResult);
                                            st.Add(1, result);
                                            // Sort direction follows SportItemInfo.Sort. With
                                            // Ascending, the value that sorts first in ascending
                                            // order becomes the prior result; otherwise the first
                                            // in descending order does.
                                            if (SportItemInfo.Sort == DataSortMode.DataType.Ascending)
                                                st.Sort(Synelix.Enterprise.Tools.SortMode.ASC, true);
                                            else
                                                st.Sort(Synelix.Enterprise.Tools.SortMode.DESC, true);
                                            priorResult = st[0].Result.ToString();
                                        }
                                        break;
                                    
                                }
                            }
                            // The ID here belongs to the competitor in the other match. It is
                            // passed to Induct together with this frame's ScheduleItemID.
                            int FromCompetitorID = Convert.ToInt32(rowList[i].Cells[GameGatherIntf.Competitor.ID.FieldName].Value.ToString());
                            GameGatherIntf.Competitor.Induct(this.Connection, this.ScheduleItemID, FromCompetitorID, priorResult);
                        }
                        // Unlike the entry import, this refill runs whenever the dialog returns
                        // OK, even when no rows were checked.
                        FillDataSet();
                    }
                }
            }
        }
        #endregion

        #region 基本操作

        /// <summary>
        /// 插入父类操作
        /// </summary>
        /// <returns></returns>
        public override object ShowInsert()
        {
           
            // The count is read before the using block disposes the form. Callers get it boxed as
            // object.
            using (CompetitorEditForm form = new CompetitorEditForm(this))
            {
                form.ShowInsert();
                return form.OperateCount;
            }
        }

        /// <summary>
        /// 编辑父类操作
        /// </summary>
        /// <returns></returns>
        public override object ShowUpdate()
        {
            using (CompetitorEditForm form = new CompetitorEditForm(this))
            {
                form.ShowUpdate();
                return form.OperateCount;
            }
        }

        /// <summary>
        /// 删除父类操作
        /// </summary>
        protected override void ShowDelete()
        {
            // The grid is refilled only when the delete form reports at least one deletion.
            using (CompetitorDeleteForm form = new CompetitorDeleteForm(this))
            {
                form.ShowDialog();
                if (form.OperCount > 0)
                    FillDataSet();
            }
        }

        #endregion

        #region 选手管理

        /// <summary>
        /// 编排道次父类操作
        /// </summary>
        protected override void ShowAutoDraw()
        {
            // Nothing is refilled after this dialog or the other management dialogs below. Any
            // reload is up to the forms themselves.
            using (CompetitorAutoDrawForm form = new CompetitorAutoDrawForm(this))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// 道次确认父类操作
        /// </summary>
        protected override void ShowManualDraw()
        {
            using (CompetitorManualDrawForm form = new CompetitorManualDrawForm(this))
            {
                form.ShowUpdate();
            }
        }

        /// <summary>
        /// 称量操作
        /// </summary>
        protected override void ShowWeigh()
        {
            using (CompetitorWeighForm form = new CompetitorWeighForm(this))
            {
                form.ShowUpdate();
            }
        }

        /// <summary>
        /// 输入起跳名单父类操作
        /// </summary>
        protected override void ShowInputStartList()
        {
            using (CompetitorStartListForm form = new CompetitorStartListForm(this))
            {
                form.ShowUpdate();
            }
        }

        /// <summary>
        /// 赛组编排父类操作
        /// </summary>
        protected override void ShowGroupArrange()
        {
            // The match-group data set is filled only the first time, when it has no tables yet.
            // Tables[0] is read right after, so that fill must create at least one table.
            if (MatchGroup.LocalDataSet.Tables.Count == 0)
                MatchGroup.FillDataSet();
            // With no match groups, the user sees "Please add match groups first!" and the arrange
            // form is never opened.
            if (MatchGroup.LocalDataSet.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("请先添加赛组！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (CompetitorArrangeGroupForm form = new CompetitorArrangeGroupForm(this))
            {
                form.ShowDialog();
            }
        }
        /// <summary>
        /// 分组编排
        /// </summary>
        protected override void ShowAutoArrange()
        {
            using (CompetitorAutoArrangeForm form = new CompetitorAutoArrangeForm(this))
            {
                form.ShowDialog();
            }
        }

        #endregion

        #region 成绩录入

        /// <summary>
        /// 输入成绩及排名父类操作
        /// </summary>
        protected override void ShowInputResult()
        {
            // Results and ranks are entered through the form's ShowUpdate path rather than
            // ShowDialog.
            using (TKCompetitorResultForm form = new TKCompetitorResultForm(this))
            {
                form.ShowUpdate();
            }
        }

        /// <summary>
        /// 自动晋级选手父类操作
        /// </summary>
        protected override void ShowAutoPromotion()
        {
            using (CompetitorAutoPromotionForm form = new CompetitorAutoPromotionForm(this))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// 人工晋级选手父类操作
        /// </summary>
        protected override void ShowManualPromotion()
        {
            using (CompetitorManualPromotionForm form = new CompetitorManualPromotionForm(this))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// 确认排名顺序父类操作
        /// </summary>
        protected override void ShowRanking()
        {
            using (CompetitorRankingForm form = new CompetitorRankingForm(this))
            {
                // Sets the suggested maximum rank from the competitor row count, capped at 8. For
                // example, 12 rows gives 8 and 5 rows gives 5. With 0 rows the form's own default
                // stays.
                if(this.LocalDataSet.Tables[0].Rows.Count >= 8)
                    form.MaxRank = 8;
                else if (this.LocalDataSet.Tables[0].Rows.Count > 0)
                    form.MaxRank = this.LocalDataSet.Tables[0].Rows.Count;

                // The form's MaxRank is read again after OK, so a value the user changed in the
                // dialog is the one used.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    int maxRank = form.MaxRank;
                    // Rankings are built for this schedule item down to maxRank. This frame's data
                    // set is not refilled afterwards.
                    GameResultIntf.Ranking.InduceFromScheduleItemID(this.Connection, this.ScheduleItemID, maxRank);
                }
            }
        }

        /// <summary>
        /// 输入成绩排名
        /// </summary>
        protected override void ShowInputRanking()
        {
            // Ranking entry goes through the TK-specific form, while ShowRanking above uses the
            // shared ranking form.
            using (TKCompetitorRankingForm form = new TKCompetitorRankingForm(this))
            {
                form.ShowUpdate();
            }
        }

        #endregion
    }
}
