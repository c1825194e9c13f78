/*
 * Pairs a paging toolbar and an optional condition panel with a FrameGridView bound to a BSFrame.
 * After creation it subscribes to DataSetFrame's fill and page-index events. Each time either
 * event fires, SetToolbarParams copies the row count, page count, current page and page size into
 * read-only boxes and shows or hides the paging controls by PageMode. A fill also runs the
 * DoOnFillDataSet hook. Toolbar buttons forward refresh and page moves to the frames, the
 * goto-page and page-size boxes clamp typed values, and DoClosed removes the frame handlers.
 */
namespace Synelix.Framework.Win
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Synelix.Database;
    using Synelix.Enterprise;

    /// <summary>
    /// 数据浏览窗体：上部为分页工具条和查询条件区，下部为业务框架的数据表格。
    /// 主窗体把它嵌入业务框架所在的页面中。
    /// </summary>
    public class BrowseForm : WorkForm
    {
        #region 控件
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.ToolStrip Toolbar;
        /// <summary>
        /// Subclasses put query controls here; DoCreated hides the panel if it is still empty at
        /// that point.
        /// </summary>
        public System.Windows.Forms.Panel Panel_Condition;
        public System.Windows.Forms.Panel Panel;
        public FrameGridView Grid;
        protected System.Windows.Forms.ToolStripButton Button_Refresh;
        protected System.Windows.Forms.ToolStripLabel Label_RowCount;
        protected System.Windows.Forms.ToolStripTextBox TextBox_RowCount;
        protected System.Windows.Forms.ToolStripLabel Label_PageCount;
        protected System.Windows.Forms.ToolStripTextBox TextBox_PageCount;
        protected System.Windows.Forms.ToolStripLabel Label_PageIndex;
        protected System.Windows.Forms.ToolStripTextBox TextBox_PageIndex;
        protected System.Windows.Forms.ToolStripLabel Label_PageSize;
        protected System.Windows.Forms.ToolStripTextBox TextBox_PageSize;
        protected System.Windows.Forms.ToolStripLabel Label_Record;
        protected System.Windows.Forms.ToolStripSeparator Toolbar_Line;
        protected System.Windows.Forms.ToolStripButton Button_FirstPage;
        protected System.Windows.Forms.ToolStripButton Button_PriorPage;
        protected System.Windows.Forms.ToolStripButton Button_NextPage;
        protected System.Windows.Forms.ToolStripButton Button_LastPage;
        protected System.Windows.Forms.ToolStripButton Button_GotoPage;
        protected System.Windows.Forms.ToolStripTextBox TextBox_GotoPage;
        protected System.Windows.Forms.ToolStripLabel Label_Page;
        #endregion

        #region 构造函数
        /// <summary>
        /// Without a frame the grid gets no DataFrame, so the grid is bound only through the other
        /// constructor.
        /// </summary>
        public BrowseForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The base constructor runs first, so the inherited frame is in place before the grid is
        /// bound to it.
        /// </summary>
        public BrowseForm(BSFrame frame)
            : base(frame)
        {
            this.InitializeComponent();
            // The grid binds itself to the frame's page table on every fill and registers as the
            // frame's WorkControl.
            this.Grid.DataFrame = frame;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 是否分页
        /// </summary>
        public bool PageMode
        {
            // Both properties tolerate a missing frame, giving false and 0. The goto-page clamp
            // relies on this: with PageCount 0 the value becomes 0 and is then raised to 1.
            get { return (DataSetFrame != null) && DataSetFrame.PageMode; }
        }

        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount
        {
            get { return (DataSetFrame != null) ? DataSetFrame.PageCount : 0; }
        }
        #endregion

        #region Created/Closed
        /// <summary>
        /// Panel visibility is decided once, here, so controls added to Panel_Condition later leave
        /// it hidden. Design mode skips the image and the frame subscriptions.
        /// </summary>
        protected override void DoCreated()
        {
            base.DoCreated();
            if (!DesignMode)
            {
                this.Toolbar.BackgroundImage = ImageResources.ToolbarBackImage1;
                if (DataSetFrame != null)
                {
                    DataSetFrame.OnFillDataSet += new DataSetEventHandler(this.DataSetFrame_OnFillDataSet);
                    DataSetFrame.OnPageIndexChanged += new EventHandler(this.DataSetFrame_OnPageIndexChanged);
                }
                // The condition area is shown only when a subclass has put controls into it.
                this.Panel_Condition.Visible = this.Panel_Condition.Controls.Count > 0;
                // This first sync runs before any fill, so paging controls are already hidden when
                // the frame is not in page mode.
                this.SetToolbarParams();
            }
        }

        protected override void DoClosed()
        {
            base.DoClosed();
            if (DataSetFrame != null)
            {
                // This removal pairs with the subscription in DoCreated; without it the frame
                // would keep calling into the closed form.
                DataSetFrame.OnFillDataSet -= new DataSetEventHandler(this.DataSetFrame_OnFillDataSet);
                DataSetFrame.OnPageIndexChanged -= new EventHandler(this.DataSetFrame_OnPageIndexChanged);
            }
        }

        /// <summary>
        /// 业务框架查询数据后
        /// </summary>
        protected virtual void DoOnFillDataSet()
        {
        }

        private void DataSetFrame_OnFillDataSet(object sender, DataSetEventArgs e)
        {
            // The toolbar is updated before the hook, so a subclass override sees current toolbar
            // values.
            this.SetToolbarParams();
            this.DoOnFillDataSet();
        }

        private void DataSetFrame_OnPageIndexChanged(object sender, EventArgs e)
        {
            this.SetToolbarParams();
        }
        #endregion

        #region 分页工具条
        /// <summary>
        /// Paging controls are shown only in page mode, and their values are refreshed only there.
        /// </summary>
        protected virtual void SetToolbarParams()
        {
            if (DataSetFrame != null)
            {
                if (PageMode)
                {
                    TextBox_RowCount.Text = DataSetFrame.RowCount.ToString();
                    TextBox_PageCount.Text = DataSetFrame.PageCount.ToString();
                    // PageIndex is zero-based while the toolbar shows it one-based.
                    TextBox_PageIndex.Text = (DataSetFrame.PageIndex + 1).ToString();
                    TextBox_PageSize.Text = DataSetFrame.PageSize.ToString();
                }
                Label_RowCount.Visible = PageMode;
                TextBox_RowCount.Visible = PageMode;
                Label_PageCount.Visible = PageMode;
                TextBox_PageCount.Visible = PageMode;
                Label_PageIndex.Visible = PageMode;
                TextBox_PageIndex.Visible = PageMode;
                Label_PageSize.Visible = PageMode;
                TextBox_PageSize.Visible = PageMode;
                Label_Record.Visible = PageMode;
                Toolbar_Line.Visible = PageMode;
                Button_FirstPage.Visible = PageMode;
                Button_PriorPage.Visible = PageMode;
                Button_NextPage.Visible = PageMode;
                Button_LastPage.Visible = PageMode;
                Button_GotoPage.Visible = PageMode;
                TextBox_GotoPage.Visible = PageMode;
                Label_Page.Visible = PageMode;
            }
        }

        private void Button_Refresh_Click(object sender, EventArgs e)
        {
            // Refresh goes through DataFrame while paging uses DataSetFrame; the toolbar is then
            // brought up to date by the fill event.
            if (DataFrame != null)
                DataFrame.FillDataSet();
        }

        private void Button_FirstPage_Click(object sender, System.EventArgs e)
        {
            if (DataSetFrame != null)
                DataSetFrame.GotoPirstPage();
        }

        private void Button_PriorPage_Click(object sender, System.EventArgs e)
        {
            if (DataSetFrame != null)
                DataSetFrame.GotoPriorPage();
        }

        private void Button_NextPage_Click(object sender, System.EventArgs e)
        {
            if (DataSetFrame != null)
                DataSetFrame.GotoNextPage();
        }

        private void Button_LastPage_Click(object sender, System.EventArgs e)
        {
            if (DataSetFrame != null)
                DataSetFrame.GotoLastPage();
        }

        private void Button_GotoPage_Click(object sender, System.EventArgs e)
        {
            // The box holds a one-based page and GotoPage takes a zero-based one: text "3" calls
            // GotoPage(2).
            if (DataSetFrame != null)
                DataSetFrame.GotoPage(Convert.ToInt16(TextBox_GotoPage.Text) - 1);
        }

        private void TextBox_GotoPage_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Keeps the typed page within 1..PageCount; text that is no number becomes "1".
                int v = Convert.ToInt16(TextBox_GotoPage.Text);
                // Example: PageCount 5, typed "9" gives 5 and typed "0" gives 1; MaxLength 3 keeps
                // typed text within Int16 range.
                if (v > this.PageCount) v = this.PageCount;
                if (v < 1) v = 1;
                // Each assignment re-raises this handler, so writing only when the text differs
                // makes the second pass find matching text and stop.
                if (TextBox_GotoPage.Text != v.ToString())
                    TextBox_GotoPage.Text = v.ToString();
            }
            catch
            {
                TextBox_GotoPage.Text = "1";
            }
        }

        private void TextBox_PageSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty or non-numeric text throws here and falls to the catch below.
                int value = Convert.ToInt16(TextBox_PageSize.Text);
                // The page size is held between FrameworkGlobal's minimum and maximum before it
                // reaches the frame.
                if (value < FrameworkGlobal.DataFrameMinPageSize)
                    value = FrameworkGlobal.DataFrameMinPageSize;
                if (value > FrameworkGlobal.DataFrameMaxPageSize)
                    value = FrameworkGlobal.DataFrameMaxPageSize;
                if (TextBox_PageSize.Text != value.ToString())
                    TextBox_PageSize.Text = value.ToString();
                // The size is pushed to the frame only when it really changes, so the echo of a
                // clamped value does not set it twice.
                if ((DataSetFrame != null) && (DataSetFrame.PageSize != value))
                    DataSetFrame.PageSize = value;
            }
            catch
            {
                // Bad input restores the frame's current size, or the global default when there is
                // no frame.
                if (DataSetFrame != null)
                    TextBox_PageSize.Text = DataSetFrame.PageSize.ToString();
                else
                    TextBox_PageSize.Text = FrameworkGlobal.DataFramePageSize.ToString();
            }
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // This undoes the binding made in the frame constructor before the grid is
                // disposed with the form.
                if (!object.ReferenceEquals(this.Grid, null))
                {
                    this.Grid.DataFrame = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// The Controls.Add order matters for docking: Toolbar, added last, docks first at the top,
        /// Panel_Condition sits below it, and Panel fills the rest. TextChanged handlers are
        /// attached after the initial texts are set, so "50" and "1" are not clamped during
        /// construction.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.Panel_Condition = new System.Windows.Forms.Panel();
            this.Panel = new System.Windows.Forms.Panel();
            this.Grid = new Synelix.Framework.Win.FrameGridView();
            this.Toolbar.SuspendLayout();
            this.Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // Toolbar
            // 
            this.Toolbar.BackColor = System.Drawing.SystemColors.Window;
            this.Toolbar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Toolbar.Dock = System.Windows.Forms.DockStyle.Top;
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
            this.Label_Page});
            this.Toolbar.Location = new System.Drawing.Point(0, 0);
            this.Toolbar.Name = "Toolbar";
            this.Toolbar.Size = new System.Drawing.Size(827, 25);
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
            // Panel_Condition
            // 
            this.Panel_Condition.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Condition.Location = new System.Drawing.Point(0, 25);
            this.Panel_Condition.Name = "Panel_Condition";
            this.Panel_Condition.Size = new System.Drawing.Size(827, 40);
            this.Panel_Condition.TabIndex = 1;
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this.Grid);
            this.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel.Location = new System.Drawing.Point(0, 65);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(827, 454);
            this.Panel.TabIndex = 2;
            // 
            // Grid
            // 
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(0, 0);
            this.Grid.Name = "Grid";
            this.Grid.Size = new System.Drawing.Size(827, 454);
            this.Grid.TabIndex = 0;
            // 
            // BrowseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(827, 519);
            this.Controls.Add(this.Panel);
            this.Controls.Add(this.Panel_Condition);
            this.Controls.Add(this.Toolbar);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "BrowseForm";
            this.Text = "数据浏览窗体";
            this.Toolbar.ResumeLayout(false);
            this.Toolbar.PerformLayout();
            this.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
