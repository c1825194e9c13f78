/*
 * Base dialog for batch jobs that apply a per-row action to the records of one or all delegations
 * crossed with one or all events. The Process button checks both lists and calls Process, which
 * walks delegations; Process_ByDelegation walks events for each one. Each pair runs
 * Process_ByDelegation_ByEvent, which fetches rows through the virtual GetProcessListSQL and calls
 * Process_ByRow per ID. The loops call Application.DoEvents, so the Stop button can set FStop on
 * the same thread while they run. Each step writes colored lines to the log box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Synelix.Framework;
using Synelix.Framework.Win;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Security.Database;
using Province.CYSAVEX.Registration.Database;
namespace Province.CYSAVEX.GameEntry.Win
{
    public class ProcessByParamsForm : WorkForm
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox_Event;
        private RadioButton radio_EventCurrent;
        private RadioButton radio_EventAll;
        private GroupBox groupBox_Delegation;
        private RadioButton radio_DelegationAll;
        private RadioButton radio_DelegationCurrent;
        private GroupBox groupBox_Option;
        private Label label_Sport;
        private Label label_RegOrg;
        private ComboBox comboBox_Delegation;
        private ComboBox comboBox_Event;
        private GroupBox GroupBox_Progress;
        private Label Label_Progress;
        private Button button_Stop;
        private ProgressBar progressBar;
        private RichTextBox RichTextBox_Info;
        private Label label_Info;
        private Button button_SaveAs;
        private Button button_Close;
        private Button button_Process;
        /// <summary>
        /// Set by the Stop button and reset at the start of each run. Each loop checks it before
        /// its next item, so a row already inside Process_ByRow finishes first.
        /// </summary>
        private bool FStop;
        /// <summary>
        /// Holds the success count of the most recent delegation/event pair only, because each pair
        /// overwrites it instead of adding to it.
        /// </summary>
        private int FOperCount;
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ProcessByParamsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one fills both combo boxes. That needs the
        /// connection and, outside BusinessType2, GameID from the frame.
        /// </summary>
        public ProcessByParamsForm(BSDataSetFrame frame) : base( frame )
        {
            InitializeComponent();

            LoadDelegationList();
            LoadEventList();
        }
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Event = new System.Windows.Forms.GroupBox();
            this.radio_EventCurrent = new System.Windows.Forms.RadioButton();
            this.radio_EventAll = new System.Windows.Forms.RadioButton();
            this.groupBox_Delegation = new System.Windows.Forms.GroupBox();
            this.radio_DelegationAll = new System.Windows.Forms.RadioButton();
            this.radio_DelegationCurrent = new System.Windows.Forms.RadioButton();
            this.groupBox_Option = new System.Windows.Forms.GroupBox();
            this.label_Sport = new System.Windows.Forms.Label();
            this.label_RegOrg = new System.Windows.Forms.Label();
            this.comboBox_Delegation = new System.Windows.Forms.ComboBox();
            this.comboBox_Event = new System.Windows.Forms.ComboBox();
            this.GroupBox_Progress = new System.Windows.Forms.GroupBox();
            this.Label_Progress = new System.Windows.Forms.Label();
            this.button_Stop = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.RichTextBox_Info = new System.Windows.Forms.RichTextBox();
            this.label_Info = new System.Windows.Forms.Label();
            this.button_SaveAs = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.button_Process = new System.Windows.Forms.Button();
            this.groupBox_Event.SuspendLayout();
            this.groupBox_Delegation.SuspendLayout();
            this.groupBox_Option.SuspendLayout();
            this.GroupBox_Progress.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Event
            // 
            this.groupBox_Event.Controls.Add(this.radio_EventCurrent);
            this.groupBox_Event.Controls.Add(this.radio_EventAll);
            this.groupBox_Event.Location = new System.Drawing.Point(457, 12);
            this.groupBox_Event.Name = "groupBox_Event";
            this.groupBox_Event.Size = new System.Drawing.Size(127, 99);
            this.groupBox_Event.TabIndex = 2;
            this.groupBox_Event.TabStop = false;
            this.groupBox_Event.Text = "比赛项目范围";
            // 
            // radio_EventCurrent
            // 
            this.radio_EventCurrent.AutoSize = true;
            this.radio_EventCurrent.Checked = true;
            this.radio_EventCurrent.Location = new System.Drawing.Point(17, 31);
            this.radio_EventCurrent.Name = "radio_EventCurrent";
            this.radio_EventCurrent.Size = new System.Drawing.Size(71, 16);
            this.radio_EventCurrent.TabIndex = 0;
            this.radio_EventCurrent.TabStop = true;
            this.radio_EventCurrent.Text = "当前项目";
            this.radio_EventCurrent.UseVisualStyleBackColor = true;
            // 
            // radio_EventAll
            // 
            this.radio_EventAll.AutoSize = true;
            this.radio_EventAll.Location = new System.Drawing.Point(17, 65);
            this.radio_EventAll.Name = "radio_EventAll";
            this.radio_EventAll.Size = new System.Drawing.Size(71, 16);
            this.radio_EventAll.TabIndex = 1;
            this.radio_EventAll.Text = "全部项目";
            this.radio_EventAll.UseVisualStyleBackColor = true;
            // 
            // groupBox_Delegation
            // 
            this.groupBox_Delegation.Controls.Add(this.radio_DelegationAll);
            this.groupBox_Delegation.Controls.Add(this.radio_DelegationCurrent);
            this.groupBox_Delegation.Location = new System.Drawing.Point(312, 12);
            this.groupBox_Delegation.Name = "groupBox_Delegation";
            this.groupBox_Delegation.Size = new System.Drawing.Size(127, 99);
            this.groupBox_Delegation.TabIndex = 1;
            this.groupBox_Delegation.TabStop = false;
            this.groupBox_Delegation.Text = "代表团范围";
            // 
            // radio_DelegationAll
            // 
            this.radio_DelegationAll.AutoSize = true;
            this.radio_DelegationAll.Location = new System.Drawing.Point(18, 65);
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
            this.groupBox_Option.Controls.Add(this.label_Sport);
            this.groupBox_Option.Controls.Add(this.label_RegOrg);
            this.groupBox_Option.Controls.Add(this.comboBox_Delegation);
            this.groupBox_Option.Controls.Add(this.comboBox_Event);
            this.groupBox_Option.Location = new System.Drawing.Point(12, 12);
            this.groupBox_Option.Name = "groupBox_Option";
            this.groupBox_Option.Size = new System.Drawing.Size(290, 99);
            this.groupBox_Option.TabIndex = 0;
            this.groupBox_Option.TabStop = false;
            this.groupBox_Option.Text = "参数";
            // 
            // label_Sport
            // 
            this.label_Sport.AutoSize = true;
            this.label_Sport.Location = new System.Drawing.Point(16, 67);
            this.label_Sport.Name = "label_Sport";
            this.label_Sport.Size = new System.Drawing.Size(53, 12);
            this.label_Sport.TabIndex = 2;
            this.label_Sport.Text = "比赛项目";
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
            // comboBox_Event
            // 
            this.comboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Event.FormattingEnabled = true;
            this.comboBox_Event.Location = new System.Drawing.Point(75, 63);
            this.comboBox_Event.Name = "comboBox_Event";
            this.comboBox_Event.Size = new System.Drawing.Size(195, 20);
            this.comboBox_Event.TabIndex = 3;
            // 
            // GroupBox_Progress
            // 
            this.GroupBox_Progress.Controls.Add(this.Label_Progress);
            this.GroupBox_Progress.Controls.Add(this.button_Stop);
            this.GroupBox_Progress.Controls.Add(this.progressBar);
            this.GroupBox_Progress.Location = new System.Drawing.Point(12, 117);
            this.GroupBox_Progress.Name = "GroupBox_Progress";
            this.GroupBox_Progress.Size = new System.Drawing.Size(572, 81);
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
            this.button_Stop.Location = new System.Drawing.Point(477, 46);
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
            this.progressBar.Size = new System.Drawing.Size(460, 23);
            this.progressBar.TabIndex = 1;
            // 
            // RichTextBox_Info
            // 
            this.RichTextBox_Info.Location = new System.Drawing.Point(12, 233);
            this.RichTextBox_Info.Name = "RichTextBox_Info";
            this.RichTextBox_Info.ReadOnly = true;
            this.RichTextBox_Info.Size = new System.Drawing.Size(572, 219);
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
            this.button_Close.Location = new System.Drawing.Point(504, 458);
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
            this.button_Process.Location = new System.Drawing.Point(413, 458);
            this.button_Process.Name = "button_Process";
            this.button_Process.Size = new System.Drawing.Size(80, 25);
            this.button_Process.TabIndex = 7;
            this.button_Process.Text = "处理(&P)";
            this.button_Process.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Process.UseVisualStyleBackColor = true;
            this.button_Process.Click += new System.EventHandler(this.button_Process_Click);
            // 
            // ProcessByParamsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(602, 503);
            this.Controls.Add(this.RichTextBox_Info);
            this.Controls.Add(this.label_Info);
            this.Controls.Add(this.button_SaveAs);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_Process);
            this.Controls.Add(this.GroupBox_Progress);
            this.Controls.Add(this.groupBox_Event);
            this.Controls.Add(this.groupBox_Delegation);
            this.Controls.Add(this.groupBox_Option);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProcessByParamsForm";
            this.Text = "按设置参数处理数据";
            this.groupBox_Event.ResumeLayout(false);
            this.groupBox_Event.PerformLayout();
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

        private void ShowInfo( int Level, string info, Color color )
        {
            // The color is set on the empty selection before appending so the new text takes it.
            // Level 1 indents by eight spaces; Level 0 has no indent.
            RichTextBox_Info.SelectionColor = color;
            RichTextBox_Info.AppendText( "".PadLeft( Level * 8 ) + info + "\r\n" );
        }

        private void DoSetWorkState( bool IsWorking )
        {
            // During a run every input and the Close, Save and Process buttons are disabled and
            // only Stop is enabled, so the selections the loops move cannot be changed by hand.
            groupBox_Option.Enabled       = !IsWorking;
            groupBox_Delegation.Enabled   = !IsWorking;
            groupBox_Event.Enabled        = !IsWorking;
            button_Stop.Enabled         = IsWorking;
            button_SaveAs.Enabled       = !IsWorking;
            button_Close.Enabled        = !IsWorking;
            button_Process.Enabled      = !IsWorking;
        }

        private void LoadDelegationList()
        {
            // Under BusinessType2 the list holds every delegation granted to the user; otherwise
            // it is also limited to the frame's GameID.
            if ( FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2 )
            {
                comboBox_Delegation.DataSource = Connection.GetData( GameManageIntf.Delegation.GetCommandText_ByGrant( this.Connection.UserInfo.ID ));
            }
            else
            {
                comboBox_Delegation.DataSource = Connection.GetData(GameManageIntf.Delegation.GetCommandText_ByGrant_ByGameID(this.Connection.UserInfo.ID, GameID));
            }
            comboBox_Delegation.DisplayMember   = GameManageIntf.Delegation.Name.FieldName;
            comboBox_Delegation.ValueMember     = GameManageIntf.Delegation.ID.FieldName;
        }

        private void LoadEventList()
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                comboBox_Event.DataSource = Connection.GetData( GameManageIntf.Event.GetCommandText_ByGrant( this.Connection.UserInfo.ID ));
            }
            else
            {
                comboBox_Event.DataSource = Connection.GetData(GameManageIntf.Event.GetCommandText_ByGrant_ByGameID(this.Connection.UserInfo.ID, GameID)); 
            }
            comboBox_Event.DisplayMember    = GameManageIntf.Event.Name.FieldName;
            comboBox_Event.ValueMember      = GameManageIntf.Event.ID.FieldName;
        }
        

        private void Process()
        {
            // In the all-delegations case the loop moves the combo box selection itself, since
            // DelegationID and the logged delegation name both read the current selection. The box
            // is left on the last delegation reached.
            if ( radio_DelegationAll.Checked )
            {
                for( int i = 0; i < comboBox_Delegation.Items.Count; i ++ )
                {
                    if ( FStop )
                    {
                        return;
                    }
                    System.Windows.Forms.Application.DoEvents();
                    comboBox_Delegation.SelectedIndex = i;
                    Process_ByDelegation( DelegationID );
                }
            }
            else
            {
                Process_ByDelegation( DelegationID );
            }
        }

        private void Process_ByDelegation( int ADelegationID )
        {
            // Nested under Process, so all delegations with all events runs every pair. For
            // example, 3 delegations and 4 events give 12 queries.
            if ( radio_EventAll.Checked )
            {
                for( int i = 0; i < comboBox_Event.Items.Count; i ++ )
                {
                    if ( FStop )
                    {
                        return;
                    }
                    System.Windows.Forms.Application.DoEvents();
                    comboBox_Event.SelectedIndex = i;
                    Process_ByDelegation_ByEvent( ADelegationID, EventID );
                }
            }
            else
            {
                Process_ByDelegation_ByEvent( ADelegationID, EventID );
            }
        }

        private void Process_ByDelegation_ByEvent( int ADelegationID, int AEventID )
        {
            ShowInfo( 1, "正在准备数据...", Color.Black );

            string SQL = GetProcessListSQL( ADelegationID, AEventID );
            
            DataTable table = Connection.GetData( SQL );

            // Value is reset before Maximum so each pair starts an empty bar scaled to its own row
            // count. A pair with no rows leaves the bar at 0 of 0.
            progressBar.Value = 0;
            progressBar.Maximum = table.Rows.Count;

            int SuccessCount = 0;
            int FaildCount   = 0;
            string msg = "";
            
            msg = string.Format( "开始处理[代表团:{0}][比赛项目:{1}]", comboBox_Delegation.Text, comboBox_Event.Text );
            ShowInfo( 0, msg , Color.Black );
            // The rule line is msg.Length + 20 '=' characters long; a 30-character heading gives
            // 50.
            ShowInfo( 0, "=".PadLeft( msg.Length + 20, '=' ), Color.Black );

            try
            {
                for( int i = 0; i < table.Rows.Count; i++ )
                {
                    // The label is written before the stop check, so after a stop it still shows
                    // the row that was not processed.
                    Label_Progress.Text = string.Format( "正在处理[{0}/{1}]...", (i+1), table.Rows.Count );
                    if ( FStop )
                    {
                        break;
                    }
                    System.Windows.Forms.Application.DoEvents();
                    DataRow row = table.Rows[i];
                    // GetIDByRow and GetDataInfoByRow run outside the per-row catch. An exception
                    // from them ends the pass, the summary in finally still prints, and the
                    // exception then reaches button_Process_Click.
                    int   id        = GetIDByRow( row );
                    string dataInfo = GetDataInfoByRow( row );
                    try
                    {
                        Process_ByRow( id );
                        SuccessCount++;
                    }
                    catch( Exception e )
                    {
                        msg = string.Format( "处理数据{0}时发生错误，错误信息为:{1}", dataInfo, e.Message );
                        ShowInfo( 1, msg, Color.Red );
                        FaildCount++;
                    }
                    // Failed rows advance the bar too, so it tracks rows attempted, not successes.
                    progressBar.Value += 1;
                }
            }
            finally
            {
                msg = string.Format( "处理成功[{0}]条, 处理失败[{1}]条.", SuccessCount, FaildCount );
                ShowInfo( 1, msg, Color.Blue );

                msg = string.Format( "结束处理[代表团:{0}][比赛项目:{1}]", comboBox_Delegation.Text, comboBox_Event.Text );
                ShowInfo( 0, "=".PadLeft( msg.Length + 20, '=' ), Color.Black );
                ShowInfo( 0, msg, Color.Black );
                ShowInfo( 0, "", Color.Black );

                FOperCount = SuccessCount;
            }
        }

        private void button_Process_Click(object sender, System.EventArgs e)
        {
            // The log is cleared on each run, so a saved log covers one run only.
            RichTextBox_Info.Clear();
            DoSetWorkState( true );
            try
            {
                FStop = false;
                // A run needs at least one delegation and one event. With an empty list the
                // message is shown and finally still re-enables the form.
                if ( comboBox_Delegation.Items.Count == 0 )
                {
                    MessageBox.Show( this, "未选代表团!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                    return;
                }
                if ( comboBox_Event.Items.Count == 0 )
                {
                    MessageBox.Show( this, "未选比赛项目!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                    return;
                }
                Process();
            }
            finally
            {
                DoSetWorkState( false );
            }
        }

        private void button_SaveAs_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog openfile =  new SaveFileDialog();
            try
            {
                openfile.Filter       = "写字板文档(*.rtf)|*.rtf";
                openfile.DefaultExt   = "rtf";
                openfile.Title        = "处理信息另存为";
                if ( openfile.ShowDialog( this ) == DialogResult.OK )
                {
                    // SaveFile with only a path writes RTF, which keeps the colors set by
                    // ShowInfo.
                    RichTextBox_Info.SaveFile( openfile.FileName );
                }
            }
            finally
            {
                openfile.FileName = "";
                openfile.Dispose();
                openfile = null;
                GC.Collect();
            }
        }

        private void button_Stop_Click(object sender, System.EventArgs e)
        {
            // This only raises the flag. The work loops see it at their next check, which the
            // click can reach only because they call DoEvents.
            FStop = true;
        }

        protected int DelegationID
        {
            get
            {
                // No selection, as with an empty list, gives 0. Otherwise the bound ID value is
                // converted through its string form.
                if ( object.ReferenceEquals( comboBox_Delegation.SelectedValue, null ) )
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt32( comboBox_Delegation.SelectedValue.ToString() );
                }
            }
        }

        protected int EventID
        {
            get
            {
                if ( object.ReferenceEquals( comboBox_Event.SelectedValue, null ) )
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt32( comboBox_Event.SelectedValue.ToString());
                }
            }
        }

        /// <summary>
        /// Requires DataFrame to be a CYSAVEXWorkFlowFrame; otherwise the as cast yields null and
        /// reading GameID throws NullReferenceException.
        /// </summary>
        public int GameID
        {
            get
            {
                // DataFrame is the athlete, team member or entry frame, each a
                // CYSAVEXWorkFlowFrame.
                return ( DataFrame as CYSAVEXWorkFlowFrame ).GameID;
            }
        }

        /// <summary>
        /// Derived forms return the query for one delegation/event pair, and its rows must carry
        /// the ID column that GetIDByRow reads.
        /// </summary>
        protected virtual string GetProcessListSQL( int ADelegationID, int AEventID )
        {
            return "";
        }

        /// <summary>
        /// 获取当前数据集row映射到的数据表记录的
        /// </summary>
        protected virtual string GetDataInfoByRow ( DataRow row )
        {
            return "";
        }

        /// <summary>
        /// 获取当前数据集row映射到的数据表记录的ID
        /// 如果不是程序的主表，需要在派生类中实现该方法
        /// </summary>
        protected virtual int GetIDByRow( DataRow row )
        {
            // The column name comes from the frame's table interface, not from the query. A query
            // must expose its ID under that name unless this method is overridden.
            return Convert.ToInt32( row[ this.DataSetFrame.TableIntf.ID.FieldName ].ToString() );
        }

        /// <summary>
        /// The default does nothing, so every row counts as a success.
        /// </summary>
        protected virtual void Process_ByRow ( int AID )
        {
            
        }

        public int OperCount
        {
            // Returns FOperCount, the success count of the last pair processed, not a total for
            // the run.
            get { return FOperCount; }
        }

    }
}
