namespace Synelix.Enterprise
{
    partial class SubVerImageEditForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubVerImageEditForm));
            this.Page = new System.Windows.Forms.TabControl();
            this.PageVerb = new System.Windows.Forms.TabPage();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.button_Refresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.comboBox_ImageIndex = new ToolStripComboBoxEx();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.button_Edit = new System.Windows.Forms.ToolStripButton();
            this.button_Delete = new System.Windows.Forms.ToolStripButton();
            this.button_Close = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.Page.SuspendLayout();
            this.PageVerb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page
            // 
            this.Page.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Page.Controls.Add(this.PageVerb);
            this.Page.Location = new System.Drawing.Point(6, 9);
            this.Page.Name = "Page";
            this.Page.SelectedIndex = 0;
            this.Page.Size = new System.Drawing.Size(352, 173);
            this.Page.TabIndex = 1;
            // 
            // PageVerb
            // 
            this.PageVerb.Controls.Add(this.Grid);
            this.PageVerb.Controls.Add(this.toolStrip);
            this.PageVerb.Location = new System.Drawing.Point(4, 22);
            this.PageVerb.Name = "PageVerb";
            this.PageVerb.Padding = new System.Windows.Forms.Padding(3);
            this.PageVerb.Size = new System.Drawing.Size(344, 147);
            this.PageVerb.TabIndex = 1;
            this.PageVerb.Text = "业务名称";
            this.PageVerb.UseVisualStyleBackColor = true;
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.BackgroundColor = System.Drawing.Color.White;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(3, 3);
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.RowTemplate.Height = 23;
            this.Grid.RowTemplate.ReadOnly = true;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.Grid.Size = new System.Drawing.Size(338, 113);
            this.Grid.TabIndex = 16;
            // 
            // toolStrip
            // 
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.button_Refresh,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.comboBox_ImageIndex,
            this.toolStripSeparator2,
            this.button_Edit,
            this.button_Delete});
            this.toolStrip.Location = new System.Drawing.Point(3, 116);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(338, 28);
            this.toolStrip.TabIndex = 15;
            this.toolStrip.Text = "toolStrip";
            // 
            // button_Refresh
            // 
            this.button_Refresh.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.button_Refresh.Name = "button_Refresh";
            this.button_Refresh.Size = new System.Drawing.Size(60, 25);
            this.button_Refresh.Text = "重新获取";
            this.button_Refresh.Click += new System.EventHandler(this.button_Refresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(32, 25);
            this.toolStripLabel1.Text = "图标";
            // 
            // comboBox_ImageIndex
            // 
            this.comboBox_ImageIndex.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.comboBox_ImageIndex.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.comboBox_ImageIndex.DisplayMember = "";
            this.comboBox_ImageIndex.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_ImageIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ImageIndex.DropDownWidth = 80;
            this.comboBox_ImageIndex.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.comboBox_ImageIndex.ItemHeight = 18;
            this.comboBox_ImageIndex.MaxDropDownItems = 30;
            this.comboBox_ImageIndex.Name = "comboBox_ImageIndex";
            this.comboBox_ImageIndex.Size = new System.Drawing.Size(80, 25);
            this.comboBox_ImageIndex.ValueMember = "";
            this.comboBox_ImageIndex.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_ImageIndex_DrawItem);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 28);
            // 
            // button_Edit
            // 
            this.button_Edit.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.button_Edit.Name = "button_Edit";
            this.button_Edit.Size = new System.Drawing.Size(36, 25);
            this.button_Edit.Text = "修改";
            this.button_Edit.Click += new System.EventHandler(this.button_Edit_Click);
            // 
            // button_Delete
            // 
            this.button_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(36, 25);
            this.button_Delete.Text = "删除";
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // button_Close
            // 
            this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Close.ImageKey = "Exit";
            this.button_Close.ImageList = this.imageList;
            this.button_Close.Location = new System.Drawing.Point(281, 186);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 25);
            this.button_Close.TabIndex = 5;
            this.button_Close.Text = "关闭(&C)";
            this.button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList.Images.SetKeyName(0, "Refresh");
            this.imageList.Images.SetKeyName(1, "Edit");
            this.imageList.Images.SetKeyName(2, "Delete");
            this.imageList.Images.SetKeyName(3, "Exit");
            // 
            // SubVerImageEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(363, 218);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.Page);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubVerImageEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "二级功能图标管理";
            this.Page.ResumeLayout(false);
            this.PageVerb.ResumeLayout(false);
            this.PageVerb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl Page;
        private System.Windows.Forms.TabPage PageVerb;
        private System.Windows.Forms.DataGridView Grid;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton button_Refresh;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private ToolStripComboBoxEx comboBox_ImageIndex;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton button_Edit;
        private System.Windows.Forms.ToolStripButton button_Delete;
    }
}
