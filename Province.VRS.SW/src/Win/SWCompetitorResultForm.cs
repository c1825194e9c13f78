/*
 * Drives the data-entry form for one competitor's result row in a swimming result grid. The form
 * reads the grid's current row into its text boxes in DoShowData and writes them back through the
 * competitor frame's Input_Result in DoUpdateData. Split times are different: one is shown at a
 * time, picked from a section combo, and each is saved on its own through Input_Section when Enter
 * is pressed in the split box. Rank edits are copied into the rank order and, when the match group
 * table has exactly one row, into the group rank fields too. Form-level key handlers give
 * shortcuts for remarks, save-and-next and a replacement character for the space bar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;

using Game.Foundation.Database;
using static Game.Foundation.Database.FoundationIntf;
using static Province.VRS.SW.Database.VRS_SW_Intf;
using Province.VRS.SW.Business;

using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.Gather.Business;

namespace Province.VRS.SW.Win
{
    public partial class SWCompetitorResultForm : EditForm
    {

        #region 构造函数
        public SWCompetitorResultForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the designer setup before anything else, because the MaxLength limits and the
        /// section list need the controls to exist. The RT box takes its limit from the GroupReturn
        /// field width.
        /// </summary>
        public SWCompetitorResultForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();

            textBox_RT.MaxLength = SWCompetitor.GroupReturn.FieldWidth;
            textBox_Result.MaxLength = SWCompetitor.Result.FieldWidth;
            textBox_Remark.MaxLength = SWCompetitor.Remark.FieldWidth;

            // The section list must be filled first, because the default focus target depends on
            // whether any split sections exist.
            LoadSectionList();
            if (comboBox_Section.Items.Count > 0)
            {
                // Changing comboBox_Focus also runs comboBox_Section_SelectedIndexChanged, because
                // the designer wires both combos to that handler.
                comboBox_Focus.SelectedIndex = 1;
            }
            else
            {
                comboBox_Focus.SelectedIndex = 2;
            }
        }



        /// <summary>
        /// Fills the split combo with cumulative 50 m marks. It runs under Lock so that setting the
        /// first index does not make the selection handler read the grid.
        /// </summary>
        private void LoadSectionList()
        {
            this.Lock();
            try
            {
                // Wind-measured and height-wind events take their section count from the sub-item
                // info. All other events take it from the item info.
                if (CompetitorFrame.SportItemInfo.MatchType == GameMatchType.DataType.MeasureWind || CompetitorFrame.SportItemInfo.MatchType == GameMatchType.DataType.HeightWind)
                {
                    // The loop stops one short of Section, so Section = 4 gives 50M, 100M and
                    // 150M. A Section of 1 or less gives no entries, and the section controls are
                    // then hidden.
                    for (int i = 1; i < CompetitorFrame.SportSubInfo.Section; i++)
                    {
                        comboBox_Section.Items.Add(i * 50 + "M"); 
                    }
                }
                else
                {
                    for (int i = 1; i < CompetitorFrame.SportItemInfo.Section; i++)
                    {
                        comboBox_Section.Items.Add(i * 50 + "M");
                    }
                }

                if (comboBox_Section.Items.Count > 0)
                {
                    comboBox_Section.SelectedIndex = 0;
                }
            }
            finally
            {
                this.Unlock();
            }

        }
        #endregion

        #region 界面方法

        /// <summary>
        /// Copies the current grid row into the form after the base class has shown its data, then
        /// moves focus to the field chosen in comboBox_Focus.
        /// </summary>
        protected override void DoShowData()
        {
            base.DoShowData();

            this.Delegation = this.Grid.CurrentRow.Cells[SWCompetitor.DelegationName.FieldName].Value.ToString();
            this.Competitor = this.Grid.CurrentRow.Cells[SWCompetitor.Name.FieldName].Value.ToString();
            this.Group = this.Grid.CurrentRow.Cells[SWCompetitor.Group.FieldName].Value.ToString();
            this.GroupOrder = this.Grid.CurrentRow.Cells[SWCompetitor.GroupOrder.FieldName].Value.ToString();

            // Rank is assigned before RankOrder, so the stored rank order overwrites any value the
            // rank's TextChanged handler may have put into the order box. GroupRank and
            // GroupRankOrder further down follow the same order.
            this.Rank = this.Grid.CurrentRow.Cells[SWCompetitor.Rank.FieldName].Value;
            // An empty rank order or group rank order cell is read as 0; the rank cells are
            // passed through as objects and may be null.
            this.RankOrder = ConvertTool.TryToInt32(this.Grid.CurrentRow.Cells[SWCompetitor.RankOrder.FieldName].Value.ToString(), 0);
            this.RT = this.Grid.CurrentRow.Cells[SWCompetitor.GroupReturn.FieldName].Value.ToString();
            this.Result = this.Grid.CurrentRow.Cells[SWCompetitor.Result.FieldName].Value.ToString();

            if (this.comboBox_Section.Items.Count > 0)
            {
                // Always starts at the first split. If the index is already 0, setting it again
                // raises no SelectedIndexChanged, so the split text is read directly below.
                this.comboBox_Section.SelectedIndex = 0;
            }
            if (this.comboBox_Section.SelectedIndex >= 0)
            {
                // Split columns are named by the Section field name plus the 1-based split number,
                // so combo index 0 reads the column ending in "1".
                this.SectionResult = this.Grid.CurrentRow.Cells[SWCompetitor.Section.FieldName + (this.comboBox_Section.SelectedIndex + 1).ToString()].Value.ToString();
            }
            else
            {
                this.SectionResult = "";
            }

            this.Score = this.Grid.CurrentRow.Cells[SWCompetitor.Score.FieldName].Value.ToString();
            this.Remark = this.Grid.CurrentRow.Cells[SWCompetitor.ResultRemark.FieldName].Value.ToString();


            this.GroupRank = this.Grid.CurrentRow.Cells[SWCompetitor.GroupRank.FieldName].Value;
            this.GroupRankOrder = ConvertTool.TryToInt32(this.Grid.CurrentRow.Cells[SWCompetitor.GroupRankOrder.FieldName].Value.ToString(), 0);

            // Focus targets match the comboBox_Focus items: 0 reaction time, 1 split, 2 result, 3
            // score. Split and score fall back to the result box when their control is absent or
            // hidden.
            switch (this.comboBox_Focus.SelectedIndex)
            {
                case 0:
                    this.textBox_RT.Focus();
                    this.textBox_RT.SelectAll();
                    break;
                case 1:
                    if (this.comboBox_Section.Items.Count > 0)
                    {
                        this.comboBox_Section.SelectedIndex = 0;
                        this.textBox_Section.Focus();
                        this.textBox_Section.SelectAll();
                    }
                    else
                    {
                        this.textBox_Result.Focus();
                        this.textBox_Result.SelectAll();
                    }
                    break;
                case 2:
                    this.textBox_Result.Focus();
                    this.textBox_Result.SelectAll();
                    break;
                case 3:
                    if (this.textBox_Score.Visible)
                    {
                        this.textBox_Score.Focus();
                        this.textBox_Score.SelectAll();
                    }
                    else
                    {
                        this.textBox_Result.Focus();
                        this.textBox_Result.SelectAll();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes back everything except split times, which DoSaveSectionResult saves separately on
        /// Enter. The competitor ID is 0 in insert mode.
        /// </summary>
        protected override void DoUpdateData()
        {
            SWCompetitorFrame frame = this.DataFrame as SWCompetitorFrame;

            frame.Input_Result(this.CompetitorID, RT, Result, Score, Remark, Rank, RankOrder, this.GroupRank, this.GroupRankOrder);
        }

        /// <summary>
        /// Sets which controls show and can be edited for the current event. This is where the
        /// visibility checks used in DoShowData are decided.
        /// </summary>
        protected override void DoShowControlsState()
        {
            base.DoShowControlsState();
            this.comboBox_Section.Visible = (this.comboBox_Section.Items.Count > 0);
            this.textBox_Section.Visible = (this.comboBox_Section.Items.Count > 0);
            // Only wind-measured and height-wind events show the score box. The label text is
            // shortened and moved right so that it stays aligned when the score box is hidden.
            if (CompetitorFrame.SportItemInfo.MatchType == GameMatchType.DataType.MeasureWind || CompetitorFrame.SportItemInfo.MatchType == GameMatchType.DataType.HeightWind)
            {
                this.label_Result.Text = "成绩/得分";
                label_Result.Location = new Point(38, 64);
                this.textBox_Score.Visible = true;
            }
            else
            {
                this.label_Result.Text = "成绩";
                label_Result.Location = new Point(68, 64);
                this.textBox_Score.Visible = false;
            }
            // With a single match group, the group rank simply mirrors the overall rank through
            // the TextChanged handlers, so it is locked against direct edits.
            if (this.CompetitorFrame.MatchGroup.LocalDataSet.Tables[0].Rows.Count == 1)
            {
                this.textBox_GroupRank.ReadOnly = true;
                this.textBox_GroupRankOrder.ReadOnly = true;
            }
        }

        #endregion

        #region 属性
        protected string Delegation
        {
            get
            {
                return textBox_Delegation.Text;
            }
            set
            {
                textBox_Delegation.Text = value;
            }
        }

        protected string Competitor
        {
            get
            {
                return textBox_Competitor.Text;
            }
            set
            {
                textBox_Competitor.Text = value;
            }
        }

        protected string Group
        {
            get
            {
                return textBox_Group.Text;
            }
            set
            {
                textBox_Group.Text = value;
            }
        }

        protected string GroupOrder
        {
            get
            {
                return textBox_GroupOrder.Text;
            }
            set
            {
                textBox_GroupOrder.Text = value;
            }
        }

        /// <summary>
        /// A blank, non-numeric or zero rank box reads as null, not 0. Setting null clears the box.
        /// </summary>
        protected object Rank
        {
            get
            {

                int result = ConvertTool.TryToInt32(this.textBox_Rank.Text, 0);
                if (result == 0)
                {
                    return null;
                }
                else
                {
                    return result;
                }
            }
            set
            {
                if (object.ReferenceEquals(value, null))
                {
                    this.textBox_Rank.Text = string.Empty;
                }
                else
                {
                    this.textBox_Rank.Text = value.ToString();
                }
            }
        }

        /// <summary>
        /// An unparsable or empty rank order box reads as 0.
        /// </summary>
        protected int RankOrder
        {
            get
            {
                return ConvertTool.TryToInt32(textBox_RankOrder.Text, 0);

            }
            set
            {
                textBox_RankOrder.Text = value.ToString();
            }
        }

        protected string RT
        {
            get
            {
                return textBox_RT.Text;
            }
            set
            {
                textBox_RT.Text = value;
            }
        }

        protected string Result
        {
            get
            {
                return textBox_Result.Text;
            }
            set
            {
                textBox_Result.Text = value;
            }
        }

        protected string SectionResult
        {
            get
            {
                return textBox_Section.Text;
            }
            set
            {
                textBox_Section.Text = value;
            }
        }

        protected string Score
        {
            get
            {
                return this.textBox_Score.Text;
            }
            set
            {
                this.textBox_Score.Text = value;
            }
        }
        protected string Remark
        {
            get
            {
                return textBox_Remark.Text;
            }
            set
            {
                textBox_Remark.Text = value;
            }
        }

        /// <summary>
        /// Follows the same rule as Rank: text that does not parse to a non-zero integer reads as
        /// null.
        /// </summary>
        protected object GroupRank
        {
            get
            {
                int result = ConvertTool.TryToInt32(this.textBox_GroupRank.Text, 0);
                if (result == 0)
                {
                    return null;
                }
                else
                {
                    return result;
                }
            }
            set
            {
                if (object.ReferenceEquals(value, null))
                {
                    this.textBox_GroupRank.Clear();
                }
                else
                {
                    this.textBox_GroupRank.Text = value.ToString();
                }
            }
        }

        protected int GroupRankOrder
        {
            get
            {
                return ConvertTool.TryToInt32(this.textBox_GroupRankOrder.Text, 0);
            }
            set
            {
                textBox_GroupRankOrder.Text = value.ToString();
            }
        }


        /// <summary>
        /// Read from the ID cell of the current grid row. In insert mode it returns 0 and no cell
        /// is read.
        /// </summary>
        protected int CompetitorID
        {
            get
            {
                if (this.OperationMode == DataOperatorType.DataType.Insert)
                {
                    return 0;
                }
                else
                {
                    return int.Parse(this.Grid.CurrentRow.Cells[SWCompetitor.ID.FieldName].Value.ToString());
                }
            }
        }

       
        /// <summary>
        /// Casts the base DataSetFrame. Event checks, section counts and match group data all go
        /// through this property.
        /// </summary>
        protected SWCompetitorFrameWin CompetitorFrame
        {
            get
            {
                return this.DataSetFrame as SWCompetitorFrameWin;
            }
        }

        protected MatchGroupFrame MatchGroupFrame
        {
            get
            {
                return this.CompetitorFrame.MatchGroup;
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Only for wind-measured events, the score is looked up again from the database on each
        /// change to the result text.
        /// </summary>
        private void textBox_Result_TextChanged(object sender, EventArgs e)
        {

            if (CompetitorFrame.SportItemInfo.MatchType == GameMatchType.DataType.MeasureWind)
            {
                int score = SportScore.GetScoreByResult(this.Connection, CompetitorFrame.SportSubInfo.ID, this.Result);
                this.Score = score.ToString();
            }
        }

        /// <summary>
        /// When the form is not locked, typing a rank copies it into the rank order, so rank 3
        /// gives rank order 3. With a single group the rank also goes into GroupRank, whose own
        /// handler then sets the group rank order.
        /// </summary>
        private void textBox_Rank_TextChanged(object sender, EventArgs e)
        {
            if (!Locked)
            {
                this.RankOrder = ConvertTool.TryToInt32(this.Rank, 0);
                if (this.CompetitorFrame.MatchGroup.LocalDataSet.Tables[0].Rows.Count == 1)
                {
                    GroupRank = Rank;
                }
            }
        }

        /// <summary>
        /// Keeps the group rank order equal to the overall rank order when there is only one match
        /// group.
        /// </summary>
        private void textBox_RankOrder_TextChanged(object sender, EventArgs e)
        {
            if (!Locked)
            {
                if (this.CompetitorFrame.MatchGroup.LocalDataSet.Tables[0].Rows.Count == 1)
                {
                    GroupRankOrder = RankOrder;
                }
            }
        }

        /// <summary>
        /// Makes the group rank order follow the group rank whenever the form is not locked.
        /// </summary>
        private void textBox_GroupRank_TextChanged(object sender, EventArgs e)
        {
            if (!Locked)
            {
                this.GroupRankOrder = ConvertTool.TryToInt32(GroupRank, 0);
            }
        }

        /// <summary>
        /// KeyPreview is on, so these keys are caught here whatever control has focus.
        /// </summary>
        private void SWCompetitorHeatIndividualResultForm_KeyUp(object sender, KeyEventArgs e)
        {
            // The Ctrl branch handles only Ctrl on its own, and it returns so that Ctrl+Enter
            // never reaches the save path below.
            if (Control.ModifierKeys == Keys.Control)
            {
                // Key values 49, 50 and 51 are the digit keys 1, 2 and 3. Each one writes its
                // remark only if its checkbox is ticked.
                switch (e.KeyValue)
                {
                    case 49:
                        if (this.checkBox_DNS.Checked)
                        {
                            this.textBox_Remark.Text = "DNS";
                        }
                        break;
                    case 50:
                        if (this.checkBox_DNF.Checked)
                        {
                            this.textBox_Remark.Text = "DNF";
                        }
                        break;
                    case 51:
                        if (this.checkBox_DQ.Checked)
                        {
                            this.textBox_Remark.Text = "DQ";
                        }
                        break;
                    default:
                        break;
                }
                return;
            }
            if (Control.ModifierKeys == Keys.None)
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        // Enter in the split box saves that split, then moves to the next split,
                        // which loads that split's stored value through the selection handler.
                        // After the last split, focus goes to the result box.
                        if (this.textBox_Section.Focused)
                        {
                            if (this.comboBox_Section.SelectedIndex >= 0)
                            {
                                DoSaveSectionResult();
                            }
                            if (this.comboBox_Section.SelectedIndex < this.comboBox_Section.Items.Count - 1)
                            {
                                this.comboBox_Section.SelectedIndex += 1;
                            }
                            else
                            {
                                this.textBox_Result.Focus();
                            }
                        }
                        else
                        {
                           // In any other field, Enter saves and moves to the next record only
                           // when the Enter option is ticked.
                           if (checkBox_Enter.Checked)
                            {
                                btnSave_Click(Button_Save, null);
							btnNext_Click(Button_Next, null);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Saves only the split shown now, using the same 1-based split number that makes up the
        /// column name.
        /// </summary>
        private void DoSaveSectionResult()
        {
            CompetitorFrame.Input_Section(CompetitorID, this.comboBox_Section.SelectedIndex + 1, this.SectionResult);
        }

        /// <summary>
        /// Swaps a typed space for the first character of the replacement box, so with ":" typing
        /// "1 05" gives "1:05". It does nothing when the box is empty or holds only spaces.
        /// </summary>
        private void SWCompetitorResultForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.checkBox_Space.Checked && e.KeyChar == ' ' && this.textBox_Space.Text.Trim().Length > 0)
            {
                e.KeyChar = this.textBox_Space.Text[0];
            }
        }

        /// <summary>
        /// Shared by both combos. When not locked, it reloads the split text for the selected
        /// section, or clears it when no section is selected.
        /// </summary>
        private void comboBox_Section_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.Locked)
            {
                if (this.comboBox_Section.SelectedIndex >= 0)
                {
                    this.SectionResult = this.Grid.CurrentRow.Cells[SWCompetitor.Section.FieldName + (this.comboBox_Section.SelectedIndex + 1).ToString()].Value.ToString();
                }
                else
                {
                    this.SectionResult = "";
                }
            }
        }
        #endregion
    }
}
