/*
 * Drives a dock panel that previews and edits a report cell's borders and fill before they reach
 * the report. On selection change, the selected cell's frame, fill and page background are copied
 * into the DesignFrame preview. The toolbar buttons and color pickers then change only that
 * preview. The pending state is the preview's Frames, LineColor and FrameColor, which the side
 * buttons read from the style list and width box at click time. Nothing reaches the report until
 * DoApplySet passes Frames and FrameColor to ReportCommand.SetFrame.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Synelix.Report;

namespace Synelix.Report.Design
{
    /// <summary>
    /// A side counts as absent when its Style is DashStyle.Custom, which is the cast of the sixth
    /// list entry (index 5). Each toggle handler tests for that value to decide whether to switch a
    /// side on or off.
    /// </summary>
    public class FrameDesignForm : DesignToolForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_Frame_Fill;
        private LineListBox lineListBox_LineStyle;
        private System.Windows.Forms.Panel panel_FillColor;
        private System.Windows.Forms.Button button_FillColor;
        private System.Windows.Forms.Panel panel_BackColor;
        private System.Windows.Forms.Label label_FillColor;
        private System.Windows.Forms.Panel panel_Line;
        private System.Windows.Forms.Button button_LineColor;
        private System.Windows.Forms.Panel panel_LineColor;
        private System.Windows.Forms.Label label_LineColor;
        private System.Windows.Forms.Panel panel_LineWidth;
        private System.Windows.Forms.NumericUpDown num_LineWidth;
        private System.Windows.Forms.Label Label_LineWidth;
        private System.Windows.Forms.Panel panel_LineStyle;
        private System.Windows.Forms.Label label_LineStyle;
        private System.Windows.Forms.ToolStrip toolStrip_Frame;
        private System.Windows.Forms.ToolStripButton Button_Frame_All;
        private System.Windows.Forms.ToolStripButton Button_Frame_None;
        private System.Windows.Forms.ToolStripButton Button_Frame_Left;
        private System.Windows.Forms.ToolStripButton Button_Frame_Top;
        private System.Windows.Forms.ToolStripButton Button_Frame_Right;
        private System.Windows.Forms.ToolStripButton Button_Frame_Bottom;
        private System.Windows.Forms.ToolStripButton Button_Frame_LeftDiagonal;
        private System.Windows.Forms.ToolStripButton Button_Frame_RightDiagonal;
        /// <summary>
        /// Holds every pending edit: Frames per side, LineColor for sides switched on next,
        /// FrameColor for the fill and BackColor for the preview surround. The handlers call
        /// Invalidate after each change so the preview repaints.
        /// </summary>
        private DesignFrame DesignFrame;
        private Button button_ApplyFillColor;

        public FrameDesignForm() : base()
        {
            InitializeComponent();

            // Unlike the full constructor, this one selects no list item, so SelectedIndex keeps
            // the list's default until the user picks a style.
            this.FirstControl = this.lineListBox_LineStyle;
        }

        /// <summary>
        /// The base constructor receives the report, design space and command objects that later
        /// supply the Report, DesignSpace and ReportCommand properties used by the handlers.
        /// </summary>
        public FrameDesignForm(Form DockForm,
            TabControl DockControl,
            GridReport report,
            ReportDesignSpace designspace,
            ReportCommand command)
            : base(DockForm, DockControl, report, designspace, command)
        {
            InitializeComponent();

            this.FirstControl = this.lineListBox_LineStyle;

            // The fill swatch starts from the preview's BackColor, which InitializeComponent set
            // to White, not from FrameColor. Pressing the apply-fill button before picking a color
            // therefore copies that background into FrameColor.
            this.panel_BackColor.BackColor = this.DesignFrame.BackColor;
            this.panel_LineColor.BackColor = this.DesignFrame.LineColor.Color;
            // Index 0 casts to DashStyle.Solid and the width box defaults to 1, so the first side
            // switched on is a solid, 1-wide line.
            this.lineListBox_LineStyle.SelectedIndex = 0;
            this.num_LineWidth.Value = 1;

        }

        /// <summary>
        /// Returns early when there is no page or no selected cell, leaving the preview as it was.
        /// </summary>
        protected override void ReportSelectionChanged(object sender, EventArgs e)
        {
            if (object.ReferenceEquals(this.Report.Page, null)
                || object.ReferenceEquals(this.Report.Page.SelectedCell, null))
            {
                return;
            }
            // Assign loads the cell's frame into the preview's Frames, and the cell's BackColor
            // becomes the pending fill. Later clicks then edit a copy seeded from the current
            // cell.
            this.DesignFrame.Frames.Assign(this.Report.Page.SelectedCell.Frame);
            this.DesignFrame.FrameColor = this.Report.Page.SelectedCell.BackColor;

            // A Transparent page background falls back to the design space's background, so the
            // preview surround matches what shows behind the page.
            if (this.Report.Page.BackColor == ReportColor.Transparent)
            {
                this.DesignFrame.BackColor = this.DesignSpace.BackColor;

            }
            else
            {
                this.DesignFrame.BackColor = this.Report.Page.BackColor.Color;
            }
            

            this.DesignFrame.Invalidate();

        }

        /// <summary>
        /// Sets all four outer sides from the current controls at once; the diagonals are left as
        /// they are. For example, list index 2 with width 3 gives each side DashStyle.Dot, Width 3
        /// and the preview's LineColor.
        /// </summary>
        private void Button_Frame_All_Click(object sender, EventArgs e)
        {
            this.DesignFrame.Frames.Left.Style = (DashStyle)this.lineListBox_LineStyle.SelectedIndex;
            this.DesignFrame.Frames.Left.Width = (int)this.num_LineWidth.Value;
            this.DesignFrame.Frames.Left.Color = this.DesignFrame.LineColor;

            this.DesignFrame.Frames.Top.Style = (DashStyle)this.lineListBox_LineStyle.SelectedIndex;
            this.DesignFrame.Frames.Top.Width = (int)this.num_LineWidth.Value;
            this.DesignFrame.Frames.Top.Color = this.DesignFrame.LineColor;

            this.DesignFrame.Frames.Right.Style = (DashStyle)this.lineListBox_LineStyle.SelectedIndex;
            this.DesignFrame.Frames.Right.Width = (int)this.num_LineWidth.Value;
            this.DesignFrame.Frames.Right.Color = this.DesignFrame.LineColor;

            this.DesignFrame.Frames.Bottom.Style = (DashStyle)this.lineListBox_LineStyle.SelectedIndex;
            this.DesignFrame.Frames.Bottom.Width = (int)this.num_LineWidth.Value;
            this.DesignFrame.Frames.Bottom.Color = this.DesignFrame.LineColor;


            this.DesignFrame.Invalidate();

        }

        /// <summary>
        /// Marks the four outer sides absent by setting them to Custom; width, color and both
        /// diagonals are not touched.
        /// </summary>
        private void Button_Frame_None_Click(object sender, EventArgs e)
        {
            this.DesignFrame.Frames.Left.Style = DashStyle.Custom;
            this.DesignFrame.Frames.Top.Style = DashStyle.Custom;
            this.DesignFrame.Frames.Right.Style = DashStyle.Custom;
            this.DesignFrame.Frames.Bottom.Style = DashStyle.Custom;

            this.DesignFrame.Invalidate();
        }

        /// <summary>
        /// Toggles the side. An absent side takes the current style, width and LineColor, and a
        /// present side becomes Custom. If the list is on its last entry, turning a side on casts
        /// to Custom again, so the side stays absent.
        /// </summary>
        private void Button_Frame_Left_Click(object sender, EventArgs e)
        {

            if (this.DesignFrame.Frames.Left.Style == DashStyle.Custom)
            {
                this.DesignFrame.Frames.Left.Style = (DashStyle)this.lineListBox_LineStyle.SelectedIndex;
                this.DesignFrame.Frames.Left.Width = (int)this.num_LineWidth.Value;
                this.DesignFrame.Frames.Left.Color = this.DesignFrame.LineColor;
            }
            else
            {
                this.DesignFrame.Frames.Left.Style = DashStyle.Custom;
            }
            
            this.DesignFrame.Invalidate();



        }

        /// <summary>
        /// Same toggle as the left side, applied to Top.
        /// </summary>
        private void Button_Frame_Top_Click(object sender, EventArgs e)
        {
            if (this.DesignFrame.Frames.Top.Style == DashStyle.Custom)
            {
                this.DesignFrame.Frames.Top.Style = (DashStyle)this.lineListBox_LineStyle.SelectedIndex;
                this.DesignFrame.Frames.Top.Width = (int)this.num_LineWidth.Value;
                this.DesignFrame.Frames.Top.Color = this.DesignFrame.LineColor;
            }
            else
            {
                this.DesignFrame.Frames.Top.Style = DashStyle.Custom;
            }
            


            this.DesignFrame.Invalidate();



        }

        /// <summary>
        /// Same toggle as the left side, applied to Right.
        /// </summary>
        private void Button_Frame_Right_Click(object sender, EventArgs e)
        {

            if (this.DesignFrame.Frames.Right.Style == DashStyle.Custom)
            {
                this.DesignFrame.Frames.Right.Style = (DashStyle)this.lineListBox_LineStyle.SelectedIndex;
                this.DesignFrame.Frames.Right.Width = (int)this.num_LineWidth.Value;
                this.DesignFrame.Frames.Right.Color = this.DesignFrame.LineColor;
            }
            else
            {
                this.DesignFrame.Frames.Right.Style = DashStyle.Custom;
            }
            
            this.DesignFrame.Invalidate();



        }

        /// <summary>
        /// Same toggle as the left side, applied to Bottom.
        /// </summary>
        private void Button_Frame_Bottom_Click(object sender, EventArgs e)
        {
            if (this.DesignFrame.Frames.Bottom.Style == DashStyle.Custom)
            {
                this.DesignFrame.Frames.Bottom.Style = (DashStyle)this.lineListBox_LineStyle.SelectedIndex;
                this.DesignFrame.Frames.Bottom.Width = (int)this.num_LineWidth.Value;
                this.DesignFrame.Frames.Bottom.Color = this.DesignFrame.LineColor;
            }
            else
            {
                this.DesignFrame.Frames.Bottom.Style = DashStyle.Custom;
            }
            
            this.DesignFrame.Invalidate();



        }

        /// <summary>
        /// Same toggle as the left side, applied to the LeftDiagonal line.
        /// </summary>
        private void Button_Frame_LeftDiagonal_Click(object sender, EventArgs e)
        {
            if (this.DesignFrame.Frames.LeftDiagonal.Style == DashStyle.Custom)
            {
                this.DesignFrame.Frames.LeftDiagonal.Style = (DashStyle)this.lineListBox_LineStyle.SelectedIndex;
                this.DesignFrame.Frames.LeftDiagonal.Width = (int)this.num_LineWidth.Value;
                this.DesignFrame.Frames.LeftDiagonal.Color = this.DesignFrame.LineColor;
            }
            else
            {
                this.DesignFrame.Frames.LeftDiagonal.Style = DashStyle.Custom;
            }
            
            this.DesignFrame.Invalidate();



        }

        /// <summary>
        /// Same toggle as the left side, applied to the RightDiagonal line.
        /// </summary>
        private void Button_Frame_RightDiagonal_Click(object sender, EventArgs e)
        {
            if (this.DesignFrame.Frames.RightDiagonal.Style == DashStyle.Custom)
            {
                this.DesignFrame.Frames.RightDiagonal.Style = (DashStyle)this.lineListBox_LineStyle.SelectedIndex;
                this.DesignFrame.Frames.RightDiagonal.Width = (int)this.num_LineWidth.Value;
                this.DesignFrame.Frames.RightDiagonal.Color = this.DesignFrame.LineColor;
            }
            else
            {
                this.DesignFrame.Frames.RightDiagonal.Style = DashStyle.Custom;
            }
            
            this.DesignFrame.Invalidate();



        }


        //设置右下方框的背景颜色时激活对话框
        private void button_Frame_FillColor_Click(object sender, EventArgs e)
        {
            // Without a selected cell there is nothing to apply a fill to, so no dialog opens.
            if (object.ReferenceEquals(this.Report.Page, null)
                || object.ReferenceEquals(this.Report.Page.SelectedCell, null))
            {
                return;
            }

            using (ReportColorEditorForm editor = new ReportColorEditorForm())
            {
                // The dialog is seeded with the pending fill. Only an OK result changes FrameColor
                // and the swatch, while Cancel leaves both as they were.
                if (editor.ShowEditor("设置填充颜色", this.DesignFrame.FrameColor, this) == DialogResult.OK)
                {
                    this.DesignFrame.FrameColor = editor.EditColor;
                    this.panel_BackColor.BackColor = this.DesignFrame.FrameColor.Color;

                    this.DesignFrame.Invalidate();


                }
            }
            
            
        }

        //设置右下方框的线条颜色时激活对话框
        private void button_Frame_LineColor_Click(object sender, EventArgs e)
        {
            if (object.ReferenceEquals(this.Report.Page, null)
                || object.ReferenceEquals(this.Report.Page.SelectedCell, null))
            {
                return;
            }

            using (ReportColorEditorForm editor = new ReportColorEditorForm())
            {
                // Changes only the pending LineColor. Sides already switched on are not reassigned
                // here; the new color reaches a side only when All or a toggle switches it on
                // afterward.
                if (editor.ShowEditor("设置填充颜色", this.DesignFrame.LineColor ,this) == DialogResult.OK)
                {
                    this.DesignFrame.LineColor = editor.EditColor;
                    this.panel_LineColor.BackColor = this.DesignFrame.LineColor.Color;

                    this.DesignFrame.Invalidate();


                }
            }
            
        }

        //DoApplySet（）点击确定或应用
        protected override void DoApplySet()
        {
            // Commits the preview to the report only when a page and a selected cell exist. Frames
            // already carries each side's style, width and color, and FrameColor carries the fill.
            // The preview's BackColor is not sent.
            if (!object.ReferenceEquals(this.Report.Page, null)
                && !object.ReferenceEquals(this.Report.Page.SelectedCell, null))
            {
                if (!object.ReferenceEquals(this.Report.Page, null)
                    && !object.ReferenceEquals(this.Report.Page.SelectedCell, null))
                {
                    this.ReportCommand.SetFrame(this.DesignFrame.Frames, this.DesignFrame.FrameColor);
                    

                }


            }

        }
        //设置时选择背景颜色后点击应用
        private void button_ApplyFillColor_Click(object sender, EventArgs e)
        {
            // Rebuilds FrameColor from the swatch's System.Drawing.Color through
            // ReportColors.ToReportColor. The fill then follows whatever the swatch currently
            // shows, whether it came from the constructor or from the color dialog.
            this.DesignFrame.FrameColor = ReportColors.ToReportColor(this.panel_BackColor.BackColor);
            this.DesignFrame.Invalidate();
        }

        private void panel_LineColor_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label_LineColor_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 and Button_Dock come from the base form and are only repositioned here. The order
        /// of the style list entries matters, because each handler casts SelectedIndex straight to
        /// DashStyle, giving Solid, Dash, Dot, DashDot, DashDotDot and then Custom. num_LineWidth
        /// has a Minimum of 1, so a side's width is never below 1. The SetChildIndex calls set the
        /// docking order so DesignFrame fills whatever space the bottom-docked panels and toolbar
        /// leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Frame_Fill = new System.Windows.Forms.Panel();
            this.lineListBox_LineStyle = new Synelix.Report.Design.LineListBox();
            this.panel_FillColor = new System.Windows.Forms.Panel();
            this.button_ApplyFillColor = new System.Windows.Forms.Button();
            this.button_FillColor = new System.Windows.Forms.Button();
            this.panel_BackColor = new System.Windows.Forms.Panel();
            this.label_FillColor = new System.Windows.Forms.Label();
            this.panel_Line = new System.Windows.Forms.Panel();
            this.button_LineColor = new System.Windows.Forms.Button();
            this.panel_LineColor = new System.Windows.Forms.Panel();
            this.label_LineColor = new System.Windows.Forms.Label();
            this.panel_LineWidth = new System.Windows.Forms.Panel();
            this.num_LineWidth = new System.Windows.Forms.NumericUpDown();
            this.Label_LineWidth = new System.Windows.Forms.Label();
            this.panel_LineStyle = new System.Windows.Forms.Panel();
            this.label_LineStyle = new System.Windows.Forms.Label();
            this.toolStrip_Frame = new System.Windows.Forms.ToolStrip();
            this.Button_Frame_All = new System.Windows.Forms.ToolStripButton();
            this.Button_Frame_None = new System.Windows.Forms.ToolStripButton();
            this.Button_Frame_Left = new System.Windows.Forms.ToolStripButton();
            this.Button_Frame_Top = new System.Windows.Forms.ToolStripButton();
            this.Button_Frame_Right = new System.Windows.Forms.ToolStripButton();
            this.Button_Frame_Bottom = new System.Windows.Forms.ToolStripButton();
            this.Button_Frame_LeftDiagonal = new System.Windows.Forms.ToolStripButton();
            this.Button_Frame_RightDiagonal = new System.Windows.Forms.ToolStripButton();
            this.DesignFrame = new Synelix.Report.Design.DesignFrame();
            this.panel1.SuspendLayout();
            this.panel_Frame_Fill.SuspendLayout();
            this.panel_FillColor.SuspendLayout();
            this.panel_Line.SuspendLayout();
            this.panel_LineWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_LineWidth)).BeginInit();
            this.panel_LineStyle.SuspendLayout();
            this.toolStrip_Frame.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 483);
            this.panel1.Size = new System.Drawing.Size(335, 30);
            // 
            // Button_Dock
            // 
            this.Button_Dock.Location = new System.Drawing.Point(305, 0);
            // 
            // panel_Frame_Fill
            // 
            this.panel_Frame_Fill.Controls.Add(this.lineListBox_LineStyle);
            this.panel_Frame_Fill.Controls.Add(this.panel_FillColor);
            this.panel_Frame_Fill.Controls.Add(this.panel_Line);
            this.panel_Frame_Fill.Controls.Add(this.panel_LineWidth);
            this.panel_Frame_Fill.Controls.Add(this.panel_LineStyle);
            this.panel_Frame_Fill.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Frame_Fill.Location = new System.Drawing.Point(0, 231);
            this.panel_Frame_Fill.Name = "panel_Frame_Fill";
            this.panel_Frame_Fill.Size = new System.Drawing.Size(335, 252);
            this.panel_Frame_Fill.TabIndex = 19;
            // 
            // lineListBox_LineStyle
            // 
            this.lineListBox_LineStyle.BorderStyle = BorderStyle.None;

            this.lineListBox_LineStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lineListBox_LineStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lineListBox_LineStyle.FormattingEnabled = true;
            this.lineListBox_LineStyle.ItemHeight = 21;
            this.lineListBox_LineStyle.Items.AddRange(new object[] {
            "实线",
            "划线",
            "虚线",
            "单点划线",
            "双点划线",
            "无线条"});
            this.lineListBox_LineStyle.Location = new System.Drawing.Point(0, 31);

            this.lineListBox_LineStyle.Name = "lineListBox_LineStyle";
            this.lineListBox_LineStyle.Size = new System.Drawing.Size(335, 128);
            this.lineListBox_LineStyle.TabIndex = 15;


            // 
            // panel_FillColor
            // 
            this.panel_FillColor.Controls.Add(this.button_ApplyFillColor);
            this.panel_FillColor.Controls.Add(this.button_FillColor);
            this.panel_FillColor.Controls.Add(this.panel_BackColor);
            this.panel_FillColor.Controls.Add(this.label_FillColor);
            this.panel_FillColor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_FillColor.Location = new System.Drawing.Point(0, 159);
            this.panel_FillColor.Name = "panel_FillColor";
            this.panel_FillColor.Size = new System.Drawing.Size(335, 31);
            this.panel_FillColor.TabIndex = 14;
            // 
            // button_ApplyFillColor
            // 
            this.button_ApplyFillColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ApplyFillColor.Location = new System.Drawing.Point(278, 3);
            this.button_ApplyFillColor.Name = "button_ApplyFillColor";
            this.button_ApplyFillColor.Size = new System.Drawing.Size(25, 25);
            this.button_ApplyFillColor.TabIndex = 3;
            this.button_ApplyFillColor.UseVisualStyleBackColor = true;
            this.button_ApplyFillColor.Click += new System.EventHandler(this.button_ApplyFillColor_Click);
            // 
            // button_FillColor
            // 
            this.button_FillColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_FillColor.Location = new System.Drawing.Point(309, 3);
            this.button_FillColor.Name = "button_FillColor";
            this.button_FillColor.Size = new System.Drawing.Size(25, 25);
            this.button_FillColor.TabIndex = 2;
            this.button_FillColor.UseVisualStyleBackColor = true;
            this.button_FillColor.Click += new System.EventHandler(this.button_Frame_FillColor_Click);
            // 
            // panel_BackColor
            // 
            this.panel_BackColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_BackColor.BackColor = System.Drawing.Color.DimGray;
            this.panel_BackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_BackColor.Location = new System.Drawing.Point(68, 4);
            this.panel_BackColor.Name = "panel_BackColor";
            this.panel_BackColor.Size = new System.Drawing.Size(199, 22);
            this.panel_BackColor.TabIndex = 1;
            // 
            // label_FillColor
            // 
            this.label_FillColor.AutoSize = true;
            this.label_FillColor.Location = new System.Drawing.Point(8, 9);
            this.label_FillColor.Name = "label_FillColor";
            this.label_FillColor.Size = new System.Drawing.Size(53, 12);
            this.label_FillColor.TabIndex = 0;
            this.label_FillColor.Text = "填充颜色";
            // 
            // panel_Line
            // 
            this.panel_Line.Controls.Add(this.button_LineColor);
            this.panel_Line.Controls.Add(this.panel_LineColor);
            this.panel_Line.Controls.Add(this.label_LineColor);
            this.panel_Line.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Line.Location = new System.Drawing.Point(0, 190);
            this.panel_Line.Name = "panel_Line";
            this.panel_Line.Size = new System.Drawing.Size(335, 31);
            this.panel_Line.TabIndex = 12;
            // 
            // button_LineColor
            // 
            this.button_LineColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_LineColor.Location = new System.Drawing.Point(309, 3);
            this.button_LineColor.Name = "button_LineColor";
            this.button_LineColor.Size = new System.Drawing.Size(25, 25);
            this.button_LineColor.TabIndex = 2;
            this.button_LineColor.UseVisualStyleBackColor = true;
            this.button_LineColor.Click += new System.EventHandler(this.button_Frame_LineColor_Click);
            // 
            // panel_LineColor
            // 
            this.panel_LineColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_LineColor.BackColor = System.Drawing.Color.Black;
            this.panel_LineColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_LineColor.Location = new System.Drawing.Point(68, 4);
            this.panel_LineColor.Name = "panel_LineColor";
            this.panel_LineColor.Size = new System.Drawing.Size(235, 22);
            this.panel_LineColor.TabIndex = 1;
            this.panel_LineColor.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_LineColor_Paint);
            // 
            // label_LineColor
            // 
            this.label_LineColor.AutoSize = true;
            this.label_LineColor.Location = new System.Drawing.Point(8, 9);
            this.label_LineColor.Name = "label_LineColor";
            this.label_LineColor.Size = new System.Drawing.Size(53, 12);
            this.label_LineColor.TabIndex = 0;
            this.label_LineColor.Text = "线条颜色";
            this.label_LineColor.Click += new System.EventHandler(this.label_LineColor_Click);
            // 
            // panel_LineWidth
            // 
            this.panel_LineWidth.Controls.Add(this.num_LineWidth);
            this.panel_LineWidth.Controls.Add(this.Label_LineWidth);
            this.panel_LineWidth.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_LineWidth.Location = new System.Drawing.Point(0, 221);
            this.panel_LineWidth.Name = "panel_LineWidth";
            this.panel_LineWidth.Size = new System.Drawing.Size(335, 31);
            this.panel_LineWidth.TabIndex = 11;
            // 
            // num_LineWidth
            // 
            this.num_LineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.num_LineWidth.Location = new System.Drawing.Point(66, 5);
            this.num_LineWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_LineWidth.Name = "num_LineWidth";
            this.num_LineWidth.Size = new System.Drawing.Size(264, 21);
            this.num_LineWidth.TabIndex = 1;
            this.num_LineWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Label_LineWidth
            // 
            this.Label_LineWidth.AutoSize = true;
            this.Label_LineWidth.Location = new System.Drawing.Point(8, 9);
            this.Label_LineWidth.Name = "Label_LineWidth";
            this.Label_LineWidth.Size = new System.Drawing.Size(53, 12);
            this.Label_LineWidth.TabIndex = 0;
            this.Label_LineWidth.Text = "线条宽度";
            // 
            // panel_LineStyle
            // 
            this.panel_LineStyle.Controls.Add(this.label_LineStyle);
            this.panel_LineStyle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_LineStyle.Location = new System.Drawing.Point(0, 0);
            this.panel_LineStyle.Name = "panel_LineStyle";
            this.panel_LineStyle.Size = new System.Drawing.Size(335, 31);
            this.panel_LineStyle.TabIndex = 8;
            // 
            // label_LineStyle
            // 
            this.label_LineStyle.AutoSize = true;
            this.label_LineStyle.Location = new System.Drawing.Point(8, 9);
            this.label_LineStyle.Name = "label_LineStyle";
            this.label_LineStyle.Size = new System.Drawing.Size(53, 12);
            this.label_LineStyle.TabIndex = 0;
            this.label_LineStyle.Text = "线条类型";
            // 
            // toolStrip_Frame
            // 
            this.toolStrip_Frame.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip_Frame.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Button_Frame_All,
            this.Button_Frame_None,
            this.Button_Frame_Left,
            this.Button_Frame_Top,
            this.Button_Frame_Right,
            this.Button_Frame_Bottom,
            this.Button_Frame_LeftDiagonal,
            this.Button_Frame_RightDiagonal});
            this.toolStrip_Frame.Location = new System.Drawing.Point(0, 206);
            this.toolStrip_Frame.Name = "toolStrip_Frame";
            this.toolStrip_Frame.Size = new System.Drawing.Size(335, 25);
            this.toolStrip_Frame.TabIndex = 21;
            // 
            // Button_Frame_All
            // 
            this.Button_Frame_All.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Button_Frame_All.ImageTransparentColor = System.Drawing.Color.Magenta;

            this.Button_Frame_All.Name = "Button_Frame_All";
            this.Button_Frame_All.Size = new System.Drawing.Size(23, 22);
            this.Button_Frame_All.Text = "全边框";
            this.Button_Frame_All.Click += new System.EventHandler(this.Button_Frame_All_Click);
            // 
            // Button_Frame_None
            // 
            this.Button_Frame_None.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Button_Frame_None.ImageTransparentColor = System.Drawing.Color.Magenta;

            this.Button_Frame_None.Name = "Button_Frame_None";
            this.Button_Frame_None.Size = new System.Drawing.Size(23, 22);
            this.Button_Frame_None.Text = "无边框";
            this.Button_Frame_None.Click += new System.EventHandler(this.Button_Frame_None_Click);
            // 
            // Button_Frame_Left
            // 
            this.Button_Frame_Left.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Button_Frame_Left.ImageTransparentColor = System.Drawing.Color.Magenta;

            this.Button_Frame_Left.Name = "Button_Frame_Left";
            this.Button_Frame_Left.Size = new System.Drawing.Size(23, 22);
            this.Button_Frame_Left.Text = "左框";
            this.Button_Frame_Left.Click += new System.EventHandler(this.Button_Frame_Left_Click);
            // 
            // Button_Frame_Top
            // 
            this.Button_Frame_Top.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Button_Frame_Top.ImageTransparentColor = System.Drawing.Color.Magenta;

            this.Button_Frame_Top.Name = "Button_Frame_Top";
            this.Button_Frame_Top.Size = new System.Drawing.Size(23, 22);
            this.Button_Frame_Top.Text = "上框";
            this.Button_Frame_Top.Click += new System.EventHandler(this.Button_Frame_Top_Click);
            // 
            // Button_Frame_Right
            // 
            this.Button_Frame_Right.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Button_Frame_Right.ImageTransparentColor = System.Drawing.Color.Magenta;

            this.Button_Frame_Right.Name = "Button_Frame_Right";
            this.Button_Frame_Right.Size = new System.Drawing.Size(23, 22);
            this.Button_Frame_Right.Text = "右框";
            this.Button_Frame_Right.Click += new System.EventHandler(this.Button_Frame_Right_Click);
            // 
            // Button_Frame_Bottom
            // 
            this.Button_Frame_Bottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Button_Frame_Bottom.ImageTransparentColor = System.Drawing.Color.Magenta;

            this.Button_Frame_Bottom.Name = "Button_Frame_Bottom";
            this.Button_Frame_Bottom.Size = new System.Drawing.Size(23, 22);
            this.Button_Frame_Bottom.Text = "下框";
            this.Button_Frame_Bottom.Click += new System.EventHandler(this.Button_Frame_Bottom_Click);
            // 
            // Button_Frame_LeftDiagonal
            // 
            this.Button_Frame_LeftDiagonal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Button_Frame_LeftDiagonal.ImageTransparentColor = System.Drawing.Color.Magenta;

            this.Button_Frame_LeftDiagonal.Name = "Button_Frame_LeftDiagonal";
            this.Button_Frame_LeftDiagonal.Size = new System.Drawing.Size(23, 22);
            this.Button_Frame_LeftDiagonal.Text = "左斜经";
            this.Button_Frame_LeftDiagonal.Click += new System.EventHandler(this.Button_Frame_LeftDiagonal_Click);
            // 
            // Button_Frame_RightDiagonal
            // 
            this.Button_Frame_RightDiagonal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Button_Frame_RightDiagonal.ImageTransparentColor = System.Drawing.Color.Magenta;

            this.Button_Frame_RightDiagonal.Name = "Button_Frame_RightDiagonal";
            this.Button_Frame_RightDiagonal.Size = new System.Drawing.Size(23, 22);
            this.Button_Frame_RightDiagonal.Text = "右斜线";
            this.Button_Frame_RightDiagonal.Click += new System.EventHandler(this.Button_Frame_RightDiagonal_Click);
            // 
            // DesignFrame
            // 
            this.DesignFrame.BackColor = System.Drawing.Color.White;
            this.DesignFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DesignFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DesignFrame.Location = new System.Drawing.Point(0, 0);
            this.DesignFrame.Name = "DesignFrame";

            this.DesignFrame.Size = new System.Drawing.Size(335, 206);
            this.DesignFrame.TabIndex = 24;
            // 
            // FrameDesignForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(335, 513);

            this.Controls.Add(this.DesignFrame);
            this.Controls.Add(this.toolStrip_Frame);
            this.Controls.Add(this.panel_Frame_Fill);
            this.MinimumSize = new System.Drawing.Size(210, 450);
            this.Name = "FrameDesignForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "边框与背景";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel_Frame_Fill, 0);
            this.Controls.SetChildIndex(this.toolStrip_Frame, 0);
            this.Controls.SetChildIndex(this.DesignFrame, 0);
            this.panel1.ResumeLayout(false);
            this.panel_Frame_Fill.ResumeLayout(false);
            this.panel_FillColor.ResumeLayout(false);
            this.panel_FillColor.PerformLayout();
            this.panel_Line.ResumeLayout(false);
            this.panel_Line.PerformLayout();
            this.panel_LineWidth.ResumeLayout(false);
            this.panel_LineWidth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_LineWidth)).EndInit();
            this.panel_LineStyle.ResumeLayout(false);
            this.panel_LineStyle.PerformLayout();
            this.toolStrip_Frame.ResumeLayout(false);
            this.toolStrip_Frame.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
