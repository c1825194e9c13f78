/*
 * A dialog for setting one competitor's draw number by hand. DoShowData copies delegation, name
 * and current draw number from the grid's selected row into the boxes; only the draw box can be
 * edited. DoUpdateData sends the selected row's ID and the entered number to the frame's Draw, so
 * a grid row must be current when either runs.
 */
using System;
using Province.CYSAVEX.Gather.Business;
using Province.CYSAVEX.Gather.Database;
using Province.VRS.TK.Business;
using Province.VRS.TK.Database;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Report;

namespace Province.VRS.TK.Win
{
  /// <summary>
  /// 选手修改界面
  /// </summary>
  public class CompetitorManualDrawForm : EditForm 
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TextBox textBox_Competitor;
    private System.Windows.Forms.Label label_Competitor;
    private System.Windows.Forms.TextBox textBox_Draw;
    private System.Windows.Forms.Label label_Draw;
    private System.Windows.Forms.Label label_Delegation;
    private System.Windows.Forms.TextBox textBox_Delegation;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.textBox_Competitor = new System.Windows.Forms.TextBox();
      this.label_Competitor = new System.Windows.Forms.Label();
      this.textBox_Draw = new System.Windows.Forms.TextBox();
      this.label_Draw = new System.Windows.Forms.Label();
      this.label_Delegation = new System.Windows.Forms.Label();
      this.textBox_Delegation = new System.Windows.Forms.TextBox();
      this.Page1.SuspendLayout();
      this.Pages.SuspendLayout();
      this.EditPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // Page1
      // 
      this.Page1.Size = new System.Drawing.Size(451, 127);
      // 
      // Pages
      // 
      this.Pages.Size = new System.Drawing.Size(459, 153);
      // 
      // BottomPanel
      // 
      this.BottomPanel.Location = new System.Drawing.Point(3, 98);
      this.BottomPanel.Size = new System.Drawing.Size(445, 26);
      // 
      // Button_Close
      // 
      this.Button_Close.Location = new System.Drawing.Point(390, 170);
      // 
      // EditPanel
      // 
      this.EditPanel.Controls.Add(this.textBox_Competitor);
      this.EditPanel.Controls.Add(this.label_Competitor);
      this.EditPanel.Controls.Add(this.textBox_Draw);
      this.EditPanel.Controls.Add(this.label_Draw);
      this.EditPanel.Controls.Add(this.label_Delegation);
      this.EditPanel.Controls.Add(this.textBox_Delegation);
      this.EditPanel.Size = new System.Drawing.Size(445, 95);
      this.EditPanel.TabIndex = 0;
      // 
      // textBox_Competitor
      // 
      this.textBox_Competitor.Location = new System.Drawing.Point(71, 17);
      this.textBox_Competitor.Name = "textBox_Competitor";
      this.textBox_Competitor.ReadOnly = true;
      this.textBox_Competitor.Size = new System.Drawing.Size(351, 21);
      this.textBox_Competitor.TabIndex = 1;
      // 
      // label_Competitor
      // 
      this.label_Competitor.AutoSize = true;
      this.label_Competitor.Location = new System.Drawing.Point(24, 21);
      this.label_Competitor.Name = "label_Competitor";
      this.label_Competitor.Size = new System.Drawing.Size(41, 12);
      this.label_Competitor.TabIndex = 0;
      this.label_Competitor.Text = "参赛者";
      // 
      // textBox_Draw
      // 
      this.textBox_Draw.Location = new System.Drawing.Point(300, 52);
      this.textBox_Draw.Name = "textBox_Draw";
      this.textBox_Draw.Size = new System.Drawing.Size(122, 21);
      this.textBox_Draw.TabIndex = 5;
      // 
      // label_Draw
      // 
      this.label_Draw.AutoSize = true;
      this.label_Draw.Location = new System.Drawing.Point(264, 56);
      this.label_Draw.Name = "label_Draw";
      this.label_Draw.Size = new System.Drawing.Size(29, 12);
      this.label_Draw.TabIndex = 4;
      this.label_Draw.Text = "签号";
      // 
      // label_Delegation
      // 
      this.label_Delegation.AutoSize = true;
      this.label_Delegation.Location = new System.Drawing.Point(24, 56);
      this.label_Delegation.Name = "label_Delegation";
      this.label_Delegation.Size = new System.Drawing.Size(41, 12);
      this.label_Delegation.TabIndex = 2;
      this.label_Delegation.Text = "代表团";
      // 
      // textBox_Delegation
      // 
      this.textBox_Delegation.Location = new System.Drawing.Point(71, 52);
      this.textBox_Delegation.Name = "textBox_Delegation";
      this.textBox_Delegation.ReadOnly = true;
      this.textBox_Delegation.Size = new System.Drawing.Size(122, 21);
      this.textBox_Delegation.TabIndex = 3;
      // 
      // CompetitorManualDrawForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(473, 207);
      this.KeyPreview = true;
      this.Name = "CompetitorManualDrawForm";
      this.Text = "手动抽签";
      this.Page1.ResumeLayout(false);
      this.Pages.ResumeLayout(false);
      this.EditPanel.ResumeLayout(false);
      this.EditPanel.PerformLayout();
      this.ResumeLayout(false);

    }

    public CompetitorManualDrawForm()
    {
      InitializeComponent();
    }

    public CompetitorManualDrawForm(BSDataSetFrame frame) : base(frame)
    {
      InitializeComponent();
    }
   
    // Methods
    protected override void DoShowData()
    {
      base.DoShowData();
      // Cells are looked up by the competitor table's field names, so the grid columns must use
      // those names.
      this.Delegation = base.Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.DelegationName.FieldName].Value.ToString();
      this.Competitor = base.Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.Name.FieldName].Value.ToString();
      // The draw number is stored in the GroupOrder column. An empty cell turns into "" here,
      // which is read as 0.
      this.DrawNumber = ConvertTool.TryToInt32(base.Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.GroupOrder.FieldName].Value.ToString(), 0);
    
    }
     
    /// <summary>
    /// DataFrame must be a TKCompetitorFrame here, or the cast gives null.
    /// </summary>
    protected override void DoUpdateData()
    {
      (base.DataFrame as TKCompetitorFrame).Draw(this.CompetitorID, this.DrawNumber);
    }
    
    // Properties
    protected string Delegation
    {
      get
      {
        return this.textBox_Delegation.Text;
      }
      set
      {
        this.textBox_Delegation.Text = value;
      }
    }

    protected string Competitor
    {
      get
      {
        return this.textBox_Competitor.Text;
      }
      set
      {
        this.textBox_Competitor.Text = value;
      }
    }

    protected int DrawNumber
    {
      get
      {
        // Text that is not a number reads as 0, so "12" gives 12 while "" or "abc" gives 0.
        return ConvertTool.TryToInt32(this.textBox_Draw.Text, 0);
      }
      set
      {
        this.textBox_Draw.Text = value.ToString();
      }
    }

    protected int CompetitorID
    {
      get
      {
        // In insert mode there is no stored row yet, so the ID is 0. Otherwise it comes from the
        // ID cell of the current row.
        if (base.OperationMode == DataOperatorType.DataType.Insert)
        {
          return 0;
        }
        return int.Parse(base.Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.ID.FieldName].Value.ToString());
      }
    }

    protected CompetitorFrame CompetitorFrame
    {
      get
      {
        // This is null when the frame is not a CompetitorFrame.
        return (base.DataSetFrame as CompetitorFrame);
      }
    }
   
  }
}
