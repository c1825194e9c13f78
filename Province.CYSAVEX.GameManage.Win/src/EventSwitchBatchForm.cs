/*
 * Copies one set of eleven open/close switches onto a chosen range of event records. The frame
 * constructor reads the current grid row's switch columns into Open/Close radio pairs: 0 checks
 * Open, and any other number checks Close. When OK is clicked, the scope radio decides which rows
 * supply event IDs. ProcessByID then writes the same eleven radio-derived values for each ID
 * through the inherited Connection, and the data set is refilled before the form closes. The
 * switch properties are the only link between the stored integers and the radio buttons.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Province.CYSAVEX.GameManage.Database;
using Synelix.Framework;
using Synelix.Framework.Win;

namespace Province.CYSAVEX.GameManage.Win
{
	/// <summary>
	/// A dialog built on WorkForm that uses the inherited DataFrame, DataSetFrame and Connection
	/// members.
	/// </summary>
	public class EventSwitchBatchForm : WorkForm
	{
		/// <summary>
		/// 供代码设计器支持所需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The four scope radios share one group box, so at most one is checked, and
		/// radioButton_All starts checked.
		/// </summary>
		public GroupBox groupBox_Scope;
		public RadioButton radioButton_Current;
		public RadioButton radioButton_Selected;
		public RadioButton radioButton_Page;
		public RadioButton radioButton_All;
		/// <summary>
		/// Each switch is a group box holding an Open/Close radio pair, so the two buttons exclude
		/// each other without touching other pairs.
		/// </summary>
		private GroupBox groupBox_EntryByEvent;
		private GroupBox groupBox_EntryByEventApply;
		private RadioButton radio_EntryByEvent_Apply_Close;
		private RadioButton radio_EntryByEvent_Apply_Open;
		private GroupBox groupBox_EntryByEventAdmin;
		private RadioButton radio_EntryByEvent_Admin_Close;
		private RadioButton radio_EntryByEvent_Admin_Open;
		private GroupBox groupBox_EntryByEventAudit;
		private RadioButton radio_EntryByEvent_Audit_Close;
		private RadioButton radio_EntryByEvent_Audit_Open;
		private GroupBox groupBox_EntryByName;
		private GroupBox groupBox_EntryByNameApply;
		private RadioButton radio_EntryByName_Apply_Close;
		private RadioButton radio_EntryByName_Apply_Open;
		private GroupBox groupBox_EntryByNameAdmin;
		private RadioButton radio_EntryByName_Admin_Close;
		private RadioButton radio_EntryByName_Admin_Open;
		private GroupBox groupBox_EntryByNameAudit;
		private RadioButton radio_EntryByName_Audit_Close;
		private RadioButton radio_EntryByName_Audit_Open;
		private GroupBox groupBox_Result;
		private GroupBox groupBox_ResultGather;
		private RadioButton radio_Result_Gather_Close;
		private RadioButton radio_Result_Gather_Open;
		private GroupBox groupBox_ResultManage;
		private RadioButton radio_Result_Manage_Close;
		private RadioButton radio_Result_Manage_Open;
		private GroupBox groupBox_Team;
		private GroupBox groupBox_TeamApply;
		private RadioButton radio_Team_Apply_Close;
		private RadioButton radio_Team_Apply_Open;
		private GroupBox groupBox_TeamAdmin;
		private RadioButton radio_Team_Admin_Close;
		private RadioButton radio_Team_Admin_Open;
		private GroupBox groupBox_TeamAudit;
		private RadioButton radio_Team_Audit_Close;
		private RadioButton radio_Team_Audit_Open;
		public Button button_Close;
		public Button button_OK;

		/// <summary>
		/// No frame is given here and ShowSwitchConfig is not called, so every pair keeps its
		/// designer default of Open.
		/// </summary>
		public EventSwitchBatchForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}


		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="frame"></param>
		public EventSwitchBatchForm(BSDataSetFrame frame)
			: base(frame)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Loading must follow InitializeComponent, because the property setters write to the
			// radio buttons it creates.
			ShowSwitchConfig();
		}

		/// <summary>
		/// Reads the eleven switch columns from the grid's current row. Grid and CurrentRow must be
		/// non-null, and each cell must hold text that Convert.ToInt32 can parse, or the
		/// constructor throws. For example, a cell holding "2" makes the setter check the Close
		/// button.
		/// </summary>
		private void ShowSwitchConfig()
		{
			this.TeamApplySwitch = Convert.ToInt32(this.Grid.CurrentRow.Cells[GameManageIntf.Event.TeamApplySwitch.FieldName].Value.ToString());
			this.TeamAuditSwitch = Convert.ToInt32(this.Grid.CurrentRow.Cells[GameManageIntf.Event.TeamAuditSwitch.FieldName].Value.ToString());
			this.TeamAdminSwitch = Convert.ToInt32(this.Grid.CurrentRow.Cells[GameManageIntf.Event.TeamAdminSwitch.FieldName].Value.ToString());

			this.EntryByNameApplySwitch = Convert.ToInt32(this.Grid.CurrentRow.Cells[GameManageIntf.Event.EntryByNameApplySwitch.FieldName].Value.ToString());
			this.EntryByNameAuditSwitch = Convert.ToInt32(this.Grid.CurrentRow.Cells[GameManageIntf.Event.EntryByNameAuditSwitch.FieldName].Value.ToString());
			this.EntryByNameAdminSwitch = Convert.ToInt32(this.Grid.CurrentRow.Cells[GameManageIntf.Event.EntryByNameAdminSwitch.FieldName].Value.ToString());
 
			this.EntryByEventApplySwitch = Convert.ToInt32(this.Grid.CurrentRow.Cells[GameManageIntf.Event.EntryByEventApplySwitch.FieldName].Value.ToString());
			this.EntryByEventAuditSwitch = Convert.ToInt32(this.Grid.CurrentRow.Cells[GameManageIntf.Event.EntryByEventAuditSwitch.FieldName].Value.ToString());
			this.EntryByEventAdminSwitch = Convert.ToInt32(this.Grid.CurrentRow.Cells[GameManageIntf.Event.EntryByEventAdminSwitch.FieldName].Value.ToString());
 
			this.ResultGatherSwitch = Convert.ToInt32(this.Grid.CurrentRow.Cells[GameManageIntf.Event.ResultGatherSwitch.FieldName].Value.ToString());
			this.ResultManageSwitch = Convert.ToInt32(this.Grid.CurrentRow.Cells[GameManageIntf.Event.ResultManageSwitch.FieldName].Value.ToString());
		 
		}

		/// <summary>
		/// 设置工作状态
		/// </summary>
		/// <param name="IsWorking">True表示是正在批量处理,False表示处理结束</param>
		protected virtual void SetWorkState(bool IsWorking)
		{
			// The scope choice and the Close button follow IsWorking, so neither can be used while
			// rows are being processed.
			groupBox_Scope.Enabled	= !IsWorking;
			this.button_OK.Enabled	= false;
			this.button_Close.Enabled    = !IsWorking;
		}

		private void ProcessByCurrent()
		{
			// Applies the switches only to the event ID in the grid's current row.
			this.ProcessByID(Convert.ToInt32(this.Grid.CurrentRow.Cells[GameManageIntf.Event.ID.FieldName].Value.ToString()));
		}

		private void ProcessBySelected()
		{
			// Checked rows are processed only when the frame's work form is a BrowseForm.
			// Otherwise nothing is written, but the OK handler still refreshes and closes.
			if( !( this.DataFrame.WorkForm is BrowseForm ) )
			{ 
				return;
			}

			// Each checked grid row contributes one event ID, and an empty CheckedList writes
			// nothing.
			for(int i=0; i< this.Grid.CheckedList.Count; i++)
			{
				this.ProcessByID(Convert.ToInt32(this.Grid.CheckedList[i].Cells[GameManageIntf.Event.ID.FieldName].Value.ToString()));
			}
		}

		private void ProcessByPage()
		{
			// PageTable holds the rows of the shown page; if it has none, nothing is written.
			if( this.DataSetFrame.PageTable.Rows.Count == 0 )
			{
				return;
			}

			for(int i=0; i< this.DataSetFrame.PageTable.Rows.Count; i++)
			{
				this.ProcessByID(Convert.ToInt32(this.DataSetFrame.PageTable.Rows[i][GameManageIntf.Event.ID.FieldName].ToString()));
			}
		}

		private void ProcessByAll()
		{
			// Tables[0] of LocalDataSet is read instead of PageTable, so every loaded row is
			// covered, not just the visible page.
			if( this.DataSetFrame.LocalDataSet.Tables[0].Rows.Count == 0 )
			{
				return;
			}

			for(int i=0; i< this.DataSetFrame.LocalDataSet.Tables[0].Rows.Count; i++)
			{
				this.ProcessByID(Convert.ToInt32(this.DataSetFrame.LocalDataSet.Tables[0].Rows[i][GameManageIntf.Event.ID.FieldName].ToString()));
			}
		}

		private void ProcessByID(int AID)
		{
			// Every targeted ID receives the same eleven values, read from the radio buttons at
			// the time of the call, in the order team, entry by name, entry by event, result. If
			// one call throws, the IDs handled before it have already been passed to SwitchConfig.
			GameManageIntf.Event.SwitchConfig(Connection, AID,
				TeamApplySwitch, TeamAuditSwitch, TeamAdminSwitch,
				EntryByNameApplySwitch, EntryByNameAuditSwitch, EntryByNameAdminSwitch,
				EntryByEventApplySwitch, EntryByEventAuditSwitch, EntryByEventAdminSwitch,
				ResultGatherSwitch, ResultManageSwitch);
		}

		/// <summary>
		/// Returns null when there is no DataFrame or its work control is not a FrameGridView.
		/// ShowSwitchConfig, ProcessByCurrent and ProcessBySelected use it directly, so they need
		/// such a grid to be present.
		/// </summary>
		public FrameGridView Grid
		{
			get
			{
				if( DataFrame != null )
				{
					if( DataFrame.WorkControl is FrameGridView )
					{
						return DataFrame.WorkControl as FrameGridView;
					}
				}

				return null;
			}
		}

		/// <summary>
		/// Maps the radio pair to an integer: 0 when Open is checked, 1 otherwise. The setter
		/// treats 0 as open and every other value as closed, so a stored 2 is shown as Close and
		/// written back as 1. Both buttons are set explicitly so the pair always agrees with the
		/// value.
		/// </summary>
		protected int TeamApplySwitch
		{
			get
			{
				if (radio_Team_Apply_Open.Checked)
					return 0;
				return 1;
			}
			set {
				radio_Team_Apply_Open.Checked = ( value == 0 );
				radio_Team_Apply_Close.Checked = ! ( value == 0 );
			}
		}

		protected int TeamAuditSwitch
		{
			get
			{
				if (radio_Team_Audit_Open.Checked)
					return 0;
				return 1;
			}
			set
			{
				radio_Team_Audit_Open.Checked = (value == 0);
				radio_Team_Audit_Close.Checked = !(value == 0);
			}
		}

		protected int TeamAdminSwitch
		{
			get
			{
				if (radio_Team_Admin_Open.Checked)
					return 0;
				return 1;
			}
			set
			{
				radio_Team_Admin_Open.Checked = (value == 0);
				radio_Team_Admin_Close.Checked = !(value == 0);
			}
		}

		/// <summary>
		/// Same 0 = open, 1 = closed mapping as the team switches, applied to the entry-by-name
		/// apply pair.
		/// </summary>
		protected int EntryByNameApplySwitch
		{
			get
			{
				if (radio_EntryByName_Apply_Open.Checked)
					return 0;
				return 1;
			}
			set
			{
				radio_EntryByName_Apply_Open.Checked = (value == 0);
				radio_EntryByName_Apply_Close.Checked = !(value == 0);
			}
		}

		protected int EntryByNameAuditSwitch
		{
			get
			{
				if (radio_EntryByName_Audit_Open.Checked)
					return 0;
				return 1;
			}
			set
			{
				radio_EntryByName_Audit_Open.Checked = (value == 0);
				radio_EntryByName_Audit_Close.Checked = !(value == 0);
			}
		}

		protected int EntryByNameAdminSwitch
		{
			get
			{
				if (radio_EntryByName_Admin_Open.Checked)
					return 0;
				return 1;
			}
			set
			{
				radio_EntryByName_Admin_Open.Checked = (value == 0);
				radio_EntryByName_Admin_Close.Checked = !(value == 0);
			}
		}

		/// <summary>
		/// Same mapping, for the entry-by-event apply pair.
		/// </summary>
		protected int EntryByEventApplySwitch
		{
			get
			{
				if (radio_EntryByEvent_Apply_Open.Checked)
					return 0;
				return 1;
			}
			set
			{
				radio_EntryByEvent_Apply_Open.Checked = (value == 0);
				radio_EntryByEvent_Apply_Close.Checked = !(value == 0);
			}
		}

		protected int EntryByEventAuditSwitch
		{
			get
			{
				if (radio_EntryByEvent_Audit_Open.Checked)
					return 0;
				return 1;
			}
			set
			{
				radio_EntryByEvent_Audit_Open.Checked = (value == 0);
				radio_EntryByEvent_Audit_Close.Checked = !(value == 0);
			}
		}

		protected int EntryByEventAdminSwitch
		{
			get
			{
				if (radio_EntryByEvent_Admin_Open.Checked)
					return 0;
				return 1;
			}
			set
			{
				radio_EntryByEvent_Admin_Open.Checked = (value == 0);
				radio_EntryByEvent_Admin_Close.Checked = !(value == 0);
			}
		}

		/// <summary>
		/// Same mapping, for the result gather pair; only two result switches exist, with no audit
		/// or admin pair.
		/// </summary>
		protected int ResultGatherSwitch
		{
			get
			{
				if (radio_Result_Gather_Open.Checked)
					return 0;
				return 1;
			}
			set
			{
				radio_Result_Gather_Open.Checked = (value == 0);
				radio_Result_Gather_Close.Checked = !(value == 0);
			}
		}

		protected int ResultManageSwitch
		{
			get
			{
				if (radio_Result_Manage_Open.Checked)
					return 0;
				return 1;
			}
			set
			{
				radio_Result_Manage_Open.Checked = (value == 0);
				radio_Result_Manage_Close.Checked = !(value == 0);
			}
		}

		#region 按钮事件

		private void button_OK_Click(object sender, System.EventArgs e)
		{
			SetWorkState(true);

			try
			{
				// The scope radios are tested in the order All, Page, Selected, Current, and since
				// they share one group only one branch runs. If none is checked, no row is written
				// but the data set is still refilled.
				if( this.radioButton_All.Checked )
				{
					ProcessByAll();
				}
				else if( this.radioButton_Page.Checked )
				{
					ProcessByPage();
				}
				else if( this.radioButton_Selected.Checked )
				{
					ProcessBySelected();
				}
				else if( this.radioButton_Current.Checked )
				{
					ProcessByCurrent();
				}

				// Reloads the frame's data so the grid shows the new switch values. Both this call
				// and Close are skipped if any ProcessBy call throws.
				this.DataSetFrame.FillDataSet();
				this.Close();
			} 
			finally
			{
				// Runs on success and on exception alike, so a thrown error leaves the scope box
				// and Close button enabled again.
				SetWorkState(false);
			}
		}

		#endregion //按钮事件

		/// <summary>
		/// Releases the designer container only when disposing is true, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Every Open radio starts checked, and AcceptButton binds Enter to OK. button_Close
		/// returns DialogResult.Cancel and is the CancelButton, so Esc acts like it; it has no
		/// Click handler of its own.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox_Scope = new System.Windows.Forms.GroupBox();
			this.radioButton_Current = new System.Windows.Forms.RadioButton();
			this.radioButton_Selected = new System.Windows.Forms.RadioButton();
			this.radioButton_Page = new System.Windows.Forms.RadioButton();
			this.radioButton_All = new System.Windows.Forms.RadioButton();
			this.groupBox_EntryByEvent = new System.Windows.Forms.GroupBox();
			this.groupBox_EntryByEventApply = new System.Windows.Forms.GroupBox();
			this.radio_EntryByEvent_Apply_Close = new System.Windows.Forms.RadioButton();
			this.radio_EntryByEvent_Apply_Open = new System.Windows.Forms.RadioButton();
			this.groupBox_EntryByEventAdmin = new System.Windows.Forms.GroupBox();
			this.radio_EntryByEvent_Admin_Close = new System.Windows.Forms.RadioButton();
			this.radio_EntryByEvent_Admin_Open = new System.Windows.Forms.RadioButton();
			this.groupBox_EntryByEventAudit = new System.Windows.Forms.GroupBox();
			this.radio_EntryByEvent_Audit_Close = new System.Windows.Forms.RadioButton();
			this.radio_EntryByEvent_Audit_Open = new System.Windows.Forms.RadioButton();
			this.groupBox_EntryByName = new System.Windows.Forms.GroupBox();
			this.groupBox_EntryByNameApply = new System.Windows.Forms.GroupBox();
			this.radio_EntryByName_Apply_Close = new System.Windows.Forms.RadioButton();
			this.radio_EntryByName_Apply_Open = new System.Windows.Forms.RadioButton();
			this.groupBox_EntryByNameAdmin = new System.Windows.Forms.GroupBox();
			this.radio_EntryByName_Admin_Close = new System.Windows.Forms.RadioButton();
			this.radio_EntryByName_Admin_Open = new System.Windows.Forms.RadioButton();
			this.groupBox_EntryByNameAudit = new System.Windows.Forms.GroupBox();
			this.radio_EntryByName_Audit_Close = new System.Windows.Forms.RadioButton();
			this.radio_EntryByName_Audit_Open = new System.Windows.Forms.RadioButton();
			this.groupBox_Result = new System.Windows.Forms.GroupBox();
			this.groupBox_ResultGather = new System.Windows.Forms.GroupBox();
			this.radio_Result_Gather_Close = new System.Windows.Forms.RadioButton();
			this.radio_Result_Gather_Open = new System.Windows.Forms.RadioButton();
			this.groupBox_ResultManage = new System.Windows.Forms.GroupBox();
			this.radio_Result_Manage_Close = new System.Windows.Forms.RadioButton();
			this.radio_Result_Manage_Open = new System.Windows.Forms.RadioButton();
			this.groupBox_Team = new System.Windows.Forms.GroupBox();
			this.groupBox_TeamApply = new System.Windows.Forms.GroupBox();
			this.radio_Team_Apply_Close = new System.Windows.Forms.RadioButton();
			this.radio_Team_Apply_Open = new System.Windows.Forms.RadioButton();
			this.groupBox_TeamAdmin = new System.Windows.Forms.GroupBox();
			this.radio_Team_Admin_Close = new System.Windows.Forms.RadioButton();
			this.radio_Team_Admin_Open = new System.Windows.Forms.RadioButton();
			this.groupBox_TeamAudit = new System.Windows.Forms.GroupBox();
			this.radio_Team_Audit_Close = new System.Windows.Forms.RadioButton();
			this.radio_Team_Audit_Open = new System.Windows.Forms.RadioButton();
			this.button_Close = new System.Windows.Forms.Button();
			this.button_OK = new System.Windows.Forms.Button();
			this.groupBox_Scope.SuspendLayout();
			this.groupBox_EntryByEvent.SuspendLayout();
			this.groupBox_EntryByEventApply.SuspendLayout();
			this.groupBox_EntryByEventAdmin.SuspendLayout();
			this.groupBox_EntryByEventAudit.SuspendLayout();
			this.groupBox_EntryByName.SuspendLayout();
			this.groupBox_EntryByNameApply.SuspendLayout();
			this.groupBox_EntryByNameAdmin.SuspendLayout();
			this.groupBox_EntryByNameAudit.SuspendLayout();
			this.groupBox_Result.SuspendLayout();
			this.groupBox_ResultGather.SuspendLayout();
			this.groupBox_ResultManage.SuspendLayout();
			this.groupBox_Team.SuspendLayout();
			this.groupBox_TeamApply.SuspendLayout();
			this.groupBox_TeamAdmin.SuspendLayout();
			this.groupBox_TeamAudit.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_Scope
			// 
			this.groupBox_Scope.Controls.Add(this.radioButton_Current);
			this.groupBox_Scope.Controls.Add(this.radioButton_Selected);
			this.groupBox_Scope.Controls.Add(this.radioButton_Page);
			this.groupBox_Scope.Controls.Add(this.radioButton_All);
			this.groupBox_Scope.Location = new System.Drawing.Point(16, 12);
			this.groupBox_Scope.Name = "groupBox_Scope";
			this.groupBox_Scope.Size = new System.Drawing.Size(450, 59);
			this.groupBox_Scope.TabIndex = 0;
			this.groupBox_Scope.TabStop = false;
			this.groupBox_Scope.Text = "处理范围";
			// 
			// radioButton_Current
			// 
			this.radioButton_Current.AutoSize = true;
			this.radioButton_Current.Location = new System.Drawing.Point(362, 26);
			this.radioButton_Current.Name = "radioButton_Current";
			this.radioButton_Current.Size = new System.Drawing.Size(71, 16);
			this.radioButton_Current.TabIndex = 3;
			this.radioButton_Current.Text = "当前数据";
			this.radioButton_Current.UseVisualStyleBackColor = true;
			// 
			// radioButton_Selected
			// 
			this.radioButton_Selected.AutoSize = true;
			this.radioButton_Selected.Location = new System.Drawing.Point(248, 26);
			this.radioButton_Selected.Name = "radioButton_Selected";
			this.radioButton_Selected.Size = new System.Drawing.Size(71, 16);
			this.radioButton_Selected.TabIndex = 2;
			this.radioButton_Selected.Text = "选中数据";
			this.radioButton_Selected.UseVisualStyleBackColor = true;
			// 
			// radioButton_Page
			// 
			this.radioButton_Page.AutoSize = true;
			this.radioButton_Page.Location = new System.Drawing.Point(134, 26);
			this.radioButton_Page.Name = "radioButton_Page";
			this.radioButton_Page.Size = new System.Drawing.Size(71, 16);
			this.radioButton_Page.TabIndex = 1;
			this.radioButton_Page.Text = "本页数据";
			this.radioButton_Page.UseVisualStyleBackColor = true;
			// 
			// radioButton_All
			// 
			this.radioButton_All.AutoSize = true;
			this.radioButton_All.Checked = true;
			this.radioButton_All.Location = new System.Drawing.Point(20, 26);
			this.radioButton_All.Name = "radioButton_All";
			this.radioButton_All.Size = new System.Drawing.Size(71, 16);
			this.radioButton_All.TabIndex = 0;
			this.radioButton_All.TabStop = true;
			this.radioButton_All.Text = "全部数据";
			this.radioButton_All.UseVisualStyleBackColor = true;
			// 
			// groupBox_EntryByEvent
			// 
			this.groupBox_EntryByEvent.Controls.Add(this.groupBox_EntryByEventApply);
			this.groupBox_EntryByEvent.Controls.Add(this.groupBox_EntryByEventAdmin);
			this.groupBox_EntryByEvent.Controls.Add(this.groupBox_EntryByEventAudit);
			this.groupBox_EntryByEvent.Location = new System.Drawing.Point(16, 272);
			this.groupBox_EntryByEvent.Name = "groupBox_EntryByEvent";
			this.groupBox_EntryByEvent.Size = new System.Drawing.Size(450, 87);
			this.groupBox_EntryByEvent.TabIndex = 3;
			this.groupBox_EntryByEvent.TabStop = false;
			this.groupBox_EntryByEvent.Text = "运动员报项开关";
			// 
			// groupBox_EntryByEventApply
			// 
			this.groupBox_EntryByEventApply.Controls.Add(this.radio_EntryByEvent_Apply_Close);
			this.groupBox_EntryByEventApply.Controls.Add(this.radio_EntryByEvent_Apply_Open);
			this.groupBox_EntryByEventApply.Location = new System.Drawing.Point(13, 20);
			this.groupBox_EntryByEventApply.Name = "groupBox_EntryByEventApply";
			this.groupBox_EntryByEventApply.Size = new System.Drawing.Size(131, 50);
			this.groupBox_EntryByEventApply.TabIndex = 0;
			this.groupBox_EntryByEventApply.TabStop = false;
			this.groupBox_EntryByEventApply.Text = "申请开关";
			// 
			// radio_EntryByEvent_Apply_Close
			// 
			this.radio_EntryByEvent_Apply_Close.AutoSize = true;
			this.radio_EntryByEvent_Apply_Close.Location = new System.Drawing.Point(78, 20);
			this.radio_EntryByEvent_Apply_Close.Name = "radio_EntryByEvent_Apply_Close";
			this.radio_EntryByEvent_Apply_Close.Size = new System.Drawing.Size(47, 16);
			this.radio_EntryByEvent_Apply_Close.TabIndex = 1;
			this.radio_EntryByEvent_Apply_Close.Text = "关闭";
			this.radio_EntryByEvent_Apply_Close.UseVisualStyleBackColor = true;
			// 
			// radio_EntryByEvent_Apply_Open
			// 
			this.radio_EntryByEvent_Apply_Open.AutoSize = true;
			this.radio_EntryByEvent_Apply_Open.Checked = true;
			this.radio_EntryByEvent_Apply_Open.Location = new System.Drawing.Point(10, 20);
			this.radio_EntryByEvent_Apply_Open.Name = "radio_EntryByEvent_Apply_Open";
			this.radio_EntryByEvent_Apply_Open.Size = new System.Drawing.Size(47, 16);
			this.radio_EntryByEvent_Apply_Open.TabIndex = 0;
			this.radio_EntryByEvent_Apply_Open.TabStop = true;
			this.radio_EntryByEvent_Apply_Open.Text = "开启";
			this.radio_EntryByEvent_Apply_Open.UseVisualStyleBackColor = true;
			// 
			// groupBox_EntryByEventAdmin
			// 
			this.groupBox_EntryByEventAdmin.Controls.Add(this.radio_EntryByEvent_Admin_Close);
			this.groupBox_EntryByEventAdmin.Controls.Add(this.radio_EntryByEvent_Admin_Open);
			this.groupBox_EntryByEventAdmin.Location = new System.Drawing.Point(303, 20);
			this.groupBox_EntryByEventAdmin.Name = "groupBox_EntryByEventAdmin";
			this.groupBox_EntryByEventAdmin.Size = new System.Drawing.Size(131, 50);
			this.groupBox_EntryByEventAdmin.TabIndex = 2;
			this.groupBox_EntryByEventAdmin.TabStop = false;
			this.groupBox_EntryByEventAdmin.Text = "管理开关";
			// 
			// radio_EntryByEvent_Admin_Close
			// 
			this.radio_EntryByEvent_Admin_Close.AutoSize = true;
			this.radio_EntryByEvent_Admin_Close.Location = new System.Drawing.Point(78, 20);
			this.radio_EntryByEvent_Admin_Close.Name = "radio_EntryByEvent_Admin_Close";
			this.radio_EntryByEvent_Admin_Close.Size = new System.Drawing.Size(47, 16);
			this.radio_EntryByEvent_Admin_Close.TabIndex = 1;
			this.radio_EntryByEvent_Admin_Close.Text = "关闭";
			this.radio_EntryByEvent_Admin_Close.UseVisualStyleBackColor = true;
			// 
			// radio_EntryByEvent_Admin_Open
			// 
			this.radio_EntryByEvent_Admin_Open.AutoSize = true;
			this.radio_EntryByEvent_Admin_Open.Checked = true;
			this.radio_EntryByEvent_Admin_Open.Location = new System.Drawing.Point(10, 20);
			this.radio_EntryByEvent_Admin_Open.Name = "radio_EntryByEvent_Admin_Open";
			this.radio_EntryByEvent_Admin_Open.Size = new System.Drawing.Size(47, 16);
			this.radio_EntryByEvent_Admin_Open.TabIndex = 0;
			this.radio_EntryByEvent_Admin_Open.TabStop = true;
			this.radio_EntryByEvent_Admin_Open.Text = "开启";
			this.radio_EntryByEvent_Admin_Open.UseVisualStyleBackColor = true;
			// 
			// groupBox_EntryByEventAudit
			// 
			this.groupBox_EntryByEventAudit.Controls.Add(this.radio_EntryByEvent_Audit_Close);
			this.groupBox_EntryByEventAudit.Controls.Add(this.radio_EntryByEvent_Audit_Open);
			this.groupBox_EntryByEventAudit.Location = new System.Drawing.Point(158, 20);
			this.groupBox_EntryByEventAudit.Name = "groupBox_EntryByEventAudit";
			this.groupBox_EntryByEventAudit.Size = new System.Drawing.Size(131, 50);
			this.groupBox_EntryByEventAudit.TabIndex = 1;
			this.groupBox_EntryByEventAudit.TabStop = false;
			this.groupBox_EntryByEventAudit.Text = "审核开关";
			// 
			// radio_EntryByEvent_Audit_Close
			// 
			this.radio_EntryByEvent_Audit_Close.AutoSize = true;
			this.radio_EntryByEvent_Audit_Close.Location = new System.Drawing.Point(78, 20);
			this.radio_EntryByEvent_Audit_Close.Name = "radio_EntryByEvent_Audit_Close";
			this.radio_EntryByEvent_Audit_Close.Size = new System.Drawing.Size(47, 16);
			this.radio_EntryByEvent_Audit_Close.TabIndex = 1;
			this.radio_EntryByEvent_Audit_Close.Text = "关闭";
			this.radio_EntryByEvent_Audit_Close.UseVisualStyleBackColor = true;
			// 
			// radio_EntryByEvent_Audit_Open
			// 
			this.radio_EntryByEvent_Audit_Open.AutoSize = true;
			this.radio_EntryByEvent_Audit_Open.Checked = true;
			this.radio_EntryByEvent_Audit_Open.Location = new System.Drawing.Point(10, 20);
			this.radio_EntryByEvent_Audit_Open.Name = "radio_EntryByEvent_Audit_Open";
			this.radio_EntryByEvent_Audit_Open.Size = new System.Drawing.Size(47, 16);
			this.radio_EntryByEvent_Audit_Open.TabIndex = 0;
			this.radio_EntryByEvent_Audit_Open.TabStop = true;
			this.radio_EntryByEvent_Audit_Open.Text = "开启";
			this.radio_EntryByEvent_Audit_Open.UseVisualStyleBackColor = true;
			// 
			// groupBox_EntryByName
			// 
			this.groupBox_EntryByName.Controls.Add(this.groupBox_EntryByNameApply);
			this.groupBox_EntryByName.Controls.Add(this.groupBox_EntryByNameAdmin);
			this.groupBox_EntryByName.Controls.Add(this.groupBox_EntryByNameAudit);
			this.groupBox_EntryByName.Location = new System.Drawing.Point(16, 176);
			this.groupBox_EntryByName.Name = "groupBox_EntryByName";
			this.groupBox_EntryByName.Size = new System.Drawing.Size(450, 87);
			this.groupBox_EntryByName.TabIndex = 2;
			this.groupBox_EntryByName.TabStop = false;
			this.groupBox_EntryByName.Text = "运动员报名开关";
			// 
			// groupBox_EntryByNameApply
			// 
			this.groupBox_EntryByNameApply.Controls.Add(this.radio_EntryByName_Apply_Close);
			this.groupBox_EntryByNameApply.Controls.Add(this.radio_EntryByName_Apply_Open);
			this.groupBox_EntryByNameApply.Location = new System.Drawing.Point(13, 20);
			this.groupBox_EntryByNameApply.Name = "groupBox_EntryByNameApply";
			this.groupBox_EntryByNameApply.Size = new System.Drawing.Size(131, 50);
			this.groupBox_EntryByNameApply.TabIndex = 0;
			this.groupBox_EntryByNameApply.TabStop = false;
			this.groupBox_EntryByNameApply.Text = "申请开关";
			// 
			// radio_EntryByName_Apply_Close
			// 
			this.radio_EntryByName_Apply_Close.AutoSize = true;
			this.radio_EntryByName_Apply_Close.Location = new System.Drawing.Point(78, 20);
			this.radio_EntryByName_Apply_Close.Name = "radio_EntryByName_Apply_Close";
			this.radio_EntryByName_Apply_Close.Size = new System.Drawing.Size(47, 16);
			this.radio_EntryByName_Apply_Close.TabIndex = 1;
			this.radio_EntryByName_Apply_Close.Text = "关闭";
			this.radio_EntryByName_Apply_Close.UseVisualStyleBackColor = true;
			// 
			// radio_EntryByName_Apply_Open
			// 
			this.radio_EntryByName_Apply_Open.AutoSize = true;
			this.radio_EntryByName_Apply_Open.Checked = true;
			this.radio_EntryByName_Apply_Open.Location = new System.Drawing.Point(10, 20);
			this.radio_EntryByName_Apply_Open.Name = "radio_EntryByName_Apply_Open";
			this.radio_EntryByName_Apply_Open.Size = new System.Drawing.Size(47, 16);
			this.radio_EntryByName_Apply_Open.TabIndex = 0;
			this.radio_EntryByName_Apply_Open.TabStop = true;
			this.radio_EntryByName_Apply_Open.Text = "开启";
			this.radio_EntryByName_Apply_Open.UseVisualStyleBackColor = true;
			// 
			// groupBox_EntryByNameAdmin
			// 
			this.groupBox_EntryByNameAdmin.Controls.Add(this.radio_EntryByName_Admin_Close);
			this.groupBox_EntryByNameAdmin.Controls.Add(this.radio_EntryByName_Admin_Open);
			this.groupBox_EntryByNameAdmin.Location = new System.Drawing.Point(303, 20);
			this.groupBox_EntryByNameAdmin.Name = "groupBox_EntryByNameAdmin";
			this.groupBox_EntryByNameAdmin.Size = new System.Drawing.Size(131, 50);
			this.groupBox_EntryByNameAdmin.TabIndex = 2;
			this.groupBox_EntryByNameAdmin.TabStop = false;
			this.groupBox_EntryByNameAdmin.Text = "管理开关";
			// 
			// radio_EntryByName_Admin_Close
			// 
			this.radio_EntryByName_Admin_Close.AutoSize = true;
			this.radio_EntryByName_Admin_Close.Location = new System.Drawing.Point(78, 20);
			this.radio_EntryByName_Admin_Close.Name = "radio_EntryByName_Admin_Close";
			this.radio_EntryByName_Admin_Close.Size = new System.Drawing.Size(47, 16);
			this.radio_EntryByName_Admin_Close.TabIndex = 1;
			this.radio_EntryByName_Admin_Close.Text = "关闭";
			this.radio_EntryByName_Admin_Close.UseVisualStyleBackColor = true;
			// 
			// radio_EntryByName_Admin_Open
			// 
			this.radio_EntryByName_Admin_Open.AutoSize = true;
			this.radio_EntryByName_Admin_Open.Checked = true;
			this.radio_EntryByName_Admin_Open.Location = new System.Drawing.Point(10, 20);
			this.radio_EntryByName_Admin_Open.Name = "radio_EntryByName_Admin_Open";
			this.radio_EntryByName_Admin_Open.Size = new System.Drawing.Size(47, 16);
			this.radio_EntryByName_Admin_Open.TabIndex = 0;
			this.radio_EntryByName_Admin_Open.TabStop = true;
			this.radio_EntryByName_Admin_Open.Text = "开启";
			this.radio_EntryByName_Admin_Open.UseVisualStyleBackColor = true;
			// 
			// groupBox_EntryByNameAudit
			// 
			this.groupBox_EntryByNameAudit.Controls.Add(this.radio_EntryByName_Audit_Close);
			this.groupBox_EntryByNameAudit.Controls.Add(this.radio_EntryByName_Audit_Open);
			this.groupBox_EntryByNameAudit.Location = new System.Drawing.Point(158, 20);
			this.groupBox_EntryByNameAudit.Name = "groupBox_EntryByNameAudit";
			this.groupBox_EntryByNameAudit.Size = new System.Drawing.Size(131, 50);
			this.groupBox_EntryByNameAudit.TabIndex = 1;
			this.groupBox_EntryByNameAudit.TabStop = false;
			this.groupBox_EntryByNameAudit.Text = "审核开关";
			// 
			// radio_EntryByName_Audit_Close
			// 
			this.radio_EntryByName_Audit_Close.AutoSize = true;
			this.radio_EntryByName_Audit_Close.Location = new System.Drawing.Point(78, 20);
			this.radio_EntryByName_Audit_Close.Name = "radio_EntryByName_Audit_Close";
			this.radio_EntryByName_Audit_Close.Size = new System.Drawing.Size(47, 16);
			this.radio_EntryByName_Audit_Close.TabIndex = 1;
			this.radio_EntryByName_Audit_Close.Text = "关闭";
			this.radio_EntryByName_Audit_Close.UseVisualStyleBackColor = true;
			// 
			// radio_EntryByName_Audit_Open
			// 
			this.radio_EntryByName_Audit_Open.AutoSize = true;
			this.radio_EntryByName_Audit_Open.Checked = true;
			this.radio_EntryByName_Audit_Open.Location = new System.Drawing.Point(10, 20);
			this.radio_EntryByName_Audit_Open.Name = "radio_EntryByName_Audit_Open";
			this.radio_EntryByName_Audit_Open.Size = new System.Drawing.Size(47, 16);
			this.radio_EntryByName_Audit_Open.TabIndex = 0;
			this.radio_EntryByName_Audit_Open.TabStop = true;
			this.radio_EntryByName_Audit_Open.Text = "开启";
			this.radio_EntryByName_Audit_Open.UseVisualStyleBackColor = true;
			// 
			// groupBox_Result
			// 
			this.groupBox_Result.Controls.Add(this.groupBox_ResultGather);
			this.groupBox_Result.Controls.Add(this.groupBox_ResultManage);
			this.groupBox_Result.Location = new System.Drawing.Point(16, 368);
			this.groupBox_Result.Name = "groupBox_Result";
			this.groupBox_Result.Size = new System.Drawing.Size(450, 87);
			this.groupBox_Result.TabIndex = 4;
			this.groupBox_Result.TabStop = false;
			this.groupBox_Result.Text = "成绩管理";
			// 
			// groupBox_ResultGather
			// 
			this.groupBox_ResultGather.Controls.Add(this.radio_Result_Gather_Close);
			this.groupBox_ResultGather.Controls.Add(this.radio_Result_Gather_Open);
			this.groupBox_ResultGather.Location = new System.Drawing.Point(13, 20);
			this.groupBox_ResultGather.Name = "groupBox_ResultGather";
			this.groupBox_ResultGather.Size = new System.Drawing.Size(131, 50);
			this.groupBox_ResultGather.TabIndex = 0;
			this.groupBox_ResultGather.TabStop = false;
			this.groupBox_ResultGather.Text = "成绩采集";
			// 
			// radio_Result_Gather_Close
			// 
			this.radio_Result_Gather_Close.AutoSize = true;
			this.radio_Result_Gather_Close.Location = new System.Drawing.Point(78, 20);
			this.radio_Result_Gather_Close.Name = "radio_Result_Gather_Close";
			this.radio_Result_Gather_Close.Size = new System.Drawing.Size(47, 16);
			this.radio_Result_Gather_Close.TabIndex = 1;
			this.radio_Result_Gather_Close.Text = "关闭";
			this.radio_Result_Gather_Close.UseVisualStyleBackColor = true;
			// 
			// radio_Result_Gather_Open
			// 
			this.radio_Result_Gather_Open.AutoSize = true;
			this.radio_Result_Gather_Open.Checked = true;
			this.radio_Result_Gather_Open.Location = new System.Drawing.Point(10, 20);
			this.radio_Result_Gather_Open.Name = "radio_Result_Gather_Open";
			this.radio_Result_Gather_Open.Size = new System.Drawing.Size(47, 16);
			this.radio_Result_Gather_Open.TabIndex = 0;
			this.radio_Result_Gather_Open.TabStop = true;
			this.radio_Result_Gather_Open.Text = "开启";
			this.radio_Result_Gather_Open.UseVisualStyleBackColor = true;
			// 
			// groupBox_ResultManage
			// 
			this.groupBox_ResultManage.Controls.Add(this.radio_Result_Manage_Close);
			this.groupBox_ResultManage.Controls.Add(this.radio_Result_Manage_Open);
			this.groupBox_ResultManage.Location = new System.Drawing.Point(158, 20);
			this.groupBox_ResultManage.Name = "groupBox_ResultManage";
			this.groupBox_ResultManage.Size = new System.Drawing.Size(131, 50);
			this.groupBox_ResultManage.TabIndex = 1;
			this.groupBox_ResultManage.TabStop = false;
			this.groupBox_ResultManage.Text = "成绩管理";
			// 
			// radio_Result_Manage_Close
			// 
			this.radio_Result_Manage_Close.AutoSize = true;
			this.radio_Result_Manage_Close.Location = new System.Drawing.Point(78, 20);
			this.radio_Result_Manage_Close.Name = "radio_Result_Manage_Close";
			this.radio_Result_Manage_Close.Size = new System.Drawing.Size(47, 16);
			this.radio_Result_Manage_Close.TabIndex = 1;
			this.radio_Result_Manage_Close.Text = "关闭";
			this.radio_Result_Manage_Close.UseVisualStyleBackColor = true;
			// 
			// radio_Result_Manage_Open
			// 
			this.radio_Result_Manage_Open.AutoSize = true;
			this.radio_Result_Manage_Open.Checked = true;
			this.radio_Result_Manage_Open.Location = new System.Drawing.Point(10, 20);
			this.radio_Result_Manage_Open.Name = "radio_Result_Manage_Open";
			this.radio_Result_Manage_Open.Size = new System.Drawing.Size(47, 16);
			this.radio_Result_Manage_Open.TabIndex = 0;
			this.radio_Result_Manage_Open.TabStop = true;
			this.radio_Result_Manage_Open.Text = "开启";
			this.radio_Result_Manage_Open.UseVisualStyleBackColor = true;
			// 
			// groupBox_Team
			// 
			this.groupBox_Team.Controls.Add(this.groupBox_TeamApply);
			this.groupBox_Team.Controls.Add(this.groupBox_TeamAdmin);
			this.groupBox_Team.Controls.Add(this.groupBox_TeamAudit);
			this.groupBox_Team.Location = new System.Drawing.Point(16, 80);
			this.groupBox_Team.Name = "groupBox_Team";
			this.groupBox_Team.Size = new System.Drawing.Size(450, 87);
			this.groupBox_Team.TabIndex = 1;
			this.groupBox_Team.TabStop = false;
			this.groupBox_Team.Text = "队部人员注册";
			// 
			// groupBox_TeamApply
			// 
			this.groupBox_TeamApply.Controls.Add(this.radio_Team_Apply_Close);
			this.groupBox_TeamApply.Controls.Add(this.radio_Team_Apply_Open);
			this.groupBox_TeamApply.Location = new System.Drawing.Point(13, 22);
			this.groupBox_TeamApply.Name = "groupBox_TeamApply";
			this.groupBox_TeamApply.Size = new System.Drawing.Size(131, 50);
			this.groupBox_TeamApply.TabIndex = 0;
			this.groupBox_TeamApply.TabStop = false;
			this.groupBox_TeamApply.Text = "申请开关";
			// 
			// radio_Team_Apply_Close
			// 
			this.radio_Team_Apply_Close.AutoSize = true;
			this.radio_Team_Apply_Close.Location = new System.Drawing.Point(78, 20);
			this.radio_Team_Apply_Close.Name = "radio_Team_Apply_Close";
			this.radio_Team_Apply_Close.Size = new System.Drawing.Size(47, 16);
			this.radio_Team_Apply_Close.TabIndex = 1;
			this.radio_Team_Apply_Close.Text = "关闭";
			this.radio_Team_Apply_Close.UseVisualStyleBackColor = true;
			// 
			// radio_Team_Apply_Open
			// 
			this.radio_Team_Apply_Open.AutoSize = true;
			this.radio_Team_Apply_Open.Checked = true;
			this.radio_Team_Apply_Open.Location = new System.Drawing.Point(10, 20);
			this.radio_Team_Apply_Open.Name = "radio_Team_Apply_Open";
			this.radio_Team_Apply_Open.Size = new System.Drawing.Size(47, 16);
			this.radio_Team_Apply_Open.TabIndex = 0;
			this.radio_Team_Apply_Open.TabStop = true;
			this.radio_Team_Apply_Open.Text = "开启";
			this.radio_Team_Apply_Open.UseVisualStyleBackColor = true;
			// 
			// groupBox_TeamAdmin
			// 
			this.groupBox_TeamAdmin.Controls.Add(this.radio_Team_Admin_Close);
			this.groupBox_TeamAdmin.Controls.Add(this.radio_Team_Admin_Open);
			this.groupBox_TeamAdmin.Location = new System.Drawing.Point(303, 22);
			this.groupBox_TeamAdmin.Name = "groupBox_TeamAdmin";
			this.groupBox_TeamAdmin.Size = new System.Drawing.Size(131, 50);
			this.groupBox_TeamAdmin.TabIndex = 2;
			this.groupBox_TeamAdmin.TabStop = false;
			this.groupBox_TeamAdmin.Text = "管理开关";
			// 
			// radio_Team_Admin_Close
			// 
			this.radio_Team_Admin_Close.AutoSize = true;
			this.radio_Team_Admin_Close.Location = new System.Drawing.Point(78, 20);
			this.radio_Team_Admin_Close.Name = "radio_Team_Admin_Close";
			this.radio_Team_Admin_Close.Size = new System.Drawing.Size(47, 16);
			this.radio_Team_Admin_Close.TabIndex = 1;
			this.radio_Team_Admin_Close.Text = "关闭";
			this.radio_Team_Admin_Close.UseVisualStyleBackColor = true;
			// 
			// radio_Team_Admin_Open
			// 
			this.radio_Team_Admin_Open.AutoSize = true;
			this.radio_Team_Admin_Open.Checked = true;
			this.radio_Team_Admin_Open.Location = new System.Drawing.Point(10, 20);
			this.radio_Team_Admin_Open.Name = "radio_Team_Admin_Open";
			this.radio_Team_Admin_Open.Size = new System.Drawing.Size(47, 16);
			this.radio_Team_Admin_Open.TabIndex = 0;
			this.radio_Team_Admin_Open.TabStop = true;
			this.radio_Team_Admin_Open.Text = "开启";
			this.radio_Team_Admin_Open.UseVisualStyleBackColor = true;
			// 
			// groupBox_TeamAudit
			// 
			this.groupBox_TeamAudit.Controls.Add(this.radio_Team_Audit_Close);
			this.groupBox_TeamAudit.Controls.Add(this.radio_Team_Audit_Open);
			this.groupBox_TeamAudit.Location = new System.Drawing.Point(158, 22);
			this.groupBox_TeamAudit.Name = "groupBox_TeamAudit";
			this.groupBox_TeamAudit.Size = new System.Drawing.Size(131, 50);
			this.groupBox_TeamAudit.TabIndex = 1;
			this.groupBox_TeamAudit.TabStop = false;
			this.groupBox_TeamAudit.Text = "审核开关";
			// 
			// radio_Team_Audit_Close
			// 
			this.radio_Team_Audit_Close.AutoSize = true;
			this.radio_Team_Audit_Close.Location = new System.Drawing.Point(78, 20);
			this.radio_Team_Audit_Close.Name = "radio_Team_Audit_Close";
			this.radio_Team_Audit_Close.Size = new System.Drawing.Size(47, 16);
			this.radio_Team_Audit_Close.TabIndex = 1;
			this.radio_Team_Audit_Close.Text = "关闭";
			this.radio_Team_Audit_Close.UseVisualStyleBackColor = true;
			// 
			// radio_Team_Audit_Open
			// 
			this.radio_Team_Audit_Open.AutoSize = true;
			this.radio_Team_Audit_Open.Checked = true;
			this.radio_Team_Audit_Open.Location = new System.Drawing.Point(10, 20);
			this.radio_Team_Audit_Open.Name = "radio_Team_Audit_Open";
			this.radio_Team_Audit_Open.Size = new System.Drawing.Size(47, 16);
			this.radio_Team_Audit_Open.TabIndex = 0;
			this.radio_Team_Audit_Open.TabStop = true;
			this.radio_Team_Audit_Open.Text = "开启";
			this.radio_Team_Audit_Open.UseVisualStyleBackColor = true;
			// 
			// button_Close
			// 
			this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Close.ImageKey = "(无)";
			this.button_Close.Location = new System.Drawing.Point(386, 462);
			this.button_Close.Name = "button_Close";
			this.button_Close.Size = new System.Drawing.Size(80, 25);
			this.button_Close.TabIndex = 6;
			this.button_Close.Text = "关闭(&C)";
			this.button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_Close.UseVisualStyleBackColor = true;
			// 
			// button_OK
			// 
			this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_OK.ImageKey = "(无)";
			this.button_OK.Location = new System.Drawing.Point(300, 462);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(80, 25);
			this.button_OK.TabIndex = 5;
			this.button_OK.Text = "确定(&O)";
			this.button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// EventSwitchBatchForm
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button_Close;
			this.ClientSize = new System.Drawing.Size(483, 499);
			this.Controls.Add(this.button_Close);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.groupBox_EntryByEvent);
			this.Controls.Add(this.groupBox_EntryByName);
			this.Controls.Add(this.groupBox_Result);
			this.Controls.Add(this.groupBox_Team);
			this.Controls.Add(this.groupBox_Scope);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EventSwitchBatchForm";
			this.ShowIcon = false;
			this.Text = "批量处理开关";
			this.groupBox_Scope.ResumeLayout(false);
			this.groupBox_Scope.PerformLayout();
			this.groupBox_EntryByEvent.ResumeLayout(false);
			this.groupBox_EntryByEventApply.ResumeLayout(false);
			this.groupBox_EntryByEventApply.PerformLayout();
			this.groupBox_EntryByEventAdmin.ResumeLayout(false);
			this.groupBox_EntryByEventAdmin.PerformLayout();
			this.groupBox_EntryByEventAudit.ResumeLayout(false);
			this.groupBox_EntryByEventAudit.PerformLayout();
			this.groupBox_EntryByName.ResumeLayout(false);
			this.groupBox_EntryByNameApply.ResumeLayout(false);
			this.groupBox_EntryByNameApply.PerformLayout();
			this.groupBox_EntryByNameAdmin.ResumeLayout(false);
			this.groupBox_EntryByNameAdmin.PerformLayout();
			this.groupBox_EntryByNameAudit.ResumeLayout(false);
			this.groupBox_EntryByNameAudit.PerformLayout();
			this.groupBox_Result.ResumeLayout(false);
			this.groupBox_ResultGather.ResumeLayout(false);
			this.groupBox_ResultGather.PerformLayout();
			this.groupBox_ResultManage.ResumeLayout(false);
			this.groupBox_ResultManage.PerformLayout();
			this.groupBox_Team.ResumeLayout(false);
			this.groupBox_TeamApply.ResumeLayout(false);
			this.groupBox_TeamApply.PerformLayout();
			this.groupBox_TeamAdmin.ResumeLayout(false);
			this.groupBox_TeamAdmin.PerformLayout();
			this.groupBox_TeamAudit.ResumeLayout(false);
			this.groupBox_TeamAudit.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
