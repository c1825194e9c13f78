/*
 * A browse form lists competitors through a `BSDataSetFrame`, with a toolbar for filtering by
 * match group, managing groups and switching the list's view type. The constructor hooks
 * `GetCondition` into the frame, so every `FillDataSet` call on the frame can append a group
 * filter taken from the checkbox and combo box. The group combo box is bound to the first table of
 * the `MatchGroupFrame` local data set, and the add, edit, delete and refresh handlers change that
 * data, rebind it and refill the competitor list when filtering is on. Handlers check `Locked`, so
 * work done under `Lock` does not re-enter them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Database;

using Synelix.Enterprise;

using Game.Foundation.Database;



using Province.VRS.AT.Database;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.Gather.Business;

namespace Province.VRS.AT.Win
{
    public class ATCompetitorBrowseForm : BrowseForm
    {
        private IContainer components = null;

        public ATCompetitorBrowseForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The order matters: controls must exist before the frame callback and the group list are
        /// set up, and `SetWindSpeedParams` reads `CompetitorFrame`, which comes from the frame
        /// passed to the base constructor.
        /// </summary>
        public ATCompetitorBrowseForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
            frame.GetValueEvent = new GetValueEventHandler(this.GetCondition);

            LoadMatchGroupList();
            // `LoadMatchGroupList` binds the combo box while locked, so the selection-changed
            // handler skips that change; calling it here fills the remark box for the first
            // selection.
            this.comboBox_Group_SelectedIndexChanged(this, EventArgs.Empty);
            this.SetWindSpeedParams();
        }
        #region 构件声明
        private ToolStrip Toolbar_Verb;
        private ToolStripCheckBox checkBox_Group;
        private ToolStripComboBox comboBox_Group;
        private ToolStripLabel label_GroupRemark;
        private ToolStripTextBox textBox_GroupRemark;
        private ToolStripButton button_Add;
        private ToolStripButton button_Edit;
        private ToolStripButton button_Delete;
        private ToolStripRadioButton radio_Ranking;
        private ToolStripRadioButton radio_Result2;
        private ToolStripRadioButton radio_Result1;
        private ToolStripRadioButton radio_StartList;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel label_Group;
        private System.Windows.Forms.ToolStripButton button_Refresh;

        #endregion
        #region 实例变量
        #endregion

        #region 属性

        /// <summary>
        /// The first checked radio in the order below decides the view, and `Ranking` is the
        /// fallback when none of the other three is checked.
        /// </summary>
        protected MatchReportType.DataType ListViewType
        {
            get
            {
                if (radio_StartList.Checked)
                    return MatchReportType.DataType.StartList;
                if (radio_Result1.Checked)
                    return MatchReportType.DataType.Result1;
                if (radio_Result2.Checked)
                    return MatchReportType.DataType.Result2;

                return MatchReportType.DataType.Ranking;
            }
        }
        /// <summary>
        /// The value is one-based: combo index 2 gives group 3, and no selection (index -1) gives
        /// 0.
        /// </summary>
        protected int GroupIndex
        {
            get { return this.comboBox_Group.SelectedIndex + 1; }
        }
        /// <summary>
        /// The result is null when `DataFrame` is not a `CompetitorFrame`, and the members that use
        /// it would then throw.
        /// </summary>
        protected CompetitorFrame CompetitorFrame
        {
            get { return DataFrame as CompetitorFrame; }
        }
        protected MatchGroupFrame MatchGroupFrame
        {
            get { return CompetitorFrame.MatchGroup; }
        }

        #endregion

        #region 裸方法


        #endregion

        /// <summary>
        /// The group data is fetched only when the local data set has no tables yet, and the combo
        /// box is bound to table 0. Display and value members are set under `Lock` so handlers
        /// ignore the rebinding.
        /// </summary>
        public void LoadMatchGroupList()
        {
            this.Lock();
            try
            {

                if (MatchGroupFrame.LocalDataSet.Tables.Count == 0)
                    MatchGroupFrame.FillDataSet();
                comboBox_Group.ComboBox.DataSource = MatchGroupFrame.LocalDataSet.Tables[0];
                comboBox_Group.ComboBox.DisplayMember = GameGatherIntf.MatchGroup.Order.FieldName;
                comboBox_Group.ComboBox.ValueMember = GameGatherIntf.MatchGroup.ID.FieldName;
            }
            finally
            {
                this.Unlock();
            }
        }
        /// <summary>
        /// The remark label and box are shown only for section 0. For section 3, the sub item for
        /// the current round is looked up, and the controls are shown only if that sub item's
        /// section is 0.
        /// </summary>
        private void SetWindSpeedParams()
        {
            switch (CompetitorFrame.SportItemInfo.Section)
            {
                case 0://项目
                    this.label_GroupRemark.Visible = true;
                    this.textBox_GroupRemark.Visible = true;
                    break;
                case 1://小项
                case 2:
                    this.label_GroupRemark.Visible = false;
                    this.textBox_GroupRemark.Visible = false;
                    break;
                case 3://单元
                    int sportSubID = FoundationIntf.SportSub.GetSportSubIDByOrder(Connection, CompetitorFrame.SportItemInfo.ID, CompetitorFrame.ScheduleItemInfo.Round, true);
                    SportItemInfo sportSubInfo = new SportItemInfo(Connection, sportSubID);
                    this.label_GroupRemark.Visible = sportSubInfo.Section == 0;
                    this.textBox_GroupRemark.Visible = sportSubInfo.Section == 0;
                    break;
                default:
                    this.label_GroupRemark.Visible = false;
                    this.textBox_GroupRemark.Visible = false;
                    break;
            }
        }
        /// <summary>
        /// The frame calls this as its value callback and appends the returned text to its query.
        /// With the box checked and the second group selected, the result is " and &lt;group
        /// field&gt; = 2"; with the box unchecked, it is an empty string.
        /// </summary>
        private object GetCondition(object sender, ValueEventArgs e)
        {
            if (this.checkBox_Group.Checked)
            {
                return @" and " + GameGatherIntf.Competitor.Group.FieldName + @" = " + this.GroupIndex;
            }
            return "";
        }
        /// <summary>
        /// The grid is unbound and its columns cleared before the frame's view type changes, so
        /// columns are rebuilt for the new view. The `Locked` guard stops reentry while the grid is
        /// being rebuilt.
        /// </summary>
        private void CompetitorListViewType_Changed(object sender, EventArgs e)
        {
            if (!Locked)
            {
                Lock();
                try
                {
                    this.Grid.DataSource = null;
                    this.Grid.Rows.Clear();
                    this.Grid.Columns.Clear();

                    (base.DataSetFrame as ATCompetitorFrameWin).ListViewType = ListViewType;

                    // The fill runs after `ListViewType` is set so the query uses the new view.
                    DataSetFrame.FillDataSet();
                    this.Grid.DataSource = DataSetFrame.PageTable;

                    if (this.Grid.Rows.Count > 0)
                        this.Grid.CurrentCell = this.Grid.Rows[0].Cells[VRS_AT_Intf.ATCompetitor.Name.FieldName];
                }
                finally
                {
                    Unlock();
                }
            }
        }
        /// <summary>
        /// A refill makes the frame call `GetCondition` again, which adds or drops the group
        /// filter.
        /// </summary>
        private void checkBox_Group_Click(object sender, EventArgs e)
        {
            DataSetFrame.FillDataSet();
        }
        /// <summary>
        /// The remark is read from the local table row at the same index as the combo selection, so
        /// this relies on the combo box order matching the table rows.
        /// </summary>
        private void comboBox_Group_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.Locked)
            {
                if (this.checkBox_Group.Checked)
                    DataSetFrame.FillDataSet();
                if (this.comboBox_Group.SelectedIndex >= 0)
                    this.textBox_GroupRemark.Text = MatchGroupFrame.LocalDataSet.Tables[0].Rows[this.comboBox_Group.SelectedIndex][GameGatherIntf.MatchGroup.Remark.FieldName].ToString();
            }
        }
        /// <summary>
        /// A new group's order is one past the current count; with 3 groups the new one gets order
        /// 4. The last item is then selected.
        /// </summary>
        private void button_Add_Click(object sender, EventArgs e)
        {
            MatchGroupFrame.Insert(this.comboBox_Group.Items.Count + 1, this.textBox_GroupRemark.Text);

            this.comboBox_Group.SelectedIndex = this.comboBox_Group.Items.Count - 1;

            if (this.checkBox_Group.Checked)
                DataSetFrame.FillDataSet();
        }
        /// <summary>
        /// The selected row's ID is sent with its one-based position as the order and the current
        /// remark text.
        /// </summary>
        private void button_Edit_Click(object sender, EventArgs e)
        {
            if (this.comboBox_Group.SelectedIndex >= 0)
            {
                MatchGroupFrame.Update(
                    MatchGroupFrame.LocalDataSet.Tables[0].Rows[this.comboBox_Group.SelectedIndex][GameGatherIntf.MatchGroup.ID.FieldName],
                    this.GroupIndex, this.textBox_GroupRemark.Text
                    );
            }
        }
        /// <summary>
        /// The row taken for deletion is the one at the last combo position (count minus 1). After
        /// the delete, the groups are refetched and rebound, and the competitor list is refilled if
        /// filtering is on.
        /// </summary>
        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (this.comboBox_Group.SelectedIndex >= 0)
            {
                MatchGroupFrame.DeleteRemoteRowByKeyValue(
                    MatchGroupFrame.LocalDataSet.Tables[0].Rows[this.comboBox_Group.Items.Count - 1][GameGatherIntf.MatchGroup.ID.FieldName]
                    );
                MatchGroupFrame.FillDataSet();
                LoadMatchGroupList();

                if (this.checkBox_Group.Checked)
                    DataSetFrame.FillDataSet();
            }
        }

        /// <summary>
        /// After the groups are rebound under lock, the selection handler is called directly to
        /// refresh the remark and the filtered list.
        /// </summary>
        private void button_Refresh_Click(object sender, EventArgs e)
        {

            // 组别重新加载
            MatchGroupFrame.FillDataSet();
            LoadMatchGroupList();
            this.comboBox_Group_SelectedIndexChanged(this, EventArgs.Empty);

        }



        #region 构件初始化
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// `radio_StartList` starts checked, so `ListViewType` first reports `StartList`. Each of
        /// the four radios sends `CheckedChanged` to the same view-switch handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.Toolbar_Verb = new System.Windows.Forms.ToolStrip();
            this.checkBox_Group = new Synelix.Enterprise.ToolStripCheckBox();
            this.comboBox_Group = new System.Windows.Forms.ToolStripComboBox();
            this.label_GroupRemark = new System.Windows.Forms.ToolStripLabel();
            this.textBox_GroupRemark = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.label_Group = new System.Windows.Forms.ToolStripLabel();
            this.button_Refresh = new System.Windows.Forms.ToolStripButton();
            this.button_Add = new System.Windows.Forms.ToolStripButton();
            this.button_Edit = new System.Windows.Forms.ToolStripButton();
            this.button_Delete = new System.Windows.Forms.ToolStripButton();
            this.radio_Ranking = new Synelix.Enterprise.ToolStripRadioButton();
            this.radio_Result2 = new Synelix.Enterprise.ToolStripRadioButton();
            this.radio_Result1 = new Synelix.Enterprise.ToolStripRadioButton();
            this.radio_StartList = new Synelix.Enterprise.ToolStripRadioButton();
            this.Panel.SuspendLayout();
            this.Panel_Condition.SuspendLayout();
            this.Toolbar_Verb.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Location = new System.Drawing.Point(0, 467);
            this.Panel.Size = new System.Drawing.Size(913, 52);
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.Controls.Add(this.Toolbar_Verb);
            this.Panel_Condition.Location = new System.Drawing.Point(0, 25);
            this.Panel_Condition.Size = new System.Drawing.Size(913, 27);
            // 
            // Toolbar_Verb
            // 
            this.Toolbar_Verb.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Toolbar_Verb.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkBox_Group,
            this.comboBox_Group,
            this.label_GroupRemark,
            this.textBox_GroupRemark,
            this.toolStripSeparator1,
            this.label_Group,
            this.button_Refresh,
            this.button_Add,
            this.button_Edit,
            this.button_Delete,
            this.radio_Ranking,
            this.radio_Result2,
            this.radio_Result1,
            this.radio_StartList});
            this.Toolbar_Verb.Location = new System.Drawing.Point(0, 2);
            this.Toolbar_Verb.Name = "Toolbar_Verb";
            this.Toolbar_Verb.Size = new System.Drawing.Size(913, 25);
            this.Toolbar_Verb.TabIndex = 57;
            this.Toolbar_Verb.Text = "toolStrip1";
            // 
            // checkBox_Group
            // 
            this.checkBox_Group.Appearance = System.Windows.Forms.Appearance.Normal;
            this.checkBox_Group.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_Group.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.checkBox_Group.Name = "checkBox_Group";
            this.checkBox_Group.Size = new System.Drawing.Size(51, 22);
            this.checkBox_Group.Text = "组别";
            this.checkBox_Group.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBox_Group.Click += new System.EventHandler(this.checkBox_Group_Click);
            // 
            // comboBox_Group
            // 
            this.comboBox_Group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Group.Name = "comboBox_Group";
            this.comboBox_Group.Size = new System.Drawing.Size(75, 25);
            this.comboBox_Group.SelectedIndexChanged += new System.EventHandler(this.comboBox_Group_SelectedIndexChanged);
            // 
            // label_GroupRemark
            // 
            this.label_GroupRemark.Name = "label_GroupRemark";
            this.label_GroupRemark.Size = new System.Drawing.Size(32, 22);
            this.label_GroupRemark.Text = "风速";
            // 
            // textBox_GroupRemark
            // 
            this.textBox_GroupRemark.Name = "textBox_GroupRemark";
            this.textBox_GroupRemark.Size = new System.Drawing.Size(80, 25);
            this.textBox_GroupRemark.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // label_Group
            // 
            this.label_Group.Name = "label_Group";
            this.label_Group.Size = new System.Drawing.Size(68, 22);
            this.label_Group.Text = "赛组管理：";
            // 
            // button_Refresh
            // 
            this.button_Refresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.button_Refresh.Name = "button_Refresh";
            this.button_Refresh.Size = new System.Drawing.Size(36, 22);
            this.button_Refresh.Text = "刷新";
            this.button_Refresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Refresh.Click += new System.EventHandler(this.button_Refresh_Click);
            // 
            // button_Add
            // 
            this.button_Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(36, 22);
            this.button_Add.Text = "添加";
            this.button_Add.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // button_Edit
            // 
            this.button_Edit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.button_Edit.Name = "button_Edit";
            this.button_Edit.Size = new System.Drawing.Size(36, 22);
            this.button_Edit.Text = "修改";
            this.button_Edit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Edit.Click += new System.EventHandler(this.button_Edit_Click);
            // 
            // button_Delete
            // 
            this.button_Delete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(36, 22);
            this.button_Delete.Text = "删除";
            this.button_Delete.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // radio_Ranking
            // 
            this.radio_Ranking.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.radio_Ranking.Appearance = System.Windows.Forms.Appearance.Normal;
            this.radio_Ranking.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radio_Ranking.Name = "radio_Ranking";
            this.radio_Ranking.Size = new System.Drawing.Size(98, 22);
            this.radio_Ranking.Text = "名次公告视图";
            this.radio_Ranking.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radio_Ranking.CheckedChanged += new System.EventHandler(this.CompetitorListViewType_Changed);
            // 
            // radio_Result2
            // 
            this.radio_Result2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.radio_Result2.Appearance = System.Windows.Forms.Appearance.Normal;
            this.radio_Result2.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radio_Result2.Name = "radio_Result2";
            this.radio_Result2.Size = new System.Drawing.Size(98, 22);
            this.radio_Result2.Text = "成绩公告视图";
            this.radio_Result2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radio_Result2.CheckedChanged += new System.EventHandler(this.CompetitorListViewType_Changed);
            // 
            // radio_Result1
            // 
            this.radio_Result1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.radio_Result1.Appearance = System.Windows.Forms.Appearance.Normal;
            this.radio_Result1.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radio_Result1.Name = "radio_Result1";
            this.radio_Result1.Size = new System.Drawing.Size(86, 22);
            this.radio_Result1.Text = "成绩单视图";
            this.radio_Result1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radio_Result1.CheckedChanged += new System.EventHandler(this.CompetitorListViewType_Changed);
            // 
            // radio_StartList
            // 
            this.radio_StartList.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.radio_StartList.Appearance = System.Windows.Forms.Appearance.Normal;
            this.radio_StartList.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radio_StartList.Checked = true;
            this.radio_StartList.Name = "radio_StartList";
            this.radio_StartList.Size = new System.Drawing.Size(86, 22);
            this.radio_StartList.Text = "秩序单视图";
            this.radio_StartList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radio_StartList.CheckedChanged += new System.EventHandler(this.CompetitorListViewType_Changed);
            // 
            // ATCompetitorBrowseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(913, 519);
            this.Name = "ATCompetitorBrowseForm";
            this.Text = "参赛者";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            this.Toolbar_Verb.ResumeLayout(false);
            this.Toolbar_Verb.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
