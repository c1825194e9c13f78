/*
 * Shows a data frame's rows in a grid with paging tools, then runs a caller-supplied handler over
 * a chosen scope of rows, logging progress and failures on a second tab. ShowOper stores the
 * handler, fills the data set and shows the form modally. DoCreated subscribes to the frame's
 * fill, row and page events, and DoClosed removes those subscriptions. Button_OK_Click resets the
 * counters, locks the UI through SetWorkState and dispatches to one ProcessBy method by the
 * checked radio button. A finally block then unlocks the UI, adds the successes to OperCount and
 * writes a summary. The row loops call Application.DoEvents so a Stop click can set FStop between
 * rows.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Enterprise;

#endregion

namespace Synelix.Framework.Win {
    /// <summary>
    /// Subclasses customise behaviour through the virtual hooks: DoGetGrideColumnCellImage,
    /// OnRowIndexChanged, OnPageIndexChanged, DoSetButtonState, both GetDataInfoByRow overloads and
    /// DoAfterprocess.
    /// </summary>
    public class OperProcessForm : WorkForm {
        #region Fields

        private System.ComponentModel.IContainer components;

        public TabControl Pages;
        public TabPage Page1;
        public Button Button_Close;
        private ToolStripLabel Label_PageCount;
        private ToolStripTextBox TextBox_PageCount;
        private ToolStripLabel Label_PageIndex;
        private ToolStripTextBox TextBox_PageIndex;
        private ToolStripLabel Label_PageSize;
        private ToolStripTextBox TextBox_PageSize;
        private ToolStripSeparator Toolbar_Line;
        private ToolStripButton Button_FirstPage;
        private ToolStripButton Button_PriorPage;
        private ToolStripButton Button_NextPage;
        private ToolStripButton Button_LastPage;
        private ToolStripButton Button_GotoPage;
        private ToolStripTextBox TextBox_GotoPage;
        private ToolStripLabel Label_Page;
        public Button Button_OK;
        private ToolStripLabel Label_RowCount;
        public ToolStripTextBox TextBox_RowCount;
        private ToolStripButton Button_Refresh;
        private ToolStripLabel Label_Record;
        private Splitter splitter;
        private TabPage Page2;
        public Panel Panel_Process;
        public Panel panel_Process_Current;
        public Label label_Current;
        public ProgressBar progressBar_Current;
        public FrameGridView Grid;
        public Panel panel_Condition;
        public RichTextBox RichTextBox_Info;
        public Panel Panel;
        public ToolStrip Toolbar;
        public RadioButton radioButton_Current;
        public RadioButton radioButton_Selected;
        public RadioButton radioButton_Page;
        public RadioButton radioButton_All;
        private Label label_Scope;
        public Panel panel_Process_Total;
        public Button button_Stop;
        public Label label_Progress;
        public ProgressBar progressBar_Total;
        public Panel panel_Scope;

        /// <summary>
        /// Set only by button_Stop_Click and cleared at the start of each run. Each loop reads it
        /// before a row, so the row already in progress still finishes.
        /// </summary>
        private bool FStop;
        /// <summary>
        /// Invoked once per row with DataFrame as sender and the row wrapped in ValueEventArgs. If
        /// it is null, the invocation throws inside ProcessByRow's try, so that row is counted as
        /// failed.
        /// </summary>
        private ValueEventHandler FOperEvent;
        /// <summary>
        /// Running total of successful rows across every run of this form. It starts at 0 in the
        /// data-frame constructor and only FSucceed is ever added to it.
        /// </summary>
        private int FOperCount;
        /// <summary>
        /// FFailed and FSucceed count the rows of the current run only; Button_OK_Click resets both
        /// to 0 before dispatching.
        /// </summary>
        private int FFailed;
        private int FSucceed;
        #endregion Fields

        #region Methods

	#region IDisposable Members

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are released only on explicit disposal; the base class is always given
			// the chance to clean up.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

	#region Designer generated code
		/// <summary>
		/// Lays out two tabs: the grid with its paging toolbar and scope choices, and the message
		/// log with progress bars. The default scope is radioButton_Page, and Button_OK starts
		/// disabled until DoSetButtonState enables it. Setting TextBox_PageSize.Text here to 50
		/// already runs its TextChanged clamp.
		/// </summary>
		private void InitializeComponent()
		{
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.Pages = new System.Windows.Forms.TabControl();
            this.Page1 = new System.Windows.Forms.TabPage();
            this.Grid = new Synelix.Framework.Win.FrameGridView();
            this.splitter = new System.Windows.Forms.Splitter();
            this.Panel = new System.Windows.Forms.Panel();
            this.panel_Condition = new System.Windows.Forms.Panel();
            this.panel_Scope = new System.Windows.Forms.Panel();
            this.label_Scope = new System.Windows.Forms.Label();
            this.radioButton_Current = new System.Windows.Forms.RadioButton();
            this.radioButton_All = new System.Windows.Forms.RadioButton();
            this.radioButton_Selected = new System.Windows.Forms.RadioButton();
            this.radioButton_Page = new System.Windows.Forms.RadioButton();
            this.Toolbar = new System.Windows.Forms.ToolStrip();
            this.Button_Refresh = new System.Windows.Forms.ToolStripButton();
            this.Label_RowCount = new System.Windows.Forms.ToolStripLabel();
            this.TextBox_RowCount = new System.Windows.Forms.ToolStripTextBox();
            this.Label_PageCount = new System.Windows.Forms.ToolStripLabel();
            this.TextBox_PageCount = new System.Windows.Forms.ToolStripTextBox();
            this.Label_PageIndex = new System.Windows.Forms.ToolStripLabel();
            this.TextBox_PageIndex = new System.Windows.Forms.ToolStripTextBox();
            this.Label_PageSize = new System.Windows.Forms.ToolStripLabel();
            this.TextBox_PageSize = new System.Windows.Forms.ToolStripTextBox();
            this.Label_Record = new System.Windows.Forms.ToolStripLabel();
            this.Toolbar_Line = new System.Windows.Forms.ToolStripSeparator();
            this.Button_FirstPage = new System.Windows.Forms.ToolStripButton();
            this.Button_PriorPage = new System.Windows.Forms.ToolStripButton();
            this.Button_NextPage = new System.Windows.Forms.ToolStripButton();
            this.Button_LastPage = new System.Windows.Forms.ToolStripButton();
            this.Button_GotoPage = new System.Windows.Forms.ToolStripButton();
            this.TextBox_GotoPage = new System.Windows.Forms.ToolStripTextBox();
            this.Label_Page = new System.Windows.Forms.ToolStripLabel();
            this.Page2 = new System.Windows.Forms.TabPage();
            this.RichTextBox_Info = new System.Windows.Forms.RichTextBox();
            this.Panel_Process = new System.Windows.Forms.Panel();
            this.panel_Process_Current = new System.Windows.Forms.Panel();
            this.label_Current = new System.Windows.Forms.Label();
            this.progressBar_Current = new System.Windows.Forms.ProgressBar();
            this.panel_Process_Total = new System.Windows.Forms.Panel();
            this.button_Stop = new System.Windows.Forms.Button();
            this.label_Progress = new System.Windows.Forms.Label();
            this.progressBar_Total = new System.Windows.Forms.ProgressBar();
            this.Button_Close = new System.Windows.Forms.Button();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Pages.SuspendLayout();
            this.Page1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.Panel.SuspendLayout();
            this.panel_Condition.SuspendLayout();
            this.panel_Scope.SuspendLayout();
            this.Toolbar.SuspendLayout();
            this.Page2.SuspendLayout();
            this.Panel_Process.SuspendLayout();
            this.panel_Process_Current.SuspendLayout();
            this.panel_Process_Total.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pages
            // 
            this.Pages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pages.Controls.Add(this.Page1);
            this.Pages.Controls.Add(this.Page2);
            this.Pages.Location = new System.Drawing.Point(6, 6);
            this.Pages.Name = "Pages";
            this.Pages.SelectedIndex = 0;
            this.Pages.Size = new System.Drawing.Size(758, 495);
            this.Pages.TabIndex = 0;
            // 
            // Page1
            // 
            this.Page1.Controls.Add(this.Grid);
            this.Page1.Controls.Add(this.splitter);
            this.Page1.Controls.Add(this.Panel);
            this.Page1.Location = new System.Drawing.Point(4, 22);
            this.Page1.Name = "Page1";
            this.Page1.Padding = new System.Windows.Forms.Padding(3);
            this.Page1.Size = new System.Drawing.Size(750, 469);
            this.Page1.TabIndex = 0;
            this.Page1.Text = "内容";
            this.Page1.UseVisualStyleBackColor = true;
            // 
            // Grid
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.PaleTurquoise;
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.Grid.CheckColumnMode = Synelix.Framework.Win.CheckColumnMode.CheckBoxColumnFirst;
            this.Grid.CheckState = System.Windows.Forms.CheckState.Unchecked;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(3, 3);
            this.Grid.Name = "Grid";
            this.Grid.RowTemplate.Height = 23;
            this.Grid.Size = new System.Drawing.Size(744, 323);
            this.Grid.TabIndex = 13;
            this.Grid.OnCheckStateChange += new Synelix.Framework.CheckStateEventHandler(this.Grid_OnCheckStateChange);
            this.Grid.OnGetImageColumnCellImage += new Synelix.Framework.GetCellImageEventHandler(this.Grid_OnGetImageColumnCellImage);
            this.Grid.CurrentCellChanged += new System.EventHandler(this.Grid_CurrentCellChanged);
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter.Location = new System.Drawing.Point(3, 326);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(744, 3);
            this.splitter.TabIndex = 12;
            this.splitter.TabStop = false;
            // 
            // Panel
            // 
            this.Panel.AutoScroll = true;
            this.Panel.BackColor = System.Drawing.SystemColors.Window;
            this.Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel.Controls.Add(this.panel_Condition);
            this.Panel.Controls.Add(this.Toolbar);
            this.Panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel.Location = new System.Drawing.Point(3, 329);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(744, 137);
            this.Panel.TabIndex = 10;
            // 
            // panel_Condition
            // 
            this.panel_Condition.Controls.Add(this.panel_Scope);
            this.panel_Condition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Condition.Location = new System.Drawing.Point(0, 25);
            this.panel_Condition.Name = "panel_Condition";
            this.panel_Condition.Size = new System.Drawing.Size(742, 110);
            this.panel_Condition.TabIndex = 15;
            // 
            // panel_Scope
            // 
            this.panel_Scope.Controls.Add(this.label_Scope);
            this.panel_Scope.Controls.Add(this.radioButton_Current);
            this.panel_Scope.Controls.Add(this.radioButton_All);
            this.panel_Scope.Controls.Add(this.radioButton_Selected);
            this.panel_Scope.Controls.Add(this.radioButton_Page);
            this.panel_Scope.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Scope.Location = new System.Drawing.Point(0, 67);
            this.panel_Scope.Name = "panel_Scope";
            this.panel_Scope.Size = new System.Drawing.Size(742, 43);
            this.panel_Scope.TabIndex = 21;
            // 
            // label_Scope
            // 
            this.label_Scope.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Scope.AutoSize = true;
            this.label_Scope.Location = new System.Drawing.Point(10, 16);
            this.label_Scope.Name = "label_Scope";
            this.label_Scope.Size = new System.Drawing.Size(77, 12);
            this.label_Scope.TabIndex = 4;
            this.label_Scope.Text = "数据处理范围";
            // 
            // radioButton_Current
            // 
            this.radioButton_Current.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButton_Current.AutoSize = true;
            this.radioButton_Current.Location = new System.Drawing.Point(349, 14);
            this.radioButton_Current.Name = "radioButton_Current";
            this.radioButton_Current.Size = new System.Drawing.Size(71, 16);
            this.radioButton_Current.TabIndex = 3;
            this.radioButton_Current.Text = "当前数据";
            this.radioButton_Current.UseVisualStyleBackColor = true;
            // 
            // radioButton_All
            // 
            this.radioButton_All.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButton_All.AutoSize = true;
            this.radioButton_All.Location = new System.Drawing.Point(103, 14);
            this.radioButton_All.Name = "radioButton_All";
            this.radioButton_All.Size = new System.Drawing.Size(71, 16);
            this.radioButton_All.TabIndex = 0;
            this.radioButton_All.Text = "全部数据";
            this.radioButton_All.UseVisualStyleBackColor = true;
            // 
            // radioButton_Selected
            // 
            this.radioButton_Selected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButton_Selected.AutoSize = true;
            this.radioButton_Selected.Location = new System.Drawing.Point(267, 14);
            this.radioButton_Selected.Name = "radioButton_Selected";
            this.radioButton_Selected.Size = new System.Drawing.Size(71, 16);
            this.radioButton_Selected.TabIndex = 2;
            this.radioButton_Selected.Text = "选中数据";
            this.radioButton_Selected.UseVisualStyleBackColor = true;
            // 
            // radioButton_Page
            // 
            this.radioButton_Page.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButton_Page.AutoSize = true;
            this.radioButton_Page.Checked = true;
            this.radioButton_Page.Location = new System.Drawing.Point(185, 14);
            this.radioButton_Page.Name = "radioButton_Page";
            this.radioButton_Page.Size = new System.Drawing.Size(71, 16);
            this.radioButton_Page.TabIndex = 1;
            this.radioButton_Page.TabStop = true;
            this.radioButton_Page.Text = "本页数据";
            this.radioButton_Page.UseVisualStyleBackColor = true;
            // 
            // Toolbar
            // 
            this.Toolbar.BackColor = System.Drawing.SystemColors.Window;
            this.Toolbar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Toolbar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Button_Refresh,
            this.Label_RowCount,
            this.TextBox_RowCount,
            this.Label_PageCount,
            this.TextBox_PageCount,
            this.Label_PageIndex,
            this.TextBox_PageIndex,
            this.Label_PageSize,
            this.TextBox_PageSize,
            this.Label_Record,
            this.Toolbar_Line,
            this.Button_FirstPage,
            this.Button_PriorPage,
            this.Button_NextPage,
            this.Button_LastPage,
            this.Button_GotoPage,
            this.TextBox_GotoPage,
            this.Label_Page});
            this.Toolbar.Location = new System.Drawing.Point(0, 0);
            this.Toolbar.Name = "Toolbar";
            this.Toolbar.Size = new System.Drawing.Size(742, 25);
            this.Toolbar.TabIndex = 0;
            // 
            // Button_Refresh
            // 
            this.Button_Refresh.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Button_Refresh.Name = "Button_Refresh";
            this.Button_Refresh.Size = new System.Drawing.Size(33, 22);
            this.Button_Refresh.Text = "刷新";
            this.Button_Refresh.Click += new System.EventHandler(this.Button_Refresh_Click);
            // 
            // Label_RowCount
            // 
            this.Label_RowCount.Name = "Label_RowCount";
            this.Label_RowCount.Size = new System.Drawing.Size(41, 22);
            this.Label_RowCount.Text = "总条数";
            // 
            // TextBox_RowCount
            // 
            this.TextBox_RowCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox_RowCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TextBox_RowCount.MaxLength = 3;
            this.TextBox_RowCount.Name = "TextBox_RowCount";
            this.TextBox_RowCount.ReadOnly = true;
            this.TextBox_RowCount.Size = new System.Drawing.Size(60, 25);
            this.TextBox_RowCount.Text = "1";
            this.TextBox_RowCount.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label_PageCount
            // 
            this.Label_PageCount.Name = "Label_PageCount";
            this.Label_PageCount.Size = new System.Drawing.Size(41, 22);
            this.Label_PageCount.Text = "  页数";
            // 
            // TextBox_PageCount
            // 
            this.TextBox_PageCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox_PageCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TextBox_PageCount.MaxLength = 3;
            this.TextBox_PageCount.Name = "TextBox_PageCount";
            this.TextBox_PageCount.ReadOnly = true;
            this.TextBox_PageCount.Size = new System.Drawing.Size(30, 25);
            this.TextBox_PageCount.Text = "1";
            this.TextBox_PageCount.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label_PageIndex
            // 
            this.Label_PageIndex.Name = "Label_PageIndex";
            this.Label_PageIndex.Size = new System.Drawing.Size(41, 22);
            this.Label_PageIndex.Text = "  当前";
            // 
            // TextBox_PageIndex
            // 
            this.TextBox_PageIndex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox_PageIndex.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TextBox_PageIndex.MaxLength = 3;
            this.TextBox_PageIndex.Name = "TextBox_PageIndex";
            this.TextBox_PageIndex.ReadOnly = true;
            this.TextBox_PageIndex.Size = new System.Drawing.Size(30, 25);
            this.TextBox_PageIndex.Text = "1";
            this.TextBox_PageIndex.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label_PageSize
            // 
            this.Label_PageSize.Name = "Label_PageSize";
            this.Label_PageSize.Size = new System.Drawing.Size(41, 22);
            this.Label_PageSize.Text = "  每页";
            // 
            // TextBox_PageSize
            // 
            this.TextBox_PageSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox_PageSize.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TextBox_PageSize.MaxLength = 3;
            this.TextBox_PageSize.Name = "TextBox_PageSize";
            this.TextBox_PageSize.Size = new System.Drawing.Size(35, 25);
            this.TextBox_PageSize.Text = "50";
            this.TextBox_PageSize.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TextBox_PageSize.TextChanged += new System.EventHandler(this.TextBox_PageSize_TextChanged);
            // 
            // Label_Record
            // 
            this.Label_Record.Name = "Label_Record";
            this.Label_Record.Size = new System.Drawing.Size(17, 22);
            this.Label_Record.Text = "条";
            // 
            // Toolbar_Line
            // 
            this.Toolbar_Line.Name = "Toolbar_Line";
            this.Toolbar_Line.Size = new System.Drawing.Size(6, 25);
            // 
            // Button_FirstPage
            // 
            this.Button_FirstPage.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Button_FirstPage.Name = "Button_FirstPage";
            this.Button_FirstPage.Size = new System.Drawing.Size(33, 22);
            this.Button_FirstPage.Text = "首页";
            this.Button_FirstPage.Click += new System.EventHandler(this.Button_FirstPage_Click);
            // 
            // Button_PriorPage
            // 
            this.Button_PriorPage.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Button_PriorPage.Name = "Button_PriorPage";
            this.Button_PriorPage.Size = new System.Drawing.Size(33, 22);
            this.Button_PriorPage.Text = "上页";
            this.Button_PriorPage.Click += new System.EventHandler(this.Button_PriorPage_Click);
            // 
            // Button_NextPage
            // 
            this.Button_NextPage.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Button_NextPage.Name = "Button_NextPage";
            this.Button_NextPage.Size = new System.Drawing.Size(33, 22);
            this.Button_NextPage.Text = "下页";
            this.Button_NextPage.Click += new System.EventHandler(this.Button_NextPage_Click);
            // 
            // Button_LastPage
            // 
            this.Button_LastPage.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Button_LastPage.Name = "Button_LastPage";
            this.Button_LastPage.Size = new System.Drawing.Size(33, 22);
            this.Button_LastPage.Text = "末页";
            this.Button_LastPage.Click += new System.EventHandler(this.Button_LastPage_Click);
            // 
            // Button_GotoPage
            // 
            this.Button_GotoPage.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Button_GotoPage.Name = "Button_GotoPage";
            this.Button_GotoPage.Size = new System.Drawing.Size(33, 22);
            this.Button_GotoPage.Text = "转至";
            this.Button_GotoPage.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.Button_GotoPage.Click += new System.EventHandler(this.Button_GotoPage_Click);
            // 
            // TextBox_GotoPage
            // 
            this.TextBox_GotoPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox_GotoPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TextBox_GotoPage.MaxLength = 3;
            this.TextBox_GotoPage.Name = "TextBox_GotoPage";
            this.TextBox_GotoPage.Size = new System.Drawing.Size(30, 25);
            this.TextBox_GotoPage.Text = "1";
            this.TextBox_GotoPage.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TextBox_GotoPage.TextChanged += new System.EventHandler(this.TextBox_GotoPage_TextChanged);
            // 
            // Label_Page
            // 
            this.Label_Page.Name = "Label_Page";
            this.Label_Page.Size = new System.Drawing.Size(17, 22);
            this.Label_Page.Text = "页";
            // 
            // Page2
            // 
            this.Page2.Controls.Add(this.RichTextBox_Info);
            this.Page2.Controls.Add(this.Panel_Process);
            this.Page2.Location = new System.Drawing.Point(4, 22);
            this.Page2.Name = "Page2";
            this.Page2.Padding = new System.Windows.Forms.Padding(3);
            this.Page2.Size = new System.Drawing.Size(750, 469);
            this.Page2.TabIndex = 1;
            this.Page2.Text = "处理信息";
            this.Page2.UseVisualStyleBackColor = true;
            // 
            // RichTextBox_Info
            // 
            this.RichTextBox_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichTextBox_Info.Location = new System.Drawing.Point(3, 3);
            this.RichTextBox_Info.Name = "RichTextBox_Info";
            this.RichTextBox_Info.ReadOnly = true;
            this.RichTextBox_Info.Size = new System.Drawing.Size(744, 339);
            this.RichTextBox_Info.TabIndex = 11;
            this.RichTextBox_Info.Text = "";
            // 
            // Panel_Process
            // 
            this.Panel_Process.BackColor = System.Drawing.SystemColors.Window;
            this.Panel_Process.Controls.Add(this.panel_Process_Current);
            this.Panel_Process.Controls.Add(this.panel_Process_Total);
            this.Panel_Process.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel_Process.Location = new System.Drawing.Point(3, 342);
            this.Panel_Process.Name = "Panel_Process";
            this.Panel_Process.Size = new System.Drawing.Size(744, 124);
            this.Panel_Process.TabIndex = 10;
            // 
            // panel_Process_Current
            // 
            this.panel_Process_Current.Controls.Add(this.label_Current);
            this.panel_Process_Current.Controls.Add(this.progressBar_Current);
            this.panel_Process_Current.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Process_Current.Location = new System.Drawing.Point(0, 61);
            this.panel_Process_Current.Name = "panel_Process_Current";
            this.panel_Process_Current.Size = new System.Drawing.Size(744, 63);
            this.panel_Process_Current.TabIndex = 1;
            // 
            // label_Current
            // 
            this.label_Current.AutoSize = true;
            this.label_Current.Location = new System.Drawing.Point(14, 10);
            this.label_Current.Name = "label_Current";
            this.label_Current.Size = new System.Drawing.Size(53, 12);
            this.label_Current.TabIndex = 0;
            this.label_Current.Text = "当前进度";
            // 
            // progressBar_Current
            // 
            this.progressBar_Current.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar_Current.Location = new System.Drawing.Point(16, 30);
            this.progressBar_Current.Name = "progressBar_Current";
            this.progressBar_Current.Size = new System.Drawing.Size(714, 23);
            this.progressBar_Current.TabIndex = 1;
            // 
            // panel_Process_Total
            // 
            this.panel_Process_Total.Controls.Add(this.button_Stop);
            this.panel_Process_Total.Controls.Add(this.label_Progress);
            this.panel_Process_Total.Controls.Add(this.progressBar_Total);
            this.panel_Process_Total.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Process_Total.Location = new System.Drawing.Point(0, 0);
            this.panel_Process_Total.Name = "panel_Process_Total";
            this.panel_Process_Total.Size = new System.Drawing.Size(744, 61);
            this.panel_Process_Total.TabIndex = 2;
            // 
            // button_Stop
            // 
            this.button_Stop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Stop.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.button_Stop.ImageIndex = 9;
            this.button_Stop.Location = new System.Drawing.Point(655, 29);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.Size = new System.Drawing.Size(75, 25);
            this.button_Stop.TabIndex = 2;
            this.button_Stop.Text = "中止(&T)";
            this.button_Stop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Stop.UseVisualStyleBackColor = true;
            this.button_Stop.Click += new System.EventHandler(this.button_Stop_Click);
            // 
            // label_Progress
            // 
            this.label_Progress.AutoSize = true;
            this.label_Progress.Location = new System.Drawing.Point(14, 10);
            this.label_Progress.Name = "label_Progress";
            this.label_Progress.Size = new System.Drawing.Size(53, 12);
            this.label_Progress.TabIndex = 0;
            this.label_Progress.Text = "处理进度";
            // 
            // progressBar_Total
            // 
            this.progressBar_Total.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar_Total.Location = new System.Drawing.Point(16, 30);
            this.progressBar_Total.Name = "progressBar_Total";
            this.progressBar_Total.Size = new System.Drawing.Size(633, 23);
            this.progressBar_Total.TabIndex = 1;
            // 
            // Button_Close
            // 
            this.Button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Close.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.Button_Close.ImageIndex = 9;
            this.Button_Close.Location = new System.Drawing.Point(688, 507);
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new System.Drawing.Size(75, 25);
            this.Button_Close.TabIndex = 2;
            this.Button_Close.Text = "关闭(&C)";
            this.Button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Close.UseVisualStyleBackColor = true;
            // 
            // Button_OK
            // 
            this.Button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_OK.Enabled = false;
            this.Button_OK.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.Button_OK.ImageIndex = 8;
            this.Button_OK.Location = new System.Drawing.Point(607, 507);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(75, 25);
            this.Button_OK.TabIndex = 1;
            this.Button_OK.Text = "处理(&P)";
            this.Button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_OK.UseVisualStyleBackColor = true;
            this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // OperProcessForm
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.Button_Close;
            this.ClientSize = new System.Drawing.Size(770, 542);
            this.Controls.Add(this.Button_OK);
            this.Controls.Add(this.Pages);
            this.Controls.Add(this.Button_Close);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OperProcessForm";
            this.ShowIcon = false;
            this.Text = "数据选择";
            this.Pages.ResumeLayout(false);
            this.Page1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.panel_Condition.ResumeLayout(false);
            this.panel_Scope.ResumeLayout(false);
            this.panel_Scope.PerformLayout();
            this.Toolbar.ResumeLayout(false);
            this.Toolbar.PerformLayout();
            this.Page2.ResumeLayout(false);
            this.Panel_Process.ResumeLayout(false);
            this.panel_Process_Current.ResumeLayout(false);
            this.panel_Process_Current.PerformLayout();
            this.panel_Process_Total.ResumeLayout(false);
            this.panel_Process_Total.PerformLayout();
            this.ResumeLayout(false);

        }
	#endregion 
		
        public OperProcessForm()
            : base() {
            //
            // Windows Form 设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// Grid exists only after InitializeComponent, so it must be bound to the frame after that
        /// call.
        /// </summary>
        public OperProcessForm( BSFrame AFrameDataSet )
            : base( AFrameDataSet ) {
            //
            // Windows Form 设计器支持所必需的
            //
            InitializeComponent();
            Grid.DataFrame = AFrameDataSet;
            FOperCount = 0;
        }
        /// <summary>
        /// Always uses red and a fixed one-level indent of eight spaces. The colour is set before
        /// appending so the new line is drawn in it.
        /// </summary>
        private void WriteErrorMessage( string Msg ) {
            RichTextBox_Info.SelectionColor = Color.Red;
            var Indent = "";
            RichTextBox_Info.AppendText( Indent.PadLeft( 1 * 8 ) + Msg + "\r\n" );
        }

        /// <summary>
        /// "".PadLeft(Level * 8) yields that many spaces: level 0 gives no indent, level 1 gives
        /// eight spaces.
        /// </summary>
        private void WriteMessage( string Msg, int Level, Color AColor ) {
            RichTextBox_Info.SelectionColor = AColor;
            var Indent = "";
            RichTextBox_Info.AppendText( Indent.PadLeft( Level * 8 ) + Msg + "\r\n" );
        }

        /// <summary>
        /// The paging numbers are written only in page mode. PageIndex is zero-based and shown plus
        /// one, so index 0 shows as "1". Writing TextBox_PageSize.Text runs
        /// TextBox_PageSize_TextChanged, which clamps the value and pushes it back to
        /// DataSetFrame.PageSize. Button_Refresh is the one toolbar item that is never hidden here.
        /// </summary>
        private void SetToolbarParams() {
            if( !ReferenceEquals( null, DataFrame ) ) {
                if( PageMode ) {
                    TextBox_RowCount.Text = Convert.ToString( DataSetFrame.RowCount );
                    TextBox_PageCount.Text = Convert.ToString( DataSetFrame.PageCount );
                    TextBox_PageIndex.Text = Convert.ToString( DataSetFrame.PageIndex + 1 );
                    TextBox_PageSize.Text = Convert.ToString( DataSetFrame.PageSize );
                }

                Label_RowCount.Visible = PageMode;
                TextBox_RowCount.Visible = PageMode;
                TextBox_PageCount.Visible = PageMode;
                Label_PageIndex.Visible = PageMode;
                TextBox_PageIndex.Visible = PageMode;
                Label_PageSize.Visible = PageMode;
                TextBox_PageSize.Visible = PageMode;

                Button_FirstPage.Visible = PageMode;
                Button_PriorPage.Visible = PageMode;
                Button_NextPage.Visible = PageMode;
                Button_LastPage.Visible = PageMode;
                Button_GotoPage.Visible = PageMode;
                Label_Page.Visible = PageMode;
                TextBox_GotoPage.Visible = PageMode;

                Toolbar_Line.Visible = PageMode;
                Label_PageCount.Visible = PageMode;
                Label_Record.Visible = PageMode;
            }
        }

        /// <summary>
        /// All of this is skipped in the designer. The grid borrows the context menu of a MainForm
        /// site. The four subscriptions made here are matched one for one by DoClosed.
        /// </summary>
        protected override void DoCreated() {
            base.DoCreated();
            if( !DesignMode ) {
                Toolbar.BackgroundImage = ImageResources.ToolbarBackImage1;
                if( !ReferenceEquals( null, DataSetFrame ) ) {

                    if( !ReferenceEquals( null, DataSetFrame.SiteForm ) ) {
                        if( DataSetFrame.SiteForm is MainForm ) {
                            Grid.ContextMenu = (DataSetFrame.SiteForm as MainForm).ContextMenu;
                        }
                    }

                    DataSetFrame.OnFillDataSet += OnFillDataSet;
                    DataSetFrame.OnFillDataSetError += OnFillDataSetError;
                    DataSetFrame.OnRowIndexChanged += OnRowIndexChanged;
                    DataSetFrame.OnPageIndexChanged += OnPageIndexChanged;
                }
                Page1.Text = DataFrame.Caption;

                SetToolbarParams();
            }
        }

        /// <summary>
        /// Unsubscribes the same four handlers so the frame stops calling into this form after it
        /// closes.
        /// </summary>
        protected override void DoClosed() {
            base.DoClosed();
            if( !ReferenceEquals( null, DataSetFrame ) ) {
                DataSetFrame.OnFillDataSet -= OnFillDataSet;
                DataSetFrame.OnFillDataSetError -= OnFillDataSetError;
                DataSetFrame.OnRowIndexChanged -= OnRowIndexChanged;
                DataSetFrame.OnPageIndexChanged -= OnPageIndexChanged;
            }
        }

        /// <summary>
        /// Every row gets the frame's single image; RowIndex is ignored here and available to
        /// overrides that need a per-row image.
        /// </summary>
        protected virtual Image DoGetGrideColumnCellImage( int RowIndex ) {
            if( !ReferenceEquals( null, DataFrame ) ) {
                return DataFrame.Image;
            }
            return null;
        }

        protected virtual void OnRowIndexChanged( object sender, EventArgs e ) {
        }

        /// <summary>
        /// Rebinds the grid to the new page table and shows the index one-based, so index 2 shows
        /// "3".
        /// </summary>
        protected virtual void OnPageIndexChanged( object sender, EventArgs e ) {
            Grid.DataSource = DataSetFrame.PageTable;
            TextBox_PageIndex.Text = (DataSetFrame.PageIndex + 1).ToString();
        }

        /// <summary>
        /// Runs after a fill, a fill error, a check-state change or a current-cell change. Both
        /// branches apply the same rule, so ShowCheckBoxColumn does not affect the result. Note
        /// that SetWorkState(false) re-enables Button_OK after a run regardless of this rule.
        /// </summary>
        protected virtual void DoSetButtonState() {
            if( DataFrame.ShowCheckBoxColumn ) {
                Button_OK.Enabled = Grid.Rows.Count > 0 && !DataSetFrame.FillDataSetError;
            } else {
                Button_OK.Enabled = Grid.Rows.Count > 0 && !DataSetFrame.FillDataSetError;
            }
        }

        /// <summary>
        /// Supplies the row description for "处理错误" log lines. The default empty string leaves only
        /// the prefix.
        /// </summary>
        protected virtual string GetDataInfoByRow( DataRow row ) {
            return "";
        }

        protected virtual string GetDataInfoByRow( DataGridViewRow row ) {
            return "";
        }

        /// <summary>
        /// Runs inside the finally of Button_OK_Click after the summary lines, even when processing
        /// ends by exception or stop.
        /// </summary>
        protected virtual void DoAfterprocess() {
        }

        /// <summary>
        /// Fills the data set before showing so the grid and button state are ready when the dialog
        /// opens. Hiding the current-row panel shrinks Panel_Process to the total panel's height,
        /// 61 in the designer layout. Returns only after the modal dialog closes.
        /// </summary>
        public virtual void ShowOper( ValueEventHandler AOperEvent,
            bool ShowCurrentProgress,
            string FormCaption, string PageCaption, Form ParentForm = null ) {
            FOperEvent = AOperEvent;
            DataFrame.FillDataSet();
            if( ShowCurrentProgress ) {
                panel_Process_Current.Visible = true;
            } else {
                panel_Process_Current.Visible = false;
                Panel_Process.Height = panel_Process_Total.Height;
            }
            Text = FormCaption;
            Page1.Text = PageCaption;
            if( ReferenceEquals( null, ParentForm ) ) {
                ShowDialog();
            } else {
                ShowDialog( ParentForm );
            }
        }
        #endregion Methods


        #region Properties

        /// <summary>
        /// Returns 0 when there is no frame. TextBox_GotoPage_TextChanged uses this value as its
        /// upper clamp.
        /// </summary>
        public int PageCount {
            get {
                if( !ReferenceEquals( null, DataFrame ) ) {
                    return DataSetFrame.PageCount;
                }
                return 0;
            }
        }

        /// <summary>
        /// Returns -1 when there is no frame, distinct from the valid first index 0.
        /// </summary>
        public int PageIndex {
            get {
                if( !ReferenceEquals( null, DataFrame ) ) {
                    return DataSetFrame.PageIndex;
                }
                return -1;
            }
        }

        /// <summary>
        /// Falls back to the global default page size when no frame is bound.
        /// </summary>
        public int PageSize {
            get {
                if( DataSetFrame != null ) {
                    return DataSetFrame.PageSize;
                }
                return FrameworkGlobal.DataFramePageSize;
            }
        }

        /// <summary>
        /// This value drives every visibility switch in SetToolbarParams.
        /// </summary>
        public bool PageMode {
            get {
                return (!ReferenceEquals( null, DataSetFrame )) && DataSetFrame.PageMode;
            }
        }

        public ValueEventHandler OperEvent {
            get { return FOperEvent; }
            set { FOperEvent = value; }
        }

        /// <summary>
        /// Callers can read this after ShowOper returns to learn how many rows succeeded in total.
        /// </summary>
        public int OperCount {
            get { return FOperCount; }
            set { FOperCount = value; }
        }

        #endregion Properties


        #region Event handling

        private void OnFillDataSet( object sender, EventArgs e ) {
            DoSetButtonState();
        }

        private void OnFillDataSetError( object sender, EventArgs e ) {
            DoSetButtonState();
        }

        /// <summary>
        /// Refilling raises OnFillDataSet or OnFillDataSetError, which in turn recomputes the OK
        /// button state.
        /// </summary>
        private void Button_Refresh_Click( object sender, EventArgs e ) {
            if( !ReferenceEquals( null, DataFrame ) ) {
                DataFrame.FillDataSet();
            }
        }

        private void Button_FirstPage_Click( object sender, EventArgs e ) {
            if( !ReferenceEquals( null, DataFrame ) ) {
                DataSetFrame.GotoPirstPage();
            }
        }

        private void Button_PriorPage_Click( object sender, EventArgs e ) {
            if( !ReferenceEquals( null, DataFrame ) ) {
                DataSetFrame.GotoPriorPage();
            }
        }

        private void Button_NextPage_Click( object sender, EventArgs e ) {
            if( !ReferenceEquals( null, DataFrame ) ) {
                DataSetFrame.GotoNextPage();
            }
        }

        private void Button_LastPage_Click( object sender, EventArgs e ) {
            if( !ReferenceEquals( null, DataFrame ) ) {
                DataSetFrame.GotoLastPage();
            }
        }

        /// <summary>
        /// The box holds a one-based page number and GotoPage takes a zero-based one, so "3"
        /// becomes GotoPage(2).
        /// </summary>
        private void Button_GotoPage_Click( object sender, EventArgs e ) {
            if( !ReferenceEquals( null, DataFrame ) ) {
                DataSetFrame.GotoPage( Convert.ToInt16( TextBox_GotoPage.Text ) - 1 );
            }
        }

        /// <summary>
        /// Clamps the typed page into 1..PageCount. With 5 pages, "9" becomes "5" and "0" becomes
        /// "1". With PageCount 0, any positive value drops to 0 and is then raised to 1. Text that
        /// is not numeric or is outside Int16 throws, and the box resets to "1". The rewritten text
        /// is already in range, so a further pass leaves it unchanged.
        /// </summary>
        private void TextBox_GotoPage_TextChanged( object sender, EventArgs e ) {
            try {
                int aValue = Convert.ToInt16( TextBox_GotoPage.Text );
                if( aValue > PageCount ) {
                    aValue = PageCount;
                }
                if( aValue < 1 ) {
                    aValue = 1;
                }
                TextBox_GotoPage.Text = aValue.ToString();
            } catch {
                TextBox_GotoPage.Text = "1";
            }
        }

        /// <summary>
        /// Clamps between the global minimum and maximum page sizes and then applies the value to
        /// the frame. Empty or non-numeric text throws in Convert.ToInt16, and the box is restored
        /// to the frame's current page size, or to the global default when no frame is bound.
        /// </summary>
        private void TextBox_PageSize_TextChanged( object sender, EventArgs e ) {
            try {
                int aValue = Convert.ToInt16( TextBox_PageSize.Text );
                if( aValue < FrameworkGlobal.DataFrameMinPageSize ) {
                    aValue = FrameworkGlobal.DataFrameMinPageSize;
                }
                if( aValue > FrameworkGlobal.DataFrameMaxPageSize ) {
                    aValue = FrameworkGlobal.DataFrameMaxPageSize;
                }
                TextBox_PageSize.Text = aValue.ToString();
                if( !ReferenceEquals( null, DataSetFrame ) ) {
                    DataSetFrame.PageSize = aValue;
                }
            } catch {
                if( !ReferenceEquals( null, DataSetFrame ) ) {
                    TextBox_PageSize.Text = DataSetFrame.PageSize.ToString();
                } else {
                    TextBox_PageSize.Text = FrameworkGlobal.DataFramePageSize.ToString();
                }
            }
        }

        private void Grid_OnCheckStateChange( object sender, CheckStateEventArgs e ) {
            DoSetButtonState();
        }

        private Image Grid_OnGetImageColumnCellImage( object sender, DataGridViewCellEventArgs e ) {
            return DoGetGrideColumnCellImage( e.RowIndex );
        }

        private void Grid_CurrentCellChanged( object sender, EventArgs e ) {
            DoSetButtonState();
        }

        /// <summary>
        /// A normal return counts as a success. Any exception counts as a failure and writes two
        /// red lines, the row description and the exception message. The calling loop then moves on
        /// to the next row.
        /// </summary>
        private void ProcessByRow( DataRow row ) {
            try {
                FOperEvent.Invoke( DataFrame, new ValueEventArgs( row ) );
                FSucceed++;
            } catch( Exception E ) {
                FFailed++;
                var Msg = GetDataInfoByRow( row );
                WriteErrorMessage( String.Format( "处理错误:{0}", Msg ) );
                WriteErrorMessage( String.Format( "错误原因:{0}", E.Message ) );
            }
        }

        /// <summary>
        /// Same as the DataRow overload, but for grid rows; it serves the current-row and
        /// checked-row scopes.
        /// </summary>
        private void ProcessByRow( DataGridViewRow row ) {
            try {
                FOperEvent.Invoke( DataFrame, new ValueEventArgs( row ) );
                FSucceed++;
            } catch( Exception E ) {
                FFailed++;
                var Msg = GetDataInfoByRow( row );
                WriteErrorMessage( String.Format( "处理错误:{0}", Msg ) );
                WriteErrorMessage( String.Format( "错误原因:{0}", E.Message ) );
            }
        }

        /// <summary>
        /// Handles a single row, so the total progress bar and label are not updated for this
        /// scope.
        /// </summary>
        private void ProcessByCurrent() {
            ProcessByRow( Grid.CurrentRow );
        }

        /// <summary>
        /// The bar's maximum equals the number of checked rows. The label is updated before the
        /// stop check, so a stop shows the position that was about to run. Rows processed before a
        /// stop stay processed and are counted in the summary.
        /// </summary>
        private void ProcessBySelected() {
            progressBar_Total.Minimum = 0;
            progressBar_Total.Value = 0;
            progressBar_Total.Maximum = Grid.CheckedList.Count;
            for( var I = 0; I < Grid.CheckedList.Count; I++ ) {
                label_Progress.Text = String.Format( "正在处理[{0}/{1}]", I + 1, Grid.CheckedList.Count );
                if( FStop ) {
                    WriteMessage( "处理过程被用户中止！", 1, Color.Blue );
                    return;
                }
                Application.DoEvents();
                ProcessByRow( Grid.CheckedList[I] );
                progressBar_Total.Value += 1;
            }
        }

        /// <summary>
        /// An empty page returns at once, so the summary reports zero rows.
        /// </summary>
        private void ProcessByPage() {
            if( DataSetFrame.PageTable.Rows.Count == 0 ) {
                return;
            }
            progressBar_Total.Minimum = 0;
            progressBar_Total.Value = 0;
            progressBar_Total.Maximum = DataSetFrame.PageTable.Rows.Count;
            for( var I = 0; I < DataSetFrame.PageTable.Rows.Count; I++ ) {
                label_Progress.Text = String.Format( "正在处理[{0}/{1}]", I + 1, DataSetFrame.PageTable.Rows.Count );
                if( FStop ) {
                    WriteMessage( "处理过程被用户中止！", 1, Color.Blue );
                    return;
                }
                Application.DoEvents();
                ProcessByRow( DataSetFrame.PageTable.Rows[I] );
                progressBar_Total.Value += 1;
            }
        }

        /// <summary>
        /// Only Tables[0] of LocalDataSet is processed. Its row count is read again on each pass of
        /// the loop.
        /// </summary>
        private void ProcessByAll() {
            if( DataSetFrame.LocalDataSet.Tables[0].Rows.Count == 0 ) {
                return;
            }
            progressBar_Total.Minimum = 0;
            progressBar_Total.Value = 0;
            progressBar_Total.Maximum = DataSetFrame.LocalDataSet.Tables[0].Rows.Count;
            for( var I = 0; I < DataSetFrame.LocalDataSet.Tables[0].Rows.Count; I++ ) {
                label_Progress.Text = String.Format( "正在处理[{0}/{1}]", I + 1, DataSetFrame.LocalDataSet.Tables[0].Rows.Count );
                if( FStop ) {
                    WriteMessage( "处理过程被用户中止！", 1, Color.Blue );
                    return;
                }
                Application.DoEvents();
                ProcessByRow( DataSetFrame.LocalDataSet.Tables[0].Rows[I] );
                progressBar_Total.Value += 1;
            }
        }

        /// <summary>
        /// The log is cleared and the info tab shown before any row runs, so output starts on a
        /// fresh page. The counters are reset here rather than in the loops, because
        /// ProcessByCurrent has no loop.
        /// </summary>
        private void Button_OK_Click( object sender, EventArgs e ) {
            FStop = false;
            
            RichTextBox_Info.Clear();
            Pages.SelectedTab = Page2;
            SetWorkState( true );
            FSucceed = 0;
            FFailed = 0;
            WriteMessage( String.Format( "开始处理[{0}]", DateTime.Now ),
                0, Color.Black );
            try {
                if( radioButton_All.Checked ) {
                    ProcessByAll();
                } else if( radioButton_Page.Checked ) {
                    ProcessByPage();
                } else if( radioButton_Selected.Checked ) {
                    ProcessBySelected();
                } else if( radioButton_Current.Checked ) {
                    ProcessByCurrent();
                }
            } finally {
                // Because this runs in finally, the UI is unlocked and the summary written even if
                // a ProcessBy method throws outside a row's own try.
                SetWorkState( false );
                FOperCount += FSucceed;
                WriteMessage( String.Format( "共处理[{0}]条, 其中成功[{1}]条, 失败[{2}]条", FSucceed + FFailed, FSucceed, FFailed ),
                    1, Color.Blue );
                WriteMessage( String.Format( "处理结束[{0}]", DateTime.Now ),
                    0, Color.Black );
                DoAfterprocess();
            }
        }

        /// <summary>
        /// Locks every input except Stop while working (AState true) and reverses that afterwards.
        /// Stop is enabled only during a run.
        /// </summary>
        private void SetWorkState( bool AState ) {
            Grid.Enabled = !AState;
            Button_Close.Enabled = !AState;
            Button_OK.Enabled = !AState;
            button_Stop.Enabled = AState;
            Toolbar.Enabled = !AState;
            radioButton_All.Enabled = !AState;
            radioButton_Page.Enabled = !AState;
            radioButton_Selected.Enabled = !AState;
            radioButton_Current.Enabled = !AState;
            panel_Condition.Enabled = !AState;
        }

        /// <summary>
        /// Only raises the flag. It takes effect once the running loop's Application.DoEvents has
        /// processed this click and the loop reaches its next stop check.
        /// </summary>
        private void button_Stop_Click( object sender, EventArgs e ) {
            FStop = true;
        }
        #endregion Event handling

    }
}
