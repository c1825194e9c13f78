namespace Synelix.Report.Design
{
    partial class ReportWizardForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Pages = new System.Windows.Forms.TabControl();
            this.Page_DataSource = new System.Windows.Forms.TabPage();
            this.Grid_ReportTable = new System.Windows.Forms.DataGridView();
            this.F_Order = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.F_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.F_Sort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.F_Filter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.F_Source = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip_DataSource = new System.Windows.Forms.ToolStrip();
            this.label_TableName = new System.Windows.Forms.ToolStripLabel();
            this.textBox_TableName = new System.Windows.Forms.ToolStripTextBox();
            this.label_Sort = new System.Windows.Forms.ToolStripLabel();
            this.textBox_Sort = new System.Windows.Forms.ToolStripTextBox();
            this.label_Filter = new System.Windows.Forms.ToolStripLabel();
            this.textBox_Filter = new System.Windows.Forms.ToolStripTextBox();
            this.label_Source = new System.Windows.Forms.ToolStripLabel();
            this.Button_DataSource_Delete = new System.Windows.Forms.ToolStripButton();
            this.Button_DataSource_Edit = new System.Windows.Forms.ToolStripButton();
            this.Button_DataSource_Add = new System.Windows.Forms.ToolStripButton();
            this.ComboBox_DataSource_Source = new System.Windows.Forms.ToolStripComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label_ReportTable = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.Page_DataRelation = new System.Windows.Forms.TabPage();
            this.Grid_Relation = new System.Windows.Forms.DataGridView();
            this.Relation_F_Order = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Relation_F_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Relation_F_ParentTable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Relation_F_ParentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Relation_F_ChildTable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Relation_F_Child_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip_DataRelation = new System.Windows.Forms.ToolStrip();
            this.Button_Relation_Add = new System.Windows.Forms.ToolStripButton();
            this.Button_Relation_Edit = new System.Windows.Forms.ToolStripButton();
            this.Button_Relation_Delete = new System.Windows.Forms.ToolStripButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.Page_Makeup = new System.Windows.Forms.TabPage();
            this.Grid_Makeup = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Makeup_Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Makeup_SourceTable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Makeup_SourceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Makeup_Width = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel11 = new System.Windows.Forms.Panel();
            this.Num_Makeup_ColumnWidth = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox_Makeup_ColumnTile = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.toolStrip_Makeup = new System.Windows.Forms.ToolStrip();
            this.Button_Makeup_Master = new System.Windows.Forms.ToolStripButton();
            this.Button_Makeup_Child = new System.Windows.Forms.ToolStripButton();
            this.Button_Makeup_Edit = new System.Windows.Forms.ToolStripButton();
            this.Button_Makeup_Delete = new System.Windows.Forms.ToolStripButton();
            this.CheckBox_Makeup_RowNum = new Synelix.Enterprise.ToolStripCheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_Makeup_ChildColumn = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_Makeup_MasterColumn = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_Makeup_ChildTable = new System.Windows.Forms.ComboBox();
            this.comboBox_Makeup_MasterTable = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radio_Makeup_1 = new System.Windows.Forms.RadioButton();
            this.radio_Makeup_2 = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.Page_PageSetup = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.radio_PageSetup_Footer_Center = new System.Windows.Forms.RadioButton();
            this.radio_PageSetup_Footer_Left = new System.Windows.Forms.RadioButton();
            this.radio_PageSetup_Footer_Right = new System.Windows.Forms.RadioButton();
            this.textBox_Footer = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.radio_PageSetup_Header_Center = new System.Windows.Forms.RadioButton();
            this.radio_PageSetup_Header_Left = new System.Windows.Forms.RadioButton();
            this.radio_PageSetup_Header_Right = new System.Windows.Forms.RadioButton();
            this.textBox_Header = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.radio_PageSetup_Title_Center = new System.Windows.Forms.RadioButton();
            this.radio_PageSetup_Title_Left = new System.Windows.Forms.RadioButton();
            this.radio_PageSetup_Title_Right = new System.Windows.Forms.RadioButton();
            this.textBox_Title = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.checkBox_PageSetup_PageNo = new System.Windows.Forms.CheckBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.GroupBox_Margins = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.TextBox_Right = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.TextBox_Left = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.TextBox_Bottom = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.TextBox_Top = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.GroupBox_Paper = new System.Windows.Forms.GroupBox();
            this.Radio_Landscape = new System.Windows.Forms.RadioButton();
            this.Radio_Orgineral = new System.Windows.Forms.RadioButton();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.TextBox_Width = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.TextBox_Height = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.ComboBox_Paper = new System.Windows.Forms.ComboBox();
            this.Label_Paper = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.Button_Close = new System.Windows.Forms.Button();
            this.Button_OK = new System.Windows.Forms.Button();
            this.button_Prior = new System.Windows.Forms.Button();
            this.button_Next = new System.Windows.Forms.Button();
            this.Pages.SuspendLayout();
            this.Page_DataSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_ReportTable)).BeginInit();
            this.toolStrip_DataSource.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Page_DataRelation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Relation)).BeginInit();
            this.toolStrip_DataRelation.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.Page_Makeup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Makeup)).BeginInit();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Makeup_ColumnWidth)).BeginInit();
            this.toolStrip_Makeup.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.Page_PageSetup.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel10.SuspendLayout();
            this.GroupBox_Margins.SuspendLayout();
            this.GroupBox_Paper.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pages
            // 
            this.Pages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pages.Controls.Add(this.Page_DataSource);
            this.Pages.Controls.Add(this.Page_DataRelation);
            this.Pages.Controls.Add(this.Page_Makeup);
            this.Pages.Controls.Add(this.Page_PageSetup);
            this.Pages.Location = new System.Drawing.Point(13, 12);
            this.Pages.Name = "Pages";
            this.Pages.SelectedIndex = 0;
            this.Pages.Size = new System.Drawing.Size(767, 435);
            this.Pages.TabIndex = 0;
            // 
            // Page_DataSource
            // 
            this.Page_DataSource.Controls.Add(this.Grid_ReportTable);
            this.Page_DataSource.Controls.Add(this.toolStrip_DataSource);
            this.Page_DataSource.Controls.Add(this.panel2);
            this.Page_DataSource.Controls.Add(this.panel1);
            this.Page_DataSource.Location = new System.Drawing.Point(4, 22);
            this.Page_DataSource.Name = "Page_DataSource";
            this.Page_DataSource.Padding = new System.Windows.Forms.Padding(3);
            this.Page_DataSource.Size = new System.Drawing.Size(759, 409);
            this.Page_DataSource.TabIndex = 0;
            this.Page_DataSource.Text = "数据源";
            this.Page_DataSource.UseVisualStyleBackColor = true;
            // 
            // Grid_ReportTable
            // 
            this.Grid_ReportTable.AllowUserToAddRows = false;
            this.Grid_ReportTable.AllowUserToDeleteRows = false;
            this.Grid_ReportTable.BackgroundColor = System.Drawing.Color.White;
            this.Grid_ReportTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid_ReportTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.F_Order,
            this.F_Name,
            this.F_Sort,
            this.F_Filter,
            this.F_Source});
            this.Grid_ReportTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_ReportTable.Location = new System.Drawing.Point(3, 79);
            this.Grid_ReportTable.Name = "Grid_ReportTable";
            this.Grid_ReportTable.ReadOnly = true;
            this.Grid_ReportTable.RowHeadersVisible = false;
            this.Grid_ReportTable.RowTemplate.Height = 23;
            this.Grid_ReportTable.Size = new System.Drawing.Size(753, 302);
            this.Grid_ReportTable.TabIndex = 17;
            this.Grid_ReportTable.CurrentCellChanged += new System.EventHandler(this.Grid_ReportTable_CurrentCellChanged);
            // 
            // F_Order
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.F_Order.DefaultCellStyle = dataGridViewCellStyle1;
            this.F_Order.HeaderText = "次序";
            this.F_Order.Name = "F_Order";
            this.F_Order.ReadOnly = true;
            this.F_Order.Width = 60;
            // 
            // F_Name
            // 
            this.F_Name.FillWeight = 220F;
            this.F_Name.HeaderText = "名称";
            this.F_Name.Name = "F_Name";
            this.F_Name.ReadOnly = true;
            this.F_Name.Width = 220;
            // 
            // F_Sort
            // 
            this.F_Sort.HeaderText = "排序";
            this.F_Sort.Name = "F_Sort";
            this.F_Sort.ReadOnly = true;
            // 
            // F_Filter
            // 
            this.F_Filter.HeaderText = "过滤";
            this.F_Filter.Name = "F_Filter";
            this.F_Filter.ReadOnly = true;
            // 
            // F_Source
            // 
            this.F_Source.HeaderText = "源";
            this.F_Source.Name = "F_Source";
            this.F_Source.ReadOnly = true;
            this.F_Source.Width = 200;
            // 
            // toolStrip_DataSource
            // 
            this.toolStrip_DataSource.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip_DataSource.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip_DataSource.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip_DataSource.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_DataSource.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.label_TableName,
            this.textBox_TableName,
            this.label_Sort,
            this.textBox_Sort,
            this.label_Filter,
            this.textBox_Filter,
            this.label_Source,
            this.Button_DataSource_Delete,
            this.Button_DataSource_Edit,
            this.Button_DataSource_Add,
            this.ComboBox_DataSource_Source});
            this.toolStrip_DataSource.Location = new System.Drawing.Point(3, 381);
            this.toolStrip_DataSource.Name = "toolStrip_DataSource";
            this.toolStrip_DataSource.Size = new System.Drawing.Size(753, 25);
            this.toolStrip_DataSource.TabIndex = 15;
            this.toolStrip_DataSource.Text = "toolStrip1";
            // 
            // label_TableName
            // 
            this.label_TableName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.label_TableName.Name = "label_TableName";
            this.label_TableName.Size = new System.Drawing.Size(32, 22);
            this.label_TableName.Text = "名称";
            // 
            // textBox_TableName
            // 
            this.textBox_TableName.BackColor = System.Drawing.Color.White;
            this.textBox_TableName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_TableName.ForeColor = System.Drawing.Color.Black;
            this.textBox_TableName.Name = "textBox_TableName";
            this.textBox_TableName.Size = new System.Drawing.Size(100, 25);
            // 
            // label_Sort
            // 
            this.label_Sort.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.label_Sort.ForeColor = System.Drawing.Color.Black;
            this.label_Sort.Name = "label_Sort";
            this.label_Sort.Size = new System.Drawing.Size(32, 22);
            this.label_Sort.Text = "排序";
            // 
            // textBox_Sort
            // 
            this.textBox_Sort.BackColor = System.Drawing.Color.White;
            this.textBox_Sort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_Sort.ForeColor = System.Drawing.Color.Black;
            this.textBox_Sort.Name = "textBox_Sort";
            this.textBox_Sort.Size = new System.Drawing.Size(100, 25);
            // 
            // label_Filter
            // 
            this.label_Filter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.label_Filter.ForeColor = System.Drawing.Color.Black;
            this.label_Filter.Name = "label_Filter";
            this.label_Filter.Size = new System.Drawing.Size(32, 22);
            this.label_Filter.Text = "过滤";
            // 
            // textBox_Filter
            // 
            this.textBox_Filter.BackColor = System.Drawing.Color.White;
            this.textBox_Filter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_Filter.ForeColor = System.Drawing.Color.Black;
            this.textBox_Filter.Name = "textBox_Filter";
            this.textBox_Filter.Size = new System.Drawing.Size(100, 25);
            // 
            // label_Source
            // 
            this.label_Source.BackColor = System.Drawing.Color.DarkTurquoise;
            this.label_Source.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.label_Source.Name = "label_Source";
            this.label_Source.Size = new System.Drawing.Size(32, 22);
            this.label_Source.Text = "来源";
            // 
            // Button_DataSource_Delete
            // 
            this.Button_DataSource_Delete.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Button_DataSource_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_DataSource_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_DataSource_Delete.Name = "Button_DataSource_Delete";
            this.Button_DataSource_Delete.Size = new System.Drawing.Size(36, 22);
            this.Button_DataSource_Delete.Text = "删除";
            this.Button_DataSource_Delete.Click += new System.EventHandler(this.Button_DataSource_Delete_Click);
            // 
            // Button_DataSource_Edit
            // 
            this.Button_DataSource_Edit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Button_DataSource_Edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_DataSource_Edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_DataSource_Edit.Name = "Button_DataSource_Edit";
            this.Button_DataSource_Edit.Size = new System.Drawing.Size(36, 22);
            this.Button_DataSource_Edit.Text = "修改";
            this.Button_DataSource_Edit.Click += new System.EventHandler(this.Button_DataSource_Edit_Click);
            // 
            // Button_DataSource_Add
            // 
            this.Button_DataSource_Add.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Button_DataSource_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_DataSource_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_DataSource_Add.Name = "Button_DataSource_Add";
            this.Button_DataSource_Add.Size = new System.Drawing.Size(36, 22);
            this.Button_DataSource_Add.Text = "添加";
            this.Button_DataSource_Add.Click += new System.EventHandler(this.Button_DataSource_Add_Click);
            // 
            // ComboBox_DataSource_Source
            // 
            this.ComboBox_DataSource_Source.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_DataSource_Source.Name = "ComboBox_DataSource_Source";
            this.ComboBox_DataSource_Source.Size = new System.Drawing.Size(100, 25);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label_ReportTable);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 49);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(753, 30);
            this.panel2.TabIndex = 7;
            // 
            // label_ReportTable
            // 
            this.label_ReportTable.AutoSize = true;
            this.label_ReportTable.Font = new System.Drawing.Font("宋体", 9F);
            this.label_ReportTable.Location = new System.Drawing.Point(3, 9);
            this.label_ReportTable.Name = "label_ReportTable";
            this.label_ReportTable.Size = new System.Drawing.Size(113, 12);
            this.label_ReportTable.TabIndex = 5;
            this.label_ReportTable.Text = "已添加的数据源列表";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(753, 46);
            this.panel1.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(15, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "第一步： 准备数据源";
            // 
            // Page_DataRelation
            // 
            this.Page_DataRelation.Controls.Add(this.Grid_Relation);
            this.Page_DataRelation.Controls.Add(this.toolStrip_DataRelation);
            this.Page_DataRelation.Controls.Add(this.panel3);
            this.Page_DataRelation.Controls.Add(this.panel4);
            this.Page_DataRelation.Location = new System.Drawing.Point(4, 22);
            this.Page_DataRelation.Name = "Page_DataRelation";
            this.Page_DataRelation.Padding = new System.Windows.Forms.Padding(3);
            this.Page_DataRelation.Size = new System.Drawing.Size(759, 409);
            this.Page_DataRelation.TabIndex = 1;
            this.Page_DataRelation.Text = "数据表关系";
            this.Page_DataRelation.UseVisualStyleBackColor = true;
            // 
            // Grid_Relation
            // 
            this.Grid_Relation.AllowUserToAddRows = false;
            this.Grid_Relation.AllowUserToDeleteRows = false;
            this.Grid_Relation.BackgroundColor = System.Drawing.Color.White;
            this.Grid_Relation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid_Relation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Relation_F_Order,
            this.Relation_F_Name,
            this.Relation_F_ParentTable,
            this.Relation_F_ParentColumn,
            this.Relation_F_ChildTable,
            this.Relation_F_Child_Column});
            this.Grid_Relation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_Relation.Location = new System.Drawing.Point(3, 79);
            this.Grid_Relation.Name = "Grid_Relation";
            this.Grid_Relation.ReadOnly = true;
            this.Grid_Relation.RowHeadersVisible = false;
            this.Grid_Relation.RowTemplate.Height = 23;
            this.Grid_Relation.Size = new System.Drawing.Size(753, 302);
            this.Grid_Relation.TabIndex = 25;
            // 
            // Relation_F_Order
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Relation_F_Order.DefaultCellStyle = dataGridViewCellStyle2;
            this.Relation_F_Order.HeaderText = "次序";
            this.Relation_F_Order.Name = "Relation_F_Order";
            this.Relation_F_Order.ReadOnly = true;
            this.Relation_F_Order.Width = 60;
            // 
            // Relation_F_Name
            // 
            this.Relation_F_Name.HeaderText = "名称";
            this.Relation_F_Name.Name = "Relation_F_Name";
            this.Relation_F_Name.ReadOnly = true;
            this.Relation_F_Name.Width = 150;
            // 
            // Relation_F_ParentTable
            // 
            this.Relation_F_ParentTable.HeaderText = "父表";
            this.Relation_F_ParentTable.Name = "Relation_F_ParentTable";
            this.Relation_F_ParentTable.ReadOnly = true;
            // 
            // Relation_F_ParentColumn
            // 
            this.Relation_F_ParentColumn.HeaderText = "父列";
            this.Relation_F_ParentColumn.Name = "Relation_F_ParentColumn";
            this.Relation_F_ParentColumn.ReadOnly = true;
            this.Relation_F_ParentColumn.Width = 80;
            // 
            // Relation_F_ChildTable
            // 
            this.Relation_F_ChildTable.HeaderText = "子表";
            this.Relation_F_ChildTable.Name = "Relation_F_ChildTable";
            this.Relation_F_ChildTable.ReadOnly = true;
            // 
            // Relation_F_Child_Column
            // 
            this.Relation_F_Child_Column.HeaderText = "子列";
            this.Relation_F_Child_Column.Name = "Relation_F_Child_Column";
            this.Relation_F_Child_Column.ReadOnly = true;
            this.Relation_F_Child_Column.Width = 80;
            // 
            // toolStrip_DataRelation
            // 
            this.toolStrip_DataRelation.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip_DataRelation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip_DataRelation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip_DataRelation.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_DataRelation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Button_Relation_Add,
            this.Button_Relation_Edit,
            this.Button_Relation_Delete});
            this.toolStrip_DataRelation.Location = new System.Drawing.Point(3, 381);
            this.toolStrip_DataRelation.Name = "toolStrip_DataRelation";
            this.toolStrip_DataRelation.Size = new System.Drawing.Size(753, 25);
            this.toolStrip_DataRelation.TabIndex = 21;
            this.toolStrip_DataRelation.Text = "toolStrip1";
            // 
            // Button_Relation_Add
            // 
            this.Button_Relation_Add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_Relation_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Relation_Add.Name = "Button_Relation_Add";
            this.Button_Relation_Add.Size = new System.Drawing.Size(36, 22);
            this.Button_Relation_Add.Text = "添加";
            this.Button_Relation_Add.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // Button_Relation_Edit
            // 
            this.Button_Relation_Edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_Relation_Edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Relation_Edit.Name = "Button_Relation_Edit";
            this.Button_Relation_Edit.Size = new System.Drawing.Size(36, 22);
            this.Button_Relation_Edit.Text = "修改";
            this.Button_Relation_Edit.Click += new System.EventHandler(this.Button_Relation_Edit_Click);
            // 
            // Button_Relation_Delete
            // 
            this.Button_Relation_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_Relation_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Relation_Delete.Name = "Button_Relation_Delete";
            this.Button_Relation_Delete.Size = new System.Drawing.Size(36, 22);
            this.Button_Relation_Delete.Text = "删除";
            this.Button_Relation_Delete.Click += new System.EventHandler(this.Button_Relation_Delete_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 49);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(753, 30);
            this.panel3.TabIndex = 18;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.Location = new System.Drawing.Point(3, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "已设置的数据表关系列表";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(753, 46);
            this.panel4.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(15, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(155, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "第二步： 设置数据表关系";
            // 
            // Page_Makeup
            // 
            this.Page_Makeup.Controls.Add(this.Grid_Makeup);
            this.Page_Makeup.Controls.Add(this.panel11);
            this.Page_Makeup.Controls.Add(this.toolStrip_Makeup);
            this.Page_Makeup.Controls.Add(this.panel6);
            this.Page_Makeup.Controls.Add(this.panel5);
            this.Page_Makeup.Location = new System.Drawing.Point(4, 22);
            this.Page_Makeup.Name = "Page_Makeup";
            this.Page_Makeup.Padding = new System.Windows.Forms.Padding(3);
            this.Page_Makeup.Size = new System.Drawing.Size(759, 409);
            this.Page_Makeup.TabIndex = 2;
            this.Page_Makeup.Text = "版式设置";
            this.Page_Makeup.UseVisualStyleBackColor = true;
            // 
            // Grid_Makeup
            // 
            this.Grid_Makeup.AllowUserToAddRows = false;
            this.Grid_Makeup.AllowUserToDeleteRows = false;
            this.Grid_Makeup.BackgroundColor = System.Drawing.Color.White;
            this.Grid_Makeup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid_Makeup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Makeup_Title,
            this.Makeup_SourceTable,
            this.Makeup_SourceColumn,
            this.Makeup_Width});
            this.Grid_Makeup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_Makeup.Location = new System.Drawing.Point(3, 117);
            this.Grid_Makeup.Name = "Grid_Makeup";
            this.Grid_Makeup.ReadOnly = true;
            this.Grid_Makeup.RowHeadersVisible = false;
            this.Grid_Makeup.RowTemplate.Height = 23;
            this.Grid_Makeup.Size = new System.Drawing.Size(753, 218);
            this.Grid_Makeup.TabIndex = 30;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn1.HeaderText = "次序";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 60;
            // 
            // Makeup_Title
            // 
            this.Makeup_Title.HeaderText = "列标题";
            this.Makeup_Title.Name = "Makeup_Title";
            this.Makeup_Title.ReadOnly = true;
            this.Makeup_Title.Width = 150;
            // 
            // Makeup_SourceTable
            // 
            this.Makeup_SourceTable.HeaderText = "源表";
            this.Makeup_SourceTable.Name = "Makeup_SourceTable";
            this.Makeup_SourceTable.ReadOnly = true;
            this.Makeup_SourceTable.Width = 150;
            // 
            // Makeup_SourceColumn
            // 
            this.Makeup_SourceColumn.HeaderText = "源列";
            this.Makeup_SourceColumn.Name = "Makeup_SourceColumn";
            this.Makeup_SourceColumn.ReadOnly = true;
            this.Makeup_SourceColumn.Width = 120;
            // 
            // Makeup_Width
            // 
            this.Makeup_Width.HeaderText = "列宽度（%）";
            this.Makeup_Width.Name = "Makeup_Width";
            this.Makeup_Width.ReadOnly = true;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.Num_Makeup_ColumnWidth);
            this.panel11.Controls.Add(this.label14);
            this.panel11.Controls.Add(this.textBox_Makeup_ColumnTile);
            this.panel11.Controls.Add(this.label13);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel11.Location = new System.Drawing.Point(3, 335);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(753, 46);
            this.panel11.TabIndex = 29;
            // 
            // Num_Makeup_ColumnWidth
            // 
            this.Num_Makeup_ColumnWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Num_Makeup_ColumnWidth.Location = new System.Drawing.Point(665, 11);
            this.Num_Makeup_ColumnWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.Num_Makeup_ColumnWidth.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.Num_Makeup_ColumnWidth.Name = "Num_Makeup_ColumnWidth";
            this.Num_Makeup_ColumnWidth.Size = new System.Drawing.Size(70, 21);
            this.Num_Makeup_ColumnWidth.TabIndex = 38;
            this.Num_Makeup_ColumnWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Num_Makeup_ColumnWidth.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(618, 15);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 12);
            this.label14.TabIndex = 36;
            this.label14.Text = "列宽度";
            // 
            // textBox_Makeup_ColumnTile
            // 
            this.textBox_Makeup_ColumnTile.Location = new System.Drawing.Point(61, 9);
            this.textBox_Makeup_ColumnTile.Name = "textBox_Makeup_ColumnTile";
            this.textBox_Makeup_ColumnTile.Size = new System.Drawing.Size(325, 21);
            this.textBox_Makeup_ColumnTile.TabIndex = 35;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(14, 13);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 34;
            this.label13.Text = "列标题";
            // 
            // toolStrip_Makeup
            // 
            this.toolStrip_Makeup.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip_Makeup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip_Makeup.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip_Makeup.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_Makeup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Button_Makeup_Master,
            this.Button_Makeup_Child,
            this.Button_Makeup_Edit,
            this.Button_Makeup_Delete,
            this.CheckBox_Makeup_RowNum});
            this.toolStrip_Makeup.Location = new System.Drawing.Point(3, 381);
            this.toolStrip_Makeup.Name = "toolStrip_Makeup";
            this.toolStrip_Makeup.Size = new System.Drawing.Size(753, 25);
            this.toolStrip_Makeup.TabIndex = 27;
            this.toolStrip_Makeup.Text = "toolStrip2";
            // 
            // Button_Makeup_Master
            // 
            this.Button_Makeup_Master.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_Makeup_Master.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Makeup_Master.Name = "Button_Makeup_Master";
            this.Button_Makeup_Master.Size = new System.Drawing.Size(72, 22);
            this.Button_Makeup_Master.Text = "添加主表列";
            this.Button_Makeup_Master.Click += new System.EventHandler(this.Button_Makeup_Master_Click);
            // 
            // Button_Makeup_Child
            // 
            this.Button_Makeup_Child.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_Makeup_Child.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Makeup_Child.Name = "Button_Makeup_Child";
            this.Button_Makeup_Child.Size = new System.Drawing.Size(72, 22);
            this.Button_Makeup_Child.Text = "添加子表列";
            this.Button_Makeup_Child.Click += new System.EventHandler(this.Button_Makeup_Child_Click);
            // 
            // Button_Makeup_Edit
            // 
            this.Button_Makeup_Edit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_Makeup_Edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Makeup_Edit.Name = "Button_Makeup_Edit";
            this.Button_Makeup_Edit.Size = new System.Drawing.Size(36, 22);
            this.Button_Makeup_Edit.Text = "修改";
            this.Button_Makeup_Edit.Click += new System.EventHandler(this.Button_Makeup_ColumnWidth_Click);
            // 
            // Button_Makeup_Delete
            // 
            this.Button_Makeup_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Button_Makeup_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Makeup_Delete.Name = "Button_Makeup_Delete";
            this.Button_Makeup_Delete.Size = new System.Drawing.Size(36, 22);
            this.Button_Makeup_Delete.Text = "删除";
            this.Button_Makeup_Delete.Click += new System.EventHandler(this.Button_Makeup_Delete_Click);
            // 
            // CheckBox_Makeup_RowNum
            // 
            this.CheckBox_Makeup_RowNum.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.CheckBox_Makeup_RowNum.Appearance = System.Windows.Forms.Appearance.Normal;
            this.CheckBox_Makeup_RowNum.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CheckBox_Makeup_RowNum.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.CheckBox_Makeup_RowNum.Name = "CheckBox_Makeup_RowNum";
            this.CheckBox_Makeup_RowNum.Size = new System.Drawing.Size(87, 22);
            this.CheckBox_Makeup_RowNum.Text = "添加行号列";
            this.CheckBox_Makeup_RowNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CheckBox_Makeup_RowNum.Click += new System.EventHandler(this.CheckBox_Makeup_RowNum_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label8);
            this.panel6.Controls.Add(this.label7);
            this.panel6.Controls.Add(this.comboBox_Makeup_ChildColumn);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.comboBox_Makeup_MasterColumn);
            this.panel6.Controls.Add(this.label5);
            this.panel6.Controls.Add(this.comboBox_Makeup_ChildTable);
            this.panel6.Controls.Add(this.comboBox_Makeup_MasterTable);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(3, 49);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(753, 68);
            this.panel6.TabIndex = 25;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(432, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 34;
            this.label8.Text = "子表";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(26, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 33;
            this.label7.Text = "主表";
            // 
            // comboBox_Makeup_ChildColumn
            // 
            this.comboBox_Makeup_ChildColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Makeup_ChildColumn.FormattingEnabled = true;
            this.comboBox_Makeup_ChildColumn.Location = new System.Drawing.Point(467, 38);
            this.comboBox_Makeup_ChildColumn.Name = "comboBox_Makeup_ChildColumn";
            this.comboBox_Makeup_ChildColumn.Size = new System.Drawing.Size(200, 20);
            this.comboBox_Makeup_ChildColumn.TabIndex = 32;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(420, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 31;
            this.label6.Text = "可用列";
            // 
            // comboBox_Makeup_MasterColumn
            // 
            this.comboBox_Makeup_MasterColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Makeup_MasterColumn.FormattingEnabled = true;
            this.comboBox_Makeup_MasterColumn.Location = new System.Drawing.Point(61, 38);
            this.comboBox_Makeup_MasterColumn.Name = "comboBox_Makeup_MasterColumn";
            this.comboBox_Makeup_MasterColumn.Size = new System.Drawing.Size(200, 20);
            this.comboBox_Makeup_MasterColumn.TabIndex = 30;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 29;
            this.label5.Text = "可用列";
            // 
            // comboBox_Makeup_ChildTable
            // 
            this.comboBox_Makeup_ChildTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Makeup_ChildTable.FormattingEnabled = true;
            this.comboBox_Makeup_ChildTable.Location = new System.Drawing.Point(467, 9);
            this.comboBox_Makeup_ChildTable.Name = "comboBox_Makeup_ChildTable";
            this.comboBox_Makeup_ChildTable.Size = new System.Drawing.Size(200, 20);
            this.comboBox_Makeup_ChildTable.TabIndex = 28;
            this.comboBox_Makeup_ChildTable.SelectedIndexChanged += new System.EventHandler(this.comboBox_Makeup_ChildTable_SelectedIndexChanged);
            // 
            // comboBox_Makeup_MasterTable
            // 
            this.comboBox_Makeup_MasterTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Makeup_MasterTable.FormattingEnabled = true;
            this.comboBox_Makeup_MasterTable.Location = new System.Drawing.Point(61, 9);
            this.comboBox_Makeup_MasterTable.Name = "comboBox_Makeup_MasterTable";
            this.comboBox_Makeup_MasterTable.Size = new System.Drawing.Size(200, 20);
            this.comboBox_Makeup_MasterTable.TabIndex = 27;
            this.comboBox_Makeup_MasterTable.SelectedIndexChanged += new System.EventHandler(this.comboBox_Makeup_MasterTable_SelectedIndexChanged);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.radio_Makeup_1);
            this.panel5.Controls.Add(this.radio_Makeup_2);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(753, 46);
            this.panel5.TabIndex = 18;
            // 
            // radio_Makeup_1
            // 
            this.radio_Makeup_1.AutoSize = true;
            this.radio_Makeup_1.Checked = true;
            this.radio_Makeup_1.Location = new System.Drawing.Point(407, 14);
            this.radio_Makeup_1.Name = "radio_Makeup_1";
            this.radio_Makeup_1.Size = new System.Drawing.Size(71, 16);
            this.radio_Makeup_1.TabIndex = 28;
            this.radio_Makeup_1.TabStop = true;
            this.radio_Makeup_1.Text = "单源报表";
            this.radio_Makeup_1.UseVisualStyleBackColor = true;
            // 
            // radio_Makeup_2
            // 
            this.radio_Makeup_2.AutoSize = true;
            this.radio_Makeup_2.Location = new System.Drawing.Point(505, 14);
            this.radio_Makeup_2.Name = "radio_Makeup_2";
            this.radio_Makeup_2.Size = new System.Drawing.Size(83, 16);
            this.radio_Makeup_2.TabIndex = 27;
            this.radio_Makeup_2.Text = "主明细报表";
            this.radio_Makeup_2.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(15, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(142, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "第三步： 选择报表版式";
            // 
            // Page_PageSetup
            // 
            this.Page_PageSetup.Controls.Add(this.panel9);
            this.Page_PageSetup.Controls.Add(this.panel8);
            this.Page_PageSetup.Controls.Add(this.panel12);
            this.Page_PageSetup.Controls.Add(this.checkBox_PageSetup_PageNo);
            this.Page_PageSetup.Controls.Add(this.panel10);
            this.Page_PageSetup.Controls.Add(this.panel7);
            this.Page_PageSetup.Location = new System.Drawing.Point(4, 22);
            this.Page_PageSetup.Name = "Page_PageSetup";
            this.Page_PageSetup.Padding = new System.Windows.Forms.Padding(3);
            this.Page_PageSetup.Size = new System.Drawing.Size(759, 409);
            this.Page_PageSetup.TabIndex = 3;
            this.Page_PageSetup.Text = "页面设置";
            this.Page_PageSetup.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.radio_PageSetup_Footer_Center);
            this.panel9.Controls.Add(this.radio_PageSetup_Footer_Left);
            this.panel9.Controls.Add(this.radio_PageSetup_Footer_Right);
            this.panel9.Controls.Add(this.textBox_Footer);
            this.panel9.Controls.Add(this.label12);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(3, 279);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(706, 40);
            this.panel9.TabIndex = 46;
            // 
            // radio_PageSetup_Footer_Center
            // 
            this.radio_PageSetup_Footer_Center.AutoSize = true;
            this.radio_PageSetup_Footer_Center.Location = new System.Drawing.Point(506, 11);
            this.radio_PageSetup_Footer_Center.Name = "radio_PageSetup_Footer_Center";
            this.radio_PageSetup_Footer_Center.Size = new System.Drawing.Size(47, 16);
            this.radio_PageSetup_Footer_Center.TabIndex = 40;
            this.radio_PageSetup_Footer_Center.Text = "居中";
            this.radio_PageSetup_Footer_Center.UseVisualStyleBackColor = true;
            // 
            // radio_PageSetup_Footer_Left
            // 
            this.radio_PageSetup_Footer_Left.AutoSize = true;
            this.radio_PageSetup_Footer_Left.Location = new System.Drawing.Point(407, 11);
            this.radio_PageSetup_Footer_Left.Name = "radio_PageSetup_Footer_Left";
            this.radio_PageSetup_Footer_Left.Size = new System.Drawing.Size(47, 16);
            this.radio_PageSetup_Footer_Left.TabIndex = 39;
            this.radio_PageSetup_Footer_Left.Text = "居左";
            this.radio_PageSetup_Footer_Left.UseVisualStyleBackColor = true;
            // 
            // radio_PageSetup_Footer_Right
            // 
            this.radio_PageSetup_Footer_Right.AutoSize = true;
            this.radio_PageSetup_Footer_Right.Checked = true;
            this.radio_PageSetup_Footer_Right.Location = new System.Drawing.Point(605, 11);
            this.radio_PageSetup_Footer_Right.Name = "radio_PageSetup_Footer_Right";
            this.radio_PageSetup_Footer_Right.Size = new System.Drawing.Size(47, 16);
            this.radio_PageSetup_Footer_Right.TabIndex = 38;
            this.radio_PageSetup_Footer_Right.TabStop = true;
            this.radio_PageSetup_Footer_Right.Text = "居右";
            this.radio_PageSetup_Footer_Right.UseVisualStyleBackColor = true;
            // 
            // textBox_Footer
            // 
            this.textBox_Footer.Location = new System.Drawing.Point(57, 9);
            this.textBox_Footer.Name = "textBox_Footer";
            this.textBox_Footer.Size = new System.Drawing.Size(333, 21);
            this.textBox_Footer.TabIndex = 37;
            this.textBox_Footer.Text = "报表页脚";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(19, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 36;
            this.label12.Text = "页脚";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.radio_PageSetup_Header_Center);
            this.panel8.Controls.Add(this.radio_PageSetup_Header_Left);
            this.panel8.Controls.Add(this.radio_PageSetup_Header_Right);
            this.panel8.Controls.Add(this.textBox_Header);
            this.panel8.Controls.Add(this.label10);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(3, 239);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(706, 40);
            this.panel8.TabIndex = 45;
            // 
            // radio_PageSetup_Header_Center
            // 
            this.radio_PageSetup_Header_Center.AutoSize = true;
            this.radio_PageSetup_Header_Center.Location = new System.Drawing.Point(506, 11);
            this.radio_PageSetup_Header_Center.Name = "radio_PageSetup_Header_Center";
            this.radio_PageSetup_Header_Center.Size = new System.Drawing.Size(47, 16);
            this.radio_PageSetup_Header_Center.TabIndex = 40;
            this.radio_PageSetup_Header_Center.Text = "居中";
            this.radio_PageSetup_Header_Center.UseVisualStyleBackColor = true;
            // 
            // radio_PageSetup_Header_Left
            // 
            this.radio_PageSetup_Header_Left.AutoSize = true;
            this.radio_PageSetup_Header_Left.Checked = true;
            this.radio_PageSetup_Header_Left.Location = new System.Drawing.Point(407, 11);
            this.radio_PageSetup_Header_Left.Name = "radio_PageSetup_Header_Left";
            this.radio_PageSetup_Header_Left.Size = new System.Drawing.Size(47, 16);
            this.radio_PageSetup_Header_Left.TabIndex = 39;
            this.radio_PageSetup_Header_Left.TabStop = true;
            this.radio_PageSetup_Header_Left.Text = "居左";
            this.radio_PageSetup_Header_Left.UseVisualStyleBackColor = true;
            // 
            // radio_PageSetup_Header_Right
            // 
            this.radio_PageSetup_Header_Right.AutoSize = true;
            this.radio_PageSetup_Header_Right.Location = new System.Drawing.Point(605, 11);
            this.radio_PageSetup_Header_Right.Name = "radio_PageSetup_Header_Right";
            this.radio_PageSetup_Header_Right.Size = new System.Drawing.Size(47, 16);
            this.radio_PageSetup_Header_Right.TabIndex = 38;
            this.radio_PageSetup_Header_Right.Text = "居右";
            this.radio_PageSetup_Header_Right.UseVisualStyleBackColor = true;
            // 
            // textBox_Header
            // 
            this.textBox_Header.Location = new System.Drawing.Point(57, 9);
            this.textBox_Header.Name = "textBox_Header";
            this.textBox_Header.Size = new System.Drawing.Size(333, 21);
            this.textBox_Header.TabIndex = 37;
            this.textBox_Header.Text = "报表页眉";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(19, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 36;
            this.label10.Text = "页眉";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.radio_PageSetup_Title_Center);
            this.panel12.Controls.Add(this.radio_PageSetup_Title_Left);
            this.panel12.Controls.Add(this.radio_PageSetup_Title_Right);
            this.panel12.Controls.Add(this.textBox_Title);
            this.panel12.Controls.Add(this.label11);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(3, 199);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(706, 40);
            this.panel12.TabIndex = 44;
            // 
            // radio_PageSetup_Title_Center
            // 
            this.radio_PageSetup_Title_Center.AutoSize = true;
            this.radio_PageSetup_Title_Center.Checked = true;
            this.radio_PageSetup_Title_Center.Location = new System.Drawing.Point(506, 11);
            this.radio_PageSetup_Title_Center.Name = "radio_PageSetup_Title_Center";
            this.radio_PageSetup_Title_Center.Size = new System.Drawing.Size(47, 16);
            this.radio_PageSetup_Title_Center.TabIndex = 40;
            this.radio_PageSetup_Title_Center.TabStop = true;
            this.radio_PageSetup_Title_Center.Text = "居中";
            this.radio_PageSetup_Title_Center.UseVisualStyleBackColor = true;
            // 
            // radio_PageSetup_Title_Left
            // 
            this.radio_PageSetup_Title_Left.AutoSize = true;
            this.radio_PageSetup_Title_Left.Location = new System.Drawing.Point(407, 11);
            this.radio_PageSetup_Title_Left.Name = "radio_PageSetup_Title_Left";
            this.radio_PageSetup_Title_Left.Size = new System.Drawing.Size(47, 16);
            this.radio_PageSetup_Title_Left.TabIndex = 39;
            this.radio_PageSetup_Title_Left.Text = "居左";
            this.radio_PageSetup_Title_Left.UseVisualStyleBackColor = true;
            // 
            // radio_PageSetup_Title_Right
            // 
            this.radio_PageSetup_Title_Right.AutoSize = true;
            this.radio_PageSetup_Title_Right.Location = new System.Drawing.Point(605, 11);
            this.radio_PageSetup_Title_Right.Name = "radio_PageSetup_Title_Right";
            this.radio_PageSetup_Title_Right.Size = new System.Drawing.Size(47, 16);
            this.radio_PageSetup_Title_Right.TabIndex = 38;
            this.radio_PageSetup_Title_Right.Text = "居右";
            this.radio_PageSetup_Title_Right.UseVisualStyleBackColor = true;
            // 
            // textBox_Title
            // 
            this.textBox_Title.Location = new System.Drawing.Point(57, 9);
            this.textBox_Title.Name = "textBox_Title";
            this.textBox_Title.Size = new System.Drawing.Size(333, 21);
            this.textBox_Title.TabIndex = 37;
            this.textBox_Title.Text = "报表标题";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(19, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 36;
            this.label11.Text = "标题";
            // 
            // checkBox_PageSetup_PageNo
            // 
            this.checkBox_PageSetup_PageNo.AutoSize = true;
            this.checkBox_PageSetup_PageNo.Location = new System.Drawing.Point(23, 332);
            this.checkBox_PageSetup_PageNo.Name = "checkBox_PageSetup_PageNo";
            this.checkBox_PageSetup_PageNo.Size = new System.Drawing.Size(72, 16);
            this.checkBox_PageSetup_PageNo.TabIndex = 43;
            this.checkBox_PageSetup_PageNo.Text = "添加页码";
            this.checkBox_PageSetup_PageNo.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.GroupBox_Margins);
            this.panel10.Controls.Add(this.GroupBox_Paper);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(3, 49);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(706, 150);
            this.panel10.TabIndex = 40;
            // 
            // GroupBox_Margins
            // 
            this.GroupBox_Margins.Controls.Add(this.label15);
            this.GroupBox_Margins.Controls.Add(this.label16);
            this.GroupBox_Margins.Controls.Add(this.TextBox_Right);
            this.GroupBox_Margins.Controls.Add(this.label17);
            this.GroupBox_Margins.Controls.Add(this.TextBox_Left);
            this.GroupBox_Margins.Controls.Add(this.label18);
            this.GroupBox_Margins.Controls.Add(this.label19);
            this.GroupBox_Margins.Controls.Add(this.TextBox_Bottom);
            this.GroupBox_Margins.Controls.Add(this.label20);
            this.GroupBox_Margins.Controls.Add(this.TextBox_Top);
            this.GroupBox_Margins.Controls.Add(this.label21);
            this.GroupBox_Margins.Controls.Add(this.label22);
            this.GroupBox_Margins.Location = new System.Drawing.Point(392, 17);
            this.GroupBox_Margins.Name = "GroupBox_Margins";
            this.GroupBox_Margins.Size = new System.Drawing.Size(274, 121);
            this.GroupBox_Margins.TabIndex = 48;
            this.GroupBox_Margins.TabStop = false;
            this.GroupBox_Margins.Text = "页边距";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(150, 32);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 12);
            this.label15.TabIndex = 3;
            this.label15.Text = "右(&R)";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(240, 32);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(17, 12);
            this.label16.TabIndex = 5;
            this.label16.Text = "mm";
            // 
            // TextBox_Right
            // 
            this.TextBox_Right.Location = new System.Drawing.Point(191, 28);
            this.TextBox_Right.Name = "TextBox_Right";
            this.TextBox_Right.Size = new System.Drawing.Size(40, 21);
            this.TextBox_Right.TabIndex = 4;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(95, 32);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(17, 12);
            this.label17.TabIndex = 2;
            this.label17.Text = "mm";
            // 
            // TextBox_Left
            // 
            this.TextBox_Left.Location = new System.Drawing.Point(51, 28);
            this.TextBox_Left.Name = "TextBox_Left";
            this.TextBox_Left.Size = new System.Drawing.Size(40, 21);
            this.TextBox_Left.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(240, 78);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(17, 12);
            this.label18.TabIndex = 11;
            this.label18.Text = "mm";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(95, 78);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(17, 12);
            this.label19.TabIndex = 8;
            this.label19.Text = "mm";
            // 
            // TextBox_Bottom
            // 
            this.TextBox_Bottom.Location = new System.Drawing.Point(191, 74);
            this.TextBox_Bottom.Name = "TextBox_Bottom";
            this.TextBox_Bottom.Size = new System.Drawing.Size(40, 21);
            this.TextBox_Bottom.TabIndex = 10;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(150, 78);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(35, 12);
            this.label20.TabIndex = 9;
            this.label20.Text = "下(&B)";
            // 
            // TextBox_Top
            // 
            this.TextBox_Top.Location = new System.Drawing.Point(51, 74);
            this.TextBox_Top.Name = "TextBox_Top";
            this.TextBox_Top.Size = new System.Drawing.Size(40, 21);
            this.TextBox_Top.TabIndex = 7;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(17, 78);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(35, 12);
            this.label21.TabIndex = 6;
            this.label21.Text = "上(&T)";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(17, 32);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(35, 12);
            this.label22.TabIndex = 0;
            this.label22.Text = "左(&L)";
            // 
            // GroupBox_Paper
            // 
            this.GroupBox_Paper.Controls.Add(this.Radio_Landscape);
            this.GroupBox_Paper.Controls.Add(this.Radio_Orgineral);
            this.GroupBox_Paper.Controls.Add(this.label23);
            this.GroupBox_Paper.Controls.Add(this.label24);
            this.GroupBox_Paper.Controls.Add(this.TextBox_Width);
            this.GroupBox_Paper.Controls.Add(this.label25);
            this.GroupBox_Paper.Controls.Add(this.TextBox_Height);
            this.GroupBox_Paper.Controls.Add(this.label26);
            this.GroupBox_Paper.Controls.Add(this.ComboBox_Paper);
            this.GroupBox_Paper.Controls.Add(this.Label_Paper);
            this.GroupBox_Paper.Location = new System.Drawing.Point(17, 17);
            this.GroupBox_Paper.Name = "GroupBox_Paper";
            this.GroupBox_Paper.Size = new System.Drawing.Size(350, 121);
            this.GroupBox_Paper.TabIndex = 45;
            this.GroupBox_Paper.TabStop = false;
            this.GroupBox_Paper.Text = "纸张";
            // 
            // Radio_Landscape
            // 
            this.Radio_Landscape.AutoSize = true;
            this.Radio_Landscape.Location = new System.Drawing.Point(197, 92);
            this.Radio_Landscape.Name = "Radio_Landscape";
            this.Radio_Landscape.Size = new System.Drawing.Size(65, 16);
            this.Radio_Landscape.TabIndex = 9;
            this.Radio_Landscape.Text = "横向(&A)";
            this.Radio_Landscape.UseVisualStyleBackColor = true;
            // 
            // Radio_Orgineral
            // 
            this.Radio_Orgineral.AutoSize = true;
            this.Radio_Orgineral.Checked = true;
            this.Radio_Orgineral.Location = new System.Drawing.Point(22, 91);
            this.Radio_Orgineral.Name = "Radio_Orgineral";
            this.Radio_Orgineral.Size = new System.Drawing.Size(65, 16);
            this.Radio_Orgineral.TabIndex = 8;
            this.Radio_Orgineral.TabStop = true;
            this.Radio_Orgineral.Text = "纵向(&G)";
            this.Radio_Orgineral.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(317, 56);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(17, 12);
            this.label23.TabIndex = 7;
            this.label23.Text = "mm";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(136, 56);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(17, 12);
            this.label24.TabIndex = 6;
            this.label24.Text = "mm";
            // 
            // TextBox_Width
            // 
            this.TextBox_Width.Location = new System.Drawing.Point(247, 52);
            this.TextBox_Width.Name = "TextBox_Width";
            this.TextBox_Width.Size = new System.Drawing.Size(60, 21);
            this.TextBox_Width.TabIndex = 5;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(195, 56);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(47, 12);
            this.label25.TabIndex = 4;
            this.label25.Text = "宽度(&W)";
            // 
            // TextBox_Height
            // 
            this.TextBox_Height.Location = new System.Drawing.Point(70, 52);
            this.TextBox_Height.Name = "TextBox_Height";
            this.TextBox_Height.Size = new System.Drawing.Size(60, 21);
            this.TextBox_Height.TabIndex = 3;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(20, 56);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(47, 12);
            this.label26.TabIndex = 2;
            this.label26.Text = "高度(&H)";
            // 
            // ComboBox_Paper
            // 
            this.ComboBox_Paper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Paper.FormattingEnabled = true;
            this.ComboBox_Paper.Location = new System.Drawing.Point(70, 17);
            this.ComboBox_Paper.Name = "ComboBox_Paper";
            this.ComboBox_Paper.Size = new System.Drawing.Size(264, 20);
            this.ComboBox_Paper.TabIndex = 1;
            // 
            // Label_Paper
            // 
            this.Label_Paper.AutoSize = true;
            this.Label_Paper.Location = new System.Drawing.Point(19, 21);
            this.Label_Paper.Name = "Label_Paper";
            this.Label_Paper.Size = new System.Drawing.Size(47, 12);
            this.Label_Paper.TabIndex = 0;
            this.Label_Paper.Text = "类型(&P)";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label9);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(3, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(706, 46);
            this.panel7.TabIndex = 19;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(15, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(109, 12);
            this.label9.TabIndex = 6;
            this.label9.Text = "第四步：设置页面";
            // 
            // Button_Close
            // 
            this.Button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_Close.Location = new System.Drawing.Point(700, 456);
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
            this.Button_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_OK.Location = new System.Drawing.Point(618, 456);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(75, 25);
            this.Button_OK.TabIndex = 1;
            this.Button_OK.Text = "完成(&O)";
            this.Button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_OK.UseVisualStyleBackColor = true;
            this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // button_Prior
            // 
            this.button_Prior.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Prior.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Prior.Location = new System.Drawing.Point(14, 456);
            this.button_Prior.Name = "button_Prior";
            this.button_Prior.Size = new System.Drawing.Size(75, 25);
            this.button_Prior.TabIndex = 9;
            this.button_Prior.Text = "上一步";
            this.button_Prior.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Prior.UseVisualStyleBackColor = true;
            this.button_Prior.Click += new System.EventHandler(this.button_Prior_Click);
            // 
            // button_Next
            // 
            this.button_Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Next.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Next.Location = new System.Drawing.Point(96, 456);
            this.button_Next.Name = "button_Next";
            this.button_Next.Size = new System.Drawing.Size(75, 25);
            this.button_Next.TabIndex = 10;
            this.button_Next.Text = "下一步";
            this.button_Next.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Next.UseVisualStyleBackColor = true;
            this.button_Next.Click += new System.EventHandler(this.button_Next_Click);
            // 
            // ReportWizardForm
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Button_Close;
            this.ClientSize = new System.Drawing.Size(791, 493);
            this.Controls.Add(this.button_Prior);
            this.Controls.Add(this.button_Next);
            this.Controls.Add(this.Button_OK);
            this.Controls.Add(this.Button_Close);
            this.Controls.Add(this.Pages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportWizardForm";
            this.ShowIcon = false;
            this.Text = "报表向导";
            this.Shown += new System.EventHandler(this.ReportWizardForm_Shown);
            this.Pages.ResumeLayout(false);
            this.Page_DataSource.ResumeLayout(false);
            this.Page_DataSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_ReportTable)).EndInit();
            this.toolStrip_DataSource.ResumeLayout(false);
            this.toolStrip_DataSource.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.Page_DataRelation.ResumeLayout(false);
            this.Page_DataRelation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Relation)).EndInit();
            this.toolStrip_DataRelation.ResumeLayout(false);
            this.toolStrip_DataRelation.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.Page_Makeup.ResumeLayout(false);
            this.Page_Makeup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_Makeup)).EndInit();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Num_Makeup_ColumnWidth)).EndInit();
            this.toolStrip_Makeup.ResumeLayout(false);
            this.toolStrip_Makeup.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.Page_PageSetup.ResumeLayout(false);
            this.Page_PageSetup.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.GroupBox_Margins.ResumeLayout(false);
            this.GroupBox_Margins.PerformLayout();
            this.GroupBox_Paper.ResumeLayout(false);
            this.GroupBox_Paper.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl Pages;
        private System.Windows.Forms.TabPage Page_DataSource;
        private System.Windows.Forms.Button Button_Close;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label_ReportTable;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage Page_DataRelation;
        private System.Windows.Forms.Button button_Prior;
        private System.Windows.Forms.Button button_Next;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStrip toolStrip_DataSource;
        private System.Windows.Forms.ToolStripLabel label_TableName;
        private System.Windows.Forms.ToolStripTextBox textBox_TableName;
        private System.Windows.Forms.ToolStripLabel label_Sort;
        private System.Windows.Forms.ToolStripTextBox textBox_Sort;
        private System.Windows.Forms.ToolStripButton Button_DataSource_Delete;
        private System.Windows.Forms.ToolStripButton Button_DataSource_Edit;
        private System.Windows.Forms.ToolStripButton Button_DataSource_Add;
        private System.Windows.Forms.ToolStripLabel label_Source;
        private System.Windows.Forms.ToolStripComboBox ComboBox_DataSource_Source;
        private System.Windows.Forms.ToolStrip toolStrip_DataRelation;
        private System.Windows.Forms.ToolStripButton Button_Relation_Add;
        private System.Windows.Forms.ToolStripButton Button_Relation_Edit;
        private System.Windows.Forms.ToolStripButton Button_Relation_Delete;
        private System.Windows.Forms.TabPage Page_Makeup;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.ComboBox comboBox_Makeup_ChildColumn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_Makeup_MasterColumn;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox_Makeup_ChildTable;
        private System.Windows.Forms.ComboBox comboBox_Makeup_MasterTable;
        private System.Windows.Forms.ToolStrip toolStrip_Makeup;
        private System.Windows.Forms.ToolStripButton Button_Makeup_Master;
        private System.Windows.Forms.ToolStripButton Button_Makeup_Edit;
        private System.Windows.Forms.ToolStripButton Button_Makeup_Delete;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton radio_Makeup_1;
        private System.Windows.Forms.RadioButton radio_Makeup_2;
        private System.Windows.Forms.TabPage Page_PageSetup;
        private System.Windows.Forms.ToolStripButton Button_Makeup_Child;
        private Synelix.Enterprise.ToolStripCheckBox CheckBox_Makeup_RowNum;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBox_PageSetup_PageNo;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.NumericUpDown Num_Makeup_ColumnWidth;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox_Makeup_ColumnTile;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox GroupBox_Margins;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox TextBox_Right;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox TextBox_Left;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox TextBox_Bottom;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox TextBox_Top;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox GroupBox_Paper;
        private System.Windows.Forms.RadioButton Radio_Landscape;
        private System.Windows.Forms.RadioButton Radio_Orgineral;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox TextBox_Width;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox TextBox_Height;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox ComboBox_Paper;
        private System.Windows.Forms.Label Label_Paper;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.RadioButton radio_PageSetup_Footer_Center;
        private System.Windows.Forms.RadioButton radio_PageSetup_Footer_Left;
        private System.Windows.Forms.RadioButton radio_PageSetup_Footer_Right;
        private System.Windows.Forms.TextBox textBox_Footer;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.RadioButton radio_PageSetup_Header_Center;
        private System.Windows.Forms.RadioButton radio_PageSetup_Header_Left;
        private System.Windows.Forms.RadioButton radio_PageSetup_Header_Right;
        private System.Windows.Forms.TextBox textBox_Header;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.RadioButton radio_PageSetup_Title_Center;
        private System.Windows.Forms.RadioButton radio_PageSetup_Title_Left;
        private System.Windows.Forms.RadioButton radio_PageSetup_Title_Right;
        private System.Windows.Forms.TextBox textBox_Title;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridView Grid_ReportTable;
        private System.Windows.Forms.DataGridView Grid_Relation;
        private System.Windows.Forms.DataGridViewTextBoxColumn Relation_F_Order;
        private System.Windows.Forms.DataGridViewTextBoxColumn Relation_F_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Relation_F_ParentTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn Relation_F_ParentColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Relation_F_ChildTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn Relation_F_Child_Column;
        private System.Windows.Forms.DataGridView Grid_Makeup;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Makeup_Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn Makeup_SourceTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn Makeup_SourceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Makeup_Width;
        private System.Windows.Forms.ToolStripLabel label_Filter;
        private System.Windows.Forms.ToolStripTextBox textBox_Filter;
        private System.Windows.Forms.DataGridViewTextBoxColumn F_Order;
        private System.Windows.Forms.DataGridViewTextBoxColumn F_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn F_Sort;
        private System.Windows.Forms.DataGridViewTextBoxColumn F_Filter;
        private System.Windows.Forms.DataGridViewTextBoxColumn F_Source;
    }
}
