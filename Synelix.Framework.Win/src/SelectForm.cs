/*
 * Shows a BSFrame's rows in a grid on a tab page as a modal selection dialog, with a paging
 * toolbar and an optional condition panel beneath the grid. The frame constructor binds the grid
 * to the frame. DoCreated subscribes to the frame's fill, fill-error, row and page events, and
 * DoClosed removes the same four handlers. ShowSelect fills the data set before showing the dialog
 * and, on OK, returns the checked rows or the current row. Every fill and page change refreshes
 * the toolbar's page boxes, and grid changes re-evaluate whether the Select button may be pressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Enterprise;

namespace Synelix.Framework.Win
{
    /// <summary>
    /// Derives from WorkForm, whose DataFrame and DataSetFrame members supply the data; the public
    /// controls (Grid, Panel_Condition, Button_Selected, Button_Option) let subclasses add
    /// condition inputs and change selection behaviour.
    /// </summary>
    public class SelectForm : WorkForm
    {
        /// <summary>
        /// Container for designer-created components; Dispose releases it only when disposing is
        /// true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.TabControl Pages;
        public System.Windows.Forms.TabPage Page1;
        public System.Windows.Forms.Button Button_Close;
        private System.Windows.Forms.Panel Panel_Toolbar;
        private System.Windows.Forms.ToolStrip Toolbar;
        private System.Windows.Forms.ToolStripLabel Label_PageCount;
        private System.Windows.Forms.ToolStripTextBox TextBox_PageCount;
        private System.Windows.Forms.ToolStripLabel Label_PageIndex;
        private System.Windows.Forms.ToolStripTextBox TextBox_PageIndex;
        private System.Windows.Forms.ToolStripLabel Label_PageSize;
        private System.Windows.Forms.ToolStripTextBox TextBox_PageSize;
        private System.Windows.Forms.ToolStripSeparator Toolbar_Line;
        private System.Windows.Forms.ToolStripButton Button_FirstPage;
        private System.Windows.Forms.ToolStripButton Button_PriorPage;
        private System.Windows.Forms.ToolStripButton Button_NextPage;
        private System.Windows.Forms.ToolStripButton Button_LastPage;
        private System.Windows.Forms.ToolStripButton Button_GotoPage;
        private System.Windows.Forms.ToolStripTextBox TextBox_GotoPage;
        private System.Windows.Forms.ToolStripLabel Label_Page;        
        /// <summary>
        /// Shows or hides Panel_Condition; its Tag is set to 1 when the panel is collapsed and 0
        /// when expanded.
        /// </summary>
        public System.Windows.Forms.ToolStripButton Button_Option;
        /// <summary>
        /// Docked at the bottom under the toolbar; subclasses put filter controls here, and a
        /// non-empty panel alone is enough for SetCondidtionAppearance to show it.
        /// </summary>
        public System.Windows.Forms.Panel Panel_Condition;
        /// <summary>
        /// Starts disabled and returns DialogResult.OK as the form's AcceptButton; DoSetButtonState
        /// enables it when a selection exists.
        /// </summary>
        public System.Windows.Forms.Button Button_Selected;
        private System.Windows.Forms.ToolStripLabel Label_RowCount;
        public System.Windows.Forms.ToolStripTextBox TextBox_RowCount;
        private System.Windows.Forms.ToolStripButton Button_Refresh;
        public FrameGridView Grid;
        private System.Windows.Forms.ToolStripLabel Label_Record;

        /// <summary>
        /// Releases only the component container itself; the base class disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Pages = new System.Windows.Forms.TabControl();
            this.Page1 = new System.Windows.Forms.TabPage();
            this.Grid = new Synelix.Framework.Win.FrameGridView();
            this.Panel_Toolbar = new System.Windows.Forms.Panel();
            this.Toolbar = new System.Windows.Forms.ToolStrip();
            this.Button_Refresh = new System.Windows.Forms.ToolStripButton();
            this.Label_RowCount = new System.Windows.Forms.ToolStripLabel();
            this.TextBox_RowCount = new System.Windows.Forms.ToolStripTextBox();
            this.Label_PageCount = new System.Windows.Forms.ToolStripLabel();
            this.TextBox_PageCount = new System.Windows.Forms.ToolStripTextBox();
            this.Label_PageIndex = new System.Windows.Forms.ToolStripLabel();
            this.TextBox_PageIndex = new System.Windows.Forms.ToolStripTextBox();
            this.Label_PageSize = new System.Windows.Forms.ToolStripLabel();
            this.TextBox_PageSize = new System.Windows.Forms.ToolStripTextBox();
            this.Label_Record = new System.Windows.Forms.ToolStripLabel();
            this.Toolbar_Line = new System.Windows.Forms.ToolStripSeparator();
            this.Button_FirstPage = new System.Windows.Forms.ToolStripButton();
            this.Button_PriorPage = new System.Windows.Forms.ToolStripButton();
            this.Button_NextPage = new System.Windows.Forms.ToolStripButton();
            this.Button_LastPage = new System.Windows.Forms.ToolStripButton();
            this.Button_GotoPage = new System.Windows.Forms.ToolStripButton();
            this.TextBox_GotoPage = new System.Windows.Forms.ToolStripTextBox();
            this.Label_Page = new System.Windows.Forms.ToolStripLabel();
            this.Button_Option = new System.Windows.Forms.ToolStripButton();
            this.Panel_Condition = new System.Windows.Forms.Panel();
            this.Button_Close = new System.Windows.Forms.Button();
            this.Button_Selected = new System.Windows.Forms.Button();
            this.Pages.SuspendLayout();
            this.Page1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.Panel_Toolbar.SuspendLayout();
            this.Toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pages
            // 
            this.Pages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pages.Controls.Add(this.Page1);
            this.Pages.Location = new System.Drawing.Point(6, 6);
            this.Pages.Name = "Pages";
            this.Pages.SelectedIndex = 0;
            this.Pages.Size = new System.Drawing.Size(670, 406);
            this.Pages.TabIndex = 0;
            // 
            // Page1
            // 
            this.Page1.Controls.Add(this.Grid);
            this.Page1.Controls.Add(this.Panel_Toolbar);
            this.Page1.Controls.Add(this.Panel_Condition);
            this.Page1.Location = new System.Drawing.Point(4, 22);
            this.Page1.Name = "Page1";
            this.Page1.Padding = new System.Windows.Forms.Padding(3);
            this.Page1.Size = new System.Drawing.Size(662, 380);
            this.Page1.TabIndex = 0;
            this.Page1.Text = "内容";
            this.Page1.UseVisualStyleBackColor = true;
            // 
            // Grid
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.PaleTurquoise;
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.Grid.CheckColumnMode = Synelix.Framework.Win.CheckColumnMode.CheckBoxColumnFirst;
            this.Grid.CheckState = System.Windows.Forms.CheckState.Unchecked;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(3, 3);
            this.Grid.Name = "Grid";
            this.Grid.RowTemplate.Height = 23;
            this.Grid.Size = new System.Drawing.Size(656, 285);
            this.Grid.TabIndex = 11;
            this.Grid.OnCheckStateChange += new Synelix.Framework.CheckStateEventHandler(this.Grid_OnCheckStateChange);
            this.Grid.OnGetImageColumnCellImage += new Synelix.Framework.GetCellImageEventHandler(this.Grid_OnGetImageColumnCellImage);
            this.Grid.CurrentCellChanged += new System.EventHandler(this.Grid_CurrentCellChanged);
            // 
            // Panel_Toolbar
            // 
            this.Panel_Toolbar.BackColor = System.Drawing.SystemColors.Window;
            this.Panel_Toolbar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_Toolbar.Controls.Add(this.Toolbar);
            this.Panel_Toolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel_Toolbar.Location = new System.Drawing.Point(3, 288);
            this.Panel_Toolbar.Name = "Panel_Toolbar";
            this.Panel_Toolbar.Size = new System.Drawing.Size(656, 27);
            this.Panel_Toolbar.TabIndex = 10;
            // 
            // Toolbar
            // 
            this.Toolbar.BackColor = System.Drawing.SystemColors.Window;
            this.Toolbar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Toolbar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Button_Refresh,
            this.Label_RowCount,
            this.TextBox_RowCount,
            this.Label_PageCount,
            this.TextBox_PageCount,
            this.Label_PageIndex,
            this.TextBox_PageIndex,
            this.Label_PageSize,
            this.TextBox_PageSize,
            this.Label_Record,
            this.Toolbar_Line,
            this.Button_FirstPage,
            this.Button_PriorPage,
            this.Button_NextPage,
            this.Button_LastPage,
            this.Button_GotoPage,
            this.TextBox_GotoPage,
            this.Label_Page,
            this.Button_Option});
            this.Toolbar.Location = new System.Drawing.Point(0, 0);
            this.Toolbar.Name = "Toolbar";
            this.Toolbar.Size = new System.Drawing.Size(654, 25);
            this.Toolbar.TabIndex = 0;
            // 
            // Button_Refresh
            // 
            this.Button_Refresh.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Button_Refresh.Name = "Button_Refresh";
            this.Button_Refresh.Size = new System.Drawing.Size(33, 22);
            this.Button_Refresh.Text = "刷新";
            this.Button_Refresh.Click += new System.EventHandler(this.Button_Refresh_Click);
            // 
            // Label_RowCount
            // 
            this.Label_RowCount.Name = "Label_RowCount";
            this.Label_RowCount.Size = new System.Drawing.Size(41, 22);
            this.Label_RowCount.Text = "总条数";
            // 
            // TextBox_RowCount
            // 
            this.TextBox_RowCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox_RowCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TextBox_RowCount.MaxLength = 3;
            this.TextBox_RowCount.Name = "TextBox_RowCount";
            this.TextBox_RowCount.ReadOnly = true;
            this.TextBox_RowCount.Size = new System.Drawing.Size(60, 25);
            this.TextBox_RowCount.Text = "1";
            this.TextBox_RowCount.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label_PageCount
            // 
            this.Label_PageCount.Name = "Label_PageCount";
            this.Label_PageCount.Size = new System.Drawing.Size(41, 22);
            this.Label_PageCount.Text = "  页数";
            // 
            // TextBox_PageCount
            // 
            this.TextBox_PageCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox_PageCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TextBox_PageCount.MaxLength = 3;
            this.TextBox_PageCount.Name = "TextBox_PageCount";
            this.TextBox_PageCount.ReadOnly = true;
            this.TextBox_PageCount.Size = new System.Drawing.Size(30, 25);
            this.TextBox_PageCount.Text = "1";
            this.TextBox_PageCount.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label_PageIndex
            // 
            this.Label_PageIndex.Name = "Label_PageIndex";
            this.Label_PageIndex.Size = new System.Drawing.Size(41, 22);
            this.Label_PageIndex.Text = "  当前";
            // 
            // TextBox_PageIndex
            // 
            this.TextBox_PageIndex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox_PageIndex.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TextBox_PageIndex.MaxLength = 3;
            this.TextBox_PageIndex.Name = "TextBox_PageIndex";
            this.TextBox_PageIndex.ReadOnly = true;
            this.TextBox_PageIndex.Size = new System.Drawing.Size(30, 25);
            this.TextBox_PageIndex.Text = "1";
            this.TextBox_PageIndex.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label_PageSize
            // 
            this.Label_PageSize.Name = "Label_PageSize";
            this.Label_PageSize.Size = new System.Drawing.Size(41, 22);
            this.Label_PageSize.Text = "  每页";
            // 
            // TextBox_PageSize
            // 
            this.TextBox_PageSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox_PageSize.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TextBox_PageSize.MaxLength = 3;
            this.TextBox_PageSize.Name = "TextBox_PageSize";
            this.TextBox_PageSize.Size = new System.Drawing.Size(35, 25);
            this.TextBox_PageSize.Text = "50";
            this.TextBox_PageSize.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TextBox_PageSize.TextChanged += new System.EventHandler(this.TextBox_PageSize_TextChanged);
            // 
            // Label_Record
            // 
            this.Label_Record.Name = "Label_Record";
            this.Label_Record.Size = new System.Drawing.Size(17, 22);
            this.Label_Record.Text = "条";
            // 
            // Toolbar_Line
            // 
            this.Toolbar_Line.Name = "Toolbar_Line";
            this.Toolbar_Line.Size = new System.Drawing.Size(6, 25);
            // 
            // Button_FirstPage
            // 
            this.Button_FirstPage.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Button_FirstPage.Name = "Button_FirstPage";
            this.Button_FirstPage.Size = new System.Drawing.Size(33, 22);
            this.Button_FirstPage.Text = "首页";
            this.Button_FirstPage.Click += new System.EventHandler(this.Button_FirstPage_Click);
            // 
            // Button_PriorPage
            // 
            this.Button_PriorPage.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Button_PriorPage.Name = "Button_PriorPage";
            this.Button_PriorPage.Size = new System.Drawing.Size(33, 22);
            this.Button_PriorPage.Text = "上页";
            this.Button_PriorPage.Click += new System.EventHandler(this.Button_PriorPage_Click);
            // 
            // Button_NextPage
            // 
            this.Button_NextPage.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Button_NextPage.Name = "Button_NextPage";
            this.Button_NextPage.Size = new System.Drawing.Size(33, 22);
            this.Button_NextPage.Text = "下页";
            this.Button_NextPage.Click += new System.EventHandler(this.Button_NextPage_Click);
            // 
            // Button_LastPage
            // 
            this.Button_LastPage.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Button_LastPage.Name = "Button_LastPage";
            this.Button_LastPage.Size = new System.Drawing.Size(33, 22);
            this.Button_LastPage.Text = "末页";
            this.Button_LastPage.Click += new System.EventHandler(this.Button_LastPage_Click);
            // 
            // Button_GotoPage
            // 
            this.Button_GotoPage.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Button_GotoPage.Name = "Button_GotoPage";
            this.Button_GotoPage.Size = new System.Drawing.Size(33, 22);
            this.Button_GotoPage.Text = "转至";
            this.Button_GotoPage.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.Button_GotoPage.Click += new System.EventHandler(this.Button_GotoPage_Click);
            // 
            // TextBox_GotoPage
            // 
            this.TextBox_GotoPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox_GotoPage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TextBox_GotoPage.MaxLength = 3;
            this.TextBox_GotoPage.Name = "TextBox_GotoPage";
            this.TextBox_GotoPage.Size = new System.Drawing.Size(30, 25);
            this.TextBox_GotoPage.Text = "1";
            this.TextBox_GotoPage.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TextBox_GotoPage.TextChanged += new System.EventHandler(this.TextBox_GotoPage_TextChanged);
            // 
            // Label_Page
            // 
            this.Label_Page.Name = "Label_Page";
            this.Label_Page.Size = new System.Drawing.Size(17, 22);
            this.Label_Page.Text = "页";
            // 
            // Button_Option
            // 
            this.Button_Option.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Button_Option.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Button_Option.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Option.Name = "Button_Option";
            this.Button_Option.Size = new System.Drawing.Size(23, 22);
            this.Button_Option.Click += new System.EventHandler(this.Button_Option_Click);
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.BackColor = System.Drawing.SystemColors.Window;
            this.Panel_Condition.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel_Condition.Location = new System.Drawing.Point(3, 315);
            this.Panel_Condition.Name = "Panel_Condition";
            this.Panel_Condition.Size = new System.Drawing.Size(656, 62);
            this.Panel_Condition.TabIndex = 9;
            // 
            // Button_Close
            // 
            this.Button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Close.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.Button_Close.ImageIndex = 9;
            this.Button_Close.Location = new System.Drawing.Point(600, 418);
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new System.Drawing.Size(75, 25);
            this.Button_Close.TabIndex = 2;
            this.Button_Close.Text = "取消(&C)";
            this.Button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Close.UseVisualStyleBackColor = true;
            // 
            // Button_Selected
            // 
            this.Button_Selected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Selected.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_Selected.Enabled = false;
            this.Button_Selected.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.Button_Selected.ImageIndex = 8;
            this.Button_Selected.Location = new System.Drawing.Point(519, 418);
            this.Button_Selected.Name = "Button_Selected";
            this.Button_Selected.Size = new System.Drawing.Size(75, 25);
            this.Button_Selected.TabIndex = 1;
            this.Button_Selected.Text = "选择(&S)";
            this.Button_Selected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Selected.UseVisualStyleBackColor = true;
            // 
            // SelectForm
            // 
            this.AcceptButton = this.Button_Selected;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.Button_Close;
            this.ClientSize = new System.Drawing.Size(682, 453);
            this.Controls.Add(this.Button_Selected);
            this.Controls.Add(this.Pages);
            this.Controls.Add(this.Button_Close);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据选择";
            this.Pages.ResumeLayout(false);
            this.Page1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.Panel_Toolbar.ResumeLayout(false);
            this.Panel_Toolbar.PerformLayout();
            this.Toolbar.ResumeLayout(false);
            this.Toolbar.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Used without a frame, so the grid gets no DataFrame and the frame-dependent setup is
        /// left to the base class.
        /// </summary>
        public SelectForm():base()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }


        public SelectForm(BSFrame frame) : base(frame)
        {
            // Controls must exist before the grid is bound to the frame.
            InitializeComponent();
            this.Grid.DataFrame = frame;
            this.Button_Option.Image = ImageResources.Collaspe;
        }

        /// <summary>
        /// Syncs the toolbar with the frame's paging state; with no DataFrame nothing changes, so
        /// the designer defaults stay.
        /// </summary>
        private void SetToolbarParams()
        {
            if (!object.ReferenceEquals(DataFrame, null))
            {
                if (PageMode)
                {
                    TextBox_RowCount.Text = this.DataSetFrame.RowCount.ToString();
                    TextBox_PageCount.Text = this.DataSetFrame.PageCount.ToString();
                    // PageIndex is zero-based and shown one-based: index 0 displays "1".
                    TextBox_PageIndex.Text = (this.DataSetFrame.PageIndex + 1).ToString();
                    // Writing this box raises TextBox_PageSize_TextChanged, which clamps the value
                    // and writes it back to DataSetFrame.PageSize.
                    TextBox_PageSize.Text = this.DataSetFrame.PageSize.ToString();
                }
                // Visibility is set on every call, even when not paging, so switching page mode
                // off hides all paging items; Button_Refresh and Button_Option are left alone.
                Label_RowCount.Visible = this.PageMode;
                TextBox_RowCount.Visible = this.PageMode;
                TextBox_PageCount.Visible = this.PageMode;
                Label_PageIndex.Visible = this.PageMode;
                TextBox_PageIndex.Visible = this.PageMode;
                Label_PageSize.Visible = this.PageMode;
                TextBox_PageSize.Visible = this.PageMode;
                Button_FirstPage.Visible = this.PageMode;
                Button_PriorPage.Visible = this.PageMode;
                Button_NextPage.Visible = this.PageMode;
                Button_LastPage.Visible = this.PageMode;
                Button_GotoPage.Visible = this.PageMode;
                Label_Page.Visible = this.PageMode;
                TextBox_GotoPage.Visible = this.PageMode;
                Toolbar_Line.Visible = this.PageMode;
                Label_PageCount.Visible = this.PageMode;
                Label_Record.Visible = this.PageMode;

            }
        }


        /// <summary>
        /// 设置条件容器可视性，根据用户是否设置过GetValueEvent决定
        /// </summary>
        protected virtual void SetCondidtionAppearance()
        {
            // The condition area is shown when the frame has a GetValueEvent or the panel already
            // holds controls; for example, a subclass that adds one text box and sets no event
            // still gets the panel and its button.
            this.Button_Option.Image = ImageResources.Collaspe;
            if (!object.ReferenceEquals(this.DataFrame, null))
            {
                if ((DataSetFrame.GetValueEvent == null) && (Panel_Condition.Controls.Count == 0))
                {
                    this.Button_Option.Visible = false;
                    this.Panel_Condition.Visible = false;
                }
                else
                {
                    this.Button_Option.Visible = true;
                    this.Panel_Condition.Visible = true;
                }
            }
            else
            {
                this.Button_Option.Visible = false;
                this.Panel_Condition.Visible = false;
            }
        }

        /// <summary>
        /// 收缩条件面板
        /// </summary>
        private void CollapseConditionPanel()
        {
            // Hides the panel and records the collapsed state as Tag 1.
            this.Panel_Condition.Visible = false;
            this.Button_Option.Tag = 1;
            this.Button_Option.Image = ImageResources.Collaspe;
        }

        /// <summary>
        /// 展开条件面板
        /// </summary>
        private void ExpandConditionPanel()
        {
            // Records the expanded state as Tag 0 and shows the panel.
            this.Button_Option.Tag = 0;
            this.Button_Option.Image = ImageResources.Expand;
            this.Panel_Condition.Visible = true;
        }

        /// <summary>
        /// 返回输出参数
        /// </summary>
        protected virtual object[] GetOutParams()
        {
            // Returns null by default; subclasses override it to hand extra values back through
            // ShowSelect and the OutParams property.
            return null;
        }

        /// <summary>
        ///不使用GetValueEvent但向Panel_Condition中增加了控件的情况下，重载此虚拟方法
        /// </summary>
        protected virtual void DoOnFillDataSet()
        {

        }

        /// <summary>
        /// Runs once the form is created; all data wiring is skipped at design time so the designer
        /// does not touch a frame.
        /// </summary>
        protected override void DoCreated()
        {
            base.DoCreated();
            if (!this.DesignMode)
            {
                this.Toolbar.BackgroundImage = ImageResources.ToolbarBackImage1;
                if (!object.ReferenceEquals(this.DataSetFrame, null))
                {
                    if (!object.ReferenceEquals(this.DataSetFrame.SiteForm, null))
                    {
                        if (this.DataSetFrame.SiteForm is MainForm)
                        {
                            // The grid shares the main form's context menu when the frame is
                            // hosted in a MainForm.
                            this.Grid.ContextMenu = (this.DataSetFrame.SiteForm as MainForm).ContextMenu;
                        }
                    }
                    // These four subscriptions are removed in DoClosed; keeping the two lists in
                    // step stops the frame calling back into a closed form.
                    this.DataSetFrame.OnFillDataSet += new DataSetEventHandler(this.OnFillDataSet);
                    this.DataSetFrame.OnFillDataSetError += new EventHandler(this.OnFillDataSetError);
                    this.DataSetFrame.OnRowIndexChanged += new EventHandler(this.OnRowIndexChanged);
                    this.DataSetFrame.OnPageIndexChanged += new EventHandler(OnPageIndexChanged);
                }
                // Toolbar and condition setup run after the event wiring, so the first refresh
                // reflects the frame as it is now.
                this.Page1.Text = this.DataFrame.Caption;
                this.SetToolbarParams();
                this.SetCondidtionAppearance();            
            }
        }

        protected override void DoClosed()
        {
            // Each removal builds a delegate with the same target and method as the one added,
            // which C# delegate equality treats as the same subscription.
            base.DoClosed();
            if (!object.ReferenceEquals(this.DataSetFrame, null))
            {
                this.DataSetFrame.OnFillDataSet -= new DataSetEventHandler(this.OnFillDataSet);
                this.DataSetFrame.OnFillDataSetError -= new EventHandler(this.OnFillDataSetError);
                this.DataSetFrame.OnRowIndexChanged -= new EventHandler(this.OnRowIndexChanged);
                this.DataSetFrame.OnPageIndexChanged -= new EventHandler(OnPageIndexChanged);
            }
        }

        /// <summary>
        /// 获取Grid指定行第一列显示的图片
        /// </summary>
        /// <param name="RowIndex">Grid的行索引</param>
        protected virtual System.Drawing.Image DoGetGrideColumnCellImage(int RowIndex)
        {
            if (!object.ReferenceEquals(this.DataFrame, null))           
            {
                return this.DataFrame.Image;
            }
            return null;
        }

        /// <summary>
        /// Hook for subclasses when the frame's current row moves; empty by default.
        /// </summary>
        protected virtual void OnRowIndexChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// 设置操作面板上的按钮可用性
        /// </summary>
        protected virtual void DoSetButtonState()
        {
            if (this.DataFrame.ShowCheckBoxColumn)
            {
                this.Button_Selected.Enabled = ( this.Grid.CheckState != CheckState.Unchecked) && (!this.DataSetFrame.FillDataSetError);
            }
            else
            {
                this.Button_Selected.Enabled = (!object.ReferenceEquals(this.Grid.CurrentRow, null)) && (!this.DataSetFrame.FillDataSetError);
            }
        }

        /// <summary>
        /// Rebinds the grid to the frame's current page table and shows the new index one-based.
        /// </summary>
        private void OnPageIndexChanged(object sender, EventArgs e)
        {
            this.Grid.DataSource = this.DataSetFrame.PageTable;
            TextBox_PageIndex.Text = (this.DataSetFrame.PageIndex + 1).ToString();
        }

        /// <summary>
        /// Fills the data set first so the grid has rows when the dialog opens, and shows it
        /// modally, owned by ParentForm when one is given.
        /// </summary>
        public virtual DataGridViewRowList ShowSelect(out object[] OutParams, Form ParentForm = null)
        {
            this.DataFrame.FillDataSet();
            DialogResult Result;
            if (object.ReferenceEquals(ParentForm, null))
            {
                Result = base.ShowDialog();
            }
            else
            {
                Result = base.ShowDialog(ParentForm);
            }
            if (Result == DialogResult.OK)
            {
                // Output parameters are read only after OK, while the subclass's condition
                // controls still hold the user's input.
                OutParams = GetOutParams();
                // Without a check-box column the selection is the current row, wrapped in a
                // one-item list; with no current row this falls through and returns null with
                // OutParams reset to null.
                if (object.ReferenceEquals(this.Grid.CheckBoxColumn, null))
                {
                    if (!object.ReferenceEquals(this.Grid.CurrentRow, null))
                    {
                        DataGridViewRowList RowList = new DataGridViewRowList();
                        RowList.Add(this.Grid.CurrentRow);
                        return RowList;
                    }
                }
                else
                {
                    return this.Grid.CheckedList;
                }
            }
            OutParams = null;
            return null;
        }

        /// <summary>
        /// Same fill-and-show sequence, leaving callers to read CheckedList or OutParams
        /// themselves.
        /// </summary>
        public virtual DialogResult ShowSelect(Form ParentForm = null)
        {
            this.DataFrame.FillDataSet();
            DialogResult Result;
            if (object.ReferenceEquals(ParentForm, null))
            {
                Result = base.ShowDialog();
            }
            else
            {
                Result = base.ShowDialog(ParentForm);
            }
            return Result;
        }

        /// <summary>
        /// Returns 0 without a frame; TextBox_GotoPage_TextChanged clamps against this value.
        /// </summary>
        public int PageCount
        {
            get
            {
                if (!object.ReferenceEquals(this.DataFrame, null))
                {
                    return this.DataSetFrame.PageCount;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Zero-based; -1 means no frame is bound.
        /// </summary>
        public int PageIndex
        {
            get
            {
                if (!object.ReferenceEquals(this.DataFrame, null))
                {
                    return this.DataSetFrame.PageIndex;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Falls back to the framework-wide default page size when no frame exists.
        /// </summary>
        public int PageSize
        {
            get
            {
                if (!object.ReferenceEquals(this.DataSetFrame, null))           
                {
                    return this.DataSetFrame.PageSize;
                }
                else
                {
                    return FrameworkGlobal.DataFramePageSize;
                }
            }
        }

        /// <summary>
        /// Calls GetOutParams on every read; nothing is cached.
        /// </summary>
        public object[] OutParams
        {
            get
            {
                return GetOutParams();
            }
        }

        public DataGridViewRowList CheckedList
        {
            get
            {
                 return this.Grid.CheckedList;
            }
        }

        /// <summary>
        /// False when there is no data set frame, which hides all paging items in SetToolbarParams.
        /// </summary>
        public bool PageMode
        {
            get
            {
                return !object.ReferenceEquals(DataSetFrame, null) && DataSetFrame.PageMode;
            }
        }

        private void OnFillDataSet(object sender, EventArgs e)
        {
            // Subclass hook first, then the toolbar, so counts shown reflect the finished fill.
            this.DoOnFillDataSet();
            this.SetToolbarParams();

        }

        private void OnFillDataSetError(object sender, EventArgs e)
        {
            // A failed fill sets FillDataSetError, and recomputing the state here disables Select.
            this.DoSetButtonState();
        }

        private void Button_Refresh_Click(object sender, System.EventArgs e)
        {
            if (!object.ReferenceEquals(this.DataFrame, null))
            {
                this.DataFrame.FillDataSet();
            }
        }

        private void Button_FirstPage_Click(object sender, EventArgs e)
        {
            if (!object.ReferenceEquals(this.DataFrame, null))
            {
                this.DataSetFrame.GotoPirstPage();
            }
        }

        private void Button_PriorPage_Click(object sender, EventArgs e)
        {
            if (!object.ReferenceEquals(this.DataFrame, null))
            {
                this.DataSetFrame.GotoPriorPage();
            }
        }

        private void Button_NextPage_Click(object sender, EventArgs e)
        {
            if (!object.ReferenceEquals(this.DataFrame, null))
            {
                this.DataSetFrame.GotoNextPage();
            }
        }
        private void Button_LastPage_Click(object sender, EventArgs e)
        {
            if (!object.ReferenceEquals(this.DataFrame, null))
            {
                this.DataSetFrame.GotoLastPage();
            }
        }

        private void Button_GotoPage_Click(object sender, EventArgs e)
        {
            if (!object.ReferenceEquals(this.DataFrame, null))
            {
                // Converts the one-based text to a zero-based index: "3" goes to page index 2.
                this.DataSetFrame.GotoPage(Convert.ToInt16(this.TextBox_GotoPage.Text) - 1);
            }
        }

        /// <summary>
        /// Keeps the go-to box within 1 through PageCount; with PageCount 5, typing 9 becomes "5",
        /// typing 0 becomes "1", and an empty or non-numeric entry throws in Convert.ToInt16 and
        /// resets to "1". Writing Text re-enters this handler, but the second pass produces the
        /// same value.
        /// </summary>
        private void TextBox_GotoPage_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int Page = Convert.ToInt16(this.TextBox_GotoPage.Text);
                if (Page > PageCount)
                {
                    Page = PageCount;
                }
                // Checked after the upper bound, so when PageCount is 0 the result is still 1.
                if (Page < 1)
                {
                    Page = 1;
                }
                this.TextBox_GotoPage.Text = Page.ToString();
            }
            catch
            {
                this.TextBox_GotoPage.Text = "1";
            }
        }

        private void TextBox_PageSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Clamps to the framework's minimum and maximum page sizes, then pushes the value
                // to the frame. Non-numeric or empty input falls to the catch, which restores the
                // frame's current size or the global default.
                int Page = Convert.ToInt16(this.TextBox_PageSize.Text);
                if (Page < FrameworkGlobal.DataFrameMinPageSize)
                {
                    Page = FrameworkGlobal.DataFrameMinPageSize;
                }
                if (Page > FrameworkGlobal.DataFrameMaxPageSize)
                {
                    Page = FrameworkGlobal.DataFrameMaxPageSize;
                }
                this.TextBox_PageSize.Text = Page.ToString();
                if (!object.ReferenceEquals(this.DataSetFrame, null))
                {
                    this.DataSetFrame.PageSize = Page;
                }
            }
            catch
            {
                if (!object.ReferenceEquals(this.DataSetFrame, null))
                {
                    this.TextBox_PageSize.Text = this.DataSetFrame.PageSize.ToString();
                }
                else
                {
                    this.TextBox_PageSize.Text = FrameworkGlobal.DataFramePageSize.ToString();
                }
            }
        }

        private void Button_Option_Click(object sender, EventArgs e)
        {
            // Toggles the panel and swaps the button image to match the new state.
            this.Panel_Condition.Visible = !this.Panel_Condition.Visible;
            if (this.Panel_Condition.Visible)
            {
                this.Button_Option.Image = ImageResources.Collaspe;
            }
            else
            {
                this.Button_Option.Image = ImageResources.Expand;
            }
        }

        private void Grid_OnCheckStateChange(object sender, CheckStateEventArgs e)
        {
            // Checking or unchecking rows can change whether Select is allowed.
            this.DoSetButtonState();
        }

        private Image Grid_OnGetImageColumnCellImage(object sender, DataGridViewCellEventArgs e)
        {
            // Forwards the grid's image request to the overridable per-row hook.
            return this.DoGetGrideColumnCellImage(e.RowIndex);
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Moving the current cell can create or clear the current row that single-row
            // selection needs.
            this.DoSetButtonState();
        }
    }
}
