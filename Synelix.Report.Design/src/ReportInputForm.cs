/*
 * Shows a GridReport in a ReportDesignSpace for preview or input, with one tab per report page,
 * two rulers, two scroll bars and a zoom list. ShowInput stores the report and sets up the view
 * between Lock and Unlock, builds the tabs through LoadReport, and then opens the form modally.
 * The Shown event then calls UpdateReport to select the current page and refresh the view.
 * Scrolling and zooming move or rescale the design space, and UpdateRuler then aligns both rulers
 * with it. The page and state handlers do nothing while Locked is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Synelix.Enterprise;
using Synelix.Report;

namespace Synelix.Report.Design
{
	/// <summary>打印预览窗口</summary>
	public class ReportInputForm : InputForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel Panel_Report;
		private System.Windows.Forms.Panel Panel_Cient;
		private System.Windows.Forms.Panel Panel_DesignSpace;
		private System.Windows.Forms.TabControl Pages;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.VScrollBar ScrollBar_V;
		private System.Windows.Forms.HScrollBar ScrollBar_H;
		private System.Windows.Forms.ToolStripLabel ToolFile_LabelScale;
		private System.Windows.Forms.ToolStripComboBox ToolFile_ComboBoxScale;
		private System.Windows.Forms.ToolStrip Toolbar;
		private Synelix.Enterprise.Ruler Ruler_Left;
		private Synelix.Enterprise.Ruler Ruler_Top;
		private ReportDesignSpace DesignSpace;
		private System.Windows.Forms.ToolStripLabel Label_State;
		private System.Windows.Forms.ToolStripComboBox ComboBox_State;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel Label_Value;
		private System.Windows.Forms.ToolStripComboBox ComboBox_Value;
		private System.Windows.Forms.ToolStripTextBox TextBox_Value;
		private GridReport FReport;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportInputForm));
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
			this.ToolFile_LabelScale = new System.Windows.Forms.ToolStripLabel();
			this.ToolFile_ComboBoxScale = new System.Windows.Forms.ToolStripComboBox();
			this.Toolbar = new System.Windows.Forms.ToolStrip();
			this.Label_State = new System.Windows.Forms.ToolStripLabel();
			this.ComboBox_State = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.Label_Value = new System.Windows.Forms.ToolStripLabel();
			this.ComboBox_Value = new System.Windows.Forms.ToolStripComboBox();
			this.TextBox_Value = new System.Windows.Forms.ToolStripTextBox();
			this.Panel_Report.SuspendLayout();
			this.Panel_Cient.SuspendLayout();
			this.Panel_DesignSpace.SuspendLayout();
			this.Pages.SuspendLayout();
			this.Toolbar.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel_Report
			// 
			this.Panel_Report.Controls.Add(this.DesignSpace);
			this.Panel_Report.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel_Report.Location = new System.Drawing.Point(25, 25);
			this.Panel_Report.Name = "Panel_Report";
			this.Panel_Report.Size = new System.Drawing.Size(907, 440);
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
			this.DesignSpace.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DesignSpace_MouseMove);
			// 
			// Panel_Cient
			// 
			this.Panel_Cient.BackColor = System.Drawing.Color.Gray;
			this.Panel_Cient.Controls.Add(this.Panel_DesignSpace);
			this.Panel_Cient.Controls.Add(this.Pages);
			this.Panel_Cient.Controls.Add(this.ScrollBar_V);
			this.Panel_Cient.Controls.Add(this.ScrollBar_H);
			this.Panel_Cient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel_Cient.Location = new System.Drawing.Point(0, 25);
			this.Panel_Cient.Name = "Panel_Cient";
			this.Panel_Cient.Size = new System.Drawing.Size(949, 506);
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
			this.Panel_DesignSpace.Size = new System.Drawing.Size(932, 465);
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
			this.Ruler_Left.Size = new System.Drawing.Size(25, 440);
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
			this.Ruler_Top.Size = new System.Drawing.Size(932, 25);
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
			this.Pages.Size = new System.Drawing.Size(932, 24);
			this.Pages.TabIndex = 77;
			this.Pages.SelectedIndexChanged += new System.EventHandler(this.Pages_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(924, 0);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(924, 0);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// tabPage3
			// 
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(924, 0);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// ScrollBar_V
			// 
			this.ScrollBar_V.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ScrollBar_V.Dock = System.Windows.Forms.DockStyle.Right;
			this.ScrollBar_V.LargeChange = 1;
			this.ScrollBar_V.Location = new System.Drawing.Point(932, 0);
			this.ScrollBar_V.Maximum = 10;
			this.ScrollBar_V.Name = "ScrollBar_V";
			this.ScrollBar_V.Size = new System.Drawing.Size(17, 489);
			this.ScrollBar_V.TabIndex = 76;
			this.ScrollBar_V.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollBar_V_Scroll);
			// 
			// ScrollBar_H
			// 
			this.ScrollBar_H.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ScrollBar_H.LargeChange = 1;
			this.ScrollBar_H.Location = new System.Drawing.Point(0, 489);
			this.ScrollBar_H.Maximum = 10;
			this.ScrollBar_H.Name = "ScrollBar_H";
			this.ScrollBar_H.Size = new System.Drawing.Size(949, 17);
			this.ScrollBar_H.TabIndex = 75;
			this.ScrollBar_H.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollBar_H_Scroll);
			// 
			// ToolFile_LabelScale
			// 
			this.ToolFile_LabelScale.Name = "ToolFile_LabelScale";
			this.ToolFile_LabelScale.Size = new System.Drawing.Size(32, 22);
			this.ToolFile_LabelScale.Text = "比例";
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
			// Toolbar
			// 
			this.Toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolFile_LabelScale,
            this.ToolFile_ComboBoxScale,
            this.Label_State,
            this.ComboBox_State,
            this.toolStripSeparator1,
            this.Label_Value,
            this.ComboBox_Value,
            this.TextBox_Value});
			this.Toolbar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.Toolbar.Location = new System.Drawing.Point(0, 0);
			this.Toolbar.Name = "Toolbar";
			this.Toolbar.Size = new System.Drawing.Size(949, 25);
			this.Toolbar.TabIndex = 48;
			this.Toolbar.Text = "toolStrip1";
			// 
			// Label_State
			// 
			this.Label_State.Name = "Label_State";
			this.Label_State.Size = new System.Drawing.Size(32, 22);
			this.Label_State.Text = "状态";
			// 
			// ComboBox_State
			// 
			this.ComboBox_State.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_State.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.ComboBox_State.Items.AddRange(new object[] {
            "预览",
            "录入"});
			this.ComboBox_State.Name = "ComboBox_State";
			this.ComboBox_State.Size = new System.Drawing.Size(75, 25);
			this.ComboBox_State.SelectedIndexChanged += new System.EventHandler(this.ComboBox_State_SelectedIndexChanged);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// Label_Value
			// 
			this.Label_Value.Name = "Label_Value";
			this.Label_Value.Size = new System.Drawing.Size(20, 22);
			this.Label_Value.Text = "值";
			// 
			// ComboBox_Value
			// 
			this.ComboBox_Value.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_Value.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.ComboBox_Value.Items.AddRange(new object[] {
            "预览",
            "录入"});
			this.ComboBox_Value.Name = "ComboBox_Value";
			this.ComboBox_Value.Size = new System.Drawing.Size(300, 25);
			// 
			// TextBox_Value
			// 
			this.TextBox_Value.Name = "TextBox_Value";
			this.TextBox_Value.Size = new System.Drawing.Size(300, 25);
			// 
			// ReportInputForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(949, 531);
			this.Controls.Add(this.Panel_Cient);
			this.Controls.Add(this.Toolbar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ReportInputForm";
			this.ShowInTaskbar = false;
			this.Text = "打印预览";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Shown += new System.EventHandler(this.ReportInputForm_Shown);
			this.Panel_Report.ResumeLayout(false);
			this.Panel_Cient.ResumeLayout(false);
			this.Panel_DesignSpace.ResumeLayout(false);
			this.Pages.ResumeLayout(false);
			this.Toolbar.ResumeLayout(false);
			this.Toolbar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion

		public ReportInputForm()
		{
			InitializeComponent();

			// Index 7 is the "100" entry, so the view starts at 100%; setting the index raises
			// SelectedIndexChanged, which runs Report_Scale.
			ToolFile_ComboBoxScale.SelectedIndex = 7;
		}

		/// <summary>
		/// Sets the ruler scale to ViewScale/100, for example 150 gives 1.5. When the space is
		/// scrolled past the edge (Left -200), the ruler keeps offset 0 and starts counting at 200;
		/// otherwise it is shifted by Left and starts at 0.
		/// </summary>
		private void UpdateRuler()
		{
			Ruler_Left.RulerScale = DesignSpace.ViewScale / 100F;
			Ruler_Top.RulerScale = DesignSpace.ViewScale / 100F;

			int os, st;

			if (DesignSpace.Left < 0)
			{
				os = 0;
				st = -DesignSpace.Left;
			}
			else
			{
				os = DesignSpace.Left;
				st = 0;
			}

			// Ruler_Top is docked first, so it spans the full width above Ruler_Left; its offset
			// must skip the left ruler's 25-pixel column.
			Ruler_Top.Offset = os + Ruler_Left.Width;
			Ruler_Top.Start = st;

			if (DesignSpace.Top < 0)
			{
				os = 0;
				st = -DesignSpace.Top;
			}
			else
			{
				os = DesignSpace.Top;
				st = 0;
			}

			Ruler_Left.Offset = os;
			Ruler_Left.Start = st;

		}

		/// <summary>
		/// The mouse coordinates are relative to DesignSpace and go straight to the rulers as
		/// marker positions.
		/// </summary>
		private void DesignSpace_MouseMove(object sender, MouseEventArgs e)
		{
			Ruler_Left.Position = e.Y;
			Ruler_Top.Position = e.X;
		}

		/// <summary>
		/// Acts only when no mouse button is held. A plain wheel turn steps the vertical bar by one
		/// within 0..10. Ctrl+wheel away from the user picks the previous, smaller zoom entry;
		/// Ctrl+wheel toward the user picks the next, larger one.
		/// </summary>
		private void DesignSpace_MouseWheel(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.None)
			{
				if (ModifierKeys == Keys.None)
				{
					if (e.Delta > 0)
					{
						if (ScrollBar_V.Value > 0) 
							ScrollBar_V.Value--;

						// Setting Value does not raise Scroll, so the handler is called by hand to
						// move the space.
						ScrollBar_V_Scroll(ScrollBar_V, 
							new ScrollEventArgs(ScrollEventType.SmallDecrement, ScrollBar_V.Value));
					}

					if (e.Delta < 0)
					{
						if (ScrollBar_V.Value < ScrollBar_V.Maximum) 
							ScrollBar_V.Value++;

						ScrollBar_V_Scroll(ScrollBar_V, 
							new ScrollEventArgs(ScrollEventType.SmallIncrement, ScrollBar_V.Value));
					}
				}

				if (ModifierKeys == Keys.Control)
				{
					if (e.Delta > 0)
					{
						if (ToolFile_ComboBoxScale.SelectedIndex > 0) 
							ToolFile_ComboBoxScale.SelectedIndex--;

						Report_Scale(ToolFile_ComboBoxScale, new EventArgs());
					}

					if (e.Delta < 0)
					{
						if (ToolFile_ComboBoxScale.SelectedIndex < ToolFile_ComboBoxScale.Items.Count - 1) 
							ToolFile_ComboBoxScale.SelectedIndex++;

						Report_Scale(ToolFile_ComboBoxScale, new EventArgs());
					}
				}

			}
		}

		#region 显示全部内容
		/// <summary>
		/// Selects the tab for FReport.PageIndex while locked, so Pages_SelectedIndexChanged does
		/// not write the index back, then redraws the space and rulers.
		/// </summary>
		protected void UpdateReport()
		{
			if (!ReferenceEquals(FReport, null))
			{
				Lock();
				try
				{
					Pages.SelectedIndex = FReport.PageIndex;
					DesignSpace.AdjustAppearance();

					Ruler_Left.Invalidate();
					Ruler_Top.Invalidate();

				}
				finally
				{
					Unlock();
				}
			}
		}
		#endregion

		/// <summary>
		/// With no selected cell, it hides the value list and shows an empty, disabled text box. A
		/// data-source cell returns early, and other cells leave the controls unchanged.
		/// </summary>
		private void UpdateState()
		{
			if (!ReferenceEquals(Cell, null))
			{
				if (Cell.CellType == ReportCellType.DataType.DataSource)
					return;
			}
			else 
			{
				ComboBox_Value.Visible = false;
				ComboBox_Value.Items.Clear();
				TextBox_Value.Visible = true;
				TextBox_Value.Clear();
				TextBox_Value.Enabled = false;
			}

		}

		/// <summary>
		/// Under Lock, setting the state list to index 0 does not run its handler. For the same
		/// reason, clearing and refilling the tabs does not run the tab handler. The form then
		/// blocks in ShowDialog, with PF as owner when it is given.
		/// </summary>
		public override void ShowInput(GridReport AReport, Form PF = null)
		{
			Lock();
			try 
			{
				FReport = AReport;
				DesignSpace.Report = FReport;
				DesignSpace.State = DesignState.DataType.Preview;

				Ruler_Left.RulerScale = FReport.Scale / 100F;
				Ruler_Top.RulerScale = FReport.Scale / 100F;

				Text = "报表预览";

				// A title such as "Sales" gives "报表预览--Sales"; a null or empty title leaves the
				// base caption.
				if (!ReferenceEquals(FReport.Title, null) && FReport.Title.Length > 0)
				{
					Text = Text + "--" + FReport.Title;
				}

				FReport.PageIndex = 0;
				LoadReport();

				DesignSpace.ViewScale = 100;
				ComboBox_State.SelectedIndex = 0;
			}
			finally 
			{
				Unlock();
			}
         
			if (ReferenceEquals(PF, null))
				ShowDialog();
			else  
				ShowDialog(PF);
		}

		#region LoadReport
		/// <summary>
		/// Clears the tabs first, so calling it again rebuilds them instead of appending
		/// duplicates. Each page's ToString() becomes its tab text.
		/// </summary>
		public void LoadReport()
		{
			if (!ReferenceEquals(FReport, null))
			{
				Pages.TabPages.Clear();

				for (int i = 0; i < FReport.Pages.Count; i++)
				{
					Pages.TabPages.Add(FReport.Pages[i].ToString());
				}
			}
		}

		#endregion

		private void ReportInputForm_Shown(object sender, EventArgs e)
		{
			UpdateReport();
		}

		/// <summary>
		/// Parses the zoom text as an integer percentage; every list entry is one.
		/// </summary>
		private void Report_Scale(object sender, EventArgs e)
		{
			int scale = int.Parse(ToolFile_ComboBoxScale.Text);

			DesignSpace.ViewScale = scale;

			UpdateRuler();
		}

		private void ScrollBar_V_Scroll(object sender, ScrollEventArgs e)
		{ 
			// Maps a bar value from 0 to 10 to a share of the height: height 1000 and value 3 give
			// Top = -1000*3/10 = -300.
			DesignSpace.Top = -DesignSpace.Height * e.NewValue / ScrollBar_V.Maximum;

			UpdateRuler();
		}

		private void ScrollBar_H_Scroll(object sender, ScrollEventArgs e)
		{
			DesignSpace.Left = -DesignSpace.Width * e.NewValue / ScrollBar_H.Maximum;

			UpdateRuler();
		}

		#region Page
		/// <summary>
		/// Makes the chosen tab the report's current page, then refreshes the view.
		/// </summary>
		private void Pages_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!ReferenceEquals(FReport, null) && !Locked)
			{
				FReport.PageIndex = Pages.SelectedIndex;
				UpdateReport();
			}
		}


		private void num_PageIndex_ValueChanged(object sender, EventArgs e)
		{
			if (!ReferenceEquals(FReport, null) && !Locked)
			{
				UpdateReport();
			}
		}
		#endregion

		/// <summary>
		/// Index 0 ("预览") selects Preview; any other index selects Input.
		/// </summary>
		private void ComboBox_State_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!Locked)
			{
				if (ComboBox_State.SelectedIndex == 0) 
				{
					DesignSpace.State = DesignState.DataType.Preview;
				}
				else 
				{
					DesignSpace.State = DesignState.DataType.Input;
				}

				UpdateState();

			}
		}

		private void MenuFile_Save_Click(object sender, EventArgs e)
		{
			FReport.SaveToFile();
		}

		/// <summary>
		/// Returns null when the report, its current page or the selected cell is missing.
		/// </summary>
		protected ReportCell Cell 
		{
			get 
			{
				if (!ReferenceEquals(FReport, null) && 
					!ReferenceEquals(FReport.Page, null) && !ReferenceEquals(FReport.Page.SelectedCell, null))
				{
					return FReport.Page.SelectedCell;
				}
				return null;
			}
		}

		protected GridReport Report
		{
			get { return FReport; }
		}

		/// <summary>
		/// Reads FReport.Page without a null check, so ShowInput must have set FReport first.
		/// </summary>
		protected ReportPage Page 
		{
			get { return FReport.Page; }
		}
    }

}
