/*
 * A modal dialog that creates or edits the tables of a report's dataset. ShowInsert and ShowUpdate
 * store the report, a callback and the mode, and fill the source combo from the report's source
 * list. They then load the fields and set toolbar visibility before blocking in ShowDialog. Save
 * runs CheckValues, which throws on bad input before anything is changed. It then adds or updates
 * a table, passes that table to the callback as sender and marks the report modified. In update
 * mode the navigation buttons move FCurrentTableIndex within the table list and reload the fields.
 */
using System;
using System.Windows.Forms;
using Synelix.Report.DataSet;

namespace Synelix.Report.Design
{
    public class ReportDataSetEditForm : DesignForm
    {
        private System.ComponentModel.IContainer components = null;

        #region IDisposable 重载函数
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        private ToolStrip Toolbar;
        private ToolStripButton btnFirst;
        private ToolStripButton btnPrior;
        private ToolStripButton btnNext;
        private ToolStripButton btnLast;
        private ToolStripButton btnSave;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.TabPage Page1;
        private System.Windows.Forms.TabControl Pages;
        private System.Windows.Forms.Panel EditPanel;
        private System.Windows.Forms.Panel BottomPanel;
        private System.Windows.Forms.Button Button_Close;
        private System.Windows.Forms.TextBox textBox_Sort;
        private System.Windows.Forms.Label label_Sort;
        private System.Windows.Forms.ComboBox comboBox_Source;
        private System.Windows.Forms.Label label_Source;
        private System.Windows.Forms.TextBox textBox_Filter;
        private System.Windows.Forms.Label label_Filter;

        private void InitializeComponent()
        {
            this.Pages = new System.Windows.Forms.TabControl();
            this.Page1 = new System.Windows.Forms.TabPage();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.Toolbar = new System.Windows.Forms.ToolStrip();
            this.btnFirst = new System.Windows.Forms.ToolStripButton();
            this.btnPrior = new System.Windows.Forms.ToolStripButton();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.btnLast = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.EditPanel = new System.Windows.Forms.Panel();
            this.comboBox_Source = new System.Windows.Forms.ComboBox();
            this.textBox_Filter = new System.Windows.Forms.TextBox();
            this.label_Filter = new System.Windows.Forms.Label();
            this.textBox_Sort = new System.Windows.Forms.TextBox();
            this.label_Sort = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label_Source = new System.Windows.Forms.Label();
            this.label_Name = new System.Windows.Forms.Label();
            this.Button_Close = new System.Windows.Forms.Button();
            this.Pages.SuspendLayout();
            this.Page1.SuspendLayout();
            this.BottomPanel.SuspendLayout();
            this.Toolbar.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pages
            // 
            this.Pages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pages.Controls.Add(this.Page1);
            this.Pages.Location = new System.Drawing.Point(6, 11);
            this.Pages.Name = "Pages";
            this.Pages.SelectedIndex = 0;
            this.Pages.Size = new System.Drawing.Size(546, 160);
            this.Pages.TabIndex = 0;
            // 
            // Page1
            // 
            this.Page1.Controls.Add(this.BottomPanel);
            this.Page1.Controls.Add(this.EditPanel);
            this.Page1.Location = new System.Drawing.Point(4, 22);
            this.Page1.Name = "Page1";
            this.Page1.Padding = new System.Windows.Forms.Padding(3);
            this.Page1.Size = new System.Drawing.Size(538, 134);
            this.Page1.TabIndex = 0;
            this.Page1.Text = "数据集";
            this.Page1.UseVisualStyleBackColor = true;
            // 
            // BottomPanel
            // 
            this.BottomPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BottomPanel.Controls.Add(this.Toolbar);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanel.Location = new System.Drawing.Point(3, 105);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(532, 26);
            this.BottomPanel.TabIndex = 2;
            // 
            // Toolbar
            // 
            this.Toolbar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFirst,
            this.btnPrior,
            this.btnNext,
            this.btnLast,
            this.btnSave});
            this.Toolbar.Location = new System.Drawing.Point(0, 0);
            this.Toolbar.Name = "Toolbar";
            this.Toolbar.Size = new System.Drawing.Size(530, 25);
            this.Toolbar.TabIndex = 1;
            // 
            // btnFirst
            // 
            this.btnFirst.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(51, 22);
            this.btnFirst.Text = "首行(&F)";
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPrior
            // 
            this.btnPrior.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.btnPrior.Name = "btnPrior";
            this.btnPrior.Size = new System.Drawing.Size(51, 22);
            this.btnPrior.Text = "上行(&P)";
            this.btnPrior.Click += new System.EventHandler(this.btnPrior_Click);
            // 
            // btnNext
            // 
            this.btnNext.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(51, 22);
            this.btnNext.Text = "下行(&N)";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(51, 22);
            this.btnLast.Text = "末行(&L)";
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(51, 22);
            this.btnSave.Text = "保存(&S)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // EditPanel
            // 
            this.EditPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EditPanel.Controls.Add(this.comboBox_Source);
            this.EditPanel.Controls.Add(this.textBox_Filter);
            this.EditPanel.Controls.Add(this.label_Filter);
            this.EditPanel.Controls.Add(this.textBox_Sort);
            this.EditPanel.Controls.Add(this.label_Sort);
            this.EditPanel.Controls.Add(this.textBox_Name);
            this.EditPanel.Controls.Add(this.label_Source);
            this.EditPanel.Controls.Add(this.label_Name);
            this.EditPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditPanel.Location = new System.Drawing.Point(3, 3);
            this.EditPanel.Name = "EditPanel";
            this.EditPanel.Size = new System.Drawing.Size(532, 128);
            this.EditPanel.TabIndex = 1;
            // 
            // comboBox_Source
            // 
            this.comboBox_Source.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Source.FormattingEnabled = true;
            this.comboBox_Source.Location = new System.Drawing.Point(64, 20);
            this.comboBox_Source.Name = "comboBox_Source";
            this.comboBox_Source.Size = new System.Drawing.Size(191, 20);
            this.comboBox_Source.TabIndex = 1;
            // 
            // textBox_Filter
            // 
            this.textBox_Filter.Location = new System.Drawing.Point(321, 59);
            this.textBox_Filter.Name = "textBox_Filter";
            this.textBox_Filter.Size = new System.Drawing.Size(191, 21);
            this.textBox_Filter.TabIndex = 7;
            // 
            // label_Filter
            // 
            this.label_Filter.AutoSize = true;
            this.label_Filter.Location = new System.Drawing.Point(286, 63);
            this.label_Filter.Name = "label_Filter";
            this.label_Filter.Size = new System.Drawing.Size(29, 12);
            this.label_Filter.TabIndex = 6;
            this.label_Filter.Text = "过滤";
            // 
            // textBox_Sort
            // 
            this.textBox_Sort.Location = new System.Drawing.Point(64, 59);
            this.textBox_Sort.Name = "textBox_Sort";
            this.textBox_Sort.Size = new System.Drawing.Size(191, 21);
            this.textBox_Sort.TabIndex = 5;
            // 
            // label_Sort
            // 
            this.label_Sort.AutoSize = true;
            this.label_Sort.Location = new System.Drawing.Point(29, 63);
            this.label_Sort.Name = "label_Sort";
            this.label_Sort.Size = new System.Drawing.Size(29, 12);
            this.label_Sort.TabIndex = 4;
            this.label_Sort.Text = "排序";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(321, 19);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(191, 21);
            this.textBox_Name.TabIndex = 3;
            // 
            // label_Source
            // 
            this.label_Source.AutoSize = true;
            this.label_Source.Location = new System.Drawing.Point(17, 23);
            this.label_Source.Name = "label_Source";
            this.label_Source.Size = new System.Drawing.Size(41, 12);
            this.label_Source.TabIndex = 0;
            this.label_Source.Text = "数据源";
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(286, 22);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(29, 12);
            this.label_Name.TabIndex = 2;
            this.label_Name.Text = "名称";
            // 
            // Button_Close
            // 
            this.Button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Close.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.Button_Close.ImageIndex = 5;
            this.Button_Close.Location = new System.Drawing.Point(477, 177);
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new System.Drawing.Size(75, 25);
            this.Button_Close.TabIndex = 1;
            this.Button_Close.Text = "关闭(&C)";
            this.Button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Close.UseVisualStyleBackColor = true;
            // 
            // ReportDataSetEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.Button_Close;
            this.ClientSize = new System.Drawing.Size(560, 214);
            this.Controls.Add(this.Button_Close);
            this.Controls.Add(this.Pages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportDataSetEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建";
            this.Pages.ResumeLayout(false);
            this.Page1.ResumeLayout(false);
            this.BottomPanel.ResumeLayout(false);
            this.BottomPanel.PerformLayout();
            this.Toolbar.ResumeLayout(false);
            this.Toolbar.PerformLayout();
            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        public ReportDataSetEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The combo's item positions are used as SourceList indexes by DoShowData and by save, so
        /// the names are loaded in SourceList order. Selecting the first item means a non-empty
        /// list never starts with SourceIndex -1.
        /// </summary>
        private void LoadSourceList()
        {
            comboBox_Source.Items.Clear();
            comboBox_Source.Items.AddRange( FReport.DataSet.SourceList.GetTableNameList() );

            if (comboBox_Source.Items.Count > 0)
                comboBox_Source.SelectedIndex = 0;
        }

        /// <summary>
        /// Nothing in the shown Click handlers catches these exceptions, so a failed check leaves
        /// the dataset and the report's Modified flag untouched.
        /// </summary>
        private void CheckValues()
        {
            if(TableName.Length == 0)
                throw new Exception("名称不能为空!");

            if(SourceIndex == -1)
                throw new Exception("未选择源数据表!");
        }

        protected string TableName
        {
            // Trimming here makes a name of only spaces count as empty in CheckValues.
            get { return textBox_Name.Text.Trim(); }
            set { textBox_Name.Text = value; }
        }

        protected string Sort
        {
            get { return textBox_Sort.Text.Trim(); }
            set { textBox_Sort.Text = value; }
        }

        protected string Filter
        {
            get { return textBox_Filter.Text.Trim(); }
            set { textBox_Filter.Text = value; }
        }

        protected int SourceIndex
        {
            get { return comboBox_Source.SelectedIndex; }
            set { comboBox_Source.SelectedIndex = value; }
        }

        /// <summary>
        /// 客户化(New)
        /// </summary>
        protected void DoShowInsert()
        {
            Text = "新建";
            textBox_Name.Clear();
        }

        /// <summary>
        /// 客户化(Update)
        /// </summary>
        protected void DoShowData()
        {
            Text = "修改";

            // The table's source is looked up in SourceList to get the combo index, which relies
            // on LoadSourceList having filled the combo in the same order.
            SourceIndex = FReport.DataSet.SourceList.IndexOf(FReport.DataSet.Tables[FCurrentTableIndex].Source);
            TableName = FReport.DataSet.Tables[FCurrentTableIndex].TableName;
            Sort = FReport.DataSet.Tables[FCurrentTableIndex].Sort;
            Filter = FReport.DataSet.Tables[FCurrentTableIndex].Filter;
        }

        protected void DoShowControlsState()
        {
            // Insert mode has no current table to move through, so only Save is shown.
            if(FInsertMode)
            {
                btnFirst.Visible = false;
                btnPrior.Visible = false;
                btnNext.Visible = false;
                btnLast.Visible = false;
                btnSave.Visible = true;
            }
            else
            {
                btnFirst.Visible = true;
                btnPrior.Visible = true;
                btnNext.Visible = true;
                btnLast.Visible = true;
                btnSave.Visible = true;
            }
        }

        protected void DoInsertData()
        {
            CheckValues();

            // The source name is read from SourceList at the combo's selected index, which
            // CheckValues has just ensured is not -1.
            ReportTable table = FReport.DataSet.Tables.Add(textBox_Name.Text, textBox_Sort.Text,
                                                        textBox_Filter.Text, FReport.DataSet.SourceList[comboBox_Source.SelectedIndex].TableName);
            if (FEvent != null)
                FEvent(table, new EventArgs());

            FReport.Modified = true;
            // Only the name box is cleared, so source, sort and filter carry over to the next
            // insert while the dialog stays open.
            DoShowInsert();
        }

        protected void DoUpdateData()
        {
            CheckValues();

            ReportTable table = FReport.DataSet.Tables[FCurrentTableIndex];
            // The old name is kept because it is needed after TableName has been overwritten on
            // the line below.
            string OldTableName = table.TableName;

            table.TableName = TableName;
            table.Sort = Sort;
            table.Filter = Filter;
            table.SourceName = FReport.DataSet.SourceList[comboBox_Source.SelectedIndex].TableName;

            // This is called only after every field is assigned, so it sees the table's final
            // values.
            table.UpdateTableName(OldTableName);

            if (FEvent != null)
                FEvent(table, new EventArgs());

            FReport.Modified = true;
        }

        bool FInsertMode = false;
        GridReport FReport;
        /// <summary>
        /// Index into the report's Tables of the table shown in update mode; the navigation
        /// handlers keep it within 0 to Count - 1.
        /// </summary>
        int FCurrentTableIndex = 0;
        EventHandler FEvent = null;
        
        /// <summary>
        /// 置为插入状态
        /// </summary>
        public void ShowInsert(GridReport report, EventHandler AEvent, Form ParentForm = null)
        {
            FInsertMode = true;

            FReport = report;
            FEvent = AEvent;

            LoadSourceList();

            DoShowInsert();
            DoShowControlsState();

            // ShowDialog blocks until the dialog closes, and Save may run several times meanwhile,
            // each time adding another table.
            if (ParentForm == null)
                this.ShowDialog();
            else
                this.ShowDialog(ParentForm);
        }

        /// <summary>
        /// 置为默认状态
        /// </summary>
        public void ShowUpdate(int ACurrentIndex, GridReport report, EventHandler AEvent, Form ParentForm = null)
        {
            FInsertMode = false;

            FCurrentTableIndex = ACurrentIndex;

            FReport = report;
            FEvent = AEvent;

            LoadSourceList();

            DoShowData();
            DoShowControlsState();
            
            if (ParentForm == null)
                this.ShowDialog();
            else
                this.ShowDialog(ParentForm);
        }


        #region 工具条按钮事件
        private void btnFirst_Click(object sender, EventArgs e)
        {
            FCurrentTableIndex = 0;
            DoShowData();
        }

        private void btnPrior_Click(object sender, EventArgs e)
        {
            FCurrentTableIndex--;

            // Example: at index 0, Prior gives -1, which is clamped back to 0, so the first table
            // is simply reloaded.
            if (FCurrentTableIndex < 0)
                FCurrentTableIndex = 0;

            DoShowData();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            FCurrentTableIndex++;

            // Example: with 3 tables at index 2, Next gives 3, which is clamped to 2, so the last
            // table stays shown.
            if (FCurrentTableIndex > FReport.DataSet.Tables.Count - 1)
                FCurrentTableIndex = FReport.DataSet.Tables.Count - 1;

            DoShowData();
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            FCurrentTableIndex = FReport.DataSet.Tables.Count - 1;

            DoShowData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The mode set by ShowInsert or ShowUpdate decides whether Save adds a new table or
            // rewrites the current one.
            if(FInsertMode)
                DoInsertData();
            else
                DoUpdateData();
        }
        #endregion
    }
}
