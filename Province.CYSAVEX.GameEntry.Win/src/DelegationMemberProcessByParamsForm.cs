/*
 * Runs one per-row operation over records fetched for a delegation, either for the delegation
 * selected in the combo box or for every delegation in it, and logs each failure plus a
 * per-delegation summary to a rich text box that can be saved as RTF. A click on Process calls
 * Process, which calls Process_ByDelegation once per delegation; that loads rows with the SQL from
 * GetProcessListSQL and passes each row through GetIDByRow, GetDataInfoBy and Process_ByRow.
 * Subclasses supply the SQL and the per-row work by overriding those virtual methods, since the
 * base versions return an empty string and do nothing. All work runs on the UI thread, so the
 * shared FStop flag set by the Stop button is only seen during Application.DoEvents calls in both
 * loops.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Framework;
using Synelix.Framework.Win;

namespace Province.CYSAVEX.GameEntry.Win
{
	/// <summary>
    /// 按设置参数处理数据
	/// </summary>
    public class DelegationMemberProcessByParamsForm : WorkForm
	{
        /// <summary>
        /// Set by the Stop button, reset at the start of each run, and checked before each
        /// delegation and before each row.
        /// </summary>
        private bool FStop = false;
        /// <summary>
        /// Holds the success count of the last delegation processed. Each delegation overwrites it,
        /// so in all-delegations mode it is not a total.
        /// </summary>
        private int FOperCount = 0;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
        /// 代表团范围
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox_Delegation;
		private System.Windows.Forms.RadioButton radio_DelegationAll;
		private System.Windows.Forms.RadioButton radio_DelegationCurrent;
		/// <summary>
		/// 参数
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox_Option;
		private System.Windows.Forms.Label label_RegOrg;
		private System.Windows.Forms.ComboBox comboBox_Delegation;
		/// <summary>
		/// 进度
		/// </summary>
		private System.Windows.Forms.GroupBox GroupBox_Progress;
		private System.Windows.Forms.Label Label_Progress;
		private System.Windows.Forms.Button button_Stop;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.RichTextBox RichTextBox_Info;
        private System.Windows.Forms.Label label_Info;
        private System.Windows.Forms.Button button_SaveAs;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Button button_Process;

        /// <summary>
        /// Leaves the delegation list unloaded, so a Process click here only shows the
        /// empty-selection message.
        /// </summary>
        public DelegationMemberProcessByParamsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The combo box must exist before it can be filled, so InitializeComponent has to run
        /// before LoadDelegationList.
        /// </summary>
        public DelegationMemberProcessByParamsForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();

            LoadDelegationList();
        }

        /// <summary>
        /// Indents by eight spaces per level, so Level 1 gives an 8-space prefix and Level 0 none.
        /// The colour is set on the current selection before the text is appended.
        /// </summary>
        private void ShowInfo(Int32 Level, String info, Color color)
        {
            this.RichTextBox_Info.SelectionColor = color;
            this.RichTextBox_Info.AppendText("".PadLeft(Level * 8) + info + "\r\n");
        }

        /// <summary>
        /// While work runs, Stop is the only enabled control. The option and scope groups are
        /// disabled so the delegation selection cannot change mid-run.
        /// </summary>
        private void DoSetWorkState(bool IsWorking)
        {
            this.groupBox_Option.Enabled = !IsWorking;
            this.groupBox_Delegation.Enabled = !IsWorking;

            this.button_Stop.Enabled = IsWorking;
            this.button_SaveAs.Enabled = !IsWorking;
            this.button_Close.Enabled = !IsWorking;
            this.button_Process.Enabled = !IsWorking;
        }

        private void LoadDelegationList()
        {
            // In BusinessType2 the delegation query is filtered by the user ID only. Otherwise it
            // is also filtered by the GameID taken from the frame.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                this.comboBox_Delegation.DataSource = Connection.GetData(Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GetCommandText_ByGrant(Connection.UserInfo.ID));
            }
            else
            {
                this.comboBox_Delegation.DataSource = Connection.GetData(Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, this.GameID));
            }

            // DelegationID reads SelectedValue as the ID field named here, and the log prints the
            // Name field through comboBox_Delegation.Text.
            this.comboBox_Delegation.DisplayMember = Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.Name.FieldName;
            this.comboBox_Delegation.ValueMember = Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName;
        }

        private void Process()
        {
            if (radio_DelegationAll.Checked)
            {
                // Each delegation is selected in turn so that DelegationID and the combo text
                // logged by Process_ByDelegation refer to it. The combo box is left on the last
                // delegation reached.
                for (int Level = 0; Level < this.comboBox_Delegation.Items.Count; Level++)
                {
                    if (FStop)
                    {
                        return;
                    }

                    // Pumps pending messages so the Stop click and repaints get through between
                    // delegations.
                    Application.DoEvents();
                    this.comboBox_Delegation.SelectedIndex = Level;

                    Process_ByDelegation(this.DelegationID);
                }
            }
            else
            {
                // If nothing is selected, DelegationID yields 0.
                Process_ByDelegation(DelegationID);
            }
        }

        private void Process_ByDelegation(Int32 ADelegationID)
        {
            // The progress bar is reset to zero and its maximum is set to this delegation's row
            // count, so it restarts for each delegation.
            ShowInfo(1, "正在准备数据...", Color.Black);

            string SQL = GetProcessListSQL(ADelegationID);

            DataTable dataTable = Connection.GetData(SQL);

            this.progressBar.Value = 0;
            this.progressBar.Maximum = dataTable.Rows.Count;

            Int32 SuccessCount = 0;
            Int32 FaildCount = 0;

            string info = string.Format("开始处理[代表团:{0}]",this.comboBox_Delegation.Text);
            ShowInfo(0, info, Color.Black);
            ShowInfo(0, "=".PadLeft(info.Length + 20, '='), Color.Black);

            try
            {
                for (int Level = 0; Level < dataTable.Rows.Count; Level++)
                {
                    // The label is updated before the stop check, so after a stop it still shows
                    // the row that was skipped, for example "[3/10]".
                    this.Label_Progress.Text = string.Format("正在处理[{0}/{1}]...", Level + 1, dataTable.Rows.Count);
                    if (FStop)
                    {
                        break;
                    }

                    Application.DoEvents();

                    DataRow row = dataTable.Rows[Level];

                    // GetIDByRow and GetDataInfoBy run outside the inner try. An exception from
                    // them ends this delegation, and the finally block still prints the summary
                    // before the exception propagates.
                    Int32 ID = GetIDByRow(row);

                    string dataInfo = GetDataInfoBy(row);

                    // A failure in one row is logged in red and counted, and the loop moves on to
                    // the next row.
                    try
                    {
                        Process_ByRow(ID);

                        SuccessCount++;
                    }
                    catch (Exception e)
                    {
                        info = string.Format("处理数据[{0}]时发生错误，错误信息为:{1}", dataInfo, e.Message);
                        ShowInfo(1, info, Color.Red);

                        FaildCount++;
                    }

                    // Advances for failed rows as well as successful ones.
                    this.progressBar.Value += 1;
                }
            }
            finally
            {
                // Runs after completion, after a stop, or after an exception, so a summary is
                // always logged for the delegation that was started.
                info = string.Format("处理成功[{0}]条, 处理失败[{1}]条.", SuccessCount, FaildCount);
                ShowInfo(1, info, Color.Blue);

                info = string.Format("结束处理[代表团:{0}]", this.comboBox_Delegation.Text);
                ShowInfo(0, "=".PadLeft(info.Length + 20, '='), Color.Black);
                ShowInfo(0, info, Color.Black);
                ShowInfo(0, "", Color.Black);

                FOperCount = SuccessCount;
            }
        }

        private void button_Process_Click(object sender, EventArgs e)
        {
            // The log holds only the current run. The finally block re-enables the controls even
            // after the early return or an exception.
            this.RichTextBox_Info.Clear();

            DoSetWorkState(true);
            try
            {
                FStop = false;

                // This is the only guard against an empty delegation list.
                if (this.comboBox_Delegation.Items.Count == 0)
                {
                    MessageBox.Show(this, "未选代表团!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                Process();
            }
            finally
            {
                DoSetWorkState(false);
            }
        }

        /// <summary>
        /// The dialog is disposed in the finally block whether the save is confirmed, cancelled or
        /// fails.
        /// </summary>
        private void button_SaveAs_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            try
            {
                saveFileDialog1.Filter = "写字板文档(*.rtf)|*.rtf";
                saveFileDialog1.DefaultExt = "rtf";
                saveFileDialog1.Title = "处理信息另存为";

                if (saveFileDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    RichTextBox_Info.SaveFile(saveFileDialog1.FileName);
                }
            }
            finally
            {
                saveFileDialog1.FileName = "";
                saveFileDialog1.Dispose();
                saveFileDialog1 = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// Returns 0 when nothing is selected. Otherwise the value goes through ToString and
        /// Convert.ToInt32, which throws if the value is not numeric.
        /// </summary>
        protected Int32 DelegationID
        {
            get
            {
                if (!object.ReferenceEquals(this.comboBox_Delegation.SelectedValue, null))
                {
                    return Convert.ToInt32(this.comboBox_Delegation.SelectedValue.ToString());
                }
                return 0;
            }
        }

        /// <summary>
        /// Throws a NullReferenceException when DataFrame is not a CYSAVEXWorkFlowFrame, because
        /// the as cast then yields null.
        /// </summary>
        public Int32 GameID
        {
            get
            {
                // DataFrame is the delegation member frame, a CYSAVEXWorkFlowFrame.
                return (DataFrame as GameEntry.Business.CYSAVEXWorkFlowFrame).GameID;
            }
        }

        /// <summary>
        /// Override to list the rows for one delegation. The result must contain the columns read
        /// by GetIDByRow and GetDataInfoBy.
        /// </summary>
        protected virtual string GetProcessListSQL(Int32 ADelegationID)
        {
            return "";
        }

        /// <summary>
        /// Used only to identify the row in error messages, and it requires the member Code and
        /// Name columns.
        /// </summary>
        protected virtual string GetDataInfoBy(DataRow row)
        {
            return String.Format("身份证号:{0}，姓名：{1}"
                    , row[Province.CYSAVEX.GameEntry.Database.GameEntryIntf.DelegationMember.Code.FieldName].ToString()
                    , row[Province.CYSAVEX.GameEntry.Database.GameEntryIntf.DelegationMember.Name.FieldName].ToString());
        }

        /// <summary>
        /// Reads the ID column named by the frame's table interface, and that value is passed to
        /// Process_ByRow.
        /// </summary>
        protected virtual Int32 GetIDByRow(DataRow row)
        {
            return Convert.ToInt32(row[this.DataSetFrame.TableIntf.ID.FieldName].ToString());
        }

        /// <summary>
        /// Any exception thrown here is caught by Process_ByDelegation and counted as a failed row.
        /// </summary>
        protected virtual void Process_ByRow(Int32 AID)
        {
        }

        public Int32 OperCount
        {
            get { return FOperCount; }
        }
        private void button_Stop_Click(object sender, EventArgs e)
        {
            FStop = true;
        }

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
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
            this.groupBox_Delegation = new System.Windows.Forms.GroupBox();
            this.radio_DelegationAll = new System.Windows.Forms.RadioButton();
            this.radio_DelegationCurrent = new System.Windows.Forms.RadioButton();
            this.groupBox_Option = new System.Windows.Forms.GroupBox();
            this.label_RegOrg = new System.Windows.Forms.Label();
            this.comboBox_Delegation = new System.Windows.Forms.ComboBox();
            this.GroupBox_Progress = new System.Windows.Forms.GroupBox();
            this.Label_Progress = new System.Windows.Forms.Label();
            this.button_Stop = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.RichTextBox_Info = new System.Windows.Forms.RichTextBox();
            this.label_Info = new System.Windows.Forms.Label();
            this.button_SaveAs = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.button_Process = new System.Windows.Forms.Button();
            this.groupBox_Delegation.SuspendLayout();
            this.groupBox_Option.SuspendLayout();
            this.GroupBox_Progress.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Delegation
            // 
            this.groupBox_Delegation.Controls.Add(this.radio_DelegationAll);
            this.groupBox_Delegation.Controls.Add(this.radio_DelegationCurrent);
            this.groupBox_Delegation.Location = new System.Drawing.Point(312, 12);
            this.groupBox_Delegation.Name = "groupBox_Delegation";
            this.groupBox_Delegation.Size = new System.Drawing.Size(210, 67);
            this.groupBox_Delegation.TabIndex = 1;
            this.groupBox_Delegation.TabStop = false;
            this.groupBox_Delegation.Text = "代表团范围";
            // 
            // radio_DelegationAll
            // 
            this.radio_DelegationAll.AutoSize = true;
            this.radio_DelegationAll.Location = new System.Drawing.Point(117, 30);
            this.radio_DelegationAll.Name = "radio_DelegationAll";
            this.radio_DelegationAll.Size = new System.Drawing.Size(83, 16);
            this.radio_DelegationAll.TabIndex = 1;
            this.radio_DelegationAll.Text = "所有代表团";
            this.radio_DelegationAll.UseVisualStyleBackColor = true;
            // 
            // radio_DelegationCurrent
            // 
            this.radio_DelegationCurrent.AutoSize = true;
            this.radio_DelegationCurrent.Checked = true;
            this.radio_DelegationCurrent.Location = new System.Drawing.Point(18, 31);
            this.radio_DelegationCurrent.Name = "radio_DelegationCurrent";
            this.radio_DelegationCurrent.Size = new System.Drawing.Size(83, 16);
            this.radio_DelegationCurrent.TabIndex = 0;
            this.radio_DelegationCurrent.TabStop = true;
            this.radio_DelegationCurrent.Text = "当前代表团";
            this.radio_DelegationCurrent.UseVisualStyleBackColor = true;
            // 
            // groupBox_Option
            // 
            this.groupBox_Option.Controls.Add(this.label_RegOrg);
            this.groupBox_Option.Controls.Add(this.comboBox_Delegation);
            this.groupBox_Option.Location = new System.Drawing.Point(12, 12);
            this.groupBox_Option.Name = "groupBox_Option";
            this.groupBox_Option.Size = new System.Drawing.Size(290, 67);
            this.groupBox_Option.TabIndex = 0;
            this.groupBox_Option.TabStop = false;
            this.groupBox_Option.Text = "参数";
            // 
            // label_RegOrg
            // 
            this.label_RegOrg.AutoSize = true;
            this.label_RegOrg.Location = new System.Drawing.Point(28, 33);
            this.label_RegOrg.Name = "label_RegOrg";
            this.label_RegOrg.Size = new System.Drawing.Size(41, 12);
            this.label_RegOrg.TabIndex = 0;
            this.label_RegOrg.Text = "代表团";
            // 
            // comboBox_Delegation
            // 
            this.comboBox_Delegation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Delegation.FormattingEnabled = true;
            this.comboBox_Delegation.Location = new System.Drawing.Point(75, 29);
            this.comboBox_Delegation.Name = "comboBox_Delegation";
            this.comboBox_Delegation.Size = new System.Drawing.Size(195, 20);
            this.comboBox_Delegation.TabIndex = 1;
            // 
            // GroupBox_Progress
            // 
            this.GroupBox_Progress.Controls.Add(this.Label_Progress);
            this.GroupBox_Progress.Controls.Add(this.button_Stop);
            this.GroupBox_Progress.Controls.Add(this.progressBar);
            this.GroupBox_Progress.Location = new System.Drawing.Point(12, 117);
            this.GroupBox_Progress.Name = "GroupBox_Progress";
            this.GroupBox_Progress.Size = new System.Drawing.Size(510, 81);
            this.GroupBox_Progress.TabIndex = 3;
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
            this.button_Stop.Location = new System.Drawing.Point(417, 46);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new System.Drawing.Size(75, 25);
            this.button_Stop.TabIndex = 2;
            this.button_Stop.Text = "中止(&T)";
            this.button_Stop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Stop.UseVisualStyleBackColor = true;
            this.button_Stop.Click += new System.EventHandler(this.button_Stop_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(11, 47);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(400, 23);
            this.progressBar.TabIndex = 1;
            // 
            // RichTextBox_Info
            // 
            this.RichTextBox_Info.Location = new System.Drawing.Point(12, 233);
            this.RichTextBox_Info.Name = "RichTextBox_Info";
            this.RichTextBox_Info.ReadOnly = true;
            this.RichTextBox_Info.Size = new System.Drawing.Size(510, 219);
            this.RichTextBox_Info.TabIndex = 5;
            this.RichTextBox_Info.Text = "";
            // 
            // label_Info
            // 
            this.label_Info.AutoSize = true;
            this.label_Info.Location = new System.Drawing.Point(12, 213);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new System.Drawing.Size(53, 12);
            this.label_Info.TabIndex = 4;
            this.label_Info.Text = "处理信息";
            // 
            // button_SaveAs
            // 
            this.button_SaveAs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_SaveAs.ImageKey = "SaveAs.bmp";
            this.button_SaveAs.Location = new System.Drawing.Point(12, 458);
            this.button_SaveAs.Name = "button_SaveAs";
            this.button_SaveAs.Size = new System.Drawing.Size(132, 25);
            this.button_SaveAs.TabIndex = 6;
            this.button_SaveAs.Text = "处理信息另存为...";
            this.button_SaveAs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_SaveAs.UseVisualStyleBackColor = true;
            this.button_SaveAs.Click += new System.EventHandler(this.button_SaveAs_Click);
            // 
            // button_Close
            // 
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Close.ImageKey = "Close.bmp";
            this.button_Close.Location = new System.Drawing.Point(442, 458);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(80, 25);
            this.button_Close.TabIndex = 8;
            this.button_Close.Text = "关闭(&C)";
            this.button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // button_Process
            // 
            this.button_Process.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Process.ImageKey = "Download.bmp";
            this.button_Process.Location = new System.Drawing.Point(351, 458);
            this.button_Process.Name = "button_Process";
            this.button_Process.Size = new System.Drawing.Size(80, 25);
            this.button_Process.TabIndex = 7;
            this.button_Process.Text = "处理(&P)";
            this.button_Process.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Process.UseVisualStyleBackColor = true;
            this.button_Process.Click += new System.EventHandler(this.button_Process_Click);
            // 
            // DelegationMemberProcessByParamsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(541, 503);
            this.Controls.Add(this.RichTextBox_Info);
            this.Controls.Add(this.label_Info);
            this.Controls.Add(this.button_SaveAs);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_Process);
            this.Controls.Add(this.GroupBox_Progress);
            this.Controls.Add(this.groupBox_Delegation);
            this.Controls.Add(this.groupBox_Option);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DelegationMemberProcessByParamsForm";
            this.Text = "按设置参数处理数据";
            this.groupBox_Delegation.ResumeLayout(false);
            this.groupBox_Delegation.PerformLayout();
            this.groupBox_Option.ResumeLayout(false);
            this.groupBox_Option.PerformLayout();
            this.GroupBox_Progress.ResumeLayout(false);
            this.GroupBox_Progress.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
