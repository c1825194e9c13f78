using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Synelix.Enterprise;
using Synelix.Database;

namespace Synelix.Framework.Win
{
  //数据处理窗口（数据批量处理）
  public class OperForm : WorkForm
  {
    #region 私有成员

    private bool FStop;                     //中止
    private ValueEventHandler FOperEvent;   //一条数据处理事件
    private int FOperCount;                 //处理成功记录数
    private bool FAfterOperClose;           //处理后关闭窗体
    private bool FShowTotalProgress;        //显示总进度条
    private bool FShowCurrentProgress;      //显示当前进度条
    private string FFormCaption;            //窗体名称
    private string FPageCaption;            //页面名称

    #endregion

    #region 控件

    private System.ComponentModel.IContainer components;
    public System.Windows.Forms.TabControl Pages;
    public System.Windows.Forms.TabPage Page1;
    public System.Windows.Forms.Button Button_Close;
    private System.Windows.Forms.ToolStripLabel Label_PageCount;
    private System.Windows.Forms.ToolStripTextBox TextBox_PageCount;
    private System.Windows.Forms.ToolStripLabel Label_PageIndex;
    private System.Windows.Forms.ToolStripTextBox TextBox_PageIndex;
    private System.Windows.Forms.ToolStripLabel Label_PageSize;
    private System.Windows.Forms.ToolStripTextBox TextBox_PageSize;
    private System.Windows.Forms.ToolStripSeparator Toolbar_Line;
    private System.Windows.Forms.ToolStripButton Button_FirstPage;
    private System.Windows.Forms.ToolStripButton Button_PriorPage;
    private System.Windows.Forms.ToolStripButton Button_NextPage;
    private System.Windows.Forms.ToolStripButton Button_LastPage;
    private System.Windows.Forms.ToolStripButton Button_GotoPage;
    private System.Windows.Forms.ToolStripTextBox TextBox_GotoPage;
    private System.Windows.Forms.ToolStripLabel Label_Page;
    public System.Windows.Forms.Button Button_OK;
    private System.Windows.Forms.ToolStripLabel Label_RowCount;
    public System.Windows.Forms.ToolStripTextBox TextBox_RowCount;
    private System.Windows.Forms.ToolStripButton Button_Refresh;
    private ToolStripLabel Label_Record;
    public System.Windows.Forms.Panel Panel;
    public System.Windows.Forms.ToolStrip Toolbar;
    public System.Windows.Forms.Panel panel_Current;
    public System.Windows.Forms.Label label_Current;
    public System.Windows.Forms.ProgressBar progressBar_Current;
    public System.Windows.Forms.Panel panel_Total;
    public System.Windows.Forms.Button button_Stop;
    public System.Windows.Forms.Label label_Total;
    public System.Windows.Forms.ProgressBar progressBar_Total;
    public FrameGridView Grid;
    public Panel panel_Condition;
    public Panel panel_Scope;
    public RadioButton radioButton_Current;
    public RadioButton radioButton_All;
    public RadioButton radioButton_Selected;
    public RadioButton radioButton_Page;
    public Label label_Scope;

    #endregion

    #region 构造

    public OperForm()
    {
      InitializeComponent();
    }

    public OperForm(BSFrame frame)
      : base(frame)
    {
      InitializeComponent();
      Grid.DataFrame = frame;
    }

    #endregion

    #region 属性

    public ValueEventHandler OperEvent
    {
      get { return FOperEvent; }
      set { FOperEvent = value; }
    }

    #endregion

    #region 私有方法

    private void SetToolbarParams()
    {
      if (DataFrame != null)
      {
        if (PageMode)
        {
          TextBox_RowCount.Text = DataSetFrame.RowCount.ToString();
          TextBox_PageCount.Text = DataSetFrame.PageCount.ToString();
          // PageIndex is zero-based while the toolbar shows it one-based, so index 0 shows "1".
          TextBox_PageIndex.Text = (DataSetFrame.PageIndex + 1).ToString();
          TextBox_PageSize.Text = DataSetFrame.PageSize.ToString();
        }
        // Paging controls are shown only in page mode, and their values are refreshed only in page
        // mode.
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

    //检查参数
    protected virtual void CheckValues()
    {
    }

    //设置工作状态
    protected virtual void SetWorkState(bool AState)
    {
      // AState is true while processing; Stop is the only control enabled then.
      Grid.Enabled = (!AState);
      Button_Close.Enabled = (!AState);
      Button_OK.Enabled = (!AState);
      button_Stop.Enabled = AState;
      Toolbar.Enabled = (!AState);
      radioButton_All.Enabled = (!AState);
      radioButton_Page.Enabled = (!AState);
      radioButton_Selected.Enabled = (!AState);
      radioButton_Current.Enabled = (!AState);
    }

    //返回处理参数值
    protected virtual object[] GetOutParams()
    {
      // The value returned here is what OutParams exposes after processing; by default there is
      // none.
      return null;
    }

    //根据当前行返回处理参数
    protected virtual object GetProcessParams(DataRow row)
    {
      // Subclasses override this to turn a row into the value the handler receives; by default the
      // row itself is passed.
      return row;
    }

    //根据当前行返回处理参数
    protected virtual object GetProcessParams(DataGridViewRow row)
    {
      return row;
    }

    #endregion

    #region 重载方法及事件

    protected override void DoCreated()
    {
      base.DoCreated();
      if (!DesignMode)
      {
        Toolbar.BackgroundImage = ImageResources.ToolbarBackImage1;
        if (DataSetFrame != null)
        {
          if (DataSetFrame.SiteForm != null)
          {
            if (DataSetFrame.SiteForm is MainForm)
              Grid.ContextMenu = (DataSetFrame.SiteForm as MainForm).ContextMenu;
          }
          // Handlers attached here are removed in DoClosed with new delegates of the same target
          // and method, which the event removal matches as equal.
          DataSetFrame.OnFillDataSet += new DataSetEventHandler(OnFillDataSet);
          DataSetFrame.OnFillDataSetError += new EventHandler(OnFillDataSetError);
          DataSetFrame.OnRowIndexChanged += new EventHandler(OnRowIndexChanged);
          DataSetFrame.OnPageIndexChanged += new EventHandler(OnPageIndexChanged);
        }
        SetToolbarParams();    //处理页工具条按钮设置
      }
    }

    protected override void DoClosed()
    {
      base.DoClosed();
      if (DataSetFrame != null)
      {
        DataSetFrame.OnFillDataSet -= new DataSetEventHandler(OnFillDataSet);
        DataSetFrame.OnFillDataSetError -= new EventHandler(OnFillDataSetError);
        DataSetFrame.OnRowIndexChanged -= new EventHandler(OnRowIndexChanged);
        DataSetFrame.OnPageIndexChanged -= new EventHandler(OnPageIndexChanged);
      }
    }

    protected virtual Image DoGetGrideColumnCellImage(int RowIndex)
    {
      if (DataFrame != null)
        return DataFrame.Image;
      else
        return null;
    }

    protected virtual void OnRowIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Every page change rebinds the grid to the new page table and updates the one-based page
    /// number.
    /// </summary>
    protected virtual void OnPageIndexChanged(object sender, EventArgs e)
    {
      //数据源
      Grid.DataSource = DataSetFrame.PageTable;
      TextBox_PageIndex.Text = (DataSetFrame.PageIndex + 1).ToString();
    }

    protected virtual void DoSetButtonState()
    {
      // OK is enabled only when there is something to process and the last fill did not fail: any
      // checked row when checkboxes are shown, otherwise a current row.
      if (DataFrame.ShowCheckBoxColumn)
        Button_OK.Enabled = (!(Grid.CheckState == CheckState.Unchecked)) && (!DataSetFrame.FillDataSetError);
      else
        Button_OK.Enabled = (!(Grid.CurrentRow == null)) && (!DataSetFrame.FillDataSetError);
    }

    protected override void DoShowOnce()
    {
      base.DoShowOnce();
      panel_Total.Visible = FShowTotalProgress;
      panel_Current.Visible = FShowCurrentProgress;
      // The scope choice is offered only when both checkboxes and paging are on; otherwise the
      // scope is fixed below so Button_OK_Click takes a branch that matches the grid.
      panel_Scope.Visible = DataSetFrame.ShowCheckBoxColumn && DataSetFrame.PageMode;
      if (!panel_Scope.Visible)
      {
        if (DataSetFrame.ShowCheckBoxColumn)
          radioButton_Selected.Checked = true;
        else
          radioButton_Current.Checked = true;
      }
      // The condition panel is shown only when a subclass has put controls into it.
      panel_Condition.Visible = panel_Condition.Controls.Count > 0;
      // The bottom panel height is the sum of its visible parts, e.g. toolbar 25 + total 55 +
      // scope 35 = 115 with the designer sizes.
      int height = Toolbar.Height;
      if (panel_Total.Visible) height += panel_Total.Height;
      if (panel_Current.Visible) height += panel_Current.Height;
      if (panel_Scope.Visible) height += panel_Scope.Height;
      if (panel_Condition.Visible) height += panel_Condition.Height;
      Panel.Height = height;
      // Empty captions keep the designer texts; ShowOper sets both captions before the dialog
      // opens.
      if (FFormCaption.Length > 0) this.Text = FFormCaption;
      if (FPageCaption.Length > 0) Page1.Text = FPageCaption;
    }

    #endregion

    #region 公共方法

    //显示处理窗体
    public virtual void ShowOper(ValueEventHandler AOperEvent, string FormCaption = "", string PageCaption = "", bool ShowTotalProgress = true, bool ShowCurrentProgress = false, bool AfterOperClose = true, Form ParentForm = null)
    {
      
      FOperEvent = AOperEvent;
      FFormCaption = FormCaption;
      FPageCaption = PageCaption;
      FShowTotalProgress = ShowTotalProgress;
      FShowCurrentProgress = ShowCurrentProgress;
      FAfterOperClose = AfterOperClose;
      // Data is filled before the dialog opens so the grid and toolbar already hold values when
      // DoShowOnce runs.
      DataFrame.FillDataSet();
      if (ParentForm == null)
        base.ShowDialog();
      else
        base.ShowDialog(ParentForm);
    }

    #endregion

    #region 公共属性

    //总页数
    public int PageCount
    {
      get
      {
        if (DataFrame != null)
          return DataSetFrame.PageCount;
        else
          return 0;
      }
    }

    //当前页
    public int PageIndex
    {
      get
      {
        if (DataFrame != null)
          return DataSetFrame.PageIndex;
        else
          return -1;
      }
    }

    //每页记录数
    public int PageSize
    {
      get
      {
        if (DataSetFrame != null)
          return DataSetFrame.PageSize;
        else
          return FrameworkGlobal.DataFramePageSize;
      }
    }

    //工作模式为：是否分页
    public bool PageMode
    {
      get { return (DataSetFrame != null) && DataSetFrame.PageMode; }
    }

    //处理结果参数
    public object OutParams
    {
      get { return GetOutParams(); }
    }

    //处理成功记录数
    public int OperCount
    {
      get { return FOperCount; }
      set { FOperCount = value; }
    }

    #endregion

    #region 事件

    private void OnFillDataSet(object sender, EventArgs e)
    {
      SetToolbarParams(); //分页界面

    }

    private void OnFillDataSetError(object sender, EventArgs e)
    {
      DoSetButtonState();
    }

    private void Button_Refresh_Click(object sender, EventArgs e)
    {
      if (DataFrame != null)
        DataFrame.FillDataSet();
    }

    private void Button_FirstPage_Click(object sender, System.EventArgs e)
    {
      if (DataFrame != null)
        DataSetFrame.GotoPirstPage();
    }

    private void Button_PriorPage_Click(object sender, System.EventArgs e)
    {
      if (DataFrame != null)
        DataSetFrame.GotoPriorPage();
    }

    private void Button_NextPage_Click(object sender, System.EventArgs e)
    {
      if (DataFrame != null)
        DataSetFrame.GotoNextPage();
    }

    private void Button_LastPage_Click(object sender, System.EventArgs e)
    {
      if (DataFrame != null)
        DataSetFrame.GotoLastPage();
    }

    private void Button_GotoPage_Click(object sender, System.EventArgs e)
    {
      if (DataFrame != null)
        DataSetFrame.GotoPage(Convert.ToInt16(TextBox_GotoPage.Text) - 1);
    }

    private void TextBox_GotoPage_TextChanged(object sender, System.EventArgs e)
    {
      try
      {
        // Clamps the typed page to 1..PageCount; non-numeric or out-of-Int16 text resets to "1".
        // Writing Text here raises TextChanged again, which then finds the value already in range
        // and stops. With PageCount 0 the value goes to 0 and then to 1.
        int v = Convert.ToInt16(TextBox_GotoPage.Text);
        if (v > this.PageCount) v = this.PageCount;
        if (v < 1) v = 1;
        TextBox_GotoPage.Text = v.ToString();
      }
      catch
      {
        TextBox_GotoPage.Text = "1";
      }
    }

    private void TextBox_PageSize_TextChanged(object sender, EventArgs e)
    {
      try
      {
        // The size is clamped to the global minimum and maximum before it is applied to the frame;
        // unparsable text puts back the current page size.
        int value = Convert.ToInt16(TextBox_PageSize.Text);
        if (value < FrameworkGlobal.DataFrameMinPageSize)
          value = FrameworkGlobal.DataFrameMinPageSize;
        if (value > FrameworkGlobal.DataFrameMaxPageSize)
          value = FrameworkGlobal.DataFrameMaxPageSize;
        TextBox_PageSize.Text = value.ToString();
        if (DataSetFrame != null)
          DataSetFrame.PageSize = value;
      }
      catch
      {
        if (DataSetFrame != null)
          TextBox_PageSize.Text = DataSetFrame.PageSize.ToString();
        else
          TextBox_PageSize.Text = FrameworkGlobal.DataFramePageSize.ToString();
      }
    }

    #endregion

    #region 事件

    private void Grid_OnCheckStateChange(object sender, CheckStateEventArgs e)
    {
      DoSetButtonState();
    }

    private Image Grid_OnGetImageColumnCellImage(object sender, DataGridViewCellEventArgs e)
    {
      return DoGetGrideColumnCellImage(e.RowIndex);
    }

    private void Grid_CurrentCellChanged(object sender, EventArgs e)
    {
      DoSetButtonState();
    }

    private void Button_OK_Click(object sender, EventArgs e)
    {
      // Reset before each run, otherwise a Stop from the previous run would end this one before
      // its first row.
      FStop = false;
      CheckValues();
      // Every input except Stop is disabled while rows are processed, because DoEvents keeps the
      // form responsive to clicks; the finally below restores them even when a handler throws.
      SetWorkState(true);
      try
      {
        // OperCount counts rows whose handler returned; after a Stop it holds the number done so
        // far.
        FOperCount = 0;
        // Without a checkbox column there is no scope choice, so only the current row is processed
        // whatever radio button is checked.
        if (DataSetFrame.ShowCheckBoxColumn)
        {
          if (radioButton_All.Checked)
            ProcessByAll();
          else if (radioButton_Page.Checked)
            ProcessByPage();
          else if (radioButton_Selected.Checked)
            ProcessBySelected();
          else if (radioButton_Current.Checked)
            ProcessByCurrent();
        }
        else
        {
          ProcessByCurrent();
        }
      }
      finally
      {
        SetWorkState(false);
      }
      // Runs only after the finally, and also after a Stop; an exception from the handler skips
      // the close and propagates to the caller.
      if (FAfterOperClose)
        Close();
    }

    #endregion

    #region 处理方法

    private void ProcessByRow(DataGridViewRow row)
    {
      FOperEvent(this, new ValueEventArgs(GetProcessParams(row)));
      // Incremented only after the handler returns, so a row whose handler throws is not counted.
      FOperCount++;
    }

    private void ProcessByRow(DataRow row)
    {
      FOperEvent(this, new ValueEventArgs(GetProcessParams(row)));
      FOperCount++;
    }

    //处理当前记录
    private void ProcessByCurrent()
    {
      // The row handed over is whatever Grid.CurrentRow is; DoSetButtonState keeps OK disabled
      // while it is null when there is no checkbox column.
      ProcessByRow(Grid.CurrentRow);
    }

    //处理选中记录
    private void ProcessBySelected()
    {
      progressBar_Total.Minimum = 0;
      progressBar_Total.Value = 0;
      // Maximum equals the row count so the bar is full exactly when the last row is done, e.g. 20
      // checked rows give Maximum 20 and 20 steps of one.
      progressBar_Total.Maximum = Grid.CheckedList.Count;
      for (int i = 0; i < Grid.CheckedList.Count; i++)
      {
        label_Total.Text = string.Format("正在处理[{0}/{1}]", i + 1, Grid.CheckedList.Count);
        // FStop is checked before each row, so a Stop click takes effect before the next row
        // starts; the row already handed to the handler always finishes.
        if (FStop) return;
        // Pumping messages here is what lets button_Stop_Click run and lets the label and bar
        // repaint during the loop; without it FStop could not change until the loop ended.
        Application.DoEvents();
        ProcessByRow(Grid.CheckedList[i]);
        progressBar_Total.Value = progressBar_Total.Value + 1;
      }
    }

    //处理本页记录
    private void ProcessByPage()
    {
      // An empty page returns at once, leaving the progress bar and label as they were.
      if (DataSetFrame.PageTable.Rows.Count == 0)
        return;
      progressBar_Total.Minimum = 0;
      progressBar_Total.Value = 0;
      progressBar_Total.Maximum = DataSetFrame.PageTable.Rows.Count;
      for (int i = 0; i < DataSetFrame.PageTable.Rows.Count; i++)
      {
        label_Total.Text = string.Format("正在处理[{0}/{1}]", i + 1, DataSetFrame.PageTable.Rows.Count);
        if (FStop) return;
        Application.DoEvents();
        ProcessByRow(DataSetFrame.PageTable.Rows[i]);
        progressBar_Total.Value = progressBar_Total.Value + 1;
      }
    }

    //处理所有记录
    private void ProcessByAll()
    {
      // Processes every row of the first table of the local data set, not only the page shown in
      // the grid.
      if (DataSetFrame.LocalDataSet.Tables[0].Rows.Count == 0)
        return;
      progressBar_Total.Minimum = 0;
      progressBar_Total.Value = 0;
      progressBar_Total.Maximum = DataSetFrame.LocalDataSet.Tables[0].Rows.Count;
      for (int i = 0; i < DataSetFrame.LocalDataSet.Tables[0].Rows.Count; i++)
      {
        label_Total.Text = string.Format("正在处理[{0}/{1}]", i + 1, DataSetFrame.LocalDataSet.Tables[0].Rows.Count);
        if (FStop) return;
        Application.DoEvents();
        ProcessByRow(DataSetFrame.LocalDataSet.Tables[0].Rows[i]);
        progressBar_Total.Value = progressBar_Total.Value + 1;
      }
    }

    #endregion


    private void button_Stop_Click(object sender, EventArgs e)
    {
      // Only raises a flag; the processing loops read it before their next row.
      FStop = true;
    }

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

    #region Windows 窗体设计器生成的代码

    /// <summary> 
    /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
      DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
      this.Pages = new System.Windows.Forms.TabControl();
      this.Page1 = new System.Windows.Forms.TabPage();
      this.Grid = new Synelix.Framework.Win.FrameGridView();
      this.Panel = new System.Windows.Forms.Panel();
      this.panel_Condition = new System.Windows.Forms.Panel();
      this.panel_Scope = new System.Windows.Forms.Panel();
      this.label_Scope = new System.Windows.Forms.Label();
      this.radioButton_Current = new System.Windows.Forms.RadioButton();
      this.radioButton_All = new System.Windows.Forms.RadioButton();
      this.radioButton_Selected = new System.Windows.Forms.RadioButton();
      this.radioButton_Page = new System.Windows.Forms.RadioButton();
      this.panel_Current = new System.Windows.Forms.Panel();
      this.label_Current = new System.Windows.Forms.Label();
      this.progressBar_Current = new System.Windows.Forms.ProgressBar();
      this.panel_Total = new System.Windows.Forms.Panel();
      this.button_Stop = new System.Windows.Forms.Button();
      this.label_Total = new System.Windows.Forms.Label();
      this.progressBar_Total = new System.Windows.Forms.ProgressBar();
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
      this.Button_Close = new System.Windows.Forms.Button();
      this.Button_OK = new System.Windows.Forms.Button();
      this.Pages.SuspendLayout();
      this.Page1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
      this.Panel.SuspendLayout();
      this.panel_Scope.SuspendLayout();
      this.panel_Current.SuspendLayout();
      this.panel_Total.SuspendLayout();
      this.Toolbar.SuspendLayout();
      this.SuspendLayout();
      // 
      // Pages
      // 
      this.Pages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.Pages.Controls.Add(this.Page1);
      this.Pages.Location = new System.Drawing.Point(6, 6);
      this.Pages.Name = "Pages";
      this.Pages.SelectedIndex = 0;
      this.Pages.Size = new System.Drawing.Size(690, 495);
      this.Pages.TabIndex = 0;
      // 
      // Page1
      // 
      this.Page1.Controls.Add(this.Grid);
      this.Page1.Controls.Add(this.Panel);
      this.Page1.Location = new System.Drawing.Point(4, 22);
      this.Page1.Name = "Page1";
      this.Page1.Padding = new System.Windows.Forms.Padding(3);
      this.Page1.Size = new System.Drawing.Size(682, 469);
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
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
      this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Grid.Location = new System.Drawing.Point(3, 3);
      this.Grid.Name = "Grid";
      this.Grid.RowTemplate.Height = 23;
      this.Grid.Size = new System.Drawing.Size(676, 173);
      this.Grid.TabIndex = 14;
      this.Grid.OnCheckStateChange += new Synelix.Framework.CheckStateEventHandler(this.Grid_OnCheckStateChange);
      this.Grid.OnGetImageColumnCellImage += new Synelix.Framework.GetCellImageEventHandler(this.Grid_OnGetImageColumnCellImage);
      this.Grid.CurrentCellChanged += new EventHandler(Grid_CurrentCellChanged);
      // 
      // Panel
      // 
      this.Panel.AutoScroll = true;
      this.Panel.BackColor = System.Drawing.SystemColors.Window;
      this.Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Panel.Controls.Add(this.panel_Condition);
      this.Panel.Controls.Add(this.panel_Scope);
      this.Panel.Controls.Add(this.panel_Current);
      this.Panel.Controls.Add(this.panel_Total);
      this.Panel.Controls.Add(this.Toolbar);
      this.Panel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.Panel.Location = new System.Drawing.Point(3, 176);
      this.Panel.Name = "Panel";
      this.Panel.Size = new System.Drawing.Size(676, 290);
      this.Panel.TabIndex = 10;
      // 
      // panel_Condition
      // 
      this.panel_Condition.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel_Condition.Location = new System.Drawing.Point(0, 85);
      this.panel_Condition.Name = "panel_Condition";
      this.panel_Condition.Size = new System.Drawing.Size(674, 58);
      this.panel_Condition.TabIndex = 1;
      // 
      // panel_Scope
      // 
      this.panel_Scope.Controls.Add(this.label_Scope);
      this.panel_Scope.Controls.Add(this.radioButton_Current);
      this.panel_Scope.Controls.Add(this.radioButton_All);
      this.panel_Scope.Controls.Add(this.radioButton_Selected);
      this.panel_Scope.Controls.Add(this.radioButton_Page);
      this.panel_Scope.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel_Scope.Location = new System.Drawing.Point(0, 143);
      this.panel_Scope.Name = "panel_Scope";
      this.panel_Scope.Size = new System.Drawing.Size(674, 35);
      this.panel_Scope.TabIndex = 2;
      // 
      // label_Scope
      // 
      this.label_Scope.AutoSize = true;
      this.label_Scope.Location = new System.Drawing.Point(20, 7);
      this.label_Scope.Name = "label_Scope";
      this.label_Scope.Size = new System.Drawing.Size(77, 12);
      this.label_Scope.TabIndex = 0;
      this.label_Scope.Text = "数据处理范围";
      // 
      // radioButton_Current
      // 
      this.radioButton_Current.AutoSize = true;
      this.radioButton_Current.Location = new System.Drawing.Point(359, 5);
      this.radioButton_Current.Name = "radioButton_Current";
      this.radioButton_Current.Size = new System.Drawing.Size(71, 16);
      this.radioButton_Current.TabIndex = 4;
      this.radioButton_Current.Text = "当前数据";
      this.radioButton_Current.UseVisualStyleBackColor = true;
      // 
      // radioButton_All
      // 
      this.radioButton_All.AutoSize = true;
      this.radioButton_All.Checked = true;
      this.radioButton_All.Location = new System.Drawing.Point(113, 5);
      this.radioButton_All.Name = "radioButton_All";
      this.radioButton_All.Size = new System.Drawing.Size(71, 16);
      this.radioButton_All.TabIndex = 1;
      this.radioButton_All.TabStop = true;
      this.radioButton_All.Text = "全部数据";
      this.radioButton_All.UseVisualStyleBackColor = true;
      // 
      // radioButton_Selected
      // 
      this.radioButton_Selected.AutoSize = true;
      this.radioButton_Selected.Location = new System.Drawing.Point(277, 5);
      this.radioButton_Selected.Name = "radioButton_Selected";
      this.radioButton_Selected.Size = new System.Drawing.Size(71, 16);
      this.radioButton_Selected.TabIndex = 3;
      this.radioButton_Selected.Text = "选中数据";
      this.radioButton_Selected.UseVisualStyleBackColor = true;
      // 
      // radioButton_Page
      // 
      this.radioButton_Page.AutoSize = true;
      this.radioButton_Page.Location = new System.Drawing.Point(195, 5);
      this.radioButton_Page.Name = "radioButton_Page";
      this.radioButton_Page.Size = new System.Drawing.Size(71, 16);
      this.radioButton_Page.TabIndex = 2;
      this.radioButton_Page.Text = "本页数据";
      this.radioButton_Page.UseVisualStyleBackColor = true;
      // 
      // panel_Current
      // 
      this.panel_Current.Controls.Add(this.label_Current);
      this.panel_Current.Controls.Add(this.progressBar_Current);
      this.panel_Current.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel_Current.Location = new System.Drawing.Point(0, 178);
      this.panel_Current.Name = "panel_Current";
      this.panel_Current.Size = new System.Drawing.Size(674, 55);
      this.panel_Current.TabIndex = 3;
      // 
      // label_Current
      // 
      this.label_Current.AutoSize = true;
      this.label_Current.Location = new System.Drawing.Point(20, 5);
      this.label_Current.Name = "label_Current";
      this.label_Current.Size = new System.Drawing.Size(53, 12);
      this.label_Current.TabIndex = 0;
      this.label_Current.Text = "当前进度";
      // 
      // progressBar_Current
      // 
      this.progressBar_Current.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.progressBar_Current.Location = new System.Drawing.Point(16, 24);
      this.progressBar_Current.Name = "progressBar_Current";
      this.progressBar_Current.Size = new System.Drawing.Size(644, 23);
      this.progressBar_Current.TabIndex = 1;
      // 
      // panel_Total
      // 
      this.panel_Total.Controls.Add(this.button_Stop);
      this.panel_Total.Controls.Add(this.label_Total);
      this.panel_Total.Controls.Add(this.progressBar_Total);
      this.panel_Total.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel_Total.Location = new System.Drawing.Point(0, 233);
      this.panel_Total.Name = "panel_Total";
      this.panel_Total.Size = new System.Drawing.Size(674, 55);
      this.panel_Total.TabIndex = 4;
      // 
      // button_Stop
      // 
      this.button_Stop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.button_Stop.DialogResult = System.Windows.Forms.DialogResult.None;
      this.button_Stop.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.button_Stop.ImageIndex = 9;
      this.button_Stop.Location = new System.Drawing.Point(585, 23);
      this.button_Stop.Name = "button_Stop";
      this.button_Stop.Size = new System.Drawing.Size(75, 25);
      this.button_Stop.TabIndex = 2;
      this.button_Stop.Text = "中止(&T)";
      this.button_Stop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.button_Stop.UseVisualStyleBackColor = true;
      this.button_Stop.Click += new System.EventHandler(this.button_Stop_Click);
      // 
      // label_Total
      // 
      this.label_Total.AutoSize = true;
      this.label_Total.Location = new System.Drawing.Point(14, 5);
      this.label_Total.Name = "label_Total";
      this.label_Total.Size = new System.Drawing.Size(53, 12);
      this.label_Total.TabIndex = 0;
      this.label_Total.Text = "处理进度";
      // 
      // progressBar_Total
      // 
      this.progressBar_Total.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.progressBar_Total.Location = new System.Drawing.Point(16, 24);
      this.progressBar_Total.Name = "progressBar_Total";
      this.progressBar_Total.Size = new System.Drawing.Size(563, 23);
      this.progressBar_Total.TabIndex = 1;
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
      this.Toolbar.Size = new System.Drawing.Size(674, 25);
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
      this.TextBox_PageSize.TextChanged += new EventHandler(TextBox_PageSize_TextChanged);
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
      // Button_Close
      // 
      this.Button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.Button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Button_Close.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.Button_Close.ImageIndex = 9;
      this.Button_Close.Location = new System.Drawing.Point(620, 508);
      this.Button_Close.Name = "Button_Close";
      this.Button_Close.Size = new System.Drawing.Size(75, 25);
      this.Button_Close.TabIndex = 2;
      this.Button_Close.Text = "取消(&C)";
      this.Button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.Button_Close.UseVisualStyleBackColor = true;
      // 
      // Button_OK
      // 
      this.Button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.None;
      this.Button_OK.Enabled = false;
      this.Button_OK.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
      this.Button_OK.ImageIndex = 8;
      this.Button_OK.Location = new System.Drawing.Point(539, 508);
      this.Button_OK.Name = "Button_OK";
      this.Button_OK.Size = new System.Drawing.Size(75, 25);
      this.Button_OK.TabIndex = 1;
      this.Button_OK.Text = "处理(&P)";
      this.Button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.Button_OK.UseVisualStyleBackColor = true;
      this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
      // 
      // OperForm
      // 
      this.AcceptButton = this.Button_OK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.CancelButton = this.Button_Close;
      this.ClientSize = new System.Drawing.Size(702, 542);
      this.Controls.Add(this.Button_OK);
      this.Controls.Add(this.Pages);
      this.Controls.Add(this.Button_Close);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "OperForm";
      this.ShowIcon = false;
      this.Text = "数据选择";
      this.Pages.ResumeLayout(false);
      this.Page1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
      this.Panel.ResumeLayout(false);
      this.Panel.PerformLayout();
      this.panel_Scope.ResumeLayout(false);
      this.panel_Scope.PerformLayout();
      this.panel_Current.ResumeLayout(false);
      this.panel_Current.PerformLayout();
      this.panel_Total.ResumeLayout(false);
      this.panel_Total.PerformLayout();
      this.Toolbar.ResumeLayout(false);
      this.Toolbar.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
