/*
 * A modal dialog base for inserting, updating or viewing one record, where subclasses do the data
 * work in empty virtual hooks. ShowInsert, ShowUpdate and ShowProperty each reset the save
 * counter, set the mode and block in ShowDialog. When the form appears, DoShown runs the mode's
 * hooks and then sets toolbar visibility, locking the edit panel's controls in Property mode. The
 * navigation buttons move the current cell of the grid found in DataFrame.WorkControl and then
 * call DoShowData. Save runs the insert or update hook and bumps the counter that ShowInsert and
 * ShowUpdate return once the dialog closes.
 */
namespace Synelix.Framework.Win
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Synelix.Database;
    using Synelix.Enterprise;

    public class EditForm : WorkForm
    {
        /// <summary>
        /// Counts Save clicks whose insert or update hook returned without throwing; each Show
        /// method sets it to 0 before opening the dialog.
        /// </summary>
        private int FOperateCount;
        /// <summary>
        /// Only the three Show methods set this, so the constructor's title uses the enum's default
        /// value until DoShowFormText replaces it.
        /// </summary>
        private DataOperatorType.DataType FOperationMode;
        private bool FLoadAllControlImage;
        private IContainer components;
        public Panel BottomPanel;
        public Button Button_Close;
        public ToolStripButton Button_First;
        public ToolStripButton Button_Last;
        public ToolStripButton Button_Next;
        public ToolStripButton Button_Prior;
        public ToolStripButton Button_Save;
        public TabPage Page1;
        public TabControl Pages;
        public ToolStrip Toolbar;
        public Panel EditPanel;
        public EditForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The tab caption comes from the frame, and the title is built from the mode as it stands
        /// before any Show call.
        /// </summary>
        public EditForm(BSFrame frame) : base(frame)
        {
            this.InitializeComponent();
            this.Text = DataOperatorType.ToLocal(this.OperationMode);
            this.Page1.Text = frame.Caption;
            this.FLoadAllControlImage = false;
        }

        /// <summary>
        /// Insert hides the four navigation buttons and Property hides Save. Any other mode leaves
        /// visibility unchanged. Nothing in this class clears the Property locks, so they stay if
        /// the same instance is later shown in another mode.
        /// </summary>
        private void ShowControlsState()
        {
            switch (this.FOperationMode)
            {
                case DataOperatorType.DataType.Insert:
                    this.Button_First.Visible = false;
                    this.Button_Prior.Visible = false;
                    this.Button_Next.Visible = false;
                    this.Button_Last.Visible = false;
                    this.Button_Save.Visible = true;
                    break;

                case DataOperatorType.DataType.Update:
                    this.Button_First.Visible = true;
                    this.Button_Prior.Visible = true;
                    this.Button_Next.Visible = true;
                    this.Button_Last.Visible = true;
                    this.Button_Save.Visible = true;
                    break;

                case DataOperatorType.DataType.Property:
                    this.Button_First.Visible = true;
                    this.Button_Prior.Visible = true;
                    this.Button_Next.Visible = true;
                    this.Button_Last.Visible = true;
                    this.Button_Save.Visible = false;
                    this.SetControlsReadOnly(this.EditPanel);
                    break;
            }
            this.DoShowControlsState();
        }

        /// <summary>
        /// Each child gets one rule: a ReadOnly property is set to true; otherwise a control with
        /// an Items property is disabled; otherwise a Button or DateTimePicker is disabled. The
        /// call then recurses into every child, whichever rule applied, so editors inside nested
        /// panels are reached too.
        /// </summary>
        private void SetControlsReadOnly(Control Contaitor)
        {
            for (int i = 0; i < Contaitor.Controls.Count; i++)
            {
                Control control = Contaitor.Controls[i];
                var propertyInfo = DesignTypeInfo.GetProperty(control, "ReadOnly");
                if (propertyInfo != null)
                {
                    DesignTypeInfo.SetPropertyValue(control, propertyInfo, true);
                }
                else
                {
                    propertyInfo = DesignTypeInfo.GetProperty(control, "Items");
                    if (propertyInfo != null)
                    {
                        control.Enabled = false;
                    }
                    else if ((control is Button) || (control is DateTimePicker))
                    {
                        control.Enabled = false;
                    }
                }
                this.SetControlsReadOnly(control);
            }
        }

        /// <summary>
        /// Runs from DoShown only in Insert mode, before the toolbar state is applied.
        /// </summary>
        protected virtual void DoShowInsert()
        {
        }

        /// <summary>
        /// Runs from DoShown in Update mode, just before DoShowData.
        /// </summary>
        protected virtual void DoShowUpdate()
        {
        }

        /// <summary>
        /// Runs from DoShown in any mode other than Insert and Update, followed by DoShowData.
        /// </summary>
        protected virtual void DoShowProperty()
        {
        }

        /// <summary>
        /// Also runs after every navigation click, even when there is no grid or the row did not
        /// move.
        /// </summary>
        protected virtual void DoShowData()
        {
        }

        /// <summary>
        /// Last step of ShowControlsState, after visibility and locking are applied, so overrides
        /// can adjust either.
        /// </summary>
        protected virtual void DoShowControlsState()
        {
        }

        /// <summary>
        /// Runs only after DoInsertData returned and the counter was incremented.
        /// </summary>
        protected virtual void DoAfterInsert()
        {
        }

        protected virtual void DoAfterUpdate()
        {
        }

        /// <summary>
        /// Called by Save in Insert mode; if it throws, the counter and DoAfterInsert are skipped.
        /// </summary>
        protected virtual void DoInsertData()
        {
        }

        protected virtual void DoUpdateData()
        {
        }

        /// <summary>
        /// Each Show method calls this before the dialog opens, so the title matches the new mode.
        /// </summary>
        protected virtual void DoShowFormText()
        {
            this.Text = DataOperatorType.ToLocal(this.FOperationMode);
        }

        /// <summary>
        /// Blocks until the dialog closes and returns how many inserts were saved while it was
        /// open; 0 means Save never completed.
        /// </summary>
        public virtual int ShowInsert(Form ParentForm = null)
        {
            this.FOperateCount = 0;
            this.FOperationMode = DataOperatorType.DataType.Insert;
            this.DoShowFormText();
            if (ReferenceEquals(ParentForm, null))
            {
                this.ShowDialog();
            }
            else
            {
                this.ShowDialog(ParentForm);
            }
            return this.FOperateCount;
        }

        public virtual int ShowUpdate(Form ParentForm = null)
        {
            this.FOperateCount = 0;
            this.FOperationMode = DataOperatorType.DataType.Update;
            this.DoShowFormText();
            if (ReferenceEquals(ParentForm, null))
            {
                this.ShowDialog();
            }
            else
            {
                this.ShowDialog(ParentForm);
            }
            return this.FOperateCount;
        }

        /// <summary>
        /// The counter is still reset, but Save is hidden in this mode, so nothing increments it.
        /// </summary>
        public virtual void ShowProperty(Form ParentForm = null)
        {
            this.FOperateCount = 0;
            this.FOperationMode = DataOperatorType.DataType.Property;
            this.DoShowFormText();
            if (ReferenceEquals(ParentForm, null))
            {
                this.ShowDialog();
            }
            else
            {
                this.ShowDialog(ParentForm);
            }
        }

        public DataOperatorType.DataType OperationMode
        {
            get { return this.FOperationMode; }
        }

        /// <summary>
        /// Only has effect if set before LoadControlImage runs.
        /// </summary>
        public bool LoadAllControlImage
        {
            get { return this.FLoadAllControlImage; }
            set { this.FLoadAllControlImage = value; }
        }

        public int OperateCount
        {
            get { return this.FOperateCount; }
        }

        /// <summary>
        /// Null when there is no DataFrame or its WorkControl is not a DataGridView; the navigation
        /// handlers then skip the move.
        /// </summary>
        public DataGridView Grid
        {
            get
            {
                if ((this.DataFrame != null) && (this.DataFrame.WorkControl is DataGridView))
                {
                    return (DataGridView)(this.DataFrame.WorkControl);
                }
                return null;
            }
        }
        /// <summary>
        /// Keeps the current column and needs CurrentCell to be set whenever rows exist. With
        /// current cell at row 3, column 2, the cell becomes row 0, column 2.
        /// </summary>
        protected void btnFirst_Click(object sender, EventArgs e)
        {
            if (!ReferenceEquals(this.Grid, null) && (this.Grid.Rows.Count > 0))
            {
                this.Grid.CurrentCell = this.Grid.Rows[0].Cells[this.Grid.CurrentCell.ColumnIndex];
            }
            this.DoShowData();
        }

        /// <summary>
        /// At row 0 the index test fails, so the cell stays put but DoShowData still runs.
        /// </summary>
        protected void btnPrior_Click(object sender, EventArgs e)
        {
            if (!ReferenceEquals(this.Grid, null) && (this.Grid.CurrentRow.Index > 0))
            {
                this.Grid.CurrentCell = this.Grid.Rows[this.Grid.CurrentRow.Index - 1].Cells[this.Grid.CurrentCell.ColumnIndex];
            }
            this.DoShowData();
        }

        /// <summary>
        /// With 5 rows, Count - 1 is 4, so on row 4 the move is skipped.
        /// </summary>
        protected void btnNext_Click(object sender, EventArgs e)
        {
            if (!ReferenceEquals(this.Grid, null) && (this.Grid.CurrentRow.Index < (this.Grid.Rows.Count - 1)))
            {
                this.Grid.CurrentCell = this.Grid.Rows[this.Grid.CurrentRow.Index + 1].Cells[this.Grid.CurrentCell.ColumnIndex];
            }
            this.DoShowData();
        }

        /// <summary>
        /// With 5 rows the target is row 4 in the current column.
        /// </summary>
        protected void btnLast_Click(object sender, EventArgs e)
        {
            if (!ReferenceEquals(this.Grid, null) && (this.Grid.Rows.Count > 0))
            {
                this.Grid.CurrentCell = this.Grid.Rows[this.Grid.Rows.Count - 1].Cells[this.Grid.CurrentCell.ColumnIndex];
            }
            this.DoShowData();
        }

        /// <summary>
        /// Order is data hook, counter, after hook. In Property mode neither branch runs.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (this.OperationMode == DataOperatorType.DataType.Insert)
            {
                this.DoInsertData();
                this.FOperateCount++;
                this.DoAfterInsert();
            }
            else
            {
                if (this.OperationMode == DataOperatorType.DataType.Update)
                {
                    this.DoUpdateData();
                    this.FOperateCount++;
                    this.DoAfterUpdate();
                }
            }
        }

        /// <summary>
        /// ShowControlsState runs last, so controls that the hooks add to EditPanel are also
        /// reached by the read-only walk in Property mode.
        /// </summary>
        protected override void DoShown()
        {
            base.DoShown();
            if (this.OperationMode == DataOperatorType.DataType.Insert)
            {
                this.DoShowInsert();
            }
            else
            {
                if (this.OperationMode == DataOperatorType.DataType.Update)
                {
                    this.DoShowUpdate();
                    this.DoShowData();
                }
                else
                {
                    this.DoShowProperty();
                    this.DoShowData();
                }
            }
            this.ShowControlsState();
        }

        /// <summary>
        /// Unless LoadAllControlImage is set, only toolbar items with an Image property and the
        /// Close button get images. Each item is looked up by its Name property, or by ToString
        /// when it has none.
        /// </summary>
        protected override void LoadControlImage(Control ControlContainer)
        {
            if (this.FLoadAllControlImage)
            {
                base.LoadControlImage(ControlContainer);
            }
            else
            {
                var components = ComponentUtils.FindComponents(this.Toolbar, "Image");
                if (!ReferenceEquals(components, null) && (components.Length > 0))
                {
                    for (int i = 0; i < components.Length; i++)
                    {
                        string typeName = this.GetType().FullName;
                        string componentName = string.Empty;
                        if (DesignTypeInfo.PropertyExists(components[i], "Name"))
                        {
                            componentName = DesignTypeInfo.GetPropertyValue(components[i], "Name").ToString();
                        }
                        else
                        {
                            componentName = components[i].ToString();
                        }
                        ControlImageItem item = EnterpriseGlobal.ModuleImageManage.ItemOfControlTypeName(this.GetType(), typeName, componentName, false);
                        // The index must lie in [0, ImageList.Count); for example -1 or Count
                        // leaves the image unchanged.
                        if ((!ReferenceEquals(item, null) && (item.ImageIndex >= 0)) && (item.ImageIndex < EnterpriseGlobal.ModuleImageManage.ImageList.Count))
                        {
                            DesignTypeInfo.SetPropertyValue(components[i], "Image", EnterpriseGlobal.ModuleImageManage.ImageList[item.ImageIndex]);
                        }
                    }
                }
                // Button_Close sits outside the toolbar, so it is looked up separately by its
                // fixed name.
                ControlImageItem closeItem = EnterpriseGlobal.ModuleImageManage.ItemOfControlTypeName(this.GetType(), this.GetType().FullName, "Button_Close", false);
                if ((!ReferenceEquals(closeItem, null) && (closeItem.ImageIndex >= 0)) && (closeItem.ImageIndex < EnterpriseGlobal.ModuleImageManage.ImageList.Count))
                {
                    DesignTypeInfo.SetPropertyValue(this.Button_Close, "Image", EnterpriseGlobal.ModuleImageManage.ImageList[closeItem.ImageIndex]);
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Button_Close is the CancelButton and returns DialogResult.Cancel, so Escape or a click
        /// closes the dialog and ends the Show call.
        /// </summary>
        private void InitializeComponent()
        {
            this.Pages = new System.Windows.Forms.TabControl();
            this.Page1 = new System.Windows.Forms.TabPage();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.Toolbar = new System.Windows.Forms.ToolStrip();
            this.Button_First = new System.Windows.Forms.ToolStripButton();
            this.Button_Prior = new System.Windows.Forms.ToolStripButton();
            this.Button_Next = new System.Windows.Forms.ToolStripButton();
            this.Button_Last = new System.Windows.Forms.ToolStripButton();
            this.Button_Save = new System.Windows.Forms.ToolStripButton();
            this.Button_Close = new System.Windows.Forms.Button();
            this.EditPanel = new System.Windows.Forms.Panel();
            this.Pages.SuspendLayout();
            this.Page1.SuspendLayout();
            this.BottomPanel.SuspendLayout();
            this.Toolbar.SuspendLayout();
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
            this.Pages.Size = new System.Drawing.Size(530, 445);
            this.Pages.TabIndex = 0;
            // 
            // Page1
            // 
            this.Page1.Controls.Add(this.EditPanel);
            this.Page1.Controls.Add(this.BottomPanel);
            this.Page1.Location = new System.Drawing.Point(4, 22);
            this.Page1.Name = "Page1";
            this.Page1.Padding = new System.Windows.Forms.Padding(3);
            this.Page1.Size = new System.Drawing.Size(522, 419);
            this.Page1.TabIndex = 0;
            this.Page1.Text = "内容";
            this.Page1.UseVisualStyleBackColor = true;
            // 
            // BottomPanel
            // 
            this.BottomPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BottomPanel.Controls.Add(this.Toolbar);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanel.Location = new System.Drawing.Point(3, 390);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(516, 26);
            this.BottomPanel.TabIndex = 2;
            // 
            // Toolbar
            // 
            this.Toolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Toolbar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Button_First,
            this.Button_Prior,
            this.Button_Next,
            this.Button_Last,
            this.Button_Save});
            this.Toolbar.Location = new System.Drawing.Point(0, -1);
            this.Toolbar.Name = "Toolbar";
            this.Toolbar.Size = new System.Drawing.Size(514, 25);
            this.Toolbar.TabIndex = 1;
            // 
            // Button_First
            // 
            this.Button_First.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Button_First.Name = "Button_First";
            this.Button_First.Size = new System.Drawing.Size(51, 22);
            this.Button_First.Text = "首行(&F)";
            this.Button_First.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // Button_Prior
            // 
            this.Button_Prior.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Button_Prior.Name = "Button_Prior";
            this.Button_Prior.Size = new System.Drawing.Size(51, 22);
            this.Button_Prior.Text = "上行(&P)";
            this.Button_Prior.Click += new System.EventHandler(this.btnPrior_Click);
            // 
            // Button_Next
            // 
            this.Button_Next.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Button_Next.Name = "Button_Next";
            this.Button_Next.Size = new System.Drawing.Size(51, 22);
            this.Button_Next.Text = "下行(&N)";
            this.Button_Next.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // Button_Last
            // 
            this.Button_Last.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Button_Last.Name = "Button_Last";
            this.Button_Last.Size = new System.Drawing.Size(51, 22);
            this.Button_Last.Text = "末行(&L)";
            this.Button_Last.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // Button_Save
            // 
            this.Button_Save.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Button_Save.Name = "Button_Save";
            this.Button_Save.Size = new System.Drawing.Size(51, 22);
            this.Button_Save.Text = "保存(&S)";
            this.Button_Save.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // Button_Close
            // 
            this.Button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Close.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.Button_Close.ImageIndex = 5;
            this.Button_Close.Location = new System.Drawing.Point(461, 462);
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new System.Drawing.Size(75, 25);
            this.Button_Close.TabIndex = 1;
            this.Button_Close.Text = "关闭(&C)";
            this.Button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Close.UseVisualStyleBackColor = true;
            // 
            // EditPanel
            // 
            this.EditPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditPanel.Location = new System.Drawing.Point(3, 3);
            this.EditPanel.Name = "EditPanel";
            this.EditPanel.Size = new System.Drawing.Size(516, 387);
            this.EditPanel.TabIndex = 6;
            // 
            // EditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.Button_Close;
            this.ClientSize = new System.Drawing.Size(544, 499);
            this.Controls.Add(this.Button_Close);
            this.Controls.Add(this.Pages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "新建";
            this.Pages.ResumeLayout(false);
            this.Page1.ResumeLayout(false);
            this.BottomPanel.ResumeLayout(false);
            this.BottomPanel.PerformLayout();
            this.Toolbar.ResumeLayout(false);
            this.Toolbar.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
