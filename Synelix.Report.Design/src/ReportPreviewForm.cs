/*
 * Shows a GridReport in a modal preview window, handing it to a ReportDesignSpace in preview state
 * and listing its pages as tabs. Each way of changing page (toolbar, Location menu, tab strip,
 * page number box) sets FReport.PageIndex and then calls UpdateReport. UpdateReport copies that
 * index back into the tab strip and number box. Lock/Unlock bracket those updates, and the tab and
 * number-box handlers check Locked, so the updates do not trigger a second page change. The zoom
 * list, scroll bars and mouse wheel move or scale the design space, then UpdateRuler lines the two
 * rulers up with it. Export entries come from the global filter registry, and each entry stores
 * its registry index.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Synelix.Report.Design
{
    /// <summary>
    /// class 报表预览窗体
    /// </summary>
    public class ReportPreviewForm : Synelix.Report.Design.PreviewForm
    {
        #region 字段
        /// <summary>
        /// 报表对象
        /// </summary>
        private GridReport FReport;

        private System.Windows.Forms.Splitter Splitter;
        private System.Windows.Forms.ToolStripButton ToolFile_First;
        private System.Windows.Forms.ToolStripButton ToolFile_Prior;
        private System.Windows.Forms.ToolStripButton ToolFile_Next;
        private System.Windows.Forms.ToolStripButton ToolFile_Last;
        private System.Windows.Forms.ToolStripButton ToolFile_Goto;

        private System.Windows.Forms.ToolStripMenuItem MenuFile_Open;
        private System.Windows.Forms.ToolStripMenuItem MenuFile_Save;
        private System.Windows.Forms.ToolStripMenuItem MenuFile_SaveAs;
        private System.Windows.Forms.ToolStripMenuItem MenuFile_Print;
        private System.Windows.Forms.ToolStripMenuItem MenuFile_Close;

        /// <summary>
        /// Draws the report pages; the scroll handlers move its Left/Top negative inside
        /// Panel_Report, and its ViewScale sets the ruler scale.
        /// </summary>
        private ReportDesignSpace DesignSpace;
        private System.Windows.Forms.Panel Panel_Report;
        private System.Windows.Forms.Panel Panel_Cient;
        private System.Windows.Forms.Panel Panel_DesignSpace;

        private System.Windows.Forms.ImageList ImageList;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem55;

        private System.Windows.Forms.StatusStrip MainStatusStrip;
        private System.Windows.Forms.ToolStrip Toolbar;
        //ruler
        private Synelix.Enterprise.Ruler Ruler_Left;
        private Synelix.Enterprise.Ruler Ruler_Top;
        /// <summary>
        /// Holds one tab per report page once LoadReport has run, and its SelectedIndex mirrors
        /// FReport.PageIndex; the three designer tabs are only placeholders that LoadReport clears.
        /// </summary>
        private System.Windows.Forms.TabControl Pages;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.VScrollBar ScrollBar_V;
        private System.Windows.Forms.HScrollBar ScrollBar_H;
        private System.Windows.Forms.MenuStrip MenuStrip_Main;
        private System.Windows.Forms.ToolStripMenuItem Menu_File;
        private System.Windows.Forms.ToolStripLabel ToolFile_LabelScale;
        private System.Windows.Forms.ToolStripButton ToolFile_Print;
        private System.Windows.Forms.ToolStripComboBox ToolFile_ComboBoxScale;
        /// <summary>
        /// Shows the page number counting from 1, while FReport.PageIndex counts from 0, so readers
        /// subtract 1 and UpdateReport adds 1.
        /// </summary>
        private Synelix.Enterprise.ToolStripNumericUpDown num_PageIndex;
        private System.Windows.Forms.ToolStripMenuItem Menu_Location;
        private System.Windows.Forms.ToolStripMenuItem Menu_Location_FirstPage;
        private System.Windows.Forms.ToolStripMenuItem Menu_Location_PriorPage;
        private System.Windows.Forms.ToolStripMenuItem Menu_Location_NextPage;
        private System.Windows.Forms.ToolStripMenuItem Menu_Location_LastPage;
        private System.Windows.Forms.ToolStripMenuItem Menu_Location_GotoPage;
        private System.Windows.Forms.ToolStripMenuItem Menu_Export;
        private System.Windows.Forms.ToolStripDropDownButton ToolButton_Export;
        private System.ComponentModel.IContainer components;
        #endregion

        #region 构造函数
        /// <summary>
        /// 预览窗体
        /// </summary>
        public ReportPreviewForm()
        {
            InitializeComponent();
            // Index 7 of the scale list is "100"; setting it raises SelectedIndexChanged, so
            // Report_Scale applies 100 percent and realigns the rulers before any report is bound.
            this.ToolFile_ComboBoxScale.SelectedIndex = 7;
            // Filters are added before a report exists; the export click handler checks FReport
            // before using it.
            this.LoadExportFilters();
        }

        /// <summary>
        /// 预览窗体
        /// </summary>
        public ReportPreviewForm(GridReport AReport)
        {
            InitializeComponent();
            this.ToolFile_ComboBoxScale.SelectedIndex = 7;
            this.LoadExportFilters();
            // Locked while LoadReport clears and refills the tabs and resets the number box
            // maximum, so the change events those raise do not alter PageIndex halfway through
            // setup.
            this.Lock();
            try
            {
                this.FReport = AReport;
                this.DesignSpace.Report = this.FReport;
                this.DesignSpace.State = DesignState.DataType.Preview;

                this.Ruler_Left.RulerScale = (float)(this.FReport.Scale / 100);
                this.Ruler_Top.RulerScale = (float)(this.FReport.Scale / 100);

                this.Text = "报表预览";
                if ((this.FReport.Title != null) && (this.FReport.Title.Length > 0))
                {
                    this.Text = this.Text + "--" + this.FReport.Title;
                }


                // Preview always opens on the first page; LoadReport then builds the tabs to
                // match.
                this.FReport.PageIndex = 0;
                this.LoadReport();
                this.DesignSpace.ViewScale = 100;
            }
            finally
            {
                this.Unlock();
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// Derives ruler scale from ViewScale, e.g. 150 gives 1.5. When the design space is
        /// scrolled past the panel edge (Left = -120), the ruler stays at the edge (offset 0) and
        /// its numbering starts at 120. When the space sits inside (Left = 40), the ruler shifts by
        /// 40 and starts at 0. The top ruler's offset adds Ruler_Left.Width (25 in the designer)
        /// because it spans the corner above the left ruler.
        /// </summary>
        private void UpdateRuler()
        {
            this.Ruler_Left.RulerScale = this.DesignSpace.ViewScale / 100f;
            this.Ruler_Top.RulerScale = this.DesignSpace.ViewScale / 100f;
            int vPanelLeft, vRulerLeft;
            if (this.DesignSpace.Left < 0)
            {
                vPanelLeft = 0;
                vRulerLeft = -this.DesignSpace.Left;
            }
            else
            {
                vPanelLeft = this.DesignSpace.Left;
                vRulerLeft = 0;
            }
            this.Ruler_Top.Offset = vPanelLeft + this.Ruler_Left.Width;
            this.Ruler_Top.Start = vRulerLeft;
            int vPanelTop, vRulerTop;
            if (this.DesignSpace.Top < 0)
            {
                vPanelTop = 0;
                vRulerTop = -this.DesignSpace.Top;
            }
            else
            {
                vPanelTop = this.DesignSpace.Top;
                vRulerTop = 0;
            }
            this.Ruler_Left.Offset = vPanelTop;
            this.Ruler_Left.Start = vRulerTop;
        }

        private void DesignSpace_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The mouse position is in DesignSpace client coordinates, so the ruler markers follow
            // the pointer in report space, not panel space.
            this.Ruler_Left.Position = e.Y;
            this.Ruler_Top.Position = e.X;
        }

        /// <summary>
        /// Acts only when no mouse button is held. With no modifier keys, the wheel moves the
        /// vertical bar one step, where Maximum 10 means ten steps over the full height. With Ctrl,
        /// it moves one entry in the zoom list; wheel up picks the smaller scale.
        /// </summary>
        private void DesignSpace_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.None)
            {
                if (System.Windows.Forms.Control.ModifierKeys == Keys.None)
                {
                    if (e.Delta > 0)
                    {
                        if (this.ScrollBar_V.Value > 0)
                        {
                            this.ScrollBar_V.Value -= 1;
                        }
                        // Setting Value in code does not raise the Scroll event, so the handler is
                        // called directly to move the design space.
                        this.ScrollBar_V_Scroll(ScrollBar_V, new ScrollEventArgs(ScrollEventType.SmallDecrement, this.ScrollBar_V.Value));
                    }
                    if (e.Delta < 0)
                    {
                        if (this.ScrollBar_V.Value < this.ScrollBar_V.Maximum)
                        {
                            this.ScrollBar_V.Value += 1;
                        }
                        this.ScrollBar_V_Scroll(ScrollBar_V, new ScrollEventArgs(ScrollEventType.SmallIncrement, this.ScrollBar_V.Value));
                    }
                }
                if (System.Windows.Forms.Control.ModifierKeys == Keys.Control)
                {
                    if (e.Delta > 0)
                    {
                        if (this.ToolFile_ComboBoxScale.SelectedIndex > 0)
                        {
                            this.ToolFile_ComboBoxScale.SelectedIndex -= 1;
                        }
                        // Called even when the index is already at either end, which just
                        // reapplies the current scale.
                        this.Report_Scale(ToolFile_ComboBoxScale, new EventArgs());
                    }
                    if (e.Delta < 0)
                    {
                        if (this.ToolFile_ComboBoxScale.SelectedIndex < this.ToolFile_ComboBoxScale.Items.Count - 1)
                        {
                            this.ToolFile_ComboBoxScale.SelectedIndex += 1;
                        }
                        this.Report_Scale(ToolFile_ComboBoxScale, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// 重置
        /// </summary>
        protected void UpdateReport()
        {
            // Copies the model's page index to the controls while locked, so the number box and
            // tab handlers ignore the changes they cause. It then refreshes the design space
            // layout and repaints both rulers.
            if (!object.ReferenceEquals(FReport, null))
            {
                this.Lock();
                try
                {
                    this.num_PageIndex.Value = FReport.PageIndex + 1;
                    this.Pages.SelectedIndex = FReport.PageIndex;
                    this.DesignSpace.AdjustAppearance();
                    this.Ruler_Left.Invalidate();
                    this.Ruler_Top.Invalidate();
                }
                finally
                {
                    this.Unlock();
                }
            }
        }
        /// <summary>
        /// 启示预览窗体
        /// </summary>
        public override void ShowPreview(GridReport AReport, Form PF = null)
        {
            this.Lock();
            try
            {
                this.FReport = AReport;
                this.DesignSpace.Report = this.FReport;
                this.DesignSpace.State = DesignState.DataType.Preview;

                this.Ruler_Left.RulerScale = (float)(this.FReport.Scale / 100);
                this.Ruler_Top.RulerScale = (float)(this.FReport.Scale / 100);

                this.Text = "报表预览";
                if ((this.FReport.Title != null) && (this.FReport.Title.Length > 0))
                {
                    this.Text = this.Text + "--" + this.FReport.Title;
                }


                this.FReport.PageIndex = 0;
                this.LoadReport();
                this.DesignSpace.ViewScale = 100;
            }
            finally
            {
                this.Unlock();
            }
            if (object.ReferenceEquals(PF, null))
            {
                this.ShowDialog();
            }
            else
            {
                this.ShowDialog(PF);
            }
        }

        /// <summary>
        /// 加载
        /// </summary>
        public void LoadReport()
        {
            // Rebuilds the tabs from the report's page list, captioning each with the page's
            // ToString, and caps the number box at the page count. For example, 3 pages give tabs
            // 0–2 and a maximum of 3. Callers lock around it.
            if (!object.ReferenceEquals(FReport, null))
            {
                Pages.TabPages.Clear();
                for (int vPageIndex = 0; vPageIndex < FReport.Pages.Count; vPageIndex++)
                {
                    Pages.TabPages.Add(FReport.Pages[vPageIndex].ToString());
                }
                this.num_PageIndex.Maximum = FReport.Pages.Count;
            }
        }
        #endregion

        #region 事件
        private void ReportPreviewForm_Shown(object sender, EventArgs e)
        {
            // Syncs the tab and number box with the current page once the window is visible.
            this.UpdateReport();
        }

        private void Report_Scale(object sender, EventArgs e)
        {
            // The list holds only whole numbers and the DropDownList style allows no free text, so
            // Text always parses. TextChanged and SelectedIndexChanged both route here.
            int vViewScale = int.Parse(this.ToolFile_ComboBoxScale.Text);
            this.DesignSpace.ViewScale = vViewScale;
            this.UpdateRuler();
        }

        private void ScrollBar_V_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // Maps the bar value to a negative offset. With Height 1000, Maximum 10 and NewValue
            // 3, this gives Top = -300. Multiplying before dividing keeps integer precision, and
            // value 0 restores Top 0.
            this.DesignSpace.Top = -this.DesignSpace.Height * e.NewValue / this.ScrollBar_V.Maximum;
            this.UpdateRuler();
        }

        private void ScrollBar_H_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // Same mapping as the vertical bar, applied to Left and Width.
            this.DesignSpace.Left = -this.DesignSpace.Width * e.NewValue / this.ScrollBar_H.Maximum;
            this.UpdateRuler();
        }

        private void Page_First_Click(object sender, EventArgs e)
        {
            if (!object.ReferenceEquals(FReport, null))
            {
                FReport.PageIndex = 0;
                this.UpdateReport();
            }
        }

        private void Page_Last_Click(object sender, EventArgs e)
        {
            if (!object.ReferenceEquals(FReport, null))
            {
                // The last page index is PageCount - 1; for 5 pages it is 4.
                FReport.PageIndex = FReport.PageCount - 1;
                this.UpdateReport();
            }
        }

        private void Page_Goto_Click(object sender, EventArgs e)
        {
            if (!object.ReferenceEquals(FReport, null))
            {
                // Converts the one-based box value to the zero-based PageIndex.
                FReport.PageIndex = (int)num_PageIndex.Value - 1;
                this.UpdateReport();
            }
        }

        private void Page_Prior_Click(object sender, EventArgs e)
        {
            if (!object.ReferenceEquals(FReport, null))
            {
                FReport.PageIndex = FReport.PageIndex - 1;
                this.UpdateReport();
            }
        }

        private void Page_Next_Click(object sender, EventArgs e)
        {
            if (!object.ReferenceEquals(FReport, null))
            {
                FReport.PageIndex = FReport.PageIndex + 1;
                this.UpdateReport();
            }
        }

        private void Pages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Locked test ignores selection changes made by LoadReport and UpdateReport
            // themselves.
            if (!object.ReferenceEquals(FReport, null) & !this.Locked)
            {
                FReport.PageIndex = Pages.SelectedIndex;
                this.UpdateReport();
            }
        }

        private void num_PageIndex_ValueChanged(object sender, EventArgs e)
        {
            if (!object.ReferenceEquals(FReport, null) & !this.Locked)
            {
                FReport.PageIndex = (int)num_PageIndex.Value - 1;
                this.UpdateReport();
            }
        }
        #endregion
        #region 过滤器

        /// <summary>
        /// 加载过滤器
        /// </summary>     
        public void LoadExportFilters()
        {
            //循环全局报表过滤器
            for (int vFilterIndex = 0; vFilterIndex < Synelix.Report.ReportGlobal.FilterRegistry.Count; vFilterIndex++)
            {
                // Each filter gets two separate items, because a ToolStripItem belongs to only one
                // owner and adding it to a second collection would move it out of the first.
                ToolStripMenuItem vToolMenu = new ToolStripMenuItem();
                vToolMenu.Name = "ToolButton_Export_" + Synelix.Report.ReportGlobal.FilterRegistry[vFilterIndex].FilterName;
                vToolMenu.Text = "导出&" + Synelix.Report.ReportGlobal.FilterRegistry[vFilterIndex].DocumentName;
                vToolMenu.Image = Synelix.Report.ReportGlobal.FilterRegistry[vFilterIndex].Image;
                // The tag stores the registry position, and the click handler looks the filter up
                // again by that position. This depends on the registry keeping the same order
                // after the menus are built.
                vToolMenu.Tag = vFilterIndex;
                vToolMenu.Click += new System.EventHandler(this.ToolButton_Export_Filter_Click);
                ToolButton_Export.DropDownItems.Add(vToolMenu);

                ToolStripMenuItem vMenu = new ToolStripMenuItem();
                vMenu.Name = "ToolButton_Export_" + Synelix.Report.ReportGlobal.FilterRegistry[vFilterIndex].FilterName;
                vMenu.Text = "导出&" + Synelix.Report.ReportGlobal.FilterRegistry[vFilterIndex].DocumentName;
                vMenu.Image = Synelix.Report.ReportGlobal.FilterRegistry[vFilterIndex].Image;
                vMenu.Tag = vFilterIndex;
                vMenu.Click += new System.EventHandler(this.ToolButton_Export_Filter_Click);
                Menu_Export.DropDownItems.Add(vMenu);
            }
        }

        private void ToolButton_Export_Filter_Click(object sender, EventArgs e)
        {
            if (!object.ReferenceEquals(FReport, null))
            {
                if (sender is System.Windows.Forms.ToolStripMenuItem)
                {
                    System.Windows.Forms.ToolStripMenuItem vMenu = (sender as System.Windows.Forms.ToolStripMenuItem);
                    Filter.FilterRegistryItem vItem = Synelix.Report.ReportGlobal.FilterRegistry[Convert.ToInt32(vMenu.Tag.ToString())];
                    // A new filter instance is made for each click and disposed once its dialog
                    // returns; the cast picks the ShowDialog overload that takes a Form.
                    using (Filter.ReportFilter vFilter = vItem.CreateInstance())
                    {
                        vFilter.Report = FReport;
                        vFilter.ShowDialog((Form)null);
                    }
                }
            }
        }
        #endregion

        #region 事件
        private void MenuFile_Open_Click(object sender, EventArgs e)
        {
            if (!object.ReferenceEquals(FReport, null))
            {
                // Reloads the report content, goes back to page 0 and rebuilds the tabs while
                // locked. UpdateReport runs after Unlock and takes its own lock.
                this.Lock();
                try
                {
                    FReport.LoadFromFile();
                    this.FReport.PageIndex = 0;
                    this.LoadReport();
                }
                finally
                {
                    this.Unlock();
                }
                this.UpdateReport();
            }
        }
        private void ReportPreviewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaches the report from the design space when the window closes, so the design
            // space no longer holds it.
            this.DesignSpace.Report = null;
        }

        private void MenuFile_Save_Click(object sender, EventArgs e)
        {
            // Save, Save As and Print pass straight to the bound report.
            this.FReport.SaveToFile();
        }

        private void MenuFile_SaveAs_Click(object sender, EventArgs e)
        {
            FReport.SaveAs();
        }

        private void MenuFile_Print_Click(object sender, EventArgs e)
        {
            // Shared by the Print menu item and the toolbar Print button.
            FReport.ShowPrint(this, true);
        }

        private void MenuFile_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Release
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components such as the ImageList when disposing explicitly; then
            // the base form cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// Builds the layout. Panel_Cient holds the tab strip, both scroll bars and
        /// Panel_DesignSpace. Panel_DesignSpace holds the two rulers and Panel_Report, which
        /// contains DesignSpace. The toolbar buttons and Location menu items share the same page
        /// handlers. Both scroll bars have Maximum 10 and LargeChange 1, which the scroll
        /// arithmetic relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Synelix.Report.Design.ReportPreviewForm));
            this.Panel_Report = new System.Windows.Forms.Panel();
            this.DesignSpace = new Synelix.Report.Design.ReportDesignSpace();
            this.Panel_Cient = new System.Windows.Forms.Panel();
            this.Panel_DesignSpace = new System.Windows.Forms.Panel();
            this.Ruler_Left = new Synelix.Enterprise.Ruler();
            this.Ruler_Top = new Synelix.Enterprise.Ruler();
            this.Pages = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ScrollBar_V = new System.Windows.Forms.VScrollBar();
            this.ScrollBar_H = new System.Windows.Forms.HScrollBar();
            this.Splitter = new System.Windows.Forms.Splitter();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolFile_LabelScale = new System.Windows.Forms.ToolStripLabel();
            this.ToolFile_Print = new System.Windows.Forms.ToolStripButton();
            this.ToolFile_ComboBoxScale = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.Toolbar = new System.Windows.Forms.ToolStrip();
            this.ToolFile_First = new System.Windows.Forms.ToolStripButton();
            this.ToolFile_Prior = new System.Windows.Forms.ToolStripButton();
            this.ToolFile_Next = new System.Windows.Forms.ToolStripButton();
            this.ToolFile_Last = new System.Windows.Forms.ToolStripButton();
            this.ToolFile_Goto = new System.Windows.Forms.ToolStripButton();
            this.num_PageIndex = new Synelix.Enterprise.ToolStripNumericUpDown();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolButton_Export = new System.Windows.Forms.ToolStripDropDownButton();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.MenuFile_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFile_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem55 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuFile_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.MainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.MenuFile_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStrip_Main = new System.Windows.Forms.MenuStrip();
            this.Menu_File = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFile_Close = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Location = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Location_FirstPage = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Location_PriorPage = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Location_NextPage = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Location_LastPage = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Location_GotoPage = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Export = new System.Windows.Forms.ToolStripMenuItem();
            this.Panel_Report.SuspendLayout();
            this.Panel_Cient.SuspendLayout();
            this.Panel_DesignSpace.SuspendLayout();
            this.Pages.SuspendLayout();
            this.Toolbar.SuspendLayout();
            this.MenuStrip_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel_Report
            // 
            this.Panel_Report.Controls.Add(this.DesignSpace);
            this.Panel_Report.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Report.Location = new System.Drawing.Point(25, 25);
            this.Panel_Report.Name = "Panel_Report";
            this.Panel_Report.Size = new System.Drawing.Size(904, 393);
            this.Panel_Report.TabIndex = 77;
            // 
            // DesignSpace
            // 
            this.DesignSpace.BackColor = System.Drawing.Color.White;
            this.DesignSpace.ForeColor = System.Drawing.Color.Transparent;
            this.DesignSpace.Location = new System.Drawing.Point(0, 0);
            this.DesignSpace.Name = "DesignSpace";
            this.DesignSpace.Report = null;
            this.DesignSpace.Size = new System.Drawing.Size(314, 363);
            this.DesignSpace.State = Synelix.Report.Design.DesignState.DataType.Design;
            this.DesignSpace.TabIndex = 64;
            this.DesignSpace.ViewScale = 100;
            this.DesignSpace.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.DesignSpace_MouseWheel);
            this.DesignSpace.MouseMove += new MouseEventHandler(this.DesignSpace_MouseMove);
            // 
            // Panel_Cient
            // 
            this.Panel_Cient.BackColor = System.Drawing.Color.Gray;
            this.Panel_Cient.Controls.Add(this.Panel_DesignSpace);
            this.Panel_Cient.Controls.Add(this.Pages);
            this.Panel_Cient.Controls.Add(this.ScrollBar_V);
            this.Panel_Cient.Controls.Add(this.ScrollBar_H);
            this.Panel_Cient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Cient.Location = new System.Drawing.Point(0, 50);
            this.Panel_Cient.Name = "Panel_Cient";
            this.Panel_Cient.Size = new System.Drawing.Size(946, 459);
            this.Panel_Cient.TabIndex = 52;
            // 
            // Panel_DesignSpace
            // 
            this.Panel_DesignSpace.BackColor = System.Drawing.Color.Gray;
            this.Panel_DesignSpace.Controls.Add(this.Panel_Report);
            this.Panel_DesignSpace.Controls.Add(this.Ruler_Left);
            this.Panel_DesignSpace.Controls.Add(this.Ruler_Top);
            this.Panel_DesignSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_DesignSpace.Location = new System.Drawing.Point(0, 24);
            this.Panel_DesignSpace.Name = "Panel_DesignSpace";
            this.Panel_DesignSpace.Size = new System.Drawing.Size(929, 418);
            this.Panel_DesignSpace.TabIndex = 82;
            // 
            // Ruler_Left
            // 
            this.Ruler_Left.BackColor = System.Drawing.Color.Gray;
            this.Ruler_Left.BarColor = System.Drawing.Color.Empty;
            this.Ruler_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.Ruler_Left.GraduationColor = System.Drawing.Color.Gold;
            this.Ruler_Left.Location = new System.Drawing.Point(0, 25);
            this.Ruler_Left.Name = "Ruler_Left";
            this.Ruler_Left.Offset = 0;
            this.Ruler_Left.RulerScale = 1F;
            this.Ruler_Left.Size = new System.Drawing.Size(25, 393);
            this.Ruler_Left.Start = 0;
            this.Ruler_Left.TabIndex = 69;
            // 
            // Ruler_Top
            // 
            this.Ruler_Top.BackColor = System.Drawing.Color.Gray;
            this.Ruler_Top.BarColor = System.Drawing.Color.Empty;
            this.Ruler_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.Ruler_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Ruler_Top.GraduationColor = System.Drawing.Color.Gold;
            this.Ruler_Top.Location = new System.Drawing.Point(0, 0);
            this.Ruler_Top.Name = "Ruler_Top";
            this.Ruler_Top.Offset = 25;
            this.Ruler_Top.RulerScale = 1F;
            this.Ruler_Top.Size = new System.Drawing.Size(929, 25);
            this.Ruler_Top.Start = 0;
            this.Ruler_Top.TabIndex = 67;
            // 
            // Pages
            // 
            this.Pages.Controls.Add(this.tabPage1);
            this.Pages.Controls.Add(this.tabPage2);
            this.Pages.Controls.Add(this.tabPage3);
            this.Pages.Dock = System.Windows.Forms.DockStyle.Top;
            this.Pages.Location = new System.Drawing.Point(0, 0);
            this.Pages.Name = "Pages";
            this.Pages.SelectedIndex = 0;
            this.Pages.Size = new System.Drawing.Size(929, 24);
            this.Pages.TabIndex = 77;
            this.Pages.SelectedIndexChanged += new System.EventHandler(this.Pages_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(921, 0);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(921, 0);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(921, 0);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // ScrollBar_V
            // 
            this.ScrollBar_V.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ScrollBar_V.Dock = System.Windows.Forms.DockStyle.Right;
            this.ScrollBar_V.LargeChange = 1;
            this.ScrollBar_V.Location = new System.Drawing.Point(929, 0);
            this.ScrollBar_V.Maximum = 10;
            this.ScrollBar_V.Name = "ScrollBar_V";
            this.ScrollBar_V.Size = new System.Drawing.Size(17, 442);
            this.ScrollBar_V.TabIndex = 76;
            this.ScrollBar_V.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollBar_V_Scroll);
            // 
            // ScrollBar_H
            // 
            this.ScrollBar_H.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ScrollBar_H.LargeChange = 1;
            this.ScrollBar_H.Location = new System.Drawing.Point(0, 442);
            this.ScrollBar_H.Maximum = 10;
            this.ScrollBar_H.Name = "ScrollBar_H";
            this.ScrollBar_H.Size = new System.Drawing.Size(946, 17);
            this.ScrollBar_H.TabIndex = 75;
            this.ScrollBar_H.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollBar_H_Scroll);
            // 
            // Splitter
            // 
            this.Splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.Splitter.Location = new System.Drawing.Point(946, 50);
            this.Splitter.Name = "Splitter";
            this.Splitter.Size = new System.Drawing.Size(3, 459);
            this.Splitter.TabIndex = 50;
            this.Splitter.TabStop = false;
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolFile_LabelScale
            // 
            this.ToolFile_LabelScale.Name = "ToolFile_LabelScale";
            this.ToolFile_LabelScale.Size = new System.Drawing.Size(32, 22);
            this.ToolFile_LabelScale.Text = "比例";
            // 
            // ToolFile_Print
            // 
            this.ToolFile_Print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolFile_Print.Name = "ToolFile_Print";
            this.ToolFile_Print.Size = new System.Drawing.Size(36, 22);
            this.ToolFile_Print.Text = "打印";
            this.ToolFile_Print.Click += new System.EventHandler(this.MenuFile_Print_Click);
            // 
            // ToolFile_ComboBoxScale
            // 
            this.ToolFile_ComboBoxScale.AutoSize = false;
            this.ToolFile_ComboBoxScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ToolFile_ComboBoxScale.DropDownWidth = 50;
            this.ToolFile_ComboBoxScale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ToolFile_ComboBoxScale.Items.AddRange(new object[] {
            "25",
            "30",
            "40",
            "50",
            "75",
            "80",
            "90",
            "100",
            "120",
            "150",
            "200",
            "250",
            "300",
            "350",
            "400",
            "450",
            "500"});
            this.ToolFile_ComboBoxScale.MaxDropDownItems = 30;
            this.ToolFile_ComboBoxScale.Name = "ToolFile_ComboBoxScale";
            this.ToolFile_ComboBoxScale.Size = new System.Drawing.Size(45, 25);
            this.ToolFile_ComboBoxScale.SelectedIndexChanged += new System.EventHandler(this.Report_Scale);
            this.ToolFile_ComboBoxScale.TextChanged += new System.EventHandler(this.Report_Scale);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // Toolbar
            // 
            this.Toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolFile_Print,
            this.toolStripSeparator6,
            this.ToolFile_LabelScale,
            this.ToolFile_ComboBoxScale,
            this.toolStripSeparator8,
            this.ToolFile_First,
            this.ToolFile_Prior,
            this.ToolFile_Next,
            this.ToolFile_Last,
            this.ToolFile_Goto,
            this.num_PageIndex,
            this.toolStripSeparator7,
            this.ToolButton_Export});
            this.Toolbar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.Toolbar.Location = new System.Drawing.Point(0, 25);
            this.Toolbar.Name = "Toolbar";
            this.Toolbar.Size = new System.Drawing.Size(949, 25);
            this.Toolbar.TabIndex = 48;
            this.Toolbar.Text = "toolStrip1";
            // 
            // ToolFile_First
            // 
            this.ToolFile_First.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolFile_First.Name = "ToolFile_First";
            this.ToolFile_First.Size = new System.Drawing.Size(36, 22);
            this.ToolFile_First.Text = "首页";
            this.ToolFile_First.Click += new System.EventHandler(this.Page_First_Click);
            // 
            // ToolFile_Prior
            // 
            this.ToolFile_Prior.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ToolFile_Prior.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolFile_Prior.Name = "ToolFile_Prior";
            this.ToolFile_Prior.Size = new System.Drawing.Size(36, 22);
            this.ToolFile_Prior.Text = "上页";
            this.ToolFile_Prior.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolFile_Prior.Click += new System.EventHandler(this.Page_Prior_Click);
            // 
            // ToolFile_Next
            // 
            this.ToolFile_Next.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ToolFile_Next.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolFile_Next.Name = "ToolFile_Next";
            this.ToolFile_Next.Size = new System.Drawing.Size(36, 22);
            this.ToolFile_Next.Text = "下页";
            this.ToolFile_Next.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ToolFile_Next.Click += new System.EventHandler(this.Page_Next_Click);
            // 
            // ToolFile_Last
            // 
            this.ToolFile_Last.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolFile_Last.Name = "ToolFile_Last";
            this.ToolFile_Last.Size = new System.Drawing.Size(36, 22);
            this.ToolFile_Last.Text = "末页";
            this.ToolFile_Last.Click += new System.EventHandler(this.Page_Last_Click);
            // 
            // ToolFile_Goto
            // 
            this.ToolFile_Goto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolFile_Goto.Name = "ToolFile_Goto";
            this.ToolFile_Goto.Size = new System.Drawing.Size(48, 22);
            this.ToolFile_Goto.Text = "指定页";
            this.ToolFile_Goto.Click += new System.EventHandler(this.Page_Goto_Click);
            // 
            // num_PageIndex
            // 
            this.num_PageIndex.AutoSize = false;
            this.num_PageIndex.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.num_PageIndex.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_PageIndex.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.num_PageIndex.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.num_PageIndex.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.num_PageIndex.MergeIndex = 1;
            this.num_PageIndex.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_PageIndex.Name = "num_PageIndex";
            this.num_PageIndex.NumericUpDownAutoSize = false;
            this.num_PageIndex.NumericUpDownFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.num_PageIndex.NumericUpDownHeight = 21;
            this.num_PageIndex.NumericUpDownHorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_PageIndex.NumericUpDownLocation = new System.Drawing.Point(328, 2);
            this.num_PageIndex.NumericUpDownWidth = 40;
            this.num_PageIndex.Size = new System.Drawing.Size(40, 21);
            this.num_PageIndex.Text = "1";
            this.num_PageIndex.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_PageIndex.ValueChanged += new System.EventHandler(this.num_PageIndex_ValueChanged);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolButton_Export
            // 
            this.ToolButton_Export.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolButton_Export.Name = "ToolButton_Export";
            this.ToolButton_Export.Size = new System.Drawing.Size(45, 22);
            this.ToolButton_Export.Text = "导出";
            // 
            // ImageList
            // 
            this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
            this.ImageList.TransparentColor = System.Drawing.Color.Fuchsia;
            this.ImageList.Images.SetKeyName(0, "File_Print.bmp");
            this.ImageList.Images.SetKeyName(1, "Page.bmp");
            // 
            // MenuFile_Print
            // 
            this.MenuFile_Print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuFile_Print.Name = "MenuFile_Print";
            this.MenuFile_Print.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.MenuFile_Print.Size = new System.Drawing.Size(165, 22);
            this.MenuFile_Print.Text = "打印(&P)";
            this.MenuFile_Print.Click += new System.EventHandler(this.MenuFile_Print_Click);
            // 
            // MenuFile_SaveAs
            // 
            this.MenuFile_SaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuFile_SaveAs.Name = "MenuFile_SaveAs";
            this.MenuFile_SaveAs.Size = new System.Drawing.Size(165, 22);
            this.MenuFile_SaveAs.Text = "另存(&A)...";
            this.MenuFile_SaveAs.Click += new System.EventHandler(this.MenuFile_SaveAs_Click);
            // 
            // toolStripMenuItem55
            // 
            this.toolStripMenuItem55.Name = "toolStripMenuItem55";
            this.toolStripMenuItem55.Size = new System.Drawing.Size(162, 6);
            // 
            // MenuFile_Save
            // 
            this.MenuFile_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MenuFile_Save.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.MenuFile_Save.Name = "MenuFile_Save";
            this.MenuFile_Save.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.MenuFile_Save.Size = new System.Drawing.Size(165, 22);
            this.MenuFile_Save.Text = "保存(&S)";
            this.MenuFile_Save.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.MenuFile_Save.Click += new System.EventHandler(this.MenuFile_Save_Click);
            // 
            // MainStatusStrip
            // 
            this.MainStatusStrip.Location = new System.Drawing.Point(0, 509);
            this.MainStatusStrip.Name = "MainStatusStrip";
            this.MainStatusStrip.Size = new System.Drawing.Size(949, 22);
            this.MainStatusStrip.TabIndex = 46;
            this.MainStatusStrip.Text = "statusStrip1";
            // 
            // MenuFile_Open
            // 
            this.MenuFile_Open.Name = "MenuFile_Open";
            this.MenuFile_Open.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.MenuFile_Open.Size = new System.Drawing.Size(165, 22);
            this.MenuFile_Open.Text = "打开(&O)";
            this.MenuFile_Open.Click += new System.EventHandler(this.MenuFile_Open_Click);
            // 
            // MenuStrip_Main
            // 
            this.MenuStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_File,
            this.Menu_Location,
            this.Menu_Export});
            this.MenuStrip_Main.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip_Main.Name = "MenuStrip_Main";
            this.MenuStrip_Main.Size = new System.Drawing.Size(949, 25);
            this.MenuStrip_Main.TabIndex = 47;
            this.MenuStrip_Main.Text = "menuStrip1";
            // 
            // Menu_File
            // 
            this.Menu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFile_Open,
            this.MenuFile_Save,
            this.MenuFile_SaveAs,
            this.MenuFile_Print,
            this.toolStripMenuItem55,
            this.MenuFile_Close});
            this.Menu_File.Name = "Menu_File";
            this.Menu_File.Size = new System.Drawing.Size(58, 21);
            this.Menu_File.Text = "文件(&F)";
            // 
            // MenuFile_Close
            // 
            this.MenuFile_Close.Name = "MenuFile_Close";
            this.MenuFile_Close.Size = new System.Drawing.Size(165, 22);
            this.MenuFile_Close.Text = "关闭(&X)";
            this.MenuFile_Close.Click += new System.EventHandler(this.MenuFile_Close_Click);
            // 
            // Menu_Location
            // 
            this.Menu_Location.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Location_FirstPage,
            this.Menu_Location_PriorPage,
            this.Menu_Location_NextPage,
            this.Menu_Location_LastPage,
            this.Menu_Location_GotoPage});
            this.Menu_Location.Name = "Menu_Location";
            this.Menu_Location.Size = new System.Drawing.Size(58, 21);
            this.Menu_Location.Text = "定位(&L)";
            // 
            // Menu_Location_FirstPage
            // 
            this.Menu_Location_FirstPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_Location_FirstPage.Name = "Menu_Location_FirstPage";
            this.Menu_Location_FirstPage.ShortcutKeyDisplayString = "Ctrl+Home";
            this.Menu_Location_FirstPage.Size = new System.Drawing.Size(172, 22);
            this.Menu_Location_FirstPage.Text = "首页";
            this.Menu_Location_FirstPage.Click += new System.EventHandler(this.Page_First_Click);
            // 
            // Menu_Location_PriorPage
            // 
            this.Menu_Location_PriorPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_Location_PriorPage.Name = "Menu_Location_PriorPage";
            this.Menu_Location_PriorPage.ShortcutKeyDisplayString = "PageUp";
            this.Menu_Location_PriorPage.Size = new System.Drawing.Size(172, 22);
            this.Menu_Location_PriorPage.Text = "上页";
            this.Menu_Location_PriorPage.Click += new System.EventHandler(this.Page_Prior_Click);
            // 
            // Menu_Location_NextPage
            // 
            this.Menu_Location_NextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_Location_NextPage.Name = "Menu_Location_NextPage";
            this.Menu_Location_NextPage.ShortcutKeyDisplayString = "PageDown";
            this.Menu_Location_NextPage.Size = new System.Drawing.Size(172, 22);
            this.Menu_Location_NextPage.Text = "下页";
            this.Menu_Location_NextPage.Click += new System.EventHandler(this.Page_Next_Click);
            // 
            // Menu_Location_LastPage
            // 
            this.Menu_Location_LastPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_Location_LastPage.Name = "Menu_Location_LastPage";
            this.Menu_Location_LastPage.ShortcutKeyDisplayString = "Ctrl+End";
            this.Menu_Location_LastPage.Size = new System.Drawing.Size(172, 22);
            this.Menu_Location_LastPage.Text = "末页";
            this.Menu_Location_LastPage.Click += new System.EventHandler(this.Page_Last_Click);
            // 
            // Menu_Location_GotoPage
            // 
            this.Menu_Location_GotoPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Menu_Location_GotoPage.Name = "Menu_Location_GotoPage";
            this.Menu_Location_GotoPage.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.Menu_Location_GotoPage.Size = new System.Drawing.Size(172, 22);
            this.Menu_Location_GotoPage.Text = "指定页";
            this.Menu_Location_GotoPage.Click += new System.EventHandler(this.Page_Goto_Click);
            // 
            // Menu_Export
            // 
            this.Menu_Export.Name = "Menu_Export";
            this.Menu_Export.Size = new System.Drawing.Size(59, 21);
            this.Menu_Export.Text = "导出(&E)";
            // 
            // ReportPreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(949, 531);
            this.Controls.Add(this.Panel_Cient);
            this.Controls.Add(this.Splitter);
            this.Controls.Add(this.Toolbar);
            this.Controls.Add(this.MainStatusStrip);
            this.Controls.Add(this.MenuStrip_Main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReportPreviewForm";
            this.Text = "打印预览";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReportPreviewForm_FormClosed);
            this.Shown += new System.EventHandler(this.ReportPreviewForm_Shown);
            this.Panel_Report.ResumeLayout(false);
            this.Panel_Cient.ResumeLayout(false);
            this.Panel_DesignSpace.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.Toolbar.ResumeLayout(false);
            this.Toolbar.PerformLayout();
            this.MenuStrip_Main.ResumeLayout(false);
            this.MenuStrip_Main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
