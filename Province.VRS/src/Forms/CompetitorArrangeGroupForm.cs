/*
 * Builds a dialog for placing competitors into one match group and giving each a lane. The group
 * combo box picks the group, which is its 1-based position; the left list holds that group's
 * members in stored order and the right list holds members whose group is 0. Buttons and
 * double-clicks move members between the lists or reorder the left list, and ShowButtonState keeps
 * the buttons in step with the selections. The lane-split radio buttons and lane count fill the
 * comma-separated lane text unless Custom is chosen. OK writes a group and lane for every listed
 * member through GameGatherIntf.Competitor.Arranage and then refills the data set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Framework;
using Synelix.Framework.Win;
using Province.CYSAVEX.Gather.Business;
using Province.CYSAVEX.Gather.Database;
using Province.VRS.Tools;


namespace Province.VRS.Forms
{
    public class CompetitorArrangeGroupForm : WorkForm
    {

        private IContainer components;
        public Button Button_Close;
        public Button Button_OK;
        public Label label_Group;
        private ListBox listBox_This;
        private Label label_Other;
        private ListBox listBox_Other;
        private Button button_Add;
        private Button button_AddAll;
        private Button button_RemoveAll;
        private Button button_Remove;
        private Button button_Down;
        private Button button_Up;
        private GroupBox groupBox1;
        private RadioButton radio_LineSplitMode_Custom;
        private RadioButton radio_LineSplitMode_MaxMin;
        private RadioButton radio_LineSplitMode_MinMax;
        private RadioButton radio_LineSplitMode_MidRightLeft;
        private RadioButton radio_LineSplitMode_MidLeftRight;
        private TextBox textBox_LineFirst;
        private Label label_LineFirst;
        private ComboBox comboBox_Group;
        private NumericUpDown num_LineMax;
        private Label label_LineMax;

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Close = new System.Windows.Forms.Button();
            this.label_Group = new System.Windows.Forms.Label();
            this.listBox_This = new System.Windows.Forms.ListBox();
            this.label_Other = new System.Windows.Forms.Label();
            this.listBox_Other = new System.Windows.Forms.ListBox();
            this.button_Add = new System.Windows.Forms.Button();
            this.button_AddAll = new System.Windows.Forms.Button();
            this.button_RemoveAll = new System.Windows.Forms.Button();
            this.button_Remove = new System.Windows.Forms.Button();
            this.button_Down = new System.Windows.Forms.Button();
            this.button_Up = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radio_LineSplitMode_Custom = new System.Windows.Forms.RadioButton();
            this.radio_LineSplitMode_MaxMin = new System.Windows.Forms.RadioButton();
            this.radio_LineSplitMode_MinMax = new System.Windows.Forms.RadioButton();
            this.radio_LineSplitMode_MidRightLeft = new System.Windows.Forms.RadioButton();
            this.radio_LineSplitMode_MidLeftRight = new System.Windows.Forms.RadioButton();
            this.textBox_LineFirst = new System.Windows.Forms.TextBox();
            this.label_LineFirst = new System.Windows.Forms.Label();
            this.comboBox_Group = new System.Windows.Forms.ComboBox();
            this.num_LineMax = new System.Windows.Forms.NumericUpDown();
            this.label_LineMax = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_LineMax)).BeginInit();
            this.SuspendLayout();
            // Button_OK
            this.Button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_OK.ImageKey = "(无)";
            this.Button_OK.Location = new System.Drawing.Point(448, 309);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(80, 25);
            this.Button_OK.TabIndex = 12;
            this.Button_OK.Text = "确定(&O)";
            this.Button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_OK.UseVisualStyleBackColor = true;
            this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // Button_Close
            this.Button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_Close.ImageKey = "(无)";
            this.Button_Close.Location = new System.Drawing.Point(539, 309);
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new System.Drawing.Size(80, 25);
            this.Button_Close.TabIndex = 13;
            this.Button_Close.Text = "关闭(&C)";
            this.Button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Close.UseVisualStyleBackColor = true;
            // label_Group
            this.label_Group.AutoSize = true;
            this.label_Group.Location = new System.Drawing.Point(268, 18);
            this.label_Group.Name = "label_Group";
            this.label_Group.Size = new System.Drawing.Size(29, 12);
            this.label_Group.TabIndex = 1;
            this.label_Group.Text = "组别";
            // listBox_This
            this.listBox_This.FormattingEnabled = true;
            this.listBox_This.ItemHeight = 12;
            this.listBox_This.Location = new System.Drawing.Point(265, 37);
            this.listBox_This.Name = "listBox_This";
            this.listBox_This.Size = new System.Drawing.Size(129, 256);
            this.listBox_This.TabIndex = 3;
            this.listBox_This.SelectedIndexChanged += new System.EventHandler(this.listBox_This_SelectedIndexChanged);
            this.listBox_This.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox_This_MouseDoubleClick);
            // label_Other
            this.label_Other.AutoSize = true;
            this.label_Other.Location = new System.Drawing.Point(490, 17);
            this.label_Other.Name = "label_Other";
            this.label_Other.Size = new System.Drawing.Size(65, 12);
            this.label_Other.TabIndex = 4;
            this.label_Other.Text = "未分组名单";
            // listBox_Other
            this.listBox_Other.FormattingEnabled = true;
            this.listBox_Other.ItemHeight = 12;
            this.listBox_Other.Location = new System.Drawing.Point(490, 37);
            this.listBox_Other.Name = "listBox_Other";
            this.listBox_Other.Size = new System.Drawing.Size(129, 256);
            this.listBox_Other.TabIndex = 5;
            this.listBox_Other.SelectedIndexChanged += new System.EventHandler(this.listBox_Other_SelectedIndexChanged);
            this.listBox_Other.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox_Other_MouseDoubleClick);
            // button_Add
            this.button_Add.Location = new System.Drawing.Point(403, 38);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(75, 25);
            this.button_Add.TabIndex = 6;
            this.button_Add.Text = "<";
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // button_AddAll
            this.button_AddAll.Location = new System.Drawing.Point(403, 76);
            this.button_AddAll.Name = "button_AddAll";
            this.button_AddAll.Size = new System.Drawing.Size(75, 25);
            this.button_AddAll.TabIndex = 7;
            this.button_AddAll.Text = "<<";
            this.button_AddAll.UseVisualStyleBackColor = true;
            this.button_AddAll.Click += new System.EventHandler(this.button_AddAll_Click);
            // button_RemoveAll
            this.button_RemoveAll.Location = new System.Drawing.Point(403, 150);
            this.button_RemoveAll.Name = "button_RemoveAll";
            this.button_RemoveAll.Size = new System.Drawing.Size(75, 25);
            this.button_RemoveAll.TabIndex = 9;
            this.button_RemoveAll.Text = ">>";
            this.button_RemoveAll.UseVisualStyleBackColor = true;
            this.button_RemoveAll.Click += new System.EventHandler(this.button_RemoveAll_Click);
            // button_Remove
            this.button_Remove.Location = new System.Drawing.Point(403, 112);
            this.button_Remove.Name = "button_Remove";
            this.button_Remove.Size = new System.Drawing.Size(75, 25);
            this.button_Remove.TabIndex = 8;
            this.button_Remove.Text = ">";
            this.button_Remove.UseVisualStyleBackColor = true;
            this.button_Remove.Click += new System.EventHandler(this.button_Remove_Click);
            // button_Down
            this.button_Down.Location = new System.Drawing.Point(403, 266);
            this.button_Down.Name = "button_Down";
            this.button_Down.Size = new System.Drawing.Size(75, 25);
            this.button_Down.TabIndex = 11;
            this.button_Down.UseVisualStyleBackColor = true;
            this.button_Down.Click += new System.EventHandler(this.button_Down_Click);
            // button_Up
            this.button_Up.Location = new System.Drawing.Point(403, 228);
            this.button_Up.Name = "button_Up";
            this.button_Up.Size = new System.Drawing.Size(75, 25);
            this.button_Up.TabIndex = 10;
            this.button_Up.UseVisualStyleBackColor = true;
            this.button_Up.Click += new System.EventHandler(this.button_Up_Click);
            // groupBox1
            this.groupBox1.Controls.Add(this.num_LineMax);
            this.groupBox1.Controls.Add(this.radio_LineSplitMode_Custom);
            this.groupBox1.Controls.Add(this.radio_LineSplitMode_MaxMin);
            this.groupBox1.Controls.Add(this.radio_LineSplitMode_MinMax);
            this.groupBox1.Controls.Add(this.radio_LineSplitMode_MidRightLeft);
            this.groupBox1.Controls.Add(this.radio_LineSplitMode_MidLeftRight);
            this.groupBox1.Controls.Add(this.textBox_LineFirst);
            this.groupBox1.Controls.Add(this.label_LineMax);
            this.groupBox1.Controls.Add(this.label_LineFirst);
            this.groupBox1.Location = new System.Drawing.Point(11, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 274);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "分道参数";
            // radio_LineSplitMode_Custom
            this.radio_LineSplitMode_Custom.AutoSize = true;
            this.radio_LineSplitMode_Custom.Location = new System.Drawing.Point(24, 165);
            this.radio_LineSplitMode_Custom.Name = "radio_LineSplitMode_Custom";
            this.radio_LineSplitMode_Custom.Size = new System.Drawing.Size(59, 16);
            this.radio_LineSplitMode_Custom.TabIndex = 4;
            this.radio_LineSplitMode_Custom.Text = "自定义";
            this.radio_LineSplitMode_Custom.UseVisualStyleBackColor = true;
            this.radio_LineSplitMode_Custom.CheckedChanged += new System.EventHandler(this.LineSplitMode_Changed);
            // radio_LineSplitMode_MaxMin
            this.radio_LineSplitMode_MaxMin.AutoSize = true;
            this.radio_LineSplitMode_MaxMin.Location = new System.Drawing.Point(24, 129);
            this.radio_LineSplitMode_MaxMin.Name = "radio_LineSplitMode_MaxMin";
            this.radio_LineSplitMode_MaxMin.Size = new System.Drawing.Size(71, 16);
            this.radio_LineSplitMode_MaxMin.TabIndex = 3;
            this.radio_LineSplitMode_MaxMin.Text = "从大到小";
            this.radio_LineSplitMode_MaxMin.UseVisualStyleBackColor = true;
            this.radio_LineSplitMode_MaxMin.CheckedChanged += new System.EventHandler(this.LineSplitMode_Changed);
            // radio_LineSplitMode_MinMax
            this.radio_LineSplitMode_MinMax.AutoSize = true;
            this.radio_LineSplitMode_MinMax.Location = new System.Drawing.Point(24, 96);
            this.radio_LineSplitMode_MinMax.Name = "radio_LineSplitMode_MinMax";
            this.radio_LineSplitMode_MinMax.Size = new System.Drawing.Size(71, 16);
            this.radio_LineSplitMode_MinMax.TabIndex = 2;
            this.radio_LineSplitMode_MinMax.Text = "从小到大";
            this.radio_LineSplitMode_MinMax.UseVisualStyleBackColor = true;
            this.radio_LineSplitMode_MinMax.CheckedChanged += new System.EventHandler(this.LineSplitMode_Changed);
            // radio_LineSplitMode_MidRightLeft
            this.radio_LineSplitMode_MidRightLeft.AutoSize = true;
            this.radio_LineSplitMode_MidRightLeft.Location = new System.Drawing.Point(24, 64);
            this.radio_LineSplitMode_MidRightLeft.Name = "radio_LineSplitMode_MidRightLeft";
            this.radio_LineSplitMode_MidRightLeft.Size = new System.Drawing.Size(203, 16);
            this.radio_LineSplitMode_MidRightLeft.TabIndex = 1;
            this.radio_LineSplitMode_MidRightLeft.Text = "中间优先，两边次之，右优于左。";
            this.radio_LineSplitMode_MidRightLeft.UseVisualStyleBackColor = true;
            this.radio_LineSplitMode_MidRightLeft.CheckedChanged += new System.EventHandler(this.LineSplitMode_Changed);
            // radio_LineSplitMode_MidLeftRight
            this.radio_LineSplitMode_MidLeftRight.AutoSize = true;
            this.radio_LineSplitMode_MidLeftRight.Checked = true;
            this.radio_LineSplitMode_MidLeftRight.Location = new System.Drawing.Point(24, 29);
            this.radio_LineSplitMode_MidLeftRight.Name = "radio_LineSplitMode_MidLeftRight";
            this.radio_LineSplitMode_MidLeftRight.Size = new System.Drawing.Size(203, 16);
            this.radio_LineSplitMode_MidLeftRight.TabIndex = 0;
            this.radio_LineSplitMode_MidLeftRight.TabStop = true;
            this.radio_LineSplitMode_MidLeftRight.Text = "中间优先，两边次之，左优于右。";
            this.radio_LineSplitMode_MidLeftRight.UseVisualStyleBackColor = true;
            this.radio_LineSplitMode_MidLeftRight.CheckedChanged += new System.EventHandler(this.LineSplitMode_Changed);
            // textBox_LineFirst
            this.textBox_LineFirst.Location = new System.Drawing.Point(24, 241);
            this.textBox_LineFirst.Name = "textBox_LineFirst";
            this.textBox_LineFirst.Size = new System.Drawing.Size(203, 21);
            this.textBox_LineFirst.TabIndex = 8;
            this.textBox_LineFirst.Text = "4,5,3,6,2,7,1,8";
            // label_LineFirst
            this.label_LineFirst.AutoSize = true;
            this.label_LineFirst.Location = new System.Drawing.Point(22, 215);
            this.label_LineFirst.Name = "label_LineFirst";
            this.label_LineFirst.Size = new System.Drawing.Size(77, 12);
            this.label_LineFirst.TabIndex = 5;
            this.label_LineFirst.Text = "道次优先次序";
            // comboBox_Group
            this.comboBox_Group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Group.FormattingEnabled = true;
            this.comboBox_Group.Location = new System.Drawing.Point(303, 14);
            this.comboBox_Group.Name = "comboBox_Group";
            this.comboBox_Group.Size = new System.Drawing.Size(75, 20);
            this.comboBox_Group.TabIndex = 2;
            this.comboBox_Group.SelectedIndexChanged += new System.EventHandler(this.comboBox_Group_SelectedIndexChanged);
            // num_LineMax
            this.num_LineMax.Location = new System.Drawing.Point(184, 211);
            this.num_LineMax.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.num_LineMax.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_LineMax.Name = "num_LineMax";
            this.num_LineMax.Size = new System.Drawing.Size(43, 21);
            this.num_LineMax.TabIndex = 7;
            this.num_LineMax.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.num_LineMax.ValueChanged += new System.EventHandler(this.LineSplitMode_Changed);
            // label_LineMax
            this.label_LineMax.AutoSize = true;
            this.label_LineMax.Location = new System.Drawing.Point(136, 215);
            this.label_LineMax.Name = "label_LineMax";
            this.label_LineMax.Size = new System.Drawing.Size(41, 12);
            this.label_LineMax.TabIndex = 6;
            this.label_LineMax.Text = "可用道";
            // CompetitorArrangeGroupForm
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.Button_Close;
            this.ClientSize = new System.Drawing.Size(637, 346);
            this.Controls.Add(this.comboBox_Group);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_Down);
            this.Controls.Add(this.button_Up);
            this.Controls.Add(this.button_RemoveAll);
            this.Controls.Add(this.button_Remove);
            this.Controls.Add(this.button_AddAll);
            this.Controls.Add(this.button_Add);
            this.Controls.Add(this.label_Other);
            this.Controls.Add(this.listBox_Other);
            this.Controls.Add(this.listBox_This);
            this.Controls.Add(this.label_Group);
            this.Controls.Add(this.Button_Close);
            this.Controls.Add(this.Button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompetitorArrangeGroupForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "分组";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_LineMax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Builds only the controls; no group or competitor data is loaded, so the lists stay
        /// empty.
        /// </summary>
        public CompetitorArrangeGroupForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the group combo must be bound before ShowGroupMemberList reads Group,
        /// and the member list must be filled before LineSplitMode_Changed, which leaves the lane
        /// text empty when the left list has no items.
        /// </summary>
        public CompetitorArrangeGroupForm(BSDataSetFrame frame)
            : base(frame) {
            InitializeComponent();
            LoadMatchGroupList();
            ShowGroupMemberList();
            LineSplitMode_Changed(this,EventArgs.Empty);
        }

        /// <summary>
        /// Fills the match-group data set only when it has no tables yet, then binds its first
        /// table so the combo shows each group's Order field and carries its ID field as the value.
        /// </summary>
        private void LoadMatchGroupList() {
            if (MatchGroupFrame.LocalDataSet.Tables.Count == 0) {
                MatchGroupFrame.FillDataSet();
            }
            comboBox_Group.DataSource = MatchGroupFrame.LocalDataSet.Tables[0];
            comboBox_Group.DisplayMember = GameGatherIntf.MatchGroup.Order.FieldName;
            comboBox_Group.ValueMember = GameGatherIntf.MatchGroup.ID.FieldName;
        }

        /// <summary>
        /// Rebuilds both lists from the first table of the competitor data set. The left list takes
        /// rows whose Group field equals Group, sorted by GroupOrder; the right list takes rows
        /// whose Group field is 0, in table order. The first item of each non-empty list is
        /// selected.
        /// </summary>
        private void ShowGroupMemberList() {
            DataRow[] gp = this.DataSetFrame.LocalDataSet.Tables[0].Select(GameGatherIntf.Competitor.Group.FieldName + " = " + Group.ToString(), GameGatherIntf.Competitor.GroupOrder.FieldName);
            listBox_This.Items.Clear();
            for (int i = 0; i < gp.Length; i++) {
                MemberList m = new MemberList(Convert.ToInt32(gp[i][GameGatherIntf.Competitor.ID.FieldName].ToString()), gp[i][GameGatherIntf.Competitor.Name.FieldName].ToString());
                listBox_This.Items.Add(m);
            }
            listBox_Other.Items.Clear();
            for (int i = 0; i < this.DataSetFrame.LocalDataSet.Tables[0].Rows.Count; i++) {
                if (Convert.ToInt32(this.DataSetFrame.LocalDataSet.Tables[0].Rows[i][GameGatherIntf.Competitor.Group.FieldName].ToString()) == 0) {
                    MemberList m = new MemberList(Convert.ToInt32(this.DataSetFrame.LocalDataSet.Tables[0].Rows[i][GameGatherIntf.Competitor.ID.FieldName].ToString()), this.DataSetFrame.LocalDataSet.Tables[0].Rows[i][GameGatherIntf.Competitor.Name.FieldName].ToString());
                    listBox_Other.Items.Add(m);
                }
            }
            if (listBox_This.Items.Count > 0) {
                listBox_This.SelectedIndex = 0;
            }
            if (listBox_Other.Items.Count > 0) {
                listBox_Other.SelectedIndex = 0;
            }

            ShowButtonState();
        }

        /// <summary>
        /// Move buttons need a selection in their source list, Up needs a row above the selection,
        /// and Down needs a row below it. When items exist but none is selected, -1 is below Count
        /// - 1, so Down can still be enabled; button_Down_Click checks for this.
        /// </summary>
        private void  ShowButtonState() {
            button_Add.Enabled = listBox_Other.SelectedIndex >= 0;
            button_AddAll.Enabled = listBox_Other.SelectedIndex >= 0;
            button_Remove.Enabled = listBox_This.SelectedIndex >= 0;
            button_RemoveAll.Enabled = listBox_This.SelectedIndex >= 0;
            button_Up.Enabled = listBox_This.SelectedIndex > 0;
            button_Down.Enabled = listBox_This.SelectedIndex < listBox_This.Items.Count - 1;
        }

        /// <summary>
        /// Maps the combo position to a group number by adding 1, so the third entry is group 3; -1
        /// (no selection) gives 0, the same value the right list treats as unassigned.
        /// </summary>
        protected int Group {
            get { return comboBox_Group.SelectedIndex + 1; }
            set { comboBox_Group.SelectedIndex = value - 1; }
        }

        /// <summary>
        /// Custom is the fallback whenever none of the four fixed modes is checked.
        /// </summary>
        protected LineSplitMode.DataType LineSplit {
            get {
                if (radio_LineSplitMode_MidLeftRight.Checked) {
                    return LineSplitMode.DataType.MidLeftRight;
                } else if (radio_LineSplitMode_MidRightLeft.Checked) {
                    return LineSplitMode.DataType.MidRightLeft;
                } else if (radio_LineSplitMode_MinMax.Checked) {
                    return LineSplitMode.DataType.MinToMax;
                } else if (radio_LineSplitMode_MaxMin.Checked) {
                    return LineSplitMode.DataType.MaxToMin;
                } else {
                    return LineSplitMode.DataType.Custom;
                }
            }
        }

        protected int LineMax {
            get { return (int)num_LineMax.Value; }
        }

        protected CompetitorFrame CompetitorFrame {
            get { return this.DataFrame as CompetitorFrame; }
        }

        protected MatchGroupFrame MatchGroupFrame {
            get { return CompetitorFrame.MatchGroup; }
        }

        /// <summary>
        /// Moves the selected member to the end of the left list and selects it there. The right
        /// list keeps its old index, clamped to the new last item: with 3 items and index 2
        /// selected, 2 items remain and index 1 is selected. If the list is now empty, nothing is
        /// selected.
        /// </summary>
        private void button_Add_Click(object sender, EventArgs e) {
            if (listBox_Other.SelectedIndex >= 0) {
                int index = listBox_Other.SelectedIndex;
                MemberList m = listBox_Other.SelectedItem as MemberList;
                listBox_Other.Items.Remove(m);
                listBox_This.Items.Add(m);
                listBox_This.SelectedIndex = listBox_This.Items.Count - 1;
                if (index > listBox_Other.Items.Count - 1) {
                    index = listBox_Other.Items.Count - 1;
                }
                if (index >= 0) {
                    listBox_Other.SelectedIndex = index;
                }
                ShowButtonState();
            }
        }

        /// <summary>
        /// Appends every right-list member to the left list in order, then empties the right list.
        /// </summary>
        private void button_AddAll_Click(object sender, EventArgs e) {
            for (int i = 0; i < listBox_Other.Items.Count; i++) {
                listBox_This.Items.Add(listBox_Other.Items[i]);
            }
            listBox_Other.Items.Clear();
            if (listBox_This.Items.Count > 0) {
                listBox_This.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Mirrors button_Add_Click: the member goes to the end of the right list and the left list
        /// keeps a clamped selection.
        /// </summary>
        private void button_Remove_Click(object sender, EventArgs e) {
            if (listBox_This.SelectedIndex >= 0) {
                int index = listBox_This.SelectedIndex;
                MemberList m = listBox_This.SelectedItem as MemberList;
                listBox_This.Items.Remove(m);
                listBox_Other.Items.Add(m);
                listBox_Other.SelectedIndex = listBox_Other.Items.Count - 1;
                if (index > listBox_This.Items.Count - 1) {
                    index = listBox_This.Items.Count - 1;
                }
                if (index >= 0) {
                    listBox_This.SelectedIndex = index;
                }
                ShowButtonState();
            }
        }

        private void button_RemoveAll_Click(object sender, EventArgs e) {
            for (int i = 0; i < listBox_This.Items.Count; i++) {
                listBox_Other.Items.Add(listBox_This.Items[i]);
            }
            listBox_This.Items.Clear();
            if (listBox_Other.Items.Count > 0) {
                listBox_Other.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Swaps the selected member with the one above it and moves the selection with it, so
        /// repeated clicks keep moving the same member.
        /// </summary>
        private void button_Up_Click(object sender, EventArgs e) {
            if (listBox_This.SelectedIndex > 0) {
                MemberList m = listBox_This.SelectedItem as MemberList;
                MemberList n = listBox_This.Items[listBox_This.SelectedIndex - 1] as MemberList;
                listBox_This.Items[listBox_This.SelectedIndex] = n;
                listBox_This.Items[listBox_This.SelectedIndex - 1] = m;
                listBox_This.SelectedIndex -= 1;
                ShowButtonState();
            }
        }

        /// <summary>
        /// The &gt;= 0 check is needed because Down can be enabled with no selection.
        /// </summary>
        private void button_Down_Click(object sender, EventArgs e) {
            if (listBox_This.SelectedIndex >= 0 && listBox_This.SelectedIndex < listBox_This.Items.Count - 1) {
                MemberList m = listBox_This.SelectedItem as MemberList;
                MemberList n = listBox_This.Items[listBox_This.SelectedIndex + 1] as MemberList;
                listBox_This.Items[listBox_This.SelectedIndex] = n;
                listBox_This.Items[listBox_This.SelectedIndex + 1] = m;
                listBox_This.SelectedIndex += 1;
                ShowButtonState();
            }
        }
        private void listBox_Other_SelectedIndexChanged(object sender, EventArgs e) {
            ShowButtonState();
        }

        private void listBox_This_SelectedIndexChanged(object sender, EventArgs e) {
            ShowButtonState();
        }

        private void comboBox_Group_SelectedIndexChanged(object sender, EventArgs e) {
            ShowGroupMemberList();
        }

        #region Member - MemberList
        /// <summary>
        /// Item shown in both lists; ToString returns Name so the list boxes display names, and ID
        /// is what Button_OK_Click passes to Arranage.
        /// </summary>
        public class MemberList {
            public MemberList(int id, string name) {
                ID = id;
                Name = name;
            }

            public string Name { get; set; }
            public int ID { get; set; }

            public override string ToString() {
                return Name;
            }
        }
        #endregion

        /// <summary>
        /// LineSplitMode_Changed is called first so that, in a fixed mode, the lane text matches
        /// the current mode and lane count. The i-th left-list member gets the i-th lane in the
        /// text: with five members and "4,5,3,6,2,7,1,8", they get lanes 4, 5, 3, 6 and 2 in list
        /// order. Fewer lane entries than members, or a non-numeric entry among those used, throws
        /// before anything is written.
        /// </summary>
        private void Button_OK_Click(object sender, EventArgs e) {
            if (listBox_This.Items.Count > 0) {
                LineSplitMode_Changed(this, EventArgs.Empty);
                string[] laneTexts = textBox_LineFirst.Text.Split(',');
                if (laneTexts.Length < listBox_This.Items.Count) {
                    throw new Exception("道次数不得小于组中人数！");
                }
                // Only the first Count entries are parsed, so extra lane entries are neither
                // checked nor used.
                int[] lanes = new int[laneTexts.Length];
                for (int i = 0; i < listBox_This.Items.Count; i++) {
                    try {
                        lanes[i] = Convert.ToInt32(laneTexts[i]);
                    } catch {
                        throw new Exception("道次系列串含有非数字字符！");
                    }
                }
                for (int i = 0; i < listBox_This.Items.Count; i++) {
                    MemberList m = listBox_This.Items[i] as MemberList;
                    GameGatherIntf.Competitor.Arranage(Connection, m.ID, Group, lanes[i]);
                }
            }
            // Right-list members are written with group 0 and lane 0. This runs even when the left
            // list is empty and no lanes were parsed.
            for (int i = 0; i < listBox_Other.Items.Count; i++) {
                MemberList m = listBox_Other.Items[i] as MemberList;
                GameGatherIntf.Competitor.Arranage(Connection, m.ID, 0, 0);
            }
            // Reloads the competitor data set so it reflects the rows just changed through the
            // connection.
            DataSetFrame.FillDataSet();
        }

        /// <summary>
        /// Double-clicking a left-list row does the same as the &gt; (Remove) button.
        /// </summary>
        private void listBox_This_MouseDoubleClick(object sender, MouseEventArgs e) {
            button_Remove_Click(button_Remove, new EventArgs());
        }

        /// <summary>
        /// Double-clicking a right-list row does the same as the &lt; (Add) button.
        /// </summary>
        private void listBox_Other_MouseDoubleClick(object sender, MouseEventArgs e) {
            button_Add_Click(button_Add, new EventArgs());
        }

        /// <summary>
        /// Runs for every radio button change and every lane-count change. Custom makes the lane
        /// text editable and keeps what is typed. Any other mode locks the text and regenerates it
        /// from LineSplitMode.GetLines with the lane count, or clears it when the left list is
        /// empty.
        /// </summary>
        private void LineSplitMode_Changed(object sender, EventArgs e) {
            if (LineSplit == LineSplitMode.DataType.Custom) {
                textBox_LineFirst.ReadOnly = false;
            } else {
                textBox_LineFirst.ReadOnly = true;
                if (listBox_This.Items.Count > 0) {
                    textBox_LineFirst.Text = LineSplitMode.GetLines(LineMax, LineSplit);
                } else {
                    textBox_LineFirst.Text = "";
                }
            }
        }
    }
}
