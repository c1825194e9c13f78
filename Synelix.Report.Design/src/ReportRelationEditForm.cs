/*
 * Runs a modal dialog that adds or edits one parent-child relation between two tables of a
 * report's data set. ShowInsert or ShowUpdate stores the grid, report and callback, then
 * DoShowForm fills the four combo boxes. After that, insert mode builds a name for a new relation,
 * while update mode loads the relation at the grid's current row. Save runs CheckValues, then adds
 * to or updates FReport.DataSet.Relations, passes the relation to the callback and marks the
 * report modified. The shared FLocked flag stops column lists from reloading while a table list is
 * being refilled. Combo indexes are used directly as positions in FReport.DataSet.Tables.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Report.DataSet;

namespace Synelix.Report.Design
{
    public class ReportRelationEditForm : DesignForm
    {
        private System.ComponentModel.IContainer components;

        private ToolStrip Toolbar;
        private ToolStripButton btnFirst;
        private ToolStripButton btnPrior;
        private ToolStripButton btnNext;
        private ToolStripButton btnLast;
        private ToolStripButton btnSave;
        private TextBox textBox_Name;
        private Label label_ParentTable;
        private Label label_Name;
        private TabPage Page1;
        private TabControl Pages;
        private Panel EditPanel;
        private Panel BottomPanel;
        private Button Button_Close;
        private ComboBox comboBox_ParentTable;
        private ComboBox comboBox_ChildColumn;
        private Label label_ChildColumn;
        private ComboBox comboBox_ChildTable;
        private Label label_ChildTable;
        private ComboBox comboBox_ParentColumn;
        private Label label_ParentColumn;
        /// <summary>
        /// Grid listing the relations; its current row index is used as the position in
        /// FReport.DataSet.Relations, so grid rows and Relations must stay in the same order.
        /// </summary>
        private DataGridView FGrid;
        private GridReport FReport;
        /// <summary>
        /// Set by ShowInsert or ShowUpdate; decides whether Save adds or updates, and whether the
        /// row navigation buttons are shown.
        /// </summary>
        private Boolean FInsertMode;
        /// <summary>
        /// Callback invoked with the saved relation as sender after every successful save; may be
        /// null.
        /// </summary>
        private EventHandler FUpdateEvent;
        /// <summary>
        /// Guard flag: while true, LoadParentColumns and LoadChildColumns return at once, so
        /// selection-change events raised during a table reload do nothing to the column lists.
        /// </summary>
        private Boolean FLocked = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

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
            this.comboBox_ChildColumn = new System.Windows.Forms.ComboBox();
            this.label_ChildColumn = new System.Windows.Forms.Label();
            this.comboBox_ChildTable = new System.Windows.Forms.ComboBox();
            this.label_ChildTable = new System.Windows.Forms.Label();
            this.comboBox_ParentColumn = new System.Windows.Forms.ComboBox();
            this.label_ParentColumn = new System.Windows.Forms.Label();
            this.comboBox_ParentTable = new System.Windows.Forms.ComboBox();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label_ParentTable = new System.Windows.Forms.Label();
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
            this.Pages.Size = new System.Drawing.Size(426, 259);
            this.Pages.TabIndex = 0;
            // 
            // Page1
            // 
            this.Page1.Controls.Add(this.BottomPanel);
            this.Page1.Controls.Add(this.EditPanel);
            this.Page1.Location = new System.Drawing.Point(4, 22);
            this.Page1.Name = "Page1";
            this.Page1.Padding = new System.Windows.Forms.Padding(3);
            this.Page1.Size = new System.Drawing.Size(418, 233);
            this.Page1.TabIndex = 0;
            this.Page1.Text = "模块框架";
            this.Page1.UseVisualStyleBackColor = true;
            // 
            // BottomPanel
            // 
            this.BottomPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BottomPanel.Controls.Add(this.Toolbar);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanel.Location = new System.Drawing.Point(3, 204);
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
            this.EditPanel.Controls.Add(this.comboBox_ChildColumn);
            this.EditPanel.Controls.Add(this.label_ChildColumn);
            this.EditPanel.Controls.Add(this.comboBox_ChildTable);
            this.EditPanel.Controls.Add(this.label_ChildTable);
            this.EditPanel.Controls.Add(this.comboBox_ParentColumn);
            this.EditPanel.Controls.Add(this.label_ParentColumn);
            this.EditPanel.Controls.Add(this.comboBox_ParentTable);
            this.EditPanel.Controls.Add(this.textBox_Name);
            this.EditPanel.Controls.Add(this.label_ParentTable);
            this.EditPanel.Controls.Add(this.label_Name);
            this.EditPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditPanel.Location = new System.Drawing.Point(3, 3);
            this.EditPanel.Name = "EditPanel";
            this.EditPanel.Size = new System.Drawing.Size(412, 227);
            this.EditPanel.TabIndex = 1;
            // 
            // comboBox_ChildColumn
            // 
            this.comboBox_ChildColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ChildColumn.FormattingEnabled = true;
            this.comboBox_ChildColumn.Location = new System.Drawing.Point(82, 161);
            this.comboBox_ChildColumn.Name = "comboBox_ChildColumn";
            this.comboBox_ChildColumn.Size = new System.Drawing.Size(302, 20);
            this.comboBox_ChildColumn.TabIndex = 9;
            // 
            // label_ChildColumn
            // 
            this.label_ChildColumn.AutoSize = true;
            this.label_ChildColumn.Location = new System.Drawing.Point(23, 164);
            this.label_ChildColumn.Name = "label_ChildColumn";
            this.label_ChildColumn.Size = new System.Drawing.Size(53, 12);
            this.label_ChildColumn.TabIndex = 8;
            this.label_ChildColumn.Text = "子数据列";
            // 
            // comboBox_ChildTable
            // 
            this.comboBox_ChildTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ChildTable.FormattingEnabled = true;
            this.comboBox_ChildTable.Location = new System.Drawing.Point(82, 125);
            this.comboBox_ChildTable.Name = "comboBox_ChildTable";
            this.comboBox_ChildTable.Size = new System.Drawing.Size(302, 20);
            this.comboBox_ChildTable.TabIndex = 7;
            this.comboBox_ChildTable.SelectedIndexChanged += new System.EventHandler(this.comboBox_ChildTable_SelectedIndexChanged);
            // 
            // label_ChildTable
            // 
            this.label_ChildTable.AutoSize = true;
            this.label_ChildTable.Location = new System.Drawing.Point(23, 128);
            this.label_ChildTable.Name = "label_ChildTable";
            this.label_ChildTable.Size = new System.Drawing.Size(53, 12);
            this.label_ChildTable.TabIndex = 6;
            this.label_ChildTable.Text = "子数据表";
            // 
            // comboBox_ParentColumn
            // 
            this.comboBox_ParentColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ParentColumn.FormattingEnabled = true;
            this.comboBox_ParentColumn.Location = new System.Drawing.Point(82, 89);
            this.comboBox_ParentColumn.Name = "comboBox_ParentColumn";
            this.comboBox_ParentColumn.Size = new System.Drawing.Size(302, 20);
            this.comboBox_ParentColumn.TabIndex = 5;
            // 
            // label_ParentColumn
            // 
            this.label_ParentColumn.AutoSize = true;
            this.label_ParentColumn.Location = new System.Drawing.Point(23, 92);
            this.label_ParentColumn.Name = "label_ParentColumn";
            this.label_ParentColumn.Size = new System.Drawing.Size(53, 12);
            this.label_ParentColumn.TabIndex = 4;
            this.label_ParentColumn.Text = "父数据列";
            // 
            // comboBox_ParentTable
            // 
            this.comboBox_ParentTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ParentTable.FormattingEnabled = true;
            this.comboBox_ParentTable.Location = new System.Drawing.Point(82, 53);
            this.comboBox_ParentTable.Name = "comboBox_ParentTable";
            this.comboBox_ParentTable.Size = new System.Drawing.Size(302, 20);
            this.comboBox_ParentTable.TabIndex = 3;
            this.comboBox_ParentTable.SelectedIndexChanged += new System.EventHandler(this.comboBox_ParentTable_SelectedIndexChanged);
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(82, 16);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.ReadOnly = true;
            this.textBox_Name.Size = new System.Drawing.Size(302, 21);
            this.textBox_Name.TabIndex = 1;
            // 
            // label_ParentTable
            // 
            this.label_ParentTable.AutoSize = true;
            this.label_ParentTable.Location = new System.Drawing.Point(23, 56);
            this.label_ParentTable.Name = "label_ParentTable";
            this.label_ParentTable.Size = new System.Drawing.Size(53, 12);
            this.label_ParentTable.TabIndex = 2;
            this.label_ParentTable.Text = "父数据表";
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(47, 20);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(29, 12);
            this.label_Name.TabIndex = 0;
            this.label_Name.Text = "名称";
            // 
            // Button_Close
            // 
            this.Button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Close.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.Button_Close.ImageIndex = 5;
            this.Button_Close.Location = new System.Drawing.Point(357, 276);
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new System.Drawing.Size(75, 25);
            this.Button_Close.TabIndex = 1;
            this.Button_Close.Text = "关闭(&C)";
            this.Button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Close.UseVisualStyleBackColor = true;
            // 
            // RelationEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.Button_Close;
            this.ClientSize = new System.Drawing.Size(440, 313);
            this.Controls.Add(this.Button_Close);
            this.Controls.Add(this.Pages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RelationEditForm";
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

        #endregion

        public ReportRelationEditForm()
        {
            InitializeComponent();
        }

        #region ShowModes

        private void LoadParentTables()
        {
            // Setting SelectedIndex below raises comboBox_ParentTable_SelectedIndexChanged; the
            // lock makes its LoadParentColumns call return early, but its CombinRleationName call
            // still runs.
            FLocked = true;
            try
            {
                this.comboBox_ParentTable.Items.Clear();
                this.comboBox_ParentTable.Items.AddRange(this.FReport.DataSet.Tables.GetTableNameList());
                if (this.comboBox_ParentTable.Items.Count > 0)
                {
                    this.comboBox_ParentTable.SelectedIndex = 0;
                }
            }
            finally
            {
                FLocked = false;
            }
        }

        private void LoadParentColumns()
        {
            // Skipped while a table list is being filled; DoShowForm and DoShowData call this
            // again afterwards, once the lock is released.
            if (FLocked)
            {
                return;
            }
            FLocked = true;
            try
            {
                this.comboBox_ParentColumn.Items.Clear();
                if (ParentTable != null)
                {
                    // A source reporting zero columns gets ResetDataColumns first, so the column
                    // list is rebuilt before names are read from it.
                    if (ParentTable.Source.DataColumnCount == 0)
                    {
                        ParentTable.Source.ResetDataColumns();
                    }
                    this.comboBox_ParentColumn.Items.AddRange(ParentTable.Source.GetColumnNameList());
                }
                // With no table selected or no columns, the combo stays empty at index -1, which
                // ParentColumn reports as null and CheckValues rejects.
                if (this.comboBox_ParentColumn.Items.Count > 0)
                {
                    this.comboBox_ParentColumn.SelectedIndex = 0;
                }
            }
            finally
            {
                FLocked = false;
            }
        }

        private void LoadChildTables()
        {
            FLocked = true;
            try
            {
                this.comboBox_ChildTable.Items.Clear();
                this.comboBox_ChildTable.Items.AddRange(this.FReport.DataSet.Tables.GetTableNameList());
                if (this.comboBox_ChildTable.Items.Count > 0)
                {
                    this.comboBox_ChildTable.SelectedIndex = 0;
                }
            }
            finally
            {
                FLocked = false;
            }
        }

        private void LoadChildColumns()
        {
            if (FLocked)
            {
                return;
            }
            FLocked = true;
            try
            {
                this.comboBox_ChildColumn.Items.Clear();
                if (ChildTable != null)
                {
                    if (ChildTable.Source.DataColumnCount == 0)
                    {
                        ChildTable.Source.ResetDataColumns();
                    }
                    this.comboBox_ChildColumn.Items.AddRange(ChildTable.Source.GetColumnNameList());
                }
                if (this.comboBox_ChildColumn.Items.Count > 0)
                {
                    this.comboBox_ChildColumn.SelectedIndex = 0;
                }
            }
            finally
            {
                FLocked = false;
            }
        }

        /// <summary>
        /// Name is parent and child table names joined by an underscore, e.g. tables Orders and
        /// Items give "Orders_Items"; the text box is read-only, so the name is only ever derived
        /// here.
        /// </summary>
        private void CombinRleationName()
        {
            if ((ParentTable != null) && (ChildTable != null))
            {
                textBox_Name.Text = ParentTable.TableName + "_" + ChildTable.TableName;
            }
            else
            {
                textBox_Name.Clear();
            }
        }

        #endregion

        #region CheckInput

        /// <summary>
        /// Throws on the first failed check, before Relations is touched, so a rejected save
        /// changes nothing; the last check compares the two table objects by reference.
        /// </summary>
        private void CheckValues()
        {
            if (ParentTable == null)
            {
                throw new Exception("父数据集不得为空!");
            }
            if (ParentColumn == null)
            {
                throw new Exception("父数据列不得为空!");
            }
            if (ChildTable == null)
            {
                throw new Exception("子数据集不得为空!");
            }
            if (ChildColumn == null)
            {
                throw new Exception("子数据列不得为空!");
            }
            if (ParentTable == ChildTable)
            {
                throw new Exception("父数据集与子数据集不得相同!");
            }
        }

        #endregion

        #region ControlEvents

        /// <summary>
        /// Both table lists are filled under the lock first, so their selection events load no
        /// columns; columns for the selected tables are then loaded explicitly, once each side's
        /// table is known.
        /// </summary>
        private void DoShowForm()
        {
            LoadParentTables();
            LoadChildTables();
            LoadParentColumns();
            LoadChildColumns();
        }

        protected ReportTable ParentTable
        {
            get
            {
                // The combo index maps straight to the Tables indexer, which relies on
                // GetTableNameList listing tables in that same order.
                if (this.comboBox_ParentTable.SelectedIndex >= 0)
                {
                    return FReport.DataSet.Tables[this.comboBox_ParentTable.SelectedIndex];
                }
                return null;
            }
        }

        protected DataColumn ParentColumn
        {
            get
            {
                if ((this.comboBox_ParentTable.SelectedIndex >= 0) && (this.comboBox_ParentColumn.SelectedIndex >= 0))
                {
                    // Looks up the DataColumn by table name and column name; null when either the
                    // table or column combo has no selection.
                    return FReport.DataSet.Tables.ItemOfColumn(ParentTable.TableName, ParentColumnName);
                }
                return null;
            }
        }

        protected String ParentColumnName
        {
            get
            {
                if (this.comboBox_ParentColumn.SelectedIndex >= 0)
                {
                    // Only the text before the first '|' is the column name, e.g. an item
                    // "Amount|Money" gives "Amount"; text without '|' is returned whole.
                    string[] arr = this.comboBox_ParentColumn.Items[this.comboBox_ParentColumn.SelectedIndex].ToString().Split('|');
                    if ((arr != null) && (arr.Length > 0))
                    {
                        return arr[0];
                    }
                    else
                    {
                        return this.comboBox_ParentColumn.Items[this.comboBox_ParentColumn.SelectedIndex].ToString();
                    }
                }
                // Empty string when nothing is selected, which makes ParentColumn null.
                return "";
            }
        }

        protected ReportTable ChildTable
        {
            get
            {
                if (this.comboBox_ChildTable.SelectedIndex >= 0)
                {
                    // Same index-to-position mapping as ParentTable, for the child combo.
                    return FReport.DataSet.Tables[this.comboBox_ChildTable.SelectedIndex];
                }
                return null;
            }
        }

        protected DataColumn ChildColumn
        {
            get
            {
                if ((this.comboBox_ChildTable.SelectedIndex >= 0) && (this.comboBox_ChildColumn.SelectedIndex >= 0))
                {
                    return FReport.DataSet.Tables.ItemOfColumn(ChildTable.TableName, ChildColumnName);
                }
                return null;
            }
        }

        protected String ChildColumnName
        {
            get
            {
                if (this.comboBox_ChildColumn.SelectedIndex >= 0)
                {
                    // Same '|' split as ParentColumnName, applied to the child column item.
                    string[] arr = this.comboBox_ChildColumn.Items[this.comboBox_ChildColumn.SelectedIndex].ToString().Split('|');
                    if ((arr != null) && (arr.Length > 0))
                    {
                        return arr[0];
                    }
                    else
                    {
                        return this.comboBox_ChildColumn.Items[this.comboBox_ChildColumn.SelectedIndex].ToString();
                    }
                }
                return "";
            }
        }

        #endregion

        #region ControlMethods

        protected void DoShowInsert()
        {
            Text = "新建";
            // Only the title and the name are reset; the current table and column selections
            // remain as they were.
            CombinRleationName();
        }

        protected void DoShowData()
        {
            Text = "修改";
            // Needs a current grid row; the relation is taken by that row's index.
            ReportRelation relation = FReport.DataSet.Relations[FGrid.CurrentRow.Index];
            // Selects the table by name; if this yields -1 the combo has no selection and
            // ParentTable becomes null, which the branch below handles.
            this.comboBox_ParentTable.SelectedIndex = FReport.DataSet.Tables.IndexOfTableName(relation.ParentTableName);
            // Called explicitly because assigning an unchanged SelectedIndex raises no event,
            // which would leave a stale column list.
            LoadParentColumns();
            if (ParentTable == null)
            {
                this.comboBox_ParentColumn.SelectedIndex = -1;
            }
            else
            {
                // Column chosen by its position in Source.Table.Columns, which assumes the combo
                // lists columns in that order; a missing name gives -1, leaving no selection.
                this.comboBox_ParentColumn.SelectedIndex = ParentTable.Source.Table.Columns.IndexOf(relation.ParentColumnName);
            }
            this.comboBox_ChildTable.SelectedIndex = FReport.DataSet.Tables.IndexOfTableName(relation.ChildTableName);
            LoadChildColumns();
            if (ChildTable == null)
            {
                this.comboBox_ChildColumn.SelectedIndex = -1;
            }
            else
            {
                this.comboBox_ChildColumn.SelectedIndex = ChildTable.Source.Table.Columns.IndexOf(relation.ChildColumnName);
            }
        }

        protected void DoShowControlsState()
        {
            // Navigation steps through existing grid rows, so it is hidden when adding; Save is
            // visible in both modes.
            if (FInsertMode)
            {
                this.btnFirst.Visible = false;
                this.btnPrior.Visible = false;
                this.btnNext.Visible = false;
                this.btnLast.Visible = false;
                this.btnSave.Visible = true;
            }
            else
            {
                this.btnFirst.Visible = true;
                this.btnPrior.Visible = true;
                this.btnNext.Visible = true;
                this.btnLast.Visible = true;
                this.btnSave.Visible = true;
            }
        }

        /// <summary>
        /// After a successful add, the dialog stays open in insert mode. The name is rebuilt.
        /// The table and column selections are kept, so a similar relation can be entered next.
        /// </summary>
        protected void DoInsertData()
        {
            CheckValues();
            // The derived name from the text box is used as the relation name; the returned
            // relation is what the callback receives.
            ReportRelation relation = FReport.DataSet.Relations.Add(textBox_Name.Text, ParentTable.TableName, ParentColumnName, ChildTable.TableName, ChildColumnName);
            if (FUpdateEvent != null)
            {
                FUpdateEvent(relation, new EventArgs());
            }
            FReport.Modified = true;
            DoShowInsert();
        }

        protected void DoUpdateData()
        {
            CheckValues();
            // Overwrites all five fields of the relation in place; the grid's current row must
            // still point at the relation being edited, and the dialog stays open afterwards.
            ReportRelation relation = FReport.DataSet.Relations[FGrid.CurrentRow.Index];
            relation.RelationName = textBox_Name.Text;
            relation.ParentTableName = ParentTable.TableName;
            relation.ParentColumnName = ParentColumnName;
            relation.ChildTableName = ChildTable.TableName;
            relation.ChildColumnName = ChildColumnName;
            if (FUpdateEvent != null)
            {
                FUpdateEvent(relation, new EventArgs());
            }
            FReport.Modified = true;
        }

        public void ShowInsert(DataGridView grid, GridReport report, EventHandler AEvent, Form ParentForm = null)
        {
            // Every field is set before DoShowForm, because the loaders and property getters read
            // FReport; ShowDialog then blocks until the dialog closes.
            FInsertMode = true;
            FGrid = grid;
            FReport = report;
            FUpdateEvent = AEvent;
            DoShowForm();
            DoShowInsert();
            DoShowControlsState();
            if (ParentForm == null)
            {
                this.ShowDialog();
            }
            else
            {
                this.ShowDialog(ParentForm);
            }
        }

        public void ShowUpdate(DataGridView grid, GridReport report, EventHandler AEvent, Form ParentForm = null)
        {
            // Same sequence as ShowInsert, except that the relation at the grid's current row is
            // loaded instead of building a new name.
            FInsertMode = false;
            FGrid = grid;
            FReport = report;
            FUpdateEvent = AEvent;
            DoShowForm();
            DoShowData();
            DoShowControlsState();
            if (ParentForm == null)
            {
                this.ShowDialog();
            }
            else
            {
                this.ShowDialog(ParentForm);
            }
        }

        #endregion

        #region Events

        private void btnFirst_Click(object sender, EventArgs e)
        {
            if (FGrid.Rows.Count > 0)
            {
                // Moves the current cell to the target row while keeping the current column, then
                // reloads; this requires the grid to have a current cell.
                FGrid.CurrentCell = FGrid.Rows[0].Cells[FGrid.CurrentCell.ColumnIndex];
            }
            DoShowData();
        }

        private void btnPrior_Click(object sender, EventArgs e)
        {
            // At the first row the position does not move, and the same relation is simply
            // reloaded.
            if (FGrid.CurrentRow.Index > 0)
            {
                FGrid.CurrentCell = FGrid.Rows[FGrid.CurrentRow.Index - 1].Cells[FGrid.CurrentCell.ColumnIndex];
            }
            DoShowData();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // At the last row the position does not move, and the same relation is simply
            // reloaded.
            if (FGrid.CurrentRow.Index < FGrid.Rows.Count - 1)
            {
                FGrid.CurrentCell = FGrid.Rows[FGrid.CurrentRow.Index + 1].Cells[FGrid.CurrentCell.ColumnIndex];
            }
            DoShowData();
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            if (FGrid.Rows.Count > 0)
            {
                FGrid.CurrentCell = FGrid.Rows[FGrid.Rows.Count - 1].Cells[FGrid.CurrentCell.ColumnIndex];
            }
            DoShowData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Exceptions from CheckValues propagate out of this handler, and nothing after the
            // failed check runs.
            if (FInsertMode)
            {
                DoInsertData();
            }
            else
            {
                DoUpdateData();
            }
        }

        private void comboBox_ParentTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the parent columns for the new table, unless FLocked is set, then rebuilds
            // the relation name.
            LoadParentColumns();
            CombinRleationName();
        }

        private void comboBox_ChildTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the parent handler: refresh the child column list, then rebuild the name
            // from both current tables.
            LoadChildColumns();
            CombinRleationName();
        }

        #endregion
    }
}
