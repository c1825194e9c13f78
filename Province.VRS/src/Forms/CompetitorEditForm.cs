/*
 * Edits one competitor: its delegation, its name, its prior result and a member list built by
 * moving athletes between two grids. Grid_Source shows the chosen delegation's athletes for the
 * frame's event item, and Grid_Dest shows the competitor's members. Adding or removing an athlete
 * only moves a row between the frame's two local lists; nothing is stored until DoInsertData or
 * DoUpdateData passes the member table to the frame's Insert or Update. The Do* overrides are
 * hooks of EditForm. Lock and Locked stop the delegation combo's change handler from refreshing
 * while the form fills the combo itself.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;

using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.Schedule.Database;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.Gather.Business;

namespace Province.VRS.Forms
{
    /// <summary>
    /// 参赛者编辑窗体
    /// </summary>
    public partial class CompetitorEditForm : EditForm
    {
        /// <summary>
        /// Builds only the controls: no field widths are set, no age group mode is applied and no
        /// delegation list is loaded.
        /// </summary>
        public CompetitorEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The frame must be a CompetitorFrame: the delegation list, the member list and the
        /// athlete list all come from it.
        /// </summary>
        public CompetitorEditForm(BSDataSetFrame frame)
            : base(frame)
        {
            // Must run first, because the lines after it use controls that InitializeComponent
            // creates.
            InitializeComponent();
            // Limits each text box to the width of its database field, so the name and prior
            // result cannot be typed longer than the column allows.
            textBox_Name.MaxLength = GameGatherIntf.Competitor.Name.FieldWidth;
            textBox_PriorResult.MaxLength = GameGatherIntf.Competitor.PriorResult.FieldWidth;
            // The athlete list follows the game's age group rule (birthday, bone age or none).
            CompetitorFrame.AthleteList.EntryAgeGroupMode = new GameGatherParams(Connection, GameID).Gather_EntryAgeGroupType;
            // Needs GameID, which reads the frame that the base constructor has just stored.
            DoLoadDelegationList();
            LoadAllControlImage = true;
        }

        /// <summary>
        /// The cast gives null when the frame is not a CompetitorFrame, and every member that uses
        /// this property then throws.
        /// </summary>
        protected CompetitorFrame CompetitorFrame
        {
            get { return this.DataFrame as CompetitorFrame; }
        }

        /// <summary>
        /// The frame's game, or, when the frame was not given one, the game of its schedule item.
        /// </summary>
        protected int GameID
        {
            get
            {
                // A GameID of 0 means the frame has no game. In that case the game is looked up
                // through the schedule item, with the connection, on every read of this property.
                if (CompetitorFrame.GameID != 0)
                    return CompetitorFrame.GameID;
                return GameScheduleIntf.ScheduleItem.GetGameIDByID(Connection, CompetitorFrame.ScheduleItemID);
            }
        }


        /// <summary>
        /// 加载代表团列表
        /// </summary>
        private void DoLoadDelegationList()
        {
            // Locked keeps comboBox_Delegation_SelectedIndexChanged from refreshing the grids,
            // because replacing DataSource can change the selected index.
            if (!Locked)
            {
                Lock();
            }
            try
            {
                // Under BusinessType2 every delegation granted to the user is listed; otherwise
                // only the granted delegations of this game are listed.
                if (FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2)
                {
                    comboBox_Delegation.DataSource = Connection.GetData(GameManageIntf.Delegation.GetCommandText_ByGrant(Connection.UserInfo.ID));
                }
                else
                {
                    comboBox_Delegation.DataSource = Connection.GetData(GameManageIntf.Delegation.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, GameID));
                }
                // ShortName becomes comboBox_Delegation.Text, which GetCompetitorName uses for
                // names with several members and which Insert and Update receive.
                comboBox_Delegation.DisplayMember = GameManageIntf.Delegation.ShortName.FieldName;
                comboBox_Delegation.ValueMember = GameManageIntf.Delegation.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }

        /// <summary>
        /// 刷新参赛成员列表
        /// </summary>
        private void RefreshDestData()
        {
            // The grid is bound to the frame's list on the first refresh only; later calls just
            // refill that list.
            if (object.ReferenceEquals(Grid_Dest.DataFrame, null))
            {
                Grid_Dest.DataFrame = CompetitorFrame.MemberList;
            }
            // CompetitorID is 0 in insert mode; otherwise it is the ID in the main grid's current
            // row.
            CompetitorFrame.MemberList.CompetitorID = CompetitorID;
            CompetitorFrame.MemberList.FillDataSet();
            // Reloading the members changes the member count, so the automatic name is recomputed.
            if (checkBox_AutoName.Checked)
            {
                textBox_Name.Text = GetCompetitorName();
            }
        }

        /// <summary>
        /// 刷新可选运动员列表
        /// </summary>
        private void RefreshSourceData()
        {
            if (object.ReferenceEquals(Grid_Source.DataFrame, null))
            {
                Grid_Source.DataFrame = CompetitorFrame.AthleteList;
            }
            // DelegationID is 0 when no delegation is selected.
            CompetitorFrame.AthleteList.DelegationID = DelegationID;
            CompetitorFrame.AthleteList.EventItemID = CompetitorFrame.EventItemInfo.ID;
            CompetitorFrame.AthleteList.FillDataSet();
        }

        /// <summary>
        /// 向成员列表中添加当前运动员
        /// </summary>
        private void DoAddCurrent()
        {
            // Nothing can be added when the source grid has no current row, for example when it is
            // empty.
            if (object.ReferenceEquals(Grid_Source.CurrentRow, null))
            {
                return;
            }
            // The member row follows the columns of the member query: ID, Order, AthleteID, Name,
            // Gender, GenderName, Birthday, Code, Position. The server reads the athlete at index
            // 2, the gender at 4 and the position at 8.
            int FAthleteID = Convert.ToInt32(Grid_Source.CurrentRow.Cells[GameEntryIntf.Athlete.ID.FieldName].Value.ToString());
            string FName = Grid_Source.CurrentRow.Cells[GameEntryIntf.Athlete.Name.FieldName].Value.ToString();
            int FGender = Convert.ToInt32(Grid_Source.CurrentRow.Cells[GameEntryIntf.Athlete.Gender.FieldName].Value.ToString());
            object FBirthday = Grid_Source.CurrentRow.Cells[GameEntryIntf.Athlete.Birthday.FieldName].Value;
            string FCode = Grid_Source.CurrentRow.Cells[GameEntryIntf.Athlete.Code.FieldName].Value.ToString();
            // The member ID is 0 because the row is not stored yet. The order is the next number,
            // so with 2 members the new one gets order 3. Position is read from the text box now,
            // so each athlete keeps the position typed when it was added.
            CompetitorFrame.MemberList.LocalInsert(0, Grid_Dest.Rows.Count + 1, FAthleteID, FName, FGender, Game.Foundation.Database.GenderType.ToLocal(FGender), FBirthday, FCode, Position);
            // The row is deleted by its grid index, so the grid must show the frame's local rows
            // in the same order. Removing the athlete keeps it from being added twice.
            CompetitorFrame.AthleteList.LocalDelete(Grid_Source.CurrentRow.Index);
            Grid_Dest.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            if (checkBox_AutoName.Checked)
            {
                textBox_Name.Text = GetCompetitorName();
            }
        }

        /// <summary>
        /// 从成员列表中移除当前成员
        /// </summary>
        private void DoRemoveCurrent()
        {
            if (object.ReferenceEquals(Grid_Dest.CurrentRow, null))
            {
                return;
            }
            // The athlete goes back to the source list with the columns of the athlete query: ID,
            // Name, Gender, GenderName, Birthday, Code.
            int FAthleteID = Convert.ToInt32(Grid_Dest.CurrentRow.Cells[GameGatherIntf.CompetitorMember.AthleteID.FieldName].Value.ToString());
            // A null cell value throws on ToString, and a DBNull value gives an empty string that
            // Convert.ToInt32 rejects.
            string FName = Grid_Dest.CurrentRow.Cells[GameGatherIntf.CompetitorMember.Name.FieldName].Value.ToString();
            int FGender = Convert.ToInt32(Grid_Dest.CurrentRow.Cells[GameGatherIntf.CompetitorMember.Gender.FieldName].Value.ToString());
            object FBirthday = Grid_Dest.CurrentRow.Cells[GameGatherIntf.CompetitorMember.Birthday.FieldName].Value;
            string FCode = Grid_Dest.CurrentRow.Cells[GameGatherIntf.CompetitorMember.Code.FieldName].Value.ToString();
            // Member ID, order and position are dropped, because the athlete list has no columns
            // for them.
            CompetitorFrame.AthleteList.LocalInsert(FAthleteID, FName, FGender, Game.Foundation.Database.GenderType.ToLocal(FGender), FBirthday, FCode);
            CompetitorFrame.MemberList.LocalDelete(Grid_Dest.CurrentRow.Index);
            Grid_Source.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            if (checkBox_AutoName.Checked)
            {
                textBox_Name.Text = GetCompetitorName();
            }
        }

        /// <summary>
        /// 自动生成的参赛者名称：单个成员时为成员姓名，多个成员时为代表团简称
        /// </summary>
        private string GetCompetitorName()
        {
            // With one member the name is that member's name, for example the athlete's own name.
            // With two or more it is the delegation's short name. With none it is an empty string.
            if (Grid_Dest.Rows.Count == 1)
            {
                return Grid_Dest.Rows[0].Cells[GameGatherIntf.CompetitorMember.Name.FieldName].Value.ToString();
            }
            else if (Grid_Dest.Rows.Count > 1)
            {
                return comboBox_Delegation.Text;
            }
            else
            {
                return "";
            }
        }

        private void SetOperationButtonState()
        {
            // Each button is enabled only while its grid has a current row, so Add and Remove
            // never run on an empty selection.
            button_Add.Enabled = !object.ReferenceEquals(Grid_Source.CurrentRow, null);
            button_Remove.Enabled = !object.ReferenceEquals(Grid_Dest.CurrentRow, null);
        }

        private void CheckValues()
        {
            // Throws before anything reaches the frame; a DelegationID of 0 means nothing is
            // selected in the combo.
            if (DelegationID == 0)
            {
                throw new Exception("请选择代表团!");
            }
            // CompetitorName is trimmed, so a name made only of spaces is rejected as well.
            if (CompetitorName.Length == 0)
            {
                throw new Exception("参赛者名称不能为空!");
            }
        }

        protected override void DoShowData()
        {
            // Setting SelectedValue would otherwise make the change handler refresh both grids;
            // instead they are refreshed once, after Unlock.
            Lock();
            try
            {
                comboBox_Delegation.SelectedValue = Grid.CurrentRow.Cells[GameGatherIntf.Competitor.DelegationID.FieldName].Value.ToString();
                textBox_Name.Text = Grid.CurrentRow.Cells[GameGatherIntf.Competitor.Name.FieldName].Value.ToString();
                textBox_PriorResult.Text = Grid.CurrentRow.Cells[GameGatherIntf.Competitor.PriorResult.FieldName].Value.ToString();
            }
            finally
            {
                Unlock();
            }
            RefreshSourceData();
            RefreshDestData();
        }

        protected override void DoShowInsert()
        {
            // If Checked really changes, checkBox_AutoName_CheckedChanged also runs; ReadOnly is
            // still set here for the case where it was already checked.
            checkBox_AutoName.Checked = true;
            textBox_Name.ReadOnly = true;
            // Clears values left over from the record shown before.
            textBox_PriorResult.Clear();
            textBox_Position.Clear();
            // The destination list is refreshed last, so the automatic name is computed from the
            // reloaded members.
            RefreshSourceData();
            RefreshDestData();
        }

        protected override void DoShowUpdate()
        {
            // In update mode the stored name is kept and can be edited by hand.
            checkBox_AutoName.Checked = false;
            textBox_Name.ReadOnly = false;
        }

        protected override void DoInsertData()
        {
            CheckValues();
            // The table passed is the frame's local member list, holding exactly the rows moved
            // with Add and Remove.
            CompetitorFrame.Insert(DelegationID, comboBox_Delegation.Text, CompetitorName, textBox_PriorResult.Text.Trim(), CompetitorFrame.MemberList.LocalDataSet.Tables[0]);
        }

        protected override void DoAfterInsert()
        {
            // CompetitorID is still 0 here, and RefreshDestData recomputes the automatic name when
            // that is on.
            RefreshDestData();
            RefreshSourceData();
            textBox_PriorResult.Clear();
            textBox_Position.Clear();
            // A hand-typed name is cleared; an automatic name was already recomputed by
            // RefreshDestData.
            if (!checkBox_AutoName.Checked)
            {
                textBox_Name.Clear();
            }
        }

        protected override void DoUpdateData()
        {
            CheckValues();
            // The competitor is identified by the ID in the main grid's current row, the same row
            // that DoShowData read.
            CompetitorFrame.Update(Grid.CurrentRow.Cells[GameGatherIntf.Competitor.ID.FieldName].Value, DelegationID, comboBox_Delegation.Text, CompetitorName, textBox_PriorResult.Text.Trim(), CompetitorFrame.MemberList.LocalDataSet.Tables[0]);
        }

        protected override void DoShowControlsState()
        {
            SetOperationButtonState();
        }

        protected int CompetitorID
        {
            get
            {
                // A competitor being inserted has no ID yet.
                if (OperationMode == DataOperatorType.DataType.Insert)
                {
                    return 0;
                }
                else
                {
                    // Throws if the main grid has no current row.
                    return Convert.ToInt32(Grid.CurrentRow.Cells[GameGatherIntf.Competitor.ID.FieldName].Value.ToString());
                }
            }
        }

        protected int DelegationID
        {
            get
            {
                // SelectedIndex is -1 when nothing is selected, and 0 is returned, which
                // CheckValues rejects.
                if (comboBox_Delegation.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_Delegation.SelectedValue.ToString());
                }
                else
                {
                    return 0;
                }
            }
        }

        protected string CompetitorName
        {
            get { return textBox_Name.Text.Trim(); }
        }

        protected string Position
        {
            get { return textBox_Position.Text.Trim(); }
        }

        private void comboBox_Delegation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while the form holds the lock, for example while loading the list or showing
            // a record.
            if (!Locked)
            {
                // A new delegation starts from an empty member list in insert mode; in update mode
                // the stored members are reloaded.
                RefreshDestData();
                RefreshSourceData();
            }
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            DoAddCurrent();
            // Adding changes the current rows of both grids, so the button states are recomputed.
            SetOperationButtonState();
        }

        private void button_Remove_Click(object sender, EventArgs e)
        {
            DoRemoveCurrent();
            SetOperationButtonState();
        }

        private void button_Refresh_Click(object sender, EventArgs e)
        {
            // Discards unsaved moves by reloading both lists.
            RefreshDestData();
            RefreshSourceData();
            SetOperationButtonState();
        }

        private void Grid_Source_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DoAddCurrent();
            SetOperationButtonState();
        }

        private void Grid_Dest_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DoRemoveCurrent();
            SetOperationButtonState();
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            SetOperationButtonState();
        }

        private void checkBox_AutoName_CheckedChanged(object sender, EventArgs e)
        {
            // While automatic naming is on, the name cannot be typed. Turning it off keeps the
            // last generated name, so it can be edited.
            textBox_Name.ReadOnly = checkBox_AutoName.Checked;
            if (checkBox_AutoName.Checked)
            {
                textBox_Name.Text = GetCompetitorName();
            }
        }

        private void CompetitorEditForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unbinds the frame's lists from this form's grids when the form closes.
            Grid_Dest.DataFrame = null;
            Grid_Source.DataFrame = null;
        }
    }
}
