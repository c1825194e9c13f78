/*
 * Windows front end for the competitors of one schedule item: each toolbar override opens a dialog
 * built on this frame, waits for it to close, and disposes it through using. Inducting from
 * entries, inducting from another match and deleting all end by reloading the grid with
 * FillDataSet. The start list, result, arrangement, promotion and ranking-input dialogs get no
 * reload from this class. Ranking induction reads a rank limit from its dialog and passes it to
 * GameResultIntf together with ScheduleItemID.
 */
using System;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;
using Province.CYSAVEX.Gather.Business;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.GameResult.Database;
using Province.VRS.Forms;
using Province.VRS.SW.Business;

namespace Province.VRS.SW.Win
{
    /// <summary>
    /// Binds the inherited toolbar hooks to concrete dialogs; Connection, ScheduleItemID,
    /// LocalDataSet, MatchGroup and SportItemInfo are used here but none is declared in this class.
    /// </summary>
    public class SWCompetitorFrameWin : SWCompetitorFrame
    {
        /// <summary>
        /// Loads all rows without paging and shows a check-box column and an image column in the
        /// grid.
        /// </summary>
        public SWCompetitorFrameWin()
            : base()
        {
            this.PageMode = false;
            this.ShowCheckBoxColumn = true;
            this.ShowImageColumn = true;
        }

        /// <summary>
        /// The browse form is constructed with this frame as its argument, like every dialog in
        /// this class.
        /// </summary>
        public override object CreateWorkForm()
        {
            return new SWCompetitorBrowseForm(this);
        }

        protected override void ShowInductFromEntry()
        {
            // Counts competitors actually entered so that the grid is reloaded only when something
            // changed.
            int Count = 0;
            using (CompetitorFrame.SelectFromEntryFrame Frame = new CompetitorFrame.SelectFromEntryFrame(this))
            {
                Frame.Connection = this.Connection;
                using (SelectForm SelectForm = new SelectForm(Frame))
                {
                    SelectForm.Width = 450;
                    if (SelectForm.ShowSelect() == System.Windows.Forms.DialogResult.OK)
                    {
                        DataGridViewRowList CheckedList = SelectForm.CheckedList;
                        for (int i = 0; i < CheckedList.Count; i++)
                        {
                            // The ID cell must hold a non-null value whose text is an integer;
                            // otherwise Convert.ToInt32 throws and stops the loop after any Entry
                            // calls already made.
                            int ACompetitorID = Convert.ToInt32(CheckedList[i].Cells[TableIntf.ID.FieldName].Value.ToString());
                            GameGatherIntf.Competitor.Entry(Connection, this.ScheduleItemID, ACompetitorID);
                            Count++;
                        }
                    }
                }
            }
            // Cancelling the dialog or checking no rows leaves Count at zero, so no reload
            // happens.
            if (Count > 0)
                FillDataSet();
        }

        protected override void ShowInductFromOtherMatch()
        {
            using (CompetitorFrame.SelectFromOtherFrame Frame = new CompetitorFrame.SelectFromOtherFrame(this))
            {
                Frame.Connection = Connection;
                using (Forms.CompetitorSelectFromOtherMatchForm SelectForm = new Forms.CompetitorSelectFromOtherMatchForm(Frame))
                {
                    if (SelectForm.ShowSelect() == System.Windows.Forms.DialogResult.OK)
                    {
                        // OutParams is read as an object array holding the ResultOnly flag first
                        // and the prior result type second. Both conversions fail if the dialog returns
                        // anything else.
                        bool ResultOnly = Convert.ToBoolean(SelectForm.OutParams[0]);
                        PriorResultType.DataType AType = (PriorResultType.DataType)Convert.ToInt32(SelectForm.OutParams[1]);
                        DataGridViewRowList CheckedList = SelectForm.CheckedList;
                        for (int i = 0; i < CheckedList.Count; i++)
                        {
                            // Stays empty when ResultOnly is off, so the competitor is inducted
                            // without a prior result; an AType outside the three cases also leaves
                            // it empty.
                            string PriorResult = "";
                            if (ResultOnly)
                            {
                                switch (AType)
                                {
                                    case PriorResultType.DataType.EntryResult:
                                        PriorResult = CheckedList[i].Cells[GameGatherIntf.Competitor.EntryResult.FieldName].Value.ToString();
                                        break;
                                    case PriorResultType.DataType.MatchResult:
                                        PriorResult = CheckedList[i].Cells[GameGatherIntf.Competitor.Result.FieldName].Value.ToString();
                                        break;
                                    // Picks the better of entry and match results: a blank-only
                                    // value on one side yields the other, e.g. entry "  " and
                                    // result "57.90" gives "57.90" because the trimmed entry has
                                    // length zero. When both are present, SortRankTool ranks them
                                    // in the sport item's sort direction and the first one is
                                    // taken.
                                    case PriorResultType.DataType.BestResult:
                                        string tempEntryResult = CheckedList[i].Cells[GameGatherIntf.Competitor.EntryResult.FieldName].Value.ToString();
                                        string tempResult = CheckedList[i].Cells[GameGatherIntf.Competitor.Result.FieldName].Value.ToString();
                                        if (tempEntryResult.Trim().Length == 0)
                                            PriorResult = tempResult;
                                        else if (tempResult.Trim().Length == 0)
                                            PriorResult = tempEntryResult;
                                        else
                                        {
                                            Synelix.Enterprise.Tools.SortRankTool RankTool = new Synelix.Enterprise.Tools.SortRankTool();
                                            RankTool.Add(0, tempEntryResult);
                                            RankTool.Add(1, tempResult);
                                            if (this.SportItemInfo.Sort == Game.Foundation.Database.DataSortMode.DataType.Ascending)
                                                RankTool.Sort(Synelix.Enterprise.Tools.SortMode.ASC, true);
                                            else
                                                RankTool.Sort(Synelix.Enterprise.Tools.SortMode.DESC, true);
                                            PriorResult = RankTool[0].Result.ToString();
                                        }
                                        break;
                                }
                            }
                            // Induct runs for every checked row, with PriorResult either empty or
                            // filled by the branch above.
                            int ACompetitorID = Convert.ToInt32(CheckedList[i].Cells[GameGatherIntf.Competitor.ID.FieldName].Value.ToString());
                            GameGatherIntf.Competitor.Induct(Connection, this.ScheduleItemID, ACompetitorID, PriorResult);
                        }
                        // Reloads after every OK, even if no rows were checked.
                        FillDataSet();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the dialog's OperateCount to the caller instead of reloading here; ShowUpdate
        /// follows the same pattern.
        /// </summary>
        public override object ShowInsert()
        {
            using (CompetitorEditForm InsertForm = new CompetitorEditForm(this))
            {
                InsertForm.ShowInsert();
                return InsertForm.OperateCount;
            }
        }

        public override object ShowUpdate()
        {
            using (CompetitorEditForm UpdateForm = new CompetitorEditForm(this))
            {
                UpdateForm.ShowUpdate();
                return UpdateForm.OperateCount;
            }
        }

        protected override void ShowDelete()
        {
            using (CompetitorDeleteForm DeleteForm = new CompetitorDeleteForm(this))
            {
                DeleteForm.ShowDialog();
                // Reloads only when the dialog reports at least one deletion through OperCount.
                if (DeleteForm.OperCount > 0)
                    FillDataSet();
            }
        }

        protected override void ShowInputStartList()
        {
            using (CompetitorStartListForm StartListForm = new CompetitorStartListForm(this))
            {
                StartListForm.ShowUpdate();
            }
        }

        protected override void ShowGroupArrange()
        {
            //工具栏中分组编排按钮点击方法
            if (MatchGroup.LocalDataSet.Tables.Count == 0)
                MatchGroup.FillDataSet();
            // Match groups are loaded on demand; with no group rows the user gets a prompt and the
            // arrange dialog never opens. Tables[0] assumes FillDataSet has produced at least one
            // table.
            if (MatchGroup.LocalDataSet.Tables[0].Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("请先添加赛组！", "提示信息",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            using (CompetitorArrangeGroupForm ArrangeGroupForm = new CompetitorArrangeGroupForm(this))
            {
                ArrangeGroupForm.ShowDialog();
            }
        }

        protected override void ShowAutoArrange()
        {
            using (CompetitorAutoArrangeForm AANForm = new CompetitorAutoArrangeForm(this))
            {
                AANForm.ShowDialog();
            }
        }

        /// <summary>
        /// Results are entered through the SW-specific SWCompetitorResultForm rather than a shared
        /// competitor form, and no reload follows.
        /// </summary>
        protected override void ShowInputResult()
        {
            using (SWCompetitorResultForm ResultForm = new SWCompetitorResultForm(this))
            {
                ResultForm.ShowUpdate();
            }
        }

        protected override void ShowAutoPromotion()
        {
            using (CompetitorAutoPromotionForm AutoPromotionForm = new CompetitorAutoPromotionForm(this))
            {
                AutoPromotionForm.ShowDialog();
            }
        }

        protected override void ShowManualPromotion()
        {
            using (CompetitorManualPromotionForm ManualPromotionForm = new CompetitorManualPromotionForm(this))
            {
                ManualPromotionForm.ShowDialog();
            }
        }

        protected override void ShowRanking()
        {
            using (CompetitorRankingForm RankingForm = new CompetitorRankingForm(this))
            {
                // The default rank limit is the row count capped at 8: 12 competitors give 8, 5
                // give 5, and with none the form keeps its own default.
                if (LocalDataSet.Tables[0].Rows.Count >= 8)
                    RankingForm.MaxRank = 8;
                else if (LocalDataSet.Tables[0].Rows.Count > 0)
                    RankingForm.MaxRank = LocalDataSet.Tables[0].Rows.Count;
                if (RankingForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Read back after OK because the user may change the limit in the dialog.
                    int MaxRank = RankingForm.MaxRank;
                    GameResultIntf.Ranking.InduceFromScheduleItemID(Connection, this.ScheduleItemID, MaxRank);
                }
            }
        }

        protected override void ShowInputRanking()
        {
            using (SWCompetitorRankingForm RankingDialog = new SWCompetitorRankingForm(this))
            {
                RankingDialog.ShowUpdate();
            }
        }
    }
}
