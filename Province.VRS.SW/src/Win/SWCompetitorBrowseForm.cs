/*
 * Shows a paged grid of competitors with a toolbar for managing match groups and choosing among
 * four list views. The constructor hooks the frame's condition callback to GetCondition, so each
 * FillDataSet on the competitor frame appends an optional group filter built from the combo box.
 * Group rows come from the MatchGroupFrame owned by the competitor frame and are bound to the
 * combo box. Lock/Unlock together with the Locked checks in the handlers keep re-entrant refreshes
 * from firing while the grid or the combo binding is being rebuilt.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;

using Synelix.Database;
using Synelix.Report;
using Game.Foundation.Database;


using Province.CYSAVEX.Gather.Business;
using static Province.CYSAVEX.Gather.Database.GameGatherIntf;

using static Province.VRS.SW.Database.VRS_SW_Intf;
using DataType = Game.Foundation.Database.MatchReportType.DataType;

namespace Province.VRS.SW.Win
{
    public class SWCompetitorBrowseForm : BrowseForm
    {
        #region 构造

        public SWCompetitorBrowseForm()
        {
            InitializeComponent();
        }

        public SWCompetitorBrowseForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();

            // Set before any data load so that every later FillDataSet applies the group filter.
            frame.GetValueEvent = GetCondition;
            CompetitorFrame.OnSectionChanged = OnSectionChanged;

            LoadMatchGroupList();

            // Data binding runs under Lock, so the handler is skipped then; calling it here fills
            // the remark box for the initial selection.
            comboBox_Group_SelectedIndexChanged(this, EventArgs.Empty);
        }

        #endregion

        #region 属性

        private System.ComponentModel.IContainer components;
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
        private ToolStripButton button_Refresh;

        /// <summary>
        /// Checked in fixed order; when radio_Ranking or no radio is checked, the result falls
        /// through to CompetitorResult.
        /// </summary>
        protected DataType ListViewType
        {
            get
            {
                if (this.radio_StartList.Checked)
                {
                    return DataType.CompetitorStartList;
                }

                if (this.radio_Result1.Checked)
                {
                    return DataType.SectionCompetitor;
                }

                if (this.radio_Result2.Checked)
                {
                    return DataType.NewMatchResultReport;
                }

                return DataType.CompetitorResult;
            }
        }

        /// <summary>
        /// One-based group number taken from the combo position: index 0 gives 1, and no selection
        /// (-1) gives 0.
        /// </summary>
        protected int GroupIndex
        {
            get { return comboBox_Group.SelectedIndex + 1; }
        }

        protected SWCompetitorFrameWin CompetitorFrame
        {
            get { return DataFrame as SWCompetitorFrameWin; }
        }

        protected MatchGroupFrame MatchGroupFrame
        {
            get { return CompetitorFrame.MatchGroup; }
        }
        #endregion

        #region 内部方法

        #region 赛组列表加载/选择改变

        /// <summary>
        /// 全部加载赛组列表
        /// </summary>
        public void LoadMatchGroupList()
        {
            // Locked makes comboBox_Group_SelectedIndexChanged ignore the selection changes raised
            // while the DataSource is rebound.
            Lock();

            try
            {
                // Loads the groups only when nothing is cached, so a reload needs an explicit
                // FillDataSet first, as the Refresh and Delete handlers do.
                if (MatchGroupFrame.LocalDataSet.Tables.Count == 0)
                {
                    MatchGroupFrame.FillDataSet();
                }

                comboBox_Group.ComboBox.DataSource = MatchGroupFrame.LocalDataSet.Tables[0];
                comboBox_Group.ComboBox.DisplayMember = MatchGroup.Order.FieldName;
                comboBox_Group.ComboBox.ValueMember = MatchGroup.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }

        /// <summary>
        /// Returns a fragment that starts with " and ", e.g. " and &lt;group field&gt; = 2" for the
        /// second combo entry, or an empty string when the filter is off. It compares against the
        /// position-based GroupIndex, not the row's ID.
        /// </summary>
        private object GetCondition(object sender, ValueEventArgs e)
        {
            if (checkBox_Group.Checked)
            {
                return " and " + Competitor.Group.FieldName + " = " + GroupIndex;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Changes to any view radio land here. Locked stops a nested change from reloading while
        /// the grid is being rebuilt.
        /// </summary>
        private void CompetitorListViewType_Changed(object sender, EventArgs e)
        {
            if (!Locked)
            {
                Lock();

                try
                {
                    Grid.DataSource = null;
                    Grid.Rows.Clear();
                    // Columns are cleared so the grid rebuilds them from the new view's table and
                    // no columns from the previous view are left.
                    Grid.Columns.Clear();

                    (DataSetFrame as SWCompetitorFrameWin).ListViewType = ListViewType;

                    DataSetFrame.FillDataSet();

                    Grid.DataSource = DataSetFrame.PageTable;
                    // Only moves the cursor when rows exist, placing it on the Name cell of the
                    // first row.
                    if (Grid.Rows.Count > 0)
                    {
                        Grid.CurrentCell = Grid.Rows[0].Cells[SWCompetitor.Name.FieldName];
                    }
                }
                finally
                {
                    Unlock();
                }
            }
        }

        /// <summary>
        /// Toggling the checkbox changes what GetCondition returns, so the competitor data is
        /// reloaded at once.
        /// </summary>
        private void checkBox_Group_Click(object sender, EventArgs e)
        {
            DataSetFrame.FillDataSet();
        }

        private void comboBox_Group_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Locked)
            {
                if (checkBox_Group.Checked)
                {
                    // Reloads only when the filter is active, because the condition string depends
                    // on the selected group.
                    DataSetFrame.FillDataSet();
                }

                if (comboBox_Group.SelectedIndex >= 0)
                {
                    // The combo index is used directly as a row index into the group table, so the
                    // combo order must match the table's row order.
                    textBox_GroupRemark.Text = MatchGroupFrame.LocalDataSet.Tables[0].Rows[comboBox_Group.SelectedIndex][MatchGroup.Remark.FieldName].ToString();
                }
            }
        }
        private void button_Add_Click(object sender, EventArgs e)
        {
            // The new group's order is one past the current count; with 3 groups it is inserted as
            // 4.
            MatchGroupFrame.Insert(comboBox_Group.Items.Count + 1, textBox_GroupRemark.Text);

            comboBox_Group.SelectedIndex = comboBox_Group.Items.Count - 1;

            if (checkBox_Group.Checked)
            {
                DataSetFrame.FillDataSet();
            }

        }
        private void button_Edit_Click(object sender, EventArgs e)
        {
            if (comboBox_Group.SelectedIndex >= 0)
            {
                // Writes the selected row's ID back with its position-based number and the edited
                // remark.
                MatchGroupFrame.Update(MatchGroupFrame.LocalDataSet.Tables[0].Rows[comboBox_Group.SelectedIndex][MatchGroup.ID.FieldName], GroupIndex, textBox_GroupRemark.Text);
            }
        }
        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (comboBox_Group.SelectedIndex >= 0)
            {
                // Removes the row in the last position of the group table, whatever entry is
                // selected; the selection check only decides whether anything is removed.
                MatchGroupFrame.DeleteRemoteRowByKeyValue(MatchGroupFrame.LocalDataSet.Tables[0].Rows[comboBox_Group.Items.Count - 1][MatchGroup.ID.FieldName]);
                // The cache is refilled before rebinding because LoadMatchGroupList only fills the
                // cache when it has no tables.
                MatchGroupFrame.FillDataSet();
                LoadMatchGroupList();

                if (checkBox_Group.Checked)
                {
                    DataSetFrame.FillDataSet();
                }
            }
        }

        private void button_Refresh_Click(object sender, EventArgs e)
        {
            MatchGroupFrame.FillDataSet();
            LoadMatchGroupList();

            // Rebinding runs under Lock, so the handler is called afterwards to refresh the remark
            // and the filtered data.
            this.comboBox_Group_SelectedIndexChanged(this, EventArgs.Empty);
        }

        #endregion

        #region 加载方法

        /// <summary>
        /// The frame passes the changed DataColumn as the sender; the grid column with the same
        /// name is resized to fit its new contents.
        /// </summary>
        private void OnSectionChanged(object sender, EventArgs e)
        {
            if (sender is DataColumn)
            {
                DataColumn column = sender as DataColumn;
                Grid.AutoResizeColumn(Grid.Columns[column.ColumnName].Index);
            }
        }

        #endregion

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// radio_Result1 starts checked, so the first view is SectionCompetitor. The view radios
        /// are aligned to the right end of the toolbar.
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
            this.Panel.Location = new System.Drawing.Point(0, 463);
            this.Panel.Size = new System.Drawing.Size(913, 56);
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.Controls.Add(this.Toolbar_Verb);
            this.Panel_Condition.Location = new System.Drawing.Point(0, 25);
            this.Panel_Condition.Size = new System.Drawing.Size(913, 31);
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
            this.Toolbar_Verb.Location = new System.Drawing.Point(0, 6);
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
            this.label_GroupRemark.Text = "环境";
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
            this.radio_Result1.Checked = true;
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
            this.radio_StartList.Name = "radio_StartList";
            this.radio_StartList.Size = new System.Drawing.Size(86, 22);
            this.radio_StartList.Text = "秩序单视图";
            this.radio_StartList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radio_StartList.CheckedChanged += new System.EventHandler(this.CompetitorListViewType_Changed);
            // 	
            // SWCompetitorBrowseForm	
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(913, 519);
            this.Name = "SWCompetitorBrowseForm";
            this.Text = "参赛者";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            this.Toolbar_Verb.ResumeLayout(false);
            this.Toolbar_Verb.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
