/*
 * Modal dialog that adds to or edits a report's Inductions collection through a namespace box and
 * an assembly box. ShowInsert and ShowUpdate store the caller's grid, report and callback in
 * fields, fill the form, set the toolbar and then block in ShowDialog. The Save button dispatches
 * on FInsertMode. In update mode the grid's current row index selects the entry in
 * FReport.Inductions, so the caller's grid rows must line up with that collection by index. The
 * navigation buttons only move the grid's current cell and reload the fields from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using Synelix.Report;

namespace Synelix.Report.Design
{
    /// <summary>
    /// 报表外部引用编辑对话框。用于显示和编辑报表外部引用。
    /// </summary>
    public class ReportInductionEditForm : DesignForm
    {
        private IContainer components = null;
        private ToolStrip Toolbar;
        private ToolStripButton btnFirst;
        private ToolStripButton btnPrior;
        private ToolStripButton btnNext;
        private ToolStripButton btnLast;
        private ToolStripButton btnSave;
        private TextBox textBox_Name;
        private Label label_Name;
        private TabPage Page1;
        private TabControl Pages;
        private Panel EditPanel;
        private Panel BottomPanel;
        private Button Button_Close;
        private TextBox textBox_Program;
        private Label label1_Program;
        /// <summary>
        /// The caller's grid, used as a cursor; its current row index is read as an index into
        /// FReport.Inductions.
        /// </summary>
        private DataGridView FGrid;
        private GridReport FReport;
        private bool FInsertMode;
        /// <summary>
        /// Invoked after each successful save, with the inserted or updated induction passed as the
        /// sender.
        /// </summary>
        private EventHandler FUpdateEvent;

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
            this.textBox_Program = new System.Windows.Forms.TextBox();
            this.label1_Program = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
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
            this.Pages.Size = new System.Drawing.Size(426, 162);
            this.Pages.TabIndex = 0;
            // 
            // Page1
            // 
            this.Page1.Controls.Add(this.BottomPanel);
            this.Page1.Controls.Add(this.EditPanel);
            this.Page1.Location = new System.Drawing.Point(4, 22);
            this.Page1.Name = "Page1";
            this.Page1.Padding = new System.Windows.Forms.Padding(3);
            this.Page1.Size = new System.Drawing.Size(418, 136);
            this.Page1.TabIndex = 0;
            this.Page1.Text = "外部引用";
            this.Page1.UseVisualStyleBackColor = true;
            // 
            // BottomPanel
            // 
            this.BottomPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BottomPanel.Controls.Add(this.Toolbar);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanel.Location = new System.Drawing.Point(3, 107);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(412, 26);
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
            this.Toolbar.Size = new System.Drawing.Size(410, 25);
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
            this.EditPanel.Controls.Add(this.textBox_Program);
            this.EditPanel.Controls.Add(this.label1_Program);
            this.EditPanel.Controls.Add(this.textBox_Name);
            this.EditPanel.Controls.Add(this.label_Name);
            this.EditPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditPanel.Location = new System.Drawing.Point(3, 3);
            this.EditPanel.Name = "EditPanel";
            this.EditPanel.Size = new System.Drawing.Size(412, 130);
            this.EditPanel.TabIndex = 1;
            // 
            // textBox_Program
            // 
            this.textBox_Program.Location = new System.Drawing.Point(82, 56);
            this.textBox_Program.Name = "textBox_Program";
            this.textBox_Program.Size = new System.Drawing.Size(302, 21);
            this.textBox_Program.TabIndex = 3;
            // 
            // label1_Program
            // 
            this.label1_Program.AutoSize = true;
            this.label1_Program.Location = new System.Drawing.Point(23, 60);
            this.label1_Program.Name = "label1_Program";
            this.label1_Program.Size = new System.Drawing.Size(41, 12);
            this.label1_Program.TabIndex = 2;
            this.label1_Program.Text = "程序集";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(82, 16);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(302, 21);
            this.textBox_Name.TabIndex = 1;
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(23, 20);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(53, 12);
            this.label_Name.TabIndex = 0;
            this.label_Name.Text = "命名空间";
            // 
            // Button_Close
            // 
            this.Button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Close.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.Button_Close.ImageIndex = 5;
            this.Button_Close.Location = new System.Drawing.Point(357, 179);
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new System.Drawing.Size(75, 25);
            this.Button_Close.TabIndex = 1;
            this.Button_Close.Text = "关闭(&C)";
            this.Button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Close.UseVisualStyleBackColor = true;
            // 
            // ReportInductionEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.Button_Close;
            this.ClientSize = new System.Drawing.Size(440, 216);
            this.Controls.Add(this.Button_Close);
            this.Controls.Add(this.Pages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportInductionEditForm";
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

        public ReportInductionEditForm()
        {
            InitializeComponent();
        }

        private void CheckValues()
        {
            // The properties trim their text, so input of only spaces counts as empty. The thrown
            // exception stops a save before the report is touched.
            if (InductionName.Length == 0)
                throw new Exception("请输入命名空间!");
            if (InductionProgram.Length == 0)
                throw new Exception("请输入程序集!");
        }

        protected void DoShowInsert()
        {
            this.Text = "新建";
            // Only the namespace box is cleared, so the assembly text carries over to the next
            // entry.
            textBox_Name.Clear();
        }

        protected void DoShowData()
        {
            this.Text = "修改";
            // Requires a current grid row; the fields are loaded from the entry at that row's
            // index.
            ReportInduction Induction = FReport.Inductions[FGrid.CurrentRow.Index];
            InductionName = Induction.InductionName;
            InductionProgram = Induction.InductionProgram;
        }

        protected void DoShowControlsState()
        {
            // Insert mode hides the navigation buttons because no existing row is being edited;
            // Save is visible in both modes.
            if (FInsertMode)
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
            ReportInduction Induction = FReport.Inductions.Add(InductionName, InductionProgram);
            if (FUpdateEvent != null)
                FUpdateEvent(Induction, new EventArgs());
            // The report is marked modified after the callback runs; the dialog stays open and
            // resets for another insert.
            FReport.Modified = true;
            DoShowInsert();
        }

        protected void DoUpdateData()
        {
            CheckValues();
            // The entry is overwritten in place rather than replaced, so the object the caller
            // holds stays the same one.
            ReportInduction Induction = FReport.Inductions[FGrid.CurrentRow.Index];
            Induction.InductionName = InductionName;
            Induction.InductionProgram = InductionProgram;
            if (FUpdateEvent != null)
                FUpdateEvent(Induction, new EventArgs());
            FReport.Modified = true;
        }

        public void ShowInsert(DataGridView grid, GridReport report, EventHandler AEvent, Form ParentForm = null)
        {
             FInsertMode = true;
             FGrid = grid;
             FReport = report;
             FUpdateEvent = AEvent;
             DoShowInsert();
             DoShowControlsState();
             // ShowDialog blocks here until the user closes the form, so every insert or update
             // happens through Save while it is open.
             if (ParentForm == null)
                 this.ShowDialog();
             else
                 this.ShowDialog(ParentForm);
        }

        public void ShowUpdate(DataGridView grid, GridReport report, EventHandler AEvent, Form ParentForm = null)
        {
             FInsertMode = false;
             FGrid = grid;
             FReport = report;
             FUpdateEvent = AEvent;
             DoShowData();
             DoShowControlsState();
             if (ParentForm == null)
                 this.ShowDialog();
             else
                 this.ShowDialog(ParentForm);
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            // The current column is kept while moving, and the fields reload even if the row did
            // not change.
            if (FGrid.Rows.Count > 0)
                FGrid.CurrentCell = FGrid.Rows[0].Cells[FGrid.CurrentCell.ColumnIndex];
            DoShowData();
        }

        private void btnPrior_Click(object sender, EventArgs e)
        {
            // Nothing moves at the first row; DoShowData just reloads it.
            if (FGrid.CurrentRow.Index > 0)
                FGrid.CurrentCell = FGrid.Rows[FGrid.CurrentRow.Index - 1].
                    Cells[FGrid.CurrentCell.ColumnIndex];
            DoShowData();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Nothing moves at the last row; DoShowData just reloads it.
            if (FGrid.CurrentRow.Index < FGrid.Rows.Count - 1)
                FGrid.CurrentCell = FGrid.Rows[FGrid.CurrentRow.Index + 1].
                    Cells[FGrid.CurrentCell.ColumnIndex];
            DoShowData();
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            if (FGrid.Rows.Count > 0)
                FGrid.CurrentCell = FGrid.Rows[FGrid.Rows.Count - 1].
                    Cells[FGrid.CurrentCell.ColumnIndex];
            DoShowData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (FInsertMode)
                DoInsertData();
            else
                DoUpdateData();
        }

        protected string InductionName
        {
            // The text is trimmed here, which is why CheckValues sees leading and trailing spaces
            // as absent.
            get { return textBox_Name.Text.Trim(); }
            set { textBox_Name.Text = value; }
        }

        protected string InductionProgram
        {
            get { return textBox_Program.Text.Trim(); }
            set { textBox_Program.Text = value; }
        }


    }
}
