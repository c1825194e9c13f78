/*
 * Runs a caller-supplied handler over a chosen range of rows and logs the outcome of each in a
 * rich-text box. The range is all rows of the first local table, the current page, the checked
 * grid rows, or the grid's current row. ShowProcess stores the handler and parameters and shows
 * the dialog modally. Each OK click resets the counters, disables the controls and dispatches on
 * the checked radio button. Every row passes through ProcessByRow, which builds arguments with the
 * overridable GetProcessParams, invokes the handler, counts success or failure, and always calls
 * DoAfterProcessByRow. The Stop button sets a flag that the loops poll between rows; their
 * Application.DoEvents calls let that click be handled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Synelix.Enterprise;

namespace Synelix.Framework.Win
{
  /// <summary>
  /// 批量处理窗体
  /// </summary>
  public class ProcessForm : WorkForm
  {
    #region Windows Forms Designer generated fields

    private System.ComponentModel.IContainer components;
    public System.Windows.Forms.GroupBox groupBox_Scope;
    public System.Windows.Forms.RadioButton radioButton_Current;
    public System.Windows.Forms.RadioButton radioButton_Selected;
    public System.Windows.Forms.RadioButton radioButton_Page;
    public System.Windows.Forms.RadioButton radioButton_All;
    public System.Windows.Forms.Button Button_SaveAs;
    public System.Windows.Forms.Button Button_Close;
    public System.Windows.Forms.Button Button_OK;
    public System.Windows.Forms.RichTextBox RichTextBox_Info;
    public System.Windows.Forms.GroupBox GroupBox_Progress;
    public System.Windows.Forms.Label Label_Progress;
    public System.Windows.Forms.Button Button_Stop;
    public System.Windows.Forms.ProgressBar ProgressBar;
    public System.Windows.Forms.Label label_Info;

    #endregion Windows Forms Designer generated fields
    
    #region IDisposable

    /// <summary>
    /// Disposes the designer's component container only on explicit disposal, then lets the base
    /// form release the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion 

    #region Windows Forms 设计器生成的代码

    //<summary> 
    // 设计器支持所需的方法 - 不要使用代码编辑器修改
    // 此方法的内容。 
    //</summary> 
    private void InitializeComponent()
    {
      this.groupBox_Scope = new System.Windows.Forms.GroupBox();
      this.radioButton_Current = new System.Windows.Forms.RadioButton();
      this.radioButton_Selected = new System.Windows.Forms.RadioButton();
      this.radioButton_Page = new System.Windows.Forms.RadioButton();
      this.radioButton_All = new System.Windows.Forms.RadioButton();
      this.Button_SaveAs = new System.Windows.Forms.Button();
      this.Button_Close = new System.Windows.Forms.Button();
      this.Button_OK = new System.Windows.Forms.Button();
      this.RichTextBox_Info = new System.Windows.Forms.RichTextBox();
      this.GroupBox_Progress = new System.Windows.Forms.GroupBox();
      this.Label_Progress = new System.Windows.Forms.Label();
      this.Button_Stop = new System.Windows.Forms.Button();
      this.ProgressBar = new System.Windows.Forms.ProgressBar();
      this.label_Info = new System.Windows.Forms.Label();
      this.groupBox_Scope.SuspendLayout();
      this.GroupBox_Progress.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox_Scope
      // 
      this.groupBox_Scope.Controls.Add(this.radioButton_Current);
      this.groupBox_Scope.Controls.Add(this.radioButton_Selected);
      this.groupBox_Scope.Controls.Add(this.radioButton_Page);
      this.groupBox_Scope.Controls.Add(this.radioButton_All);
      this.groupBox_Scope.Location = new System.Drawing.Point(17, 20);
      this.groupBox_Scope.Name = "groupBox_Scope";
      this.groupBox_Scope.Size = new System.Drawing.Size(454, 59);
      this.groupBox_Scope.TabIndex = 0;
      this.groupBox_Scope.TabStop = false;
      this.groupBox_Scope.Text = "处理范围";
      // 
      // radioButton_Current
      // 
      this.radioButton_Current.AutoSize = true;
      this.radioButton_Current.Location = new System.Drawing.Point(365, 26);
      this.radioButton_Current.Name = "radioButton_Current";
      this.radioButton_Current.Size = new System.Drawing.Size(71, 16);
      this.radioButton_Current.TabIndex = 3;
      this.radioButton_Current.Text = "当前数据";
      this.radioButton_Current.UseVisualStyleBackColor = true;
      // 
      // radioButton_Selected
      // 
      this.radioButton_Selected.AutoSize = true;
      this.radioButton_Selected.Location = new System.Drawing.Point(250, 26);
      this.radioButton_Selected.Name = "radioButton_Selected";
      this.radioButton_Selected.Size = new System.Drawing.Size(71, 16);
      this.radioButton_Selected.TabIndex = 2;
      this.radioButton_Selected.Text = "选中数据";
      this.radioButton_Selected.UseVisualStyleBackColor = true;
      // 
      // radioButton_Page
      // 
      this.radioButton_Page.AutoSize = true;
      this.radioButton_Page.Location = new System.Drawing.Point(135, 26);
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
      // Button_SaveAs
      // 
      this.Button_SaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.Button_SaveAs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.Button_SaveAs.ImageKey = "SaveAs.bmp";
      this.Button_SaveAs.Location = new System.Drawing.Point(20, 487);
      this.Button_SaveAs.Name = "Button_SaveAs";
      this.Button_SaveAs.Size = new System.Drawing.Size(159, 25);
      this.Button_SaveAs.TabIndex = 4;
      this.Button_SaveAs.Text = "处理信息另存为(&A)...";
      this.Button_SaveAs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.Button_SaveAs.UseVisualStyleBackColor = true;
      this.Button_SaveAs.Click += new System.EventHandler(this.Button_SaveAs_Click);
      // 
      // Button_Close
      // 
      this.Button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.Button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.Button_Close.ImageKey = "Close.bmp";
      this.Button_Close.Location = new System.Drawing.Point(397, 487);
      this.Button_Close.Name = "Button_Close";
      this.Button_Close.Size = new System.Drawing.Size(80, 25);
      this.Button_Close.TabIndex = 6;
      this.Button_Close.Text = "关闭(&X)";
      this.Button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.Button_Close.UseVisualStyleBackColor = true;
      // 
      // Button_OK
      // 
      this.Button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.Button_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.Button_OK.ImageKey = "Write.bmp";
      this.Button_OK.Location = new System.Drawing.Point(306, 487);
      this.Button_OK.Name = "Button_OK";
      this.Button_OK.Size = new System.Drawing.Size(80, 25);
      this.Button_OK.TabIndex = 5;
      this.Button_OK.Text = "处理(&P)";
      this.Button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.Button_OK.UseVisualStyleBackColor = true;
      this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
      // 
      // RichTextBox_Info
      // 
      this.RichTextBox_Info.Location = new System.Drawing.Point(20, 209);
      this.RichTextBox_Info.Name = "RichTextBox_Info";
      this.RichTextBox_Info.ReadOnly = true;
      this.RichTextBox_Info.Size = new System.Drawing.Size(454, 262);
      this.RichTextBox_Info.TabIndex = 3;
      this.RichTextBox_Info.Text = "";
      // 
      // GroupBox_Progress
      // 
      this.GroupBox_Progress.Controls.Add(this.Label_Progress);
      this.GroupBox_Progress.Controls.Add(this.Button_Stop);
      this.GroupBox_Progress.Controls.Add(this.ProgressBar);
      this.GroupBox_Progress.Location = new System.Drawing.Point(17, 85);
      this.GroupBox_Progress.Name = "GroupBox_Progress";
      this.GroupBox_Progress.Size = new System.Drawing.Size(454, 91);
      this.GroupBox_Progress.TabIndex = 1;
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
      // Button_Stop
      // 
      this.Button_Stop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.Button_Stop.ImageKey = "Stop.bmp";
      this.Button_Stop.Location = new System.Drawing.Point(368, 45);
      this.Button_Stop.Name = "Button_Stop";
      this.Button_Stop.Size = new System.Drawing.Size(75, 25);
      this.Button_Stop.TabIndex = 2;
      this.Button_Stop.Text = "中止(&T)";
      this.Button_Stop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.Button_Stop.UseVisualStyleBackColor = true;
      this.Button_Stop.Click += new System.EventHandler(this.Button_Stop_Click);
      // 
      // ProgressBar
      // 
      this.ProgressBar.Location = new System.Drawing.Point(11, 47);
      this.ProgressBar.Name = "ProgressBar";
      this.ProgressBar.Size = new System.Drawing.Size(351, 23);
      this.ProgressBar.TabIndex = 1;
      // 
      // label_Info
      // 
      this.label_Info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.label_Info.AutoSize = true;
      this.label_Info.Location = new System.Drawing.Point(26, 190);
      this.label_Info.Name = "label_Info";
      this.label_Info.Size = new System.Drawing.Size(53, 12);
      this.label_Info.TabIndex = 2;
      this.label_Info.Text = "处理信息";
      // 
      // ProcessForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.ClientSize = new System.Drawing.Size(489, 524);
      this.Controls.Add(this.label_Info);
      this.Controls.Add(this.GroupBox_Progress);
      this.Controls.Add(this.Button_SaveAs);
      this.Controls.Add(this.Button_Close);
      this.Controls.Add(this.RichTextBox_Info);
      this.Controls.Add(this.Button_OK);
      this.Controls.Add(this.groupBox_Scope);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ProcessForm";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "工作流程";
      this.groupBox_Scope.ResumeLayout(false);
      this.groupBox_Scope.PerformLayout();
      this.GroupBox_Progress.ResumeLayout(false);
      this.GroupBox_Progress.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    /// <summary>
    /// Set only by the Stop button, polled before each row in the loops, and cleared at the start
    /// of each OK click.
    /// </summary>
    private bool FStop;
    /// <summary>
    /// 成功处理数
    /// </summary>
    private int FSucceed;
    /// <summary>
    /// 处理失败数
    /// </summary>
    private int FFailed;
    /// <summary>
    /// 总处理数
    /// </summary>
    private int FTotal;
    /// <summary>
    /// 已经操作的数量
    /// </summary>
    private int FOperCount;        
    /// <summary>
    /// 事件
    /// </summary>
    private ValueEventHandler FEvent;
    /// <summary>
    /// 参数
    /// </summary>
    private object FParams;

    #region 构造函数
    /// <summary>
    /// This constructor leaves the base without a frame, so running a batch needs the frame
    /// constructor.
    /// </summary>
    public ProcessForm()
    {
      InitializeComponent();
    }

    public ProcessForm(BSDataSetFrame frame)
      : base(frame)
    {
      InitializeComponent();
      // FOperCount starts at zero and accumulates successes across every run while this form
      // instance lives.
      FOperCount = 0;
    } 
    #endregion

    #region 方法
    /// <summary>
    /// 处理的时候输出错误信息
    /// </summary>
    /// <param name="Msg"></param>
    private void WriteErrorMessage(string Msg)
    {
      // SelectionColor is set before AppendText so the appended text takes the red color.
      RichTextBox_Info.SelectionColor = System.Drawing.Color.Red;
      string scr = "";
      RichTextBox_Info.AppendText(scr.PadLeft(8) + Msg + "\r\n");
    }

    private void WriteMessage(string Msg, int Level, Color AColor)
    {
      RichTextBox_Info.SelectionColor = AColor;
      string scr = "";
      // Indentation is Level × 8 spaces, for example 8 for the summary line at level 1 and none at
      // level 0.
      RichTextBox_Info.AppendText(scr.PadLeft(Level * 8) + Msg + "\r\n");
    }

    /// <summary>
    /// Exceptions from GetProcessParams or the handler are caught per row, so one failing row is
    /// logged and counted while the batch goes on.
    /// </summary>
    private void ProcessByRow(DataRow row)
    {
      try
      {
        try
        {
          object AParams = GetProcessParams(row);
          // The handler receives DataFrame as sender and this row's arguments in ValueEventArgs.
          // The ShowProcess parameters reach it only through the Params property.
          FEvent(DataFrame, new ValueEventArgs(AParams));;
          FSucceed++;
        }
        catch (Exception e)
        {
          FFailed++;
          var AMsg = GetDataInfoByRow(row);
          WriteErrorMessage(string.Format("处理错误:{0}", AMsg));
          WriteErrorMessage(string.Format("错误原因:{0}", e.Message));
        }
      }
      finally
      {
        DoAfterProcessByRow();
      }
    }

    private void ProcessByRow(DataGridViewRow row)
    {
      try
      {
        try
        {
          object AParams = GetProcessParams(row);
          FEvent(DataFrame, new ValueEventArgs(AParams)); ;
          FSucceed++;
        }
        catch (Exception e)
        {
          FFailed++;
          var AMsg = GetDataInfoByRow(row);
          WriteErrorMessage(string.Format("处理错误:{0}", AMsg));
          WriteErrorMessage(string.Format("错误原因:{0}", e.Message));
        }
      }
      finally
      {
        DoAfterProcessByRow();
      }
    }

    private void ProcessByCurrent()
    {
      // The current-row and checked-row ranges work only when the frame's work form is a
      // BrowseForm. Otherwise nothing runs and the summary reports zero rows.
      if (!(DataFrame.WorkForm is BrowseForm))
        return;
      FrameGridView grid = (DataFrame.WorkForm as BrowseForm).Grid;
      // This handles a single row with no progress bar or label update.
      ProcessByRow(grid.CurrentRow);
    }

    private void ProcessBySelected()
    {
      if (!(DataFrame.WorkForm is BrowseForm))
        return;
      FrameGridView grid = (DataFrame.WorkForm as BrowseForm).Grid;
      
      ProgressBar.Minimum = 0;
      ProgressBar.Value = 0;
      // Maximum equals the row count, so one increment per row ends exactly at Maximum, for
      // example 0→1→2→3 for three rows.
      ProgressBar.Maximum = grid.CheckedList.Count;
      for (int i = 0; i < grid.CheckedList.Count; i++)
      {
        Label_Progress.Text = String.Format("正在处理[{0}/{1}]", i + 1, grid.CheckedList.Count);
        // Stop is checked before DoEvents, so a click handled during DoEvents takes effect at the
        // next row, after the current one finishes.
        if (FStop) return;
        Application.DoEvents();
        ProcessByRow(grid.CheckedList[i]);
        ProgressBar.Value += 1;
      }
    }

    private void ProcessByPage()
    {
      // An empty page returns before the progress bar is touched, leaving its previous values.
      if (DataSetFrame.PageTable.Rows.Count == 0)
        return;

      ProgressBar.Minimum = 0;
      ProgressBar.Value = 0;
      ProgressBar.Maximum = DataSetFrame.PageTable.Rows.Count;
      for (int i = 0; i < DataSetFrame.PageTable.Rows.Count; i++)
      {
        Label_Progress.Text = String.Format("正在处理[{0}/{1}]", i + 1, DataSetFrame.PageTable.Rows.Count);
        if (FStop) return;
        Application.DoEvents();
        ProcessByRow(DataSetFrame.PageTable.Rows[i]);
        ProgressBar.Value += 1;
      }
    }

    private void ProcessByAll()
    {
      // Only the first table of LocalDataSet is processed.
      if (DataSetFrame.LocalDataSet.Tables[0].Rows.Count == 0)
        return;

      ProgressBar.Minimum = 0;
      ProgressBar.Value = 0;
      ProgressBar.Maximum = DataSetFrame.LocalDataSet.Tables[0].Rows.Count;
      for (int i = 0; i < DataSetFrame.LocalDataSet.Tables[0].Rows.Count; i++)
      {
        Label_Progress.Text = String.Format("正在处理[{0}/{1}]", i + 1, DataSetFrame.LocalDataSet.Tables[0].Rows.Count);
        if (FStop)
          return;
        Application.DoEvents();
        ProcessByRow(DataSetFrame.LocalDataSet.Tables[0].Rows[i]);
        ProgressBar.Value += 1;
      }
    }

    /// <summary>
    /// 设置控件的状态（当前是否工作状态）
    /// </summary>
    /// <param name="IsWorking"></param>
    protected virtual void SetWorkState(bool IsWorking)
    {
      groupBox_Scope.Enabled = !IsWorking;
      Button_Stop.Enabled = IsWorking;
      Button_SaveAs.Enabled = !IsWorking;
      // OK stays disabled after a run as well, so each showing of the form processes once.
      Button_OK.Enabled = false;
      Button_Close.Enabled = !IsWorking;
    }

    /// <summary>
    /// 按单行操作时获得操作信息
    /// </summary>
    /// <param name="row">行</param>
    /// <returns></returns>
    protected virtual string GetDataInfoByRow(DataRow row)
    {
      // The default returns an empty string, so the error log names no row unless a subclass
      // overrides this.
      return "";
    }

    /// <summary>
    /// 按单行操作时获得操作信息
    /// </summary>
    /// <param name="row"></param>
    /// <returns></returns>
    protected virtual string GetDataInfoByRow(DataGridViewRow row)
    {
      return "";
    }
    
    protected virtual object GetProcessParams(DataRow row)
    {
      // The default null means the handler receives null arguments unless a subclass supplies
      // them.
      return null;
    }

    protected virtual object GetProcessParams(DataGridViewRow row)
    {
      return null;
    }

    /// <summary>
    /// 按单行操作后操作
    /// </summary>
    protected virtual void DoAfterProcessByRow()
    { 
    }
    #endregion

    #region 事件处理
    /// <summary>
    /// Counters reset here, but FTotal and FOperCount are not reset, so they keep growing across
    /// runs.
    /// </summary>
    private void Button_OK_Click(object sender, System.EventArgs e)
    {
      FStop = false;
      RichTextBox_Info.Clear();
      //设置状态
      SetWorkState(true);
      FSucceed = 0;
      FFailed = 0;
      WriteMessage(string.Format("开始处理[{0}]", DateTime.Now), 0, Color.Black);
      try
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
      finally
      {
        SetWorkState(false);
        // Only successes are added to the running totals, so failures appear only in the summary
        // line.
        FTotal = FTotal + FSucceed;
        FOperCount = FOperCount + FSucceed;        
        // For example, 5 successes and 2 failures print "共处理[7]条, 其中成功[5]条, 失败[2]条".
        WriteMessage(string.Format("共处理[{0}]条, 其中成功[{1}]条, 失败[{2}]条", 
          FSucceed + FFailed, FSucceed, FFailed), 1, Color.Blue);
        WriteMessage(string.Format("处理结束[{0}]", DateTime.Now), 0, Color.Black);
      }
    }

    private void Button_SaveAs_Click(object sender, System.EventArgs e)
    {
      System.Windows.Forms.SaveFileDialog Dialog = new System.Windows.Forms.SaveFileDialog();
      try
      {
        Dialog.Filter = "写字板文档(*.rtf)|*.rtf";
        Dialog.DefaultExt = "rtf";
        Dialog.Title = "处理信息另存为";
        // SaveFile writes rich-text format, which matches the .rtf filter, so the colored log is
        // kept.
        if (Dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
          RichTextBox_Info.SaveFile(Dialog.FileName);
      }
      finally
      {
        Dialog.FileName = "";
        Dialog.Dispose();
        Dialog = null;
        System.GC.Collect();
      }
    }

    private void Button_Stop_Click(object sender, System.EventArgs e)
    {
      // Setting the flag does not interrupt the current handler call; the loop stops at its next
      // check.
      FStop = true;
    } 
    #endregion

    #region 外部接口
    /// <summary>
    /// 已经操作的数量
    /// </summary>
    public int OperCount
    {
      get
      {
        // OperCount can be read after ShowProcess returns to learn how many rows succeeded in
        // total.
        return FOperCount;
      }
    }

    /// <summary>
    /// 操作参数
    /// </summary>
    public object Params
    {
      get
      {
        return FParams;
      }
    }

    /// <summary>
    /// ShowDialog blocks until the form closes, so the stored handler is used only by runs started
    /// in this dialog.
    /// </summary>
    public virtual void ShowProcess(ValueEventHandler AEvent, object AParams)
    {
      FEvent = AEvent;
      FParams = AParams;
      ShowDialog();
    } 
    #endregion
  }
}
