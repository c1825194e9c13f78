/*
 * Copies each entry athlete's bone value from the registration athlete table into the entry
 * athlete record, matching the two by athlete code. The update button locks the inputs, then
 * UpdateBone walks every delegation in the combo box or only the selected one. For each
 * delegation, UpdateBone_ByDelegation walks every event or only the selected one, and
 * UpdateBone_ByDelegation_ByEvent loads that pair's entry athletes and passes each to
 * DoUpdateBone_ByID. All of this runs on the UI thread: Application.DoEvents lets a click on the
 * stop button set FStop, which each loop checks before its next step.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Database;
using Synelix.Framework.Win;
using Synelix.Framework;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.Registration.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 更新骨龄数据
    /// </summary>
    public class AthleteUpdateBoneForm : WorkForm
    {
        /// <summary>
        /// Set by the stop button and cleared at the start of each run; any loop that sees it true
        /// returns, so the run ends before the next athlete, event or delegation is started.
        /// </summary>
        private bool FStop;

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox_Option;
        private System.Windows.Forms.GroupBox GroupBox_Progress;
        private System.Windows.Forms.Label Label_Progress;
        private System.Windows.Forms.Button button_Stop;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button button_Download;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.GroupBox groupBox_Org;
        private System.Windows.Forms.RadioButton radio_OrgAll;
        private System.Windows.Forms.RadioButton radio_OrgCurrent;
        private System.Windows.Forms.RadioButton radio_SportCurrent;
        private System.Windows.Forms.RadioButton radio_SportAll;
        private System.Windows.Forms.GroupBox groupBox_Sport;
        private System.Windows.Forms.Label label_Event;
        private System.Windows.Forms.Label label_Delegation;
        private System.Windows.Forms.ComboBox comboBox_Delegation;
        private System.Windows.Forms.ComboBox comboBox_Event;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Option = new System.Windows.Forms.GroupBox();
            this.label_Event = new System.Windows.Forms.Label();
            this.label_Delegation = new System.Windows.Forms.Label();
            this.comboBox_Delegation = new System.Windows.Forms.ComboBox();
            this.comboBox_Event = new System.Windows.Forms.ComboBox();
            this.GroupBox_Progress = new System.Windows.Forms.GroupBox();
            this.Label_Progress = new System.Windows.Forms.Label();
            this.button_Stop = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.button_Download = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.groupBox_Org = new System.Windows.Forms.GroupBox();
            this.radio_OrgAll = new System.Windows.Forms.RadioButton();
            this.radio_OrgCurrent = new System.Windows.Forms.RadioButton();
            this.radio_SportCurrent = new System.Windows.Forms.RadioButton();
            this.radio_SportAll = new System.Windows.Forms.RadioButton();
            this.groupBox_Sport = new System.Windows.Forms.GroupBox();
            this.groupBox_Option.SuspendLayout();
            this.GroupBox_Progress.SuspendLayout();
            this.groupBox_Org.SuspendLayout();
            this.groupBox_Sport.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Option
            // 
            this.groupBox_Option.Controls.Add(this.label_Event);
            this.groupBox_Option.Controls.Add(this.label_Delegation);
            this.groupBox_Option.Controls.Add(this.comboBox_Delegation);
            this.groupBox_Option.Controls.Add(this.comboBox_Event);
            this.groupBox_Option.Location = new System.Drawing.Point(17, 12);
            this.groupBox_Option.Name = "groupBox_Option";
            this.groupBox_Option.Size = new System.Drawing.Size(285, 109);
            this.groupBox_Option.TabIndex = 0;
            this.groupBox_Option.TabStop = false;
            this.groupBox_Option.Text = "更新参数";
            // 
            // label_Event
            // 
            this.label_Event.AutoSize = true;
            this.label_Event.Location = new System.Drawing.Point(16, 70);
            this.label_Event.Name = "label_Sport";
            this.label_Event.Size = new System.Drawing.Size(53, 12);
            this.label_Event.TabIndex = 4;
            this.label_Event.Text = "比赛项目";
            // 
            // label_Delegation
            // 
            this.label_Delegation.AutoSize = true;
            this.label_Delegation.Location = new System.Drawing.Point(28, 33);
            this.label_Delegation.Name = "label_Delegation";
            this.label_Delegation.Size = new System.Drawing.Size(41, 12);
            this.label_Delegation.TabIndex = 2;
            this.label_Delegation.Text = "代表团";
            // 
            // comboBox_Delegation
            // 
            this.comboBox_Delegation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Delegation.FormattingEnabled = true;
            this.comboBox_Delegation.Location = new System.Drawing.Point(75, 29);
            this.comboBox_Delegation.Name = "comboBox_RegOrg";
            this.comboBox_Delegation.Size = new System.Drawing.Size(195, 20);
            this.comboBox_Delegation.TabIndex = 3;
            // 
            // comboBox_Event
            // 
            this.comboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Event.FormattingEnabled = true;
            this.comboBox_Event.Location = new System.Drawing.Point(75, 66);
            this.comboBox_Event.Name = "comboBox_Sport";
            this.comboBox_Event.Size = new System.Drawing.Size(195, 20);
            this.comboBox_Event.TabIndex = 5;
            // 
            // GroupBox_Progress
            // 
            this.GroupBox_Progress.Controls.Add(this.Label_Progress);
            this.GroupBox_Progress.Controls.Add(this.button_Stop);
            this.GroupBox_Progress.Controls.Add(this.progressBar);
            this.GroupBox_Progress.Location = new System.Drawing.Point(15, 134);
            this.GroupBox_Progress.Name = "GroupBox_Progress";
            this.GroupBox_Progress.Size = new System.Drawing.Size(511, 81);
            this.GroupBox_Progress.TabIndex = 5;
            this.GroupBox_Progress.TabStop = false;
            this.GroupBox_Progress.Text = "进度";
            // 
            // Label_Progress
            // 
            this.Label_Progress.AutoSize = true;
            this.Label_Progress.Location = new System.Drawing.Point(11, 29);
            this.Label_Progress.Name = "Label_Progress";
            this.Label_Progress.Size = new System.Drawing.Size(53, 12);
            this.Label_Progress.TabIndex = 0;
            this.Label_Progress.Text = "当前进度";
            // 
            // button_Stop
            // 
            this.button_Stop.Enabled = false;
            this.button_Stop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Stop.ImageKey = "Download.bmp";
            this.button_Stop.Location = new System.Drawing.Point(424, 46);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new System.Drawing.Size(75, 25);
            this.button_Stop.TabIndex = 2;
            this.button_Stop.Text = "中止(&T)";
            this.button_Stop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Stop.UseVisualStyleBackColor = true;
            this.button_Stop.Click += new System.EventHandler(this.Button_Stop_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(11, 47);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(407, 23);
            this.progressBar.TabIndex = 1;
            // 
            // button_Download
            // 
            this.button_Download.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Download.ImageKey = "Download.bmp";
            this.button_Download.Location = new System.Drawing.Point(355, 230);
            this.button_Download.Name = "button_Download";
            this.button_Download.Size = new System.Drawing.Size(80, 25);
            this.button_Download.TabIndex = 10;
            this.button_Download.Text = "开始更新";
            this.button_Download.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Download.UseVisualStyleBackColor = true;
            this.button_Download.Click += new System.EventHandler(this.Button_Download_Click);
            // 
            // button_Close
            // 
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Close.ImageKey = "Close.bmp";
            this.button_Close.Location = new System.Drawing.Point(446, 230);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(80, 25);
            this.button_Close.TabIndex = 11;
            this.button_Close.Text = "关闭(&C)";
            this.button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // groupBox_Org
            // 
            this.groupBox_Org.Controls.Add(this.radio_OrgAll);
            this.groupBox_Org.Controls.Add(this.radio_OrgCurrent);
            this.groupBox_Org.Location = new System.Drawing.Point(315, 12);
            this.groupBox_Org.Name = "groupBox_Org";
            this.groupBox_Org.Size = new System.Drawing.Size(101, 109);
            this.groupBox_Org.TabIndex = 1;
            this.groupBox_Org.TabStop = false;
            this.groupBox_Org.Text = "注册单位范围";
            // 
            // radio_OrgAll
            // 
            this.radio_OrgAll.AutoSize = true;
            this.radio_OrgAll.Location = new System.Drawing.Point(18, 68);
            this.radio_OrgAll.Name = "radio_OrgAll";
            this.radio_OrgAll.Size = new System.Drawing.Size(71, 16);
            this.radio_OrgAll.TabIndex = 1;
            this.radio_OrgAll.Text = "全部单位";
            this.radio_OrgAll.UseVisualStyleBackColor = true;
            // 
            // radio_OrgCurrent
            // 
            this.radio_OrgCurrent.AutoSize = true;
            this.radio_OrgCurrent.Checked = true;
            this.radio_OrgCurrent.Location = new System.Drawing.Point(18, 31);
            this.radio_OrgCurrent.Name = "radio_OrgCurrent";
            this.radio_OrgCurrent.Size = new System.Drawing.Size(71, 16);
            this.radio_OrgCurrent.TabIndex = 0;
            this.radio_OrgCurrent.TabStop = true;
            this.radio_OrgCurrent.Text = "当前单位";
            this.radio_OrgCurrent.UseVisualStyleBackColor = true;
            // 
            // radio_SportCurrent
            // 
            this.radio_SportCurrent.AutoSize = true;
            this.radio_SportCurrent.Checked = true;
            this.radio_SportCurrent.Location = new System.Drawing.Point(17, 31);
            this.radio_SportCurrent.Name = "radio_SportCurrent";
            this.radio_SportCurrent.Size = new System.Drawing.Size(71, 16);
            this.radio_SportCurrent.TabIndex = 0;
            this.radio_SportCurrent.TabStop = true;
            this.radio_SportCurrent.Text = "当前项目";
            this.radio_SportCurrent.UseVisualStyleBackColor = true;
            // 
            // radio_SportAll
            // 
            this.radio_SportAll.AutoSize = true;
            this.radio_SportAll.Location = new System.Drawing.Point(17, 68);
            this.radio_SportAll.Name = "radio_SportAll";
            this.radio_SportAll.Size = new System.Drawing.Size(71, 16);
            this.radio_SportAll.TabIndex = 1;
            this.radio_SportAll.Text = "全部项目";
            this.radio_SportAll.UseVisualStyleBackColor = true;
            // 
            // groupBox_Sport
            // 
            this.groupBox_Sport.Controls.Add(this.radio_SportCurrent);
            this.groupBox_Sport.Controls.Add(this.radio_SportAll);
            this.groupBox_Sport.Location = new System.Drawing.Point(429, 12);
            this.groupBox_Sport.Name = "groupBox_Sport";
            this.groupBox_Sport.Size = new System.Drawing.Size(97, 109);
            this.groupBox_Sport.TabIndex = 2;
            this.groupBox_Sport.TabStop = false;
            this.groupBox_Sport.Text = "注册项目范围";
            // 
            // AthleteUpdateBoneForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(546, 265);
            this.Controls.Add(this.groupBox_Sport);
            this.Controls.Add(this.groupBox_Org);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_Download);
            this.Controls.Add(this.GroupBox_Progress);
            this.Controls.Add(this.groupBox_Option);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AthleteUpdateBoneForm";
            this.ShowIcon = false;
            this.Text = "更新骨龄数据";
            this.groupBox_Option.ResumeLayout(false);
            this.groupBox_Option.PerformLayout();
            this.GroupBox_Progress.ResumeLayout(false);
            this.GroupBox_Progress.PerformLayout();
            this.groupBox_Org.ResumeLayout(false);
            this.groupBox_Org.PerformLayout();
            this.groupBox_Sport.ResumeLayout(false);
            this.groupBox_Sport.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public AthleteUpdateBoneForm()
        {
            // Loads neither list, so both combo boxes stay empty and the update button only shows
            // the "no delegation" message.
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public AthleteUpdateBoneForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
            // Both lists are read once here through the frame's connection and are not reloaded
            // later.
            LoadDelegationList();
            LoadEventList();
        }

        private void LoadDelegationList()
        {
            comboBox_Delegation.DataSource = DataSetFrame.Connection.GetData(GameManageIntf.Delegation.GetCommandText());
            comboBox_Delegation.DisplayMember = GameManageIntf.Delegation.Name.FieldName;
            // With ValueMember set, SelectedValue yields the delegation ID that the DelegationID
            // property converts to an int.
            comboBox_Delegation.ValueMember = GameManageIntf.Delegation.ID.FieldName;
        }

        private void LoadEventList()
        {
            comboBox_Event.DataSource = DataSetFrame.Connection.GetData(GameManageIntf.Event.GetCommandText());
            comboBox_Event.DisplayMember = GameManageIntf.Event.Name.FieldName;
            comboBox_Event.ValueMember = GameManageIntf.Event.ID.FieldName;
        }

        /// <summary>
        /// Locks the option groups and close button, because the loops drive the combo boxes'
        /// SelectedIndex and user changes made during DoEvents would alter which IDs are read.
        /// </summary>
        private void DoSetUpdateState()
        {
            groupBox_Option.Enabled = false;
            groupBox_Org.Enabled = false;
            groupBox_Sport.Enabled = false;
            button_Stop.Enabled = true;
            button_Close.Enabled = false;
            button_Download.Enabled = false;
        }

        private void DoSetNormalState()
        {
            groupBox_Option.Enabled = true;
            groupBox_Org.Enabled = true;
            groupBox_Sport.Enabled = true;
            button_Stop.Enabled = false;
            button_Close.Enabled = true;
            button_Download.Enabled = true;
        }

        private void UpdateBone()
        {
            if (radio_OrgAll.Checked == true)
            {
                // Selecting each index in turn is what makes DelegationID return that item's ID;
                // after the run the combo box stays on the last delegation processed.
                for (int i = 0; i < comboBox_Delegation.Items.Count; i++)
                {
                    if (FStop)
                    {
                        return;
                    }
                    Application.DoEvents();

                    comboBox_Delegation.SelectedIndex = i;
                    UpdateBone_ByDelegation(DelegationID);
                }
            }
            else
            {
                // Only the delegation currently shown in the combo box is updated.
                UpdateBone_ByDelegation(DelegationID);
            }
        }

        private void DoUpdateBone_ByID(int ALocalID, string ALocalCode)
        {
            WSConnection conn = Connection;
            // A null code becomes an empty string, and single quotes are doubled so a code
            // containing an apostrophe stays inside the SQL literal.
            DataTable dt = conn.GetData(
                " Select a." + RegistrationIntf.RegAthlete.Bone.FieldName +
                " from " + RegistrationIntf.RegAthlete.TableName + " a " +
                " where a." + RegistrationIntf.RegAthlete.Code.FieldName + " = '" + (ALocalCode ?? string.Empty).Replace("'", "''") + "'");
            // An athlete whose code has no registration row, or whose registered bone is empty, is
            // skipped, and the entry record is left as it was. When several rows match, only the first is used.
            if (dt.Rows.Count > 0 && !string.IsNullOrEmpty(dt.Rows[0][RegistrationIntf.RegAthlete.Bone.FieldName].ToString()))
            {
                // The stored value is parsed as an integer, so a non-numeric bone value throws,
                // and the exception leaves the whole run through the click handler.
                int ABone = Convert.ToInt32(dt.Rows[0][RegistrationIntf.RegAthlete.Bone.FieldName].ToString());
                GameEntryIntf.Athlete.UpdateBone(Connection, ALocalID, ABone);
            }
        }

        private void UpdateBone_ByDelegation(int ADelegationID)
        {
            if (radio_SportAll.Checked == true)
            {
                // Same pattern as UpdateBone: stepping SelectedIndex is how EventID yields each
                // event's ID.
                for (int i = 0; i < comboBox_Event.Items.Count; i++)
                {
                    if (FStop)
                    {
                        return;
                    }
                    Application.DoEvents();

                    comboBox_Event.SelectedIndex = i;
                    UpdateBone_ByDelegation_ByEvent(ADelegationID, EventID);
                }
            }
            else
            {
                // Reads the delegation from the combo box, which holds the same delegation that
                // UpdateBone selected before calling here.
                UpdateBone_ByDelegation_ByEvent(DelegationID, EventID);
            }
        }

        private void UpdateBone_ByDelegation_ByEvent(int ADelegationID, int AEventID)
        {
            WSConnection conn = (DataSetFrame as AthleteFrame).Connection;
            // Both IDs are ints, so they are appended without quoting; an ID of 0 from an empty
            // selection matches only rows stored with 0.
            DataTable dt = conn.GetData(" select " + GameEntryIntf.Athlete.ID.FieldName +
                                        "      , " + GameEntryIntf.Athlete.Code.FieldName +
                                        " from " + GameEntryIntf.Athlete.TableName +
                                        " where " + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegationID +
                                        "   and " + GameEntryIntf.Athlete.EventID.FieldName + " = " + AEventID);
            // The bar restarts for every delegation and event pair, so with the all-ranges options
            // it shows progress within the current pair only. For example, 12 athletes set Maximum
            // to 12, and the label runs from [1/12] to [12/12].
            progressBar.Value = 0;
            progressBar.Maximum = dt.Rows.Count;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The label is updated before the stop check, so after a stop it names an athlete
                // that was not processed.
                Label_Progress.Text = string.Format("正在更新[{0}/{1}]...", i + 1, dt.Rows.Count);

                if (FStop)
                {
                    return;
                }
                Application.DoEvents();

                int aLocalID = Convert.ToInt32(dt.Rows[i][GameEntryIntf.Athlete.ID.FieldName].ToString());
                string aLocalCode = dt.Rows[i][GameEntryIntf.Athlete.Code.FieldName].ToString();

                DoUpdateBone_ByID(aLocalID, aLocalCode);

                // Goes up by exactly one per processed row, so Value reaches Maximum only when the
                // loop finishes without a stop.
                progressBar.Value += 1;
            }
        }

        /// <summary>
        /// 代表团ID
        /// </summary>
        protected int DelegationID
        {
            get
            {
                // SelectedValue is null when the list is empty or nothing is selected; 0 is
                // returned in that case.
                if (!object.ReferenceEquals(comboBox_Delegation.SelectedValue, null))
                {
                    return Convert.ToInt32(comboBox_Delegation.SelectedValue.ToString());
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 比赛项目ID
        /// </summary>
        protected int EventID
        {
            get
            {
                // Same rule as DelegationID: 0 when no event is selected.
                if (!object.ReferenceEquals(comboBox_Event.SelectedValue, null))
                {
                    return Convert.ToInt32(comboBox_Event.SelectedValue.ToString());
                }
                else
                {
                    return 0;
                }
            }
        }

        private void Button_Download_Click(object sender, EventArgs e)
        {
            // Called before the try, so the finally restores the controls on every path: the two
            // early returns, a stop, a normal finish and an exception.
            DoSetUpdateState();
            try
            {
                // Clears any earlier stop so a new run is not ended at its first check.
                FStop = false;
                // Empty lists mean there is nothing to iterate.
                if (comboBox_Delegation.Items.Count == 0)
                {
                    MessageBox.Show(this, "未选代表团!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (comboBox_Event.Items.Count == 0)
                {
                    MessageBox.Show(this, "未选比赛项目!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                UpdateBone();
            }
            finally
            {
                DoSetNormalState();
            }
        }

        private void Button_Stop_Click(object sender, EventArgs e)
        {
            // Only sets the flag; it takes effect at the next FStop check, which can happen
            // because each loop pumps messages with DoEvents.
            FStop = true;
        }
    }
}
