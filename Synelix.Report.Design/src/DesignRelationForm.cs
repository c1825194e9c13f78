/*
 * Lists the table relations of the report's data set in a read-only grid, one row per relation in
 * collection order, so a row index is also the relation's index in Report.DataSet.Relations.
 * LoadReportRelations rebuilds the grid from that collection. The toolbar buttons and a
 * double-click on a row either reload the grid, delete the relation at the current row index, or
 * open a ReportRelationEditForm with OnChanged passed as its callback. OnChanged reloads the grid,
 * reselects the affected relation by looking it up in the collection, and sets Report.Modified.
 */
using System;
using System.Windows.Forms;
using Synelix.Report.DataSet;

namespace Synelix.Report.Design
{
    /// <summary>
    /// 设计用报表关系窗口：列出数据集的表间关系，行号即其在集合中的序号，由ReportRelationEditForm添加、修改
    /// </summary>
    public class DesignRelationForm : PopupForm
    {
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip_Edit;
        private ToolStripButton Button_Delete;
        private ToolStripButton Button_Edit;
        private ToolStripButton Button_Add;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton Button_Refresh;
        /// <summary>
        /// 数据表
        /// </summary>
        private ReportDataGridView Grid;

        public DesignRelationForm()
        {
            this.InitializeComponent();
            toolStrip_Edit.BackgroundImage = DesignResource.ToolbarBackImage1;
            Label_Caption.Text = "关系";
        }

        /// <summary>
        /// 由设计器调用-加载数据集的表间关系，第 I 行对应集合的第 I 项
        /// </summary>
        public void LoadReportRelations()
        {
            // Rows are cleared before the null check, so with no report the grid is left empty
            // rather than showing the previous report's relations.
            this.Grid.Rows.Clear();
            if (ReferenceEquals(this.Report, null)) return;
            for (int I = 0; I < this.Report.DataSet.Relations.Count; I++)
            {
                ReportRelation Item = this.Report.DataSet.Relations[I];
                // The values are given in the same order as the five columns added in
                // InitializeComponent.
                this.Grid.Rows.Add(Item.RelationName, Item.ParentTableName, Item.ParentColumnName, Item.ChildTableName, Item.ChildColumnName);
            }
            Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        /// <summary>
        /// 重新加载后选中改动的一项
        /// </summary>
        private void OnChanged(object sender, EventArgs e)
        {
            this.LoadReportRelations();
            // The sender is looked up in the collection; if IndexOf gives -1 or an index past the
            // last grid row, the current cell is left unchanged.
            int Index = this.Report.DataSet.Relations.IndexOf((ReportRelation)sender);
            if (Index >= 0 && Index < Grid.Rows.Count)
                Grid.CurrentCell = Grid.Rows[Index].Cells[0];
            Report.Modified = true;
        }

        private void toolStripButton_Refresh_Click(object sender, EventArgs e)
        {
            this.LoadReportRelations();
        }

        private void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            // The grid, the report and OnChanged are handed to the edit form, and the form is
            // disposed as soon as ShowInsert returns.
            using (ReportRelationEditForm form = new ReportRelationEditForm())
            {
                form.ShowInsert(this.Grid, this.Report, new EventHandler(this.OnChanged), null);
            }
        }

        private void toolStripButton_Edit_Click(object sender, EventArgs e)
        {
            // With no current row this throws instead of opening the editor.
            if (ReferenceEquals(Grid.CurrentRow, null)) { throw new Exception("未选择关系!"); }
            using (ReportRelationEditForm form = new ReportRelationEditForm())
            {
                form.ShowUpdate(this.Grid, this.Report, new EventHandler(this.OnChanged), null);
            }
        }

        private void toolStripButton_Delete_Click(object sender, EventArgs e)
        {
            if (ReferenceEquals(Grid.CurrentRow, null)) { throw new Exception("未选择关系!"); }
            // The grid row index is passed as the collection index, which relies on rows being in
            // collection order as LoadReportRelations adds them.
            this.Report.DataSet.Relations.Delete(Grid.CurrentRow.Index);
            // The grid is reloaded so that the remaining rows again line up with the shortened
            // collection.
            this.LoadReportRelations();
            Report.Modified = true;
        }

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
            this.toolStrip_Edit = new System.Windows.Forms.ToolStrip();
            this.Button_Delete = new System.Windows.Forms.ToolStripButton();
            this.Button_Edit = new System.Windows.Forms.ToolStripButton();
            this.Button_Add = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Button_Refresh = new System.Windows.Forms.ToolStripButton();
            this.Grid = new Synelix.Report.Design.ReportDataGridView();
            this.toolStrip_Edit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip_Edit
            // 
            this.toolStrip_Edit.BackColor = System.Drawing.SystemColors.Info;
            this.toolStrip_Edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip_Edit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip_Edit.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_Edit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Button_Delete,
            this.Button_Edit,
            this.Button_Add,
            this.toolStripSeparator1,
            this.Button_Refresh});
            this.toolStrip_Edit.Name = "toolStrip_Edit";
            this.toolStrip_Edit.Size = new System.Drawing.Size(1004, 25);
            this.toolStrip_Edit.TabIndex = 14;
            // 
            // Button_Delete
            // 
            this.Button_Delete.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Button_Delete.Name = "Button_Delete";
            this.Button_Delete.Text = "删除";
            this.Button_Delete.Click += new System.EventHandler(this.toolStripButton_Delete_Click);
            // 
            // Button_Edit
            // 
            this.Button_Edit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Button_Edit.Name = "Button_Edit";
            this.Button_Edit.Text = "修改";
            this.Button_Edit.Click += new System.EventHandler(this.toolStripButton_Edit_Click);
            // 
            // Button_Add
            // 
            this.Button_Add.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Button_Add.Name = "Button_Add";
            this.Button_Add.Text = "添加";
            this.Button_Add.Click += new System.EventHandler(this.toolStripButton_Add_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // Button_Refresh
            // 
            this.Button_Refresh.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Button_Refresh.Name = "Button_Refresh";
            this.Button_Refresh.Text = "刷新";
            this.Button_Refresh.Click += new System.EventHandler(this.toolStripButton_Refresh_Click);
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.Add("RelationName", "关系名");
            this.Grid.Columns.Add("ParentTableName", "主表");
            this.Grid.Columns.Add("ParentColumnName", "主表字段");
            this.Grid.Columns.Add("ChildTableName", "子表");
            this.Grid.Columns.Add("ChildColumnName", "子表字段");
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersWidth = 20;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.TabIndex = 17;
            this.Grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(delegate (object sender, System.Windows.Forms.DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) this.toolStripButton_Edit_Click(sender, e); });
            // 
            // DesignRelationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1004, 463);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.toolStrip_Edit);
            this.MinimumSize = new System.Drawing.Size(200, 60);
            this.Name = "DesignRelationForm";
            this.Text = "关系";
            this.Controls.SetChildIndex(this.toolStrip_Edit, 0);
            this.Controls.SetChildIndex(this.Grid, 0);
            this.toolStrip_Edit.ResumeLayout(false);
            this.toolStrip_Edit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
