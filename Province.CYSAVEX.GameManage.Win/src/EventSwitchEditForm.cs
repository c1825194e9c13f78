/*
 * Edits the eleven per-event switches of the row selected in the inherited Grid, each shown as a
 * 开启/关闭 radio pair inside its own group box. Each protected int property maps its pair to a
 * number: 0 when 开启 is checked and 1 otherwise. DoShowData copies the event name and the eleven
 * switch columns from Grid.CurrentRow into those properties. DoUpdateData reads the properties
 * back and passes them, with the row's ID, to SwitchConfig on the frame cast to EventFrame. Until
 * DoShowData runs, every switch reads 0, because InitializeComponent checks every 开启 button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Framework.Win;

using Synelix.Database;

using static Province.CYSAVEX.GameManage.Database.GameManageIntf;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameManage.Database;
using static Game.Foundation.Database.FoundationIntf;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// Reuses the EditForm shell. Page1, Pages, EditPanel, BottomPanel and Button_Close come from
    /// the base class and are only resized and filled here.
    /// </summary>
    public class EventSwitchEditForm : EditForm
    {
        private System.ComponentModel.IContainer components;

        #region 控件定义部分

        /// <summary>
        /// Read-only display of the event name that DoShowData copies from the current grid row. It
        /// is never written back on save.
        /// </summary>
        TextBox textBox_Event;  
        Label label_Event;
        GroupBox groupBox_EntryByEvent;
        /// <summary>
        /// Each inner group box holds exactly one Open/Close pair because WinForms radio buttons
        /// exclude each other only within the same parent container. Two pairs in one box would let
        /// checking one switch clear another.
        /// </summary>
        GroupBox groupBox_EntryByEventApply;
        RadioButton radio_EntryByEvent_Apply_Close;
        RadioButton radio_EntryByEvent_Apply_Open;
        GroupBox groupBox_EntryByNameApply;
        RadioButton radio_EntryByName_Apply_Close;
        RadioButton radio_EntryByName_Apply_Open;
        GroupBox groupBox_EntryByEventAudit;
        RadioButton radio_EntryByEvent_Audit_Close;
        RadioButton radio_EntryByEvent_Audit_Open;
        GroupBox groupBox_EntryByNameAudit;
        RadioButton radio_EntryByName_Audit_Close;
        RadioButton radio_EntryByName_Audit_Open;
        GroupBox groupBox_Result;
        GroupBox groupBox_ResultGather;
        RadioButton radio_Result_Gather_Close;
        RadioButton radio_Result_Gather_Open;
        GroupBox groupBox_ResultManage;
        RadioButton radio_Result_Manage_Close;
        RadioButton radio_Result_Manage_Open;
        /// <summary>
        /// The outer boxes Team, EntryByName, EntryByEvent and Result only group the inner boxes
        /// visually and carry no value of their own.
        /// </summary>
        GroupBox groupBox_Team;
        GroupBox groupBox_TeamApply;
        RadioButton radio_Team_Apply_Close;
        RadioButton radio_Team_Apply_Open;
        GroupBox groupBox_TeamAudit;
        RadioButton radio_Team_Audit_Close;
        RadioButton radio_Team_Audit_Open;
        GroupBox groupBox_EntryByName;
        GroupBox groupBox_EntryByEventAdmin;
        RadioButton radio_EntryByEvent_Admin_Close;
        RadioButton radio_EntryByEvent_Admin_Open;
        GroupBox groupBox_EntryByNameAdmin;
        RadioButton radio_EntryByName_Admin_Close;
        RadioButton radio_EntryByName_Admin_Open;
        GroupBox groupBox_TeamAdmin;
        RadioButton radio_Team_Admin_Close;
        RadioButton radio_Team_Admin_Open;

        #endregion  // 控件定义部分
        public EventSwitchEditForm()
        {
            InitializeComponent();
        }

        public EventSwitchEditForm(BSFrame frame)
            : base(frame)
        {
            // InitializeComponent resizes and fills controls owned by the base form, so it relies
            // on the base constructor having created them first.
            InitializeComponent();
        }

        #region 开关属性

        /// <summary>
        /// 控制队部申请开关
        /// </summary>
        protected int TeamApplySwitch
        {
            get
            {
                // Only the 开启 button is tested. If neither button were checked, the getter would
                // still return 1.
                return radio_Team_Apply_Open.Checked ? 0 : 1;
            }
            set
            {
                // Example: value 0 checks 开启 and clears 关闭; value 1, 2 or -1 all check 关闭. Setting
                // both buttons keeps the pair consistent without depending on the automatic
                // exclusion.
                radio_Team_Apply_Open.Checked = (value == 0);
                radio_Team_Apply_Close.Checked = !(value == 0);
            }
        }

        /// <summary>
        /// 控制队部审核开关
        /// </summary>
        protected int TeamAuditSwitch
        {
            get
            {
                // Because the getter yields only 0 or 1, a stored value such as 2 is shown as 关闭
                // and comes back as 1 after a show-and-save round trip.
                return radio_Team_Audit_Open.Checked ? 0 : 1;
            }
            set
            {
                radio_Team_Audit_Open.Checked = (value == 0);
                radio_Team_Audit_Close.Checked = !(value == 0);
            }
        }

        /// <summary>
        /// 控制队部管理开关
        /// </summary>
        protected int TeamAdminSwitch
        {
            get
            {
                // Same 0-or-1 mapping as the other switches. This pair lives in
                // groupBox_TeamAdmin, so it is independent of the apply and audit pairs beside it.
                return radio_Team_Admin_Open.Checked ? 0 : 1;
            }
            set
            {
                radio_Team_Admin_Open.Checked = (value == 0);
                radio_Team_Admin_Close.Checked = !(value == 0);
            }
        }
        /// <summary>
        /// 控制按姓名报名项目申请开关
        /// </summary>
        protected int EntryByNameApplySwitch
        {
            get
            {
                return radio_EntryByName_Apply_Open.Checked ? 0 : 1;
            }
            set
            {
                radio_EntryByName_Apply_Open.Checked = (value == 0);
                radio_EntryByName_Apply_Close.Checked = !(value == 0);
            }
        }

        /// <summary>
        /// 控制按姓名报名项目审核开关
        /// </summary>
        protected int EntryByNameAuditSwitch
        {
            get
            {
                return radio_EntryByName_Audit_Open.Checked ? 0 : 1;
            }
            set
            {
                radio_EntryByName_Audit_Open.Checked = (value == 0);
                radio_EntryByName_Audit_Close.Checked = !(value == 0);
            }
        }

        /// <summary>
        /// 控制按姓名报名项目管理开关
        /// </summary>
        protected int EntryByNameAdminSwitch
        {
            get
            {
                return radio_EntryByName_Admin_Open.Checked ? 0 : 1;
            }
            set
            {
                radio_EntryByName_Admin_Open.Checked = (value == 0);
                radio_EntryByName_Admin_Close.Checked = !(value == 0);
            }
        }

        /// <summary>
        /// 控制按项目报名项目申请开关
        /// </summary>
        protected int EntryByEventApplySwitch
        {
            get
            {
                return radio_EntryByEvent_Apply_Open.Checked ? 0 : 1;
            }
            set
            {
                radio_EntryByEvent_Apply_Open.Checked = (value == 0);
                radio_EntryByEvent_Apply_Close.Checked = !(value == 0);
            }
        }

        /// <summary>
        /// 控制按项目报名项目审核开关
        /// </summary>
        protected int EntryByEventAuditSwitch
        {
            get
            {
                return radio_EntryByEvent_Audit_Open.Checked ? 0 : 1;
            }
            set
            {
                radio_EntryByEvent_Audit_Open.Checked = (value == 0);
                radio_EntryByEvent_Audit_Close.Checked = !(value == 0);
            }
        }

        /// <summary>
        /// 控制按项目报名项目管理开关
        /// </summary>
        protected int EntryByEventAdminSwitch
        {
            get
            {
                return radio_EntryByEvent_Admin_Open.Checked ? 0 : 1;
            }
            set
            {
                radio_EntryByEvent_Admin_Open.Checked = (value == 0);
                radio_EntryByEvent_Admin_Close.Checked = !(value == 0);
            }
        }

        /// <summary>
        /// 控制成绩采集开关
        /// </summary>
        protected int ResultGatherSwitch
        {
            get
            {
                // The result group has only gather and manage switches, with no admin pair, so it
                // has two of the eleven values instead of three.
                return radio_Result_Gather_Open.Checked ? 0 : 1;
            }
            set
            {
                radio_Result_Gather_Open.Checked = (value == 0);
                radio_Result_Gather_Close.Checked = !(value == 0);
            }
        }

        /// <summary>
        /// 控制成绩管理开关
        /// </summary>
        protected int ResultManageSwitch
        {
            get
            {
                return radio_Result_Manage_Open.Checked ? 0 : 1;
            }
            set
            {
                radio_Result_Manage_Open.Checked = (value == 0);
                radio_Result_Manage_Close.Checked = !(value == 0);
            }
        }
        #endregion // 开关属性

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call and only when it was set.
            // base.Dispose must run on both paths so the inherited form releases its own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label_Event = new Label();
            textBox_Event = new TextBox();
            groupBox_Team = new GroupBox();
            groupBox_TeamApply = new GroupBox();
            radio_Team_Apply_Close = new RadioButton();
            radio_Team_Apply_Open = new RadioButton();
            groupBox_TeamAdmin = new GroupBox();
            radio_Team_Admin_Close = new RadioButton();
            radio_Team_Admin_Open = new RadioButton();
            groupBox_TeamAudit = new GroupBox();
            radio_Team_Audit_Close = new RadioButton();
            radio_Team_Audit_Open = new RadioButton();
            groupBox_EntryByEvent = new GroupBox();
            groupBox_EntryByEventApply = new GroupBox();
            radio_EntryByEvent_Apply_Close = new RadioButton();
            radio_EntryByEvent_Apply_Open = new RadioButton();
            groupBox_EntryByEventAdmin = new GroupBox();
            radio_EntryByEvent_Admin_Close = new RadioButton();
            radio_EntryByEvent_Admin_Open = new RadioButton();
            groupBox_EntryByEventAudit = new GroupBox();
            radio_EntryByEvent_Audit_Close = new RadioButton();
            radio_EntryByEvent_Audit_Open = new RadioButton();
            groupBox_EntryByNameApply = new GroupBox();
            radio_EntryByName_Apply_Close = new RadioButton();
            radio_EntryByName_Apply_Open = new RadioButton();
            groupBox_EntryByNameAudit = new GroupBox();
            radio_EntryByName_Audit_Close = new RadioButton();
            radio_EntryByName_Audit_Open = new RadioButton();
            groupBox_Result = new GroupBox();
            groupBox_ResultGather = new GroupBox();
            radio_Result_Gather_Close = new RadioButton();
            radio_Result_Gather_Open = new RadioButton();
            groupBox_ResultManage = new GroupBox();
            radio_Result_Manage_Close = new RadioButton();
            radio_Result_Manage_Open = new RadioButton();
            groupBox_EntryByName = new GroupBox();
            groupBox_EntryByNameAdmin = new GroupBox();
            radio_EntryByName_Admin_Close = new RadioButton();
            radio_EntryByName_Admin_Open = new RadioButton();

            this.Page1.SuspendLayout();
            this.Pages.SuspendLayout();
            this.EditPanel.SuspendLayout();
            groupBox_Team.SuspendLayout();
            groupBox_TeamApply.SuspendLayout();
            groupBox_TeamAdmin.SuspendLayout();
            groupBox_TeamAudit.SuspendLayout();
            groupBox_EntryByEvent.SuspendLayout();
            groupBox_EntryByEventApply.SuspendLayout();
            groupBox_EntryByEventAdmin.SuspendLayout();
            groupBox_EntryByEventAudit.SuspendLayout();
            groupBox_EntryByNameApply.SuspendLayout();
            groupBox_EntryByNameAudit.SuspendLayout();
            groupBox_Result.SuspendLayout();
            groupBox_ResultGather.SuspendLayout();
            groupBox_ResultManage.SuspendLayout();
            groupBox_EntryByName.SuspendLayout();
            groupBox_EntryByNameAdmin.SuspendLayout();
            this.SuspendLayout();
            // 
            // 调整父类的一些控件参数
            // 
            this.Page1.Size = new Size(494, 452);
            this.Pages.Size = new Size(502, 478);
            this.BottomPanel.Location = new System.Drawing.Point(3, 423);
            this.BottomPanel.Size = new System.Drawing.Size(488, 26);
            this.Button_Close.ImageIndex = -1;
            this.Button_Close.Location = new System.Drawing.Point(433, 495);
            
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.textBox_Event);
            this.EditPanel.Controls.Add(this.label_Event);
            this.EditPanel.Controls.Add(this.groupBox_EntryByEvent);
            this.EditPanel.Controls.Add(this.groupBox_EntryByName);
            this.EditPanel.Controls.Add(this.groupBox_Result);
            this.EditPanel.Controls.Add(this.groupBox_Team);
            this.EditPanel.Size = new System.Drawing.Size(488, 420);
            this.EditPanel.TabIndex = 0;
            // 
            // label_Event
            // 
            this.label_Event.AutoSize = true;
            this.label_Event.Location = new System.Drawing.Point(18, 14);
            this.label_Event.Name = "label_Event";
            this.label_Event.Size = new System.Drawing.Size(29, 12);
            this.label_Event.TabIndex = 0;
            this.label_Event.Text = "项目";
            // 
            // textBox_Event
            // 
            this.textBox_Event.Location = new System.Drawing.Point(55, 10);
            this.textBox_Event.Name = "textBox_Event";
            this.textBox_Event.ReadOnly = true;
            this.textBox_Event.Size = new System.Drawing.Size(100, 21);
            this.textBox_Event.TabIndex = 1;
            // 
            // groupBox_Team
            // 
            this.groupBox_Team.Controls.Add(this.groupBox_TeamApply);
            this.groupBox_Team.Controls.Add(this.groupBox_TeamAdmin);
            this.groupBox_Team.Controls.Add(this.groupBox_TeamAudit);
            this.groupBox_Team.Location = new System.Drawing.Point(20, 40);
            this.groupBox_Team.Name = "groupBox_Team";
            this.groupBox_Team.Size = new System.Drawing.Size(450, 87);
            this.groupBox_Team.TabIndex = 2;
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
            // groupBox_EntryByEvent
            // 
            this.groupBox_EntryByEvent.Controls.Add(this.groupBox_EntryByEventApply);
            this.groupBox_EntryByEvent.Controls.Add(this.groupBox_EntryByEventAdmin);
            this.groupBox_EntryByEvent.Controls.Add(this.groupBox_EntryByEventAudit);
            this.groupBox_EntryByEvent.Location = new System.Drawing.Point(20, 228);
            this.groupBox_EntryByEvent.Name = "groupBox_EntryByEvent";
            this.groupBox_EntryByEvent.Size = new System.Drawing.Size(450, 87);
            this.groupBox_EntryByEvent.TabIndex = 4;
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
            this.groupBox_Result.Location = new System.Drawing.Point(20, 322);
            this.groupBox_Result.Name = "groupBox_Result";
            this.groupBox_Result.Size = new System.Drawing.Size(450, 87);
            this.groupBox_Result.TabIndex = 5;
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
            // groupBox_EntryByName
            // 
            this.groupBox_EntryByName.Controls.Add(this.groupBox_EntryByNameApply);
            this.groupBox_EntryByName.Controls.Add(this.groupBox_EntryByNameAdmin);
            this.groupBox_EntryByName.Controls.Add(this.groupBox_EntryByNameAudit);
            this.groupBox_EntryByName.Location = new System.Drawing.Point(20, 134);
            this.groupBox_EntryByName.Name = "groupBox_EntryByName";
            this.groupBox_EntryByName.Size = new System.Drawing.Size(450, 87);
            this.groupBox_EntryByName.TabIndex = 3;
            this.groupBox_EntryByName.TabStop = false;
            this.groupBox_EntryByName.Text = "运动员报名开关";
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
            // EventSwitchEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(516, 532);
            this.Name = "EventSwitchEditForm";
            this.Page1.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
            this.groupBox_Team.ResumeLayout(false);
            this.groupBox_TeamApply.ResumeLayout(false);
            this.groupBox_TeamApply.PerformLayout();
            this.groupBox_TeamAdmin.ResumeLayout(false);
            this.groupBox_TeamAdmin.PerformLayout();
            this.groupBox_TeamAudit.ResumeLayout(false);
            this.groupBox_TeamAudit.PerformLayout();
            this.groupBox_EntryByEvent.ResumeLayout(false);
            this.groupBox_EntryByEventApply.ResumeLayout(false);
            this.groupBox_EntryByEventApply.PerformLayout();
            this.groupBox_EntryByEventAdmin.ResumeLayout(false);
            this.groupBox_EntryByEventAdmin.PerformLayout();
            this.groupBox_EntryByEventAudit.ResumeLayout(false);
            this.groupBox_EntryByEventAudit.PerformLayout();
            this.groupBox_EntryByNameApply.ResumeLayout(false);
            this.groupBox_EntryByNameApply.PerformLayout();
            this.groupBox_EntryByNameAudit.ResumeLayout(false);
            this.groupBox_EntryByNameAudit.PerformLayout();
            this.groupBox_Result.ResumeLayout(false);
            this.groupBox_ResultGather.ResumeLayout(false);
            this.groupBox_ResultGather.PerformLayout();
            this.groupBox_ResultManage.ResumeLayout(false);
            this.groupBox_ResultManage.PerformLayout();
            this.groupBox_EntryByName.ResumeLayout(false);
            this.groupBox_EntryByNameAdmin.ResumeLayout(false);
            this.groupBox_EntryByNameAdmin.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion // Component Designer generated code

        /// <summary>
        /// 显示数据到界面
        /// </summary>
        protected override void DoShowData()
        {
            // The base class shows its data first; the fields below then overwrite this form's own
            // controls from the same current row.
            base.DoShowData();

            // Grid.CurrentRow must be a selected row whose cells have non-null values, because
            // Value.ToString() is called on each of them.
            this.textBox_Event.Text = Grid.CurrentRow.Cells[Event.Name.FieldName].Value.ToString();

            // Each switch cell must hold integer text. Convert.ToInt32 throws FormatException on
            // anything else, such as an empty string; any integer other than 0 shows as 关闭.
            this.TeamApplySwitch = Convert.ToInt32(Grid.CurrentRow.Cells[Event.TeamApplySwitch.FieldName].Value.ToString());

            this.TeamAuditSwitch = Convert.ToInt32(Grid.CurrentRow.Cells[Event.TeamAuditSwitch.FieldName].Value.ToString());

            this.TeamAdminSwitch = Convert.ToInt32(Grid.CurrentRow.Cells[Event.TeamAdminSwitch.FieldName].Value.ToString());

            this.EntryByNameApplySwitch = Convert.ToInt32(Grid.CurrentRow.Cells[Event.EntryByNameApplySwitch.FieldName].Value.ToString());

            this.EntryByNameAuditSwitch = Convert.ToInt32(Grid.CurrentRow.Cells[Event.EntryByNameAuditSwitch.FieldName].Value.ToString());

            // The cell name comes from the matching Event field descriptor's FieldName, so each
            // column is read by its name rather than its position.
            this.EntryByNameAdminSwitch = Convert.ToInt32(Grid.CurrentRow.Cells[Event.EntryByNameAdminSwitch.FieldName].Value.ToString());

            this.EntryByEventApplySwitch = Convert.ToInt32(Grid.CurrentRow.Cells[Event.EntryByEventApplySwitch.FieldName].Value.ToString());

            this.EntryByEventAuditSwitch = Convert.ToInt32(Grid.CurrentRow.Cells[Event.EntryByEventAuditSwitch.FieldName].Value.ToString());

            this.EntryByEventAdminSwitch = Convert.ToInt32(Grid.CurrentRow.Cells[Event.EntryByEventAdminSwitch.FieldName].Value.ToString());

            this.ResultGatherSwitch = Convert.ToInt32(Grid.CurrentRow.Cells[Event.ResultGatherSwitch.FieldName].Value.ToString());

            // These eleven properties are also the values DoUpdateData sends to SwitchConfig after
            // the row ID. Its order is team, by-name, by-event, then result, each in
            // apply-audit-admin order, so a new switch must be added consistently in both places.
            this.ResultManageSwitch = Convert.ToInt32(Grid.CurrentRow.Cells[Event.ResultManageSwitch.FieldName].Value.ToString());
        }

        /// <summary>
        /// 保存当前修改
        /// </summary>
        protected override void DoUpdateData()
        {
            (this.DataSetFrame as EventFrame).SwitchConfig(Grid.CurrentRow.Cells[DataFrame.TableIntf.ID.FieldName].Value,
                this.TeamApplySwitch, this.TeamAuditSwitch, this.TeamAdminSwitch, this.EntryByNameApplySwitch,
                this.EntryByNameAuditSwitch, this.EntryByNameAdminSwitch, this.EntryByEventApplySwitch,
                this.EntryByEventAuditSwitch, this.EntryByEventAdminSwitch, this.ResultGatherSwitch, this.ResultManageSwitch);
        }
    }
}
