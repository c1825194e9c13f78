/*
 * Shows the report's data set tables in a read-only grid inside a popup, with a toolstrip to pick
 * a table, switch between mirrored and source data, and add, edit, delete or reload tables.
 * LoadTableList fills the table combo in Tables order, so a combo index is also a table index, and
 * RefreshTableData binds the grid to the selected table. Handlers that change the combo and then
 * refresh take Lock, so the combo SelectedIndexChanged handlers skip their own refresh. The grid's
 * current row is written back to the selected table's RowIndex.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Synelix.Report.DataSet;

namespace Synelix.Report.Design
{
    /// <summary>
    /// 设计用报表数据集窗口
    /// </summary>
    public class DesignDataSetForm : PopupForm
    {
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip_Edit;
        private ToolStripButton Button_Delete;
        private ToolStripButton Button_Edit;
        private ToolStripButton Button_Add;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton Button_Refresh;
        private ToolStripLabel label_Table;
        private ToolStripComboBox comboBox_Table;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel label_Mode;
        private ToolStripComboBox comboBox_Mode;
        /// <summary>
        /// 数据表
        /// </summary>
        private ReportDataGridView Grid;
        /// <summary>
        /// 构造函数
        /// </summary>
        public DesignDataSetForm()
        {
            this.InitializeComponent();
            toolStrip_Edit.BackgroundImage = DesignResource.ToolbarBackImage1;
            Label_Caption.Text = "数据";
            // 查看方式，默认为镜像数据
            this.comboBox_Mode.SelectedIndex = 0;
        }

        #region 方法:LoadTableList()加载报表数据表列表
        /// <summary>
        ///加载报表数据表列表
        /// </summary>
        private void LoadTableList()
        {
            comboBox_Table.Items.Clear();
            for (int I = 0; I < this.Report.DataSet.Tables.Count; I++)
            {
                this.comboBox_Table.Items.Add(this.Report.DataSet.Tables[I].TableName);
            }
            if (comboBox_Table.Items.Count > 0) 
                comboBox_Table.SelectedIndex = 0;

        }
        #endregion
        #region 方法:RefreshTableData()刷新数据表
        /// <summary>
        /// 刷新数据表
        /// </summary>
        private void RefreshTableData()
        {
            // A selection of -1 (no tables) or an index past the end of Tables clears the grid.
            if (this.comboBox_Table.SelectedIndex >= 0 && this.comboBox_Table.SelectedIndex < this.Report.DataSet.Tables.Count)
            {
                // Any exception from refreshing, binding or renaming headers leaves the grid empty
                // instead of propagating.
                try
                {
                    // The mapping is refreshed before either view is bound.
                    this.Report.DataSet.Tables[this.comboBox_Table.SelectedIndex].RefreshMapping();
                    // Index 0 is the first Mode item, "镜像数据", which binds Mapping; index 1, "源数据",
                    // binds Source.
                    if (this.comboBox_Mode.SelectedIndex == 0)
                        this.Grid.DataSource = this.Report.DataSet.Tables[this.comboBox_Table.SelectedIndex].Mapping;
                    else
                        this.Grid.DataSource = this.Report.DataSet.Tables[this.comboBox_Table.SelectedIndex].Source;
                    for (int I = 0; I < Grid.Columns.Count; I++)
                    {
                        // Columns are matched to Source fields by column Name in both views; a
                        // column with no matching field keeps its generated header.
                        int J = this.Report.DataSet.Tables[this.comboBox_Table.SelectedIndex].Source.IndexOf(Grid.Columns[I].Name);
                        if (J >= 0)
                        {
                            // The header is replaced with ShowName only when DisplayName is
                            // non-empty.
                            if (this.Report.DataSet.Tables[this.comboBox_Table.SelectedIndex].Source[J].DisplayName.Length > 0)
                                Grid.Columns[I].HeaderText = this.Report.DataSet.Tables[this.comboBox_Table.SelectedIndex].Source[J].ShowName;
                        }
                    }
                    Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                }
                catch { this.Grid.DataSource = null; }
            }
            else this.Grid.DataSource = null;
        }

        #endregion
        #region 方法:comboBox_Table_SelectedIndexChanged()表改动事件
        /// <summary>
        /// 表改动事件
        /// </summary>
        private void comboBox_Table_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.Locked)
            {
                this.RefreshTableData();
            }
        }
        #endregion
        #region 方法:comboBox_Mode_SelectedIndexChanged()模式改动事件
        /// <summary>
        /// 模式改动事件
        /// </summary>
        private void comboBox_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.Locked)
            {
                this.RefreshTableData();
            }
        }
        #endregion
        #region 方法:toolStripButton_Refresh_Click()刷新按钮
        /// <summary>
        /// 刷新按钮
        /// </summary>
        private void toolStripButton_Refresh_Click(object sender, EventArgs e)
        {
            if (!this.Locked)
            {
                // Lock stops the SelectedIndex change inside LoadTableList from refreshing, so the
                // grid refreshes once; finally unlocks even if loading throws.
                this.Lock();                
                try
                {
                    this.LoadTableList();
                    this.RefreshTableData();
                }
                finally
                {
                    this.Unlock();
                }
            }
        }
        #endregion
        #region 方法:toolStripButton_Add_Click()添加
        /// <summary>
        /// 添加
        /// </summary>
        private void toolStripButton_Add_Click(object sender, EventArgs e)
        {
            using (ReportDataSetEditForm form = new ReportDataSetEditForm())
            {
                // The edit form reports the new table through OnInsertTable, and the form is
                // disposed once ShowInsert returns.
                form.ShowInsert(this.Report, new EventHandler(this.OnInsertTable), null);        
            }
        }
        #endregion
        #region 方法:OnInsertTable()插入表事件
        /// <summary>
        /// 插入表事件
        /// </summary>
        private void OnInsertTable(object sender, EventArgs e)
        {
            this.Lock();
            try
            {
                // sender is the new ReportTable; appending it keeps combo positions equal to table
                // positions only if the table is also last in Tables.
                this.comboBox_Table.Items.Add(((ReportTable)sender).TableName);
                // The form is locked, so this selection does not refresh; the explicit call below
                // does.
                this.comboBox_Table.SelectedIndex = this.comboBox_Table.Items.Count - 1;
                this.RefreshTableData();
                Report.Modified = true;
            }
            finally 
            {
                this.Unlock();
            }
        }
        #endregion
        #region 方法:OnUpdateTable()更新表事件
        /// <summary>
        /// 修改表
        /// </summary>
        private void toolStripButton_Edit_Click(object sender, EventArgs e)
        {                       
            using (ReportDataSetEditForm form = new ReportDataSetEditForm())
            {
                // SelectedIndex is passed as is, and is -1 when no table is selected.
                form.ShowUpdate(this.comboBox_Table.SelectedIndex, this.Report, new EventHandler(this.OnUpdateTable), null);
            }
        }

        private void OnUpdateTable(object sender, EventArgs e)
        {
            this.Lock();
            try
            {
                // The whole list is rebuilt because the edit can rename the table, then the edited
                // table is reselected by its position in Tables.
                this.LoadTableList();
                this.comboBox_Table.SelectedIndex = Report.DataSet.Tables.IndexOf((ReportTable)sender);
                this.RefreshTableData();
                Report.Modified = true;
            }
            finally
            {
                this.Unlock();
            }
        }
        #endregion
        #region 方法:toolStripButton_Delete_Click()删除表
        /// <summary>
        /// 删除表
        /// </summary>
        private void toolStripButton_Delete_Click(object sender, EventArgs e)
        {
            // Throws when no table is selected.
            if (comboBox_Table.SelectedIndex == -1) { throw new Exception("未选择数据表!"); }
            // The table is deleted before the combo item at the same index, because the removal
            // changes SelectedIndex.
            this.Report.DataSet.Tables.Delete(this.comboBox_Table.SelectedIndex);
            this.comboBox_Table.Items.RemoveAt(this.comboBox_Table.SelectedIndex);
            // The last table is then selected; for example, deleting index 0 of three tables
            // selects index 1. This is not locked, so it refreshes once and the call below
            // refreshes again; with no tables left there is no valid selection and the grid is
            // cleared.
            if (comboBox_Table.Items.Count > 0) 
                comboBox_Table.SelectedIndex = comboBox_Table.Items.Count - 1;
            this.RefreshTableData();
            Report.Modified = true;
        }
        #endregion
        #region 方法:Grid_CurrentCellChanged()表格交互点变化事件
        /// <summary>
        /// 表格交互点变化事件
        /// </summary>
        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty or unbound.
            if (comboBox_Table.SelectedIndex >= 0 && !ReferenceEquals(Grid.CurrentRow, null))
            {   
                this.Report.DataSet.Tables[this.comboBox_Table.SelectedIndex].RowIndex = this.Grid.CurrentRow.Index;
            }
        }
        #endregion
        #region 方法:LoadDatas()由设计器调用-加载所有数据
        /// <summary>
        /// 由设计器调用-加载所有数据
        /// </summary>
        public void LoadDatas()
        {
            // Not locked, so the selection made in LoadTableList refreshes the grid, and this call
            // refreshes it again.
            this.LoadTableList();
            this.RefreshTableData();
        }
        #endregion
        #region 方法:Dispose()释放资源
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows 窗体设计器生成的代码
        /// <summary>
        ///  设计器支持所需的方法 - 不要
        ///  使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip_Edit = new System.Windows.Forms.ToolStrip();
            this.Button_Delete = new System.Windows.Forms.ToolStripButton();
            this.Button_Edit = new System.Windows.Forms.ToolStripButton();
            this.Button_Add = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Button_Refresh = new System.Windows.Forms.ToolStripButton();
            this.label_Table = new System.Windows.Forms.ToolStripLabel();
            this.comboBox_Table = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.label_Mode = new System.Windows.Forms.ToolStripLabel();
            this.comboBox_Mode = new System.Windows.Forms.ToolStripComboBox();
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
            this.Button_Refresh,
            this.label_Table,
            this.comboBox_Table,
            this.toolStripSeparator2,
            this.label_Mode,
            this.comboBox_Mode});
            this.toolStrip_Edit.Location = new System.Drawing.Point(0, 438);
            this.toolStrip_Edit.Name = "toolStrip_Edit";
            this.toolStrip_Edit.Size = new System.Drawing.Size(1004, 25);
            this.toolStrip_Edit.TabIndex = 14;
            this.toolStrip_Edit.Text = "toolStrip1";
            // 
            // Button_Delete
            // 
            this.Button_Delete.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Button_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Delete.Name = "Button_Delete";
            this.Button_Delete.Size = new System.Drawing.Size(36, 22);
            this.Button_Delete.Text = "删除";
            this.Button_Delete.Click += new System.EventHandler(this.toolStripButton_Delete_Click);
            // 
            // Button_Edit
            // 
            this.Button_Edit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Button_Edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_Edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Edit.Name = "Button_Edit";
            this.Button_Edit.Size = new System.Drawing.Size(36, 22);
            this.Button_Edit.Text = "修改";
            this.Button_Edit.Click += new System.EventHandler(this.toolStripButton_Edit_Click);
            // 
            // Button_Add
            // 
            this.Button_Add.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Button_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Add.Name = "Button_Add";
            this.Button_Add.Size = new System.Drawing.Size(36, 22);
            this.Button_Add.Text = "添加";
            this.Button_Add.Click += new System.EventHandler(this.toolStripButton_Add_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // Button_Refresh
            // 
            this.Button_Refresh.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Button_Refresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Refresh.Name = "Button_Refresh";
            this.Button_Refresh.Size = new System.Drawing.Size(36, 22);
            this.Button_Refresh.Text = "刷新";
            this.Button_Refresh.Click += new System.EventHandler(this.toolStripButton_Refresh_Click);
            // 
            // label_Table
            // 
            this.label_Table.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.label_Table.Name = "label_Table";
            this.label_Table.Size = new System.Drawing.Size(20, 22);
            this.label_Table.Text = "表";
            // 
            // comboBox_Table
            // 
            this.comboBox_Table.BackColor = System.Drawing.SystemColors.Info;
            this.comboBox_Table.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Table.ForeColor = System.Drawing.Color.Black;
            this.comboBox_Table.Name = "comboBox_Table";
            this.comboBox_Table.Size = new System.Drawing.Size(150, 25);
            this.comboBox_Table.SelectedIndexChanged += new System.EventHandler(this.comboBox_Table_SelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // label_Mode
            // 
            this.label_Mode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.label_Mode.Name = "label_Mode";
            this.label_Mode.Size = new System.Drawing.Size(32, 22);
            this.label_Mode.Text = "查看";
            // 
            // comboBox_Mode
            // 
            this.comboBox_Mode.BackColor = System.Drawing.SystemColors.Info;
            this.comboBox_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Mode.ForeColor = System.Drawing.Color.Black;
            this.comboBox_Mode.Items.AddRange(new object[] {
            "镜像数据",
            "源数据"});
            this.comboBox_Mode.Name = "comboBox_Mode";
            this.comboBox_Mode.Size = new System.Drawing.Size(100, 25);
            this.comboBox_Mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_Mode_SelectedIndexChanged);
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
            this.Grid.Size = new System.Drawing.Size(1004, 413);
            this.Grid.TabIndex = 17;
            this.Grid.CurrentCellChanged += new System.EventHandler(this.Grid_CurrentCellChanged);
            // 
            // DesignDataSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1004, 463);
            this.Controls.Add(this.Grid);
            this.Controls.Add(this.toolStrip_Edit);
            this.MinimumSize = new System.Drawing.Size(200, 60);
            this.Name = "DesignDataSetForm";
            this.Text = "数据";
            this.Controls.SetChildIndex(this.toolStrip_Edit, 0);
            this.Controls.SetChildIndex(this.Grid, 0);
            this.toolStrip_Edit.ResumeLayout(false);
            this.toolStrip_Edit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
