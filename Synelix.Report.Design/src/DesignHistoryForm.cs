/*
 * Shows an undo collection as a read-only, three-column grid in a popup form, and lets the user
 * restore, undo, delete or trim its entries. Assigning UndoList subscribes OnChanged, so each
 * change the collection reports reruns ShowUndoList. ShowUndoList resizes the DataTable to the
 * collection's count, rewrites every row, puts the cursor back and refreshes the button states.
 * The constructor builds and binds the table once. Each button handler changes the collection
 * first and then calls ShowUndoList.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using Synelix.Report;
using System.ComponentModel;

namespace Synelix.Report.Design
{
    /// <summary>
    /// 命令清单。显示可撤消的命令清单，允许用户选择其中的一条命令恢复。
    /// </summary>
    public class DesignHistoryForm : PopupForm
    {
        /// <summary>
        /// 命令清单数据表。
        /// </summary>
        private DataTable FUndoTable;
        /// <summary>
        /// 撤消列表。
        /// </summary>
        private UndoCollection FUndoList;
        private IContainer components;
        private DataGridView Grid;
        private ToolStrip toolStrip_Undo;
        private ToolStripButton Button_Restore;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton Button_Undo;
        private ToolStripButton Button_Clear;
        private ToolStripButton Button_Delete;

        public DesignHistoryForm()
        {
            this.InitializeComponent();
            this.toolStrip_Undo.BackgroundImage = DesignResource.ToolbarBackImage1;
            this.Label_Caption.Text = "历史";
            this.CreateTable();
            this.Grid.CurrentCellChanged += new EventHandler(this.Grid_CurrentCellChanged);
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // The grid can raise this event before any undo list is assigned, and
            // ShowButtonButtonState reads FUndoList.Count, so it is skipped until then.
            if (!object.ReferenceEquals(FUndoList, null))
                this.ShowButtonButtonState();
        }

        private void ShowButtonButtonState()
        {
            Button_Restore.Enabled = FUndoList.Count > 0;
            Button_Undo.Enabled = FUndoList.Count > 0;
            // Delete needs a current row past index 0, so the first entry can never be removed
            // here; Clear likewise needs at least two entries because it keeps entry 0.
            Button_Delete.Enabled = !object.ReferenceEquals(Grid.CurrentRow, null) &&
            (Grid.CurrentRow.Index > 0);
            Button_Clear.Enabled = FUndoList.Count > 1;        }

        /// <summary>
        /// 生成命令清单数据表。
        /// </summary>
        private void CreateTable()
        {
            FUndoTable = new DataTable("Undo");
            DataColumn FColumn = new DataColumn();
            FColumn.ColumnName = "Order";
            FColumn.Caption = "次序";
            FColumn.DataType = typeof(int);
            FUndoTable.Columns.Add(FColumn);
            FColumn = new DataColumn();
            FColumn.ColumnName = "Action";
            FColumn.Caption = "动作";
            FColumn.DataType = typeof(string);
            FUndoTable.Columns.Add(FColumn);
            FColumn = new DataColumn();
            FColumn.ColumnName = "Description";
            FColumn.Caption = "描述";
            FColumn.DataType = typeof(string);
            FUndoTable.Columns.Add(FColumn);
            // Binding must come before the column setup below, because the grid generates its
            // three columns from the table only once the data source is set.
            Grid.DataSource = FUndoTable;
            Grid.Columns[0].Width = 40;
            Grid.Columns[0].HeaderText = "次序";
            Grid.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Sorting is disabled on every column so that a grid row index always equals the index
            // of the same entry in the undo list, which Delete and Restore rely on.
            Grid.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            Grid.Columns[1].Width = 100;
            Grid.Columns[1].HeaderText = "动作";
            Grid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            Grid.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            Grid.Columns[2].Width = 400;
            Grid.Columns[2].HeaderText = "描述";
            Grid.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            Grid.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        private void OnChanged(object sender, EventArgs e)
        {
            ShowUndoList();
        }

        public void ShowUndoList()
        {
            if (object.ReferenceEquals(FUndoList, null))
                return;
            int FRowIndex;
            int FColumnIndex;
            // The current cell is remembered so the cursor stays in place after the rows are
            // rewritten; with no current cell it falls back to row 0, column 0.
            if (object.ReferenceEquals(Grid.CurrentCell, null))
            {
                FRowIndex = 0;
                FColumnIndex = 0;
            }
            else
            {
                FRowIndex = Grid.CurrentCell.RowIndex;
                FColumnIndex = Grid.CurrentCell.ColumnIndex;
            }
            if (FUndoList.Count == 0)
                FUndoTable.Rows.Clear();
            else
            {
                // Existing rows are reused: surplus rows are removed from the end and empty rows
                // are appended, so the table's row count matches the list's. For example, 5 rows
                // and 3 entries removes rows 4 and 3.
                while (FUndoTable.Rows.Count > FUndoList.Count)
                    FUndoTable.Rows.Remove(FUndoTable.Rows[FUndoTable.Rows.Count - 1]);
                while (FUndoTable.Rows.Count < FUndoList.Count)
                    FUndoTable.Rows.Add(new object[3]);
            }
            FUndoTable.AcceptChanges();
            for (int I = 0; I < FUndoList.Count; I++)
            {
                FUndoTable.Rows[I].BeginEdit();
                // The order column holds the zero-based list index, which is the same number
                // Restore shows in its description.
                FUndoTable.Rows[I][0] = I;
                FUndoTable.Rows[I][1] = FUndoList[I].Action;
                FUndoTable.Rows[I][2] = FUndoList[I].Description;
                FUndoTable.Rows[I].EndEdit();
            }
            FUndoTable.AcceptChanges();
            if (FUndoList.Count > 0)
            {
                // The saved row is clamped when the list has shrunk; with row 4 current and 3
                // entries left, the cursor moves to row 2.
                if (FRowIndex > FUndoList.Count - 1)
                    FRowIndex = FUndoList.Count - 1;
                Grid.CurrentCell = Grid.Rows[FRowIndex].Cells[FColumnIndex];
            }
            this.ShowButtonButtonState();
        }

        /// <summary>
        /// 处理单击“删除”按钮的事件。
        /// </summary>
        private void Button_Delete_Click(object sender, EventArgs e)
        {
            FUndoList.Delete(Grid.CurrentRow.Index);
            ShowUndoList();
        }

        /// <summary>
        /// 处理单击“清除”按钮的事件。
        /// </summary>
        private void Button_Clear_Click(object sender, EventArgs e)
        {
            // Index 1 is deleted repeatedly because the later entries shift down after each
            // deletion, until only entry 0 remains.
            while (FUndoList.Count > 1)
                FUndoList.Delete(1);
            ShowUndoList();
        }

        private void DesignHistoryForm_Shown(object sender, EventArgs e)
        {
            ShowUndoList();
        }

        /// <summary>
        /// 与窗体关联的撤消列表。
        /// </summary>
        public UndoCollection UndoList
        {
            get { return FUndoList; }
            set
            {
                FUndoList = value;
                // The subscription is what keeps the grid in step with changes made to the
                // collection from outside this form.
                if (!object.ReferenceEquals(FUndoList, null))
                    FUndoList.OnChanged += new EventHandler(this.OnChanged);
            }
        }

        /// <summary>
        /// 处理单击“恢复”按钮的事件。
        /// </summary>
        private void Button_Restore_Click(object sender, EventArgs e)
        {
            if (object.ReferenceEquals(Grid.CurrentRow, null))
                return;
            // The chosen entry's state is written into this.Report. A new entry is then added to
            // record the restore, and its description quotes the grid row index as the step
            // number.
            FUndoList[Grid.CurrentRow.Index].WriteToReport(this.Report);
            FUndoList.Add("恢复", string.Format("恢复到第{0}步：{1}", 
                Grid.CurrentRow.Index, FUndoList[Grid.CurrentRow.Index].Action));
            ShowUndoList();
        }

        /// <summary>
        /// 处理单击“撤消”按钮的事件。
        /// </summary>
        private void Button_Undo_Click(object sender, EventArgs e)
        {
            FUndoList.Undo();
            ShowUndoList();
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.toolStrip_Undo = new System.Windows.Forms.ToolStrip();
            this.Button_Restore = new System.Windows.Forms.ToolStripButton();
            this.Button_Undo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Button_Delete = new System.Windows.Forms.ToolStripButton();
            this.Button_Clear = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.toolStrip_Undo.SuspendLayout();
            this.SuspendLayout();
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.BackgroundColor = System.Drawing.Color.Black;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Gold;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Gold;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Grid.DefaultCellStyle = dataGridViewCellStyle2;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(0, 25);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Gold;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.Grid.RowHeadersWidth = 20;
            this.Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.RowTemplate.Height = 23;
            this.Grid.Size = new System.Drawing.Size(691, 426);
            this.Grid.TabIndex = 21;
            // 
            // toolStrip_Undo
            // 
            this.toolStrip_Undo.BackColor = System.Drawing.SystemColors.Info;
            this.toolStrip_Undo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip_Undo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip_Undo.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_Undo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Button_Restore,
            this.Button_Undo,
            this.toolStripSeparator1,
            this.Button_Delete,
            this.Button_Clear});
            this.toolStrip_Undo.Location = new System.Drawing.Point(0, 451);
            this.toolStrip_Undo.Name = "toolStrip_Undo";
            this.toolStrip_Undo.Size = new System.Drawing.Size(691, 25);
            this.toolStrip_Undo.TabIndex = 20;
            this.toolStrip_Undo.Text = "toolStrip1";
            // 
            // Button_Restore
            // 
            this.Button_Restore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_Restore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Restore.Name = "Button_Restore";
            this.Button_Restore.Size = new System.Drawing.Size(36, 22);
            this.Button_Restore.Text = "恢复";
            this.Button_Restore.Click += new System.EventHandler(this.Button_Restore_Click);
            // 
            // Button_Undo
            // 
            this.Button_Undo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_Undo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Undo.Name = "Button_Undo";
            this.Button_Undo.Size = new System.Drawing.Size(36, 22);
            this.Button_Undo.Text = "撤消";
            this.Button_Undo.Click += new System.EventHandler(this.Button_Undo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // Button_Delete
            // 
            this.Button_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Delete.Name = "Button_Delete";
            this.Button_Delete.Size = new System.Drawing.Size(36, 22);
            this.Button_Delete.Text = "删除";
            this.Button_Delete.Click += new System.EventHandler(this.Button_Delete_Click);
            // 
            // Button_Clear
            // 
            this.Button_Clear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_Clear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Clear.Name = "Button_Clear";
            this.Button_Clear.Size = new System.Drawing.Size(36, 22);
            this.Button_Clear.Text = "清除";
            this.Button_Clear.Click += new System.EventHandler(this.Button_Clear_Click);
            // 
            // DesignHistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(691, 476);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.toolStrip_Undo);
            this.MinimumSize = new System.Drawing.Size(200, 60);
            this.Name = "DesignHistoryForm";
            this.Text = "命令";
            this.Shown += new System.EventHandler(this.DesignHistoryForm_Shown);
            this.Controls.SetChildIndex(this.toolStrip_Undo, 0);
            this.Controls.SetChildIndex(this.Grid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.toolStrip_Undo.ResumeLayout(false);
            this.toolStrip_Undo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
