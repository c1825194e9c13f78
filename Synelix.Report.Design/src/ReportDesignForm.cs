/*
 * Hosts the grid-report designer around one GridReport passed to ShowDesign, which binds it to the
 * design surface, the rulers, six dockable tool panes, four pop-up panes in the lower split, an
 * undo list and a ReportCommand, then shows the form modally until the user closes it. Most
 * toolbar and menu handlers check that a page and cell are selected and then hand the work to
 * ReportCommand. The report's selection, page, report and modified events flow back into handlers
 * that refresh the toolbars, status bar, scroll position and rulers. The inherited
 * Lock/Unlock/Locked flag is set while the form writes into its own controls, so control-change
 * handlers skip work the form caused itself. The window also joins the Windows clipboard-viewer
 * chain so that Paste is enabled only when the report clipboard has something it can paste.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.CodeEditor;

namespace Synelix.Report.Design
{
	public class ReportDesignForm : DesignForm
	{
		/// <summary>
		/// Clipboard-viewer chain messages handled in WndProc: the first reports that clipboard
		/// contents changed, the second that a window is leaving the chain.
		/// </summary>
		private const int WM_DRAWCLIPBOARD				= 0x0308;
		private const int WM_CHANGECBCHAIN				= 0x030D;

		/// <summary>
		/// Set only by ShowDesign; handlers that reach FReport directly assume ShowDesign has
		/// already run.
		/// </summary>
		private GridReport FReport;
		private FrameDesignForm FFrameDesignTool;
		private ParagraphDesignForm FParagraphDesignTool;
		private TextDesignForm FTextDesignTool;
		private BeforePrintEventForm FBeforePrintTool;
		private AfterPrintEventForm FAfterPrintTool;
		private TextFindForm FTextFindTool;
		private DesignDataSetForm FDataSetTool;
		private DesignRelationForm FRelationTool;
		private DesignInductionForm FInductionTool;
		private DesignHistoryForm FHistoryTool;
		/// <summary>
		/// Handle of the next window in the clipboard-viewer chain, returned by SetClipboardViewer;
		/// WndProc forwards clipboard messages to it and replaces it when that window leaves the
		/// chain.
		/// </summary>
		private IntPtr FNextClipboardViewer;
		/// <summary>
		/// Created in ShowDesign and shared with ReportCommand; stays null until then, which
		/// DoMonitorClipboard checks for.
		/// </summary>
		private ReportClipboard FReportClipboard;
		/// <summary>
		/// One undo list per ShowDesign call, shared by ReportCommand and the history pane; this
		/// form disposes it in Dispose.
		/// </summary>
		private UndoCollection FReportUndo;
		private ReportCommand FReportCommand;
		/// <summary>
		/// Selection rectangle painted last time, kept so InvalidateCurrentRect can repaint both
		/// the old and the new outline.
		/// </summary>
		private Rectangle FOldRect;

		private System.ComponentModel.IContainer components;
		private MenuStrip Main_MenuStrip;
		private ToolStripMenuItem Menu_File;
		private ToolStripMenuItem MenuFile_Open;
		private ToolStripMenuItem Menu_ToolBox;
		private ToolStrip Toolbar_File;
		private ToolStripButton Button_Open;
		private ToolStripButton Button_Save;
		private ToolStripButton Button_SaveAs;
		private ToolStripButton Button_Preview;
		private ToolStripButton Button_Print;
		private ToolStripLabel Label_Scale;
		private ToolStripComboBox ComboBox_Scale;
		private ToolStripButton Button_Undo;
		private ToolStripButton Button_Paste;
		private ToolStripSeparator Button_Line2;
		private ToolStripButton Button_Find;
		private ToolStripButton Button_Replace;
		private ToolStripSeparator Button_Line3;
		private ToolStrip Toolbar_Cell;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripSeparator Button_Line1;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripButton Button_Merge;
		private ToolStripButton Button_UnMerge;
		private ToolStripMenuItem MenuFile_Save;
		private ToolStripMenuItem MenuFile_SaveAs;
		private ToolStripMenuItem MenuFile_Preview;
		private ToolStripMenuItem MenuFile_Print;
		private ToolStripMenuItem Menu_Edit;
		private ToolStripSeparator MenuEdit_Line1;
		private ToolStripSeparator MenuFile_Line1;
		private ToolStripMenuItem MenuFile_Close;
		private ToolStripMenuItem MenuEdit_Undo;
		private ToolStripMenuItem MenuEdit_Copy;
		private ToolStripMenuItem MenuEdit_Paste;
		private ToolStripMenuItem MenuEdit_Find;
		private ToolStripMenuItem MenuEdit_Replace;
		private StatusStrip MainStatusStrip;
		private SplitContainer splitContainer;
		private TabControl Pages_Tools;
		private ToolStripMenuItem MenuToolBox_TextDesign;
		private ToolStripMenuItem MenuToolBox_Paragraph;
		private ToolStripMenuItem MenuToolBox_Frame;
		private ToolStripMenuItem MenuToolBox_BeforePrint;
		private ToolStripMenuItem MenuToolBox_AfterPrint;
		private ToolStripMenuItem Menu_Window;
		private ToolStripMenuItem MenuToolBox_TextFind;
		private ToolStripStatusLabel Label_Location;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripStatusLabel Label_Position;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripStatusLabel Label_Size;
		private ToolStripSeparator toolStripSeparator13;
		private ToolStripButton Button_DataSet;
		private ToolStripButton Button_Relation;
		private ToolStripMenuItem MenuWindow_DataSet;
		private ToolStripMenuItem MenuWindow_Relation;
		private ToolStripMenuItem MenuWindow_History;
		private SplitContainer splitContainer_Fill;
		private HScrollBar ScrollBar_H;
		private VScrollBar ScrollBar_V;
		private TabControl Pages_Report;
		private TabPage tabPage1;
		private ToolStripButton Button_History;
		private ToolStripSeparator MenuEdit_Line2;
		private ToolStripMenuItem MenuEdit_Merge;
		private ToolStripMenuItem MenuEdit_UnMerge;
		private ToolStripLabel Label_FontName;
		private ToolStripFontComboBox ComboBox_FontName;
		private ToolStripLabel Label_FontSize;
		private ToolStripComboBox ComboBox_FontSize;
		private ToolStripButton Button_FontBold;
		private ToolStripButton Button_FontItalic;
		private ToolStripButton Button_FontUnderline;
		private ToolStripButton Button_FontStrikeout;
		private ToolStripButton Button_ForceColor;
		private ToolStripLabel Label_Page;
		private ToolStripNumericUpDown Num_Page;
		private ToolStripSeparator Button_Line4;
		private ToolStripLabel Label_Row;
		private ToolStripNumericUpDown Num_Row;
		private ToolStripSeparator Button_Line5;
		private ToolStripLabel Label_Column;
		private ToolStripNumericUpDown Num_Column;
		private ToolStripSeparator Button_Line6;
		private ToolStripMenuItem Menu_Report;
		private ToolStripMenuItem MenuReport_Compile;
		private ToolStripMenuItem MenuReport_ShowCompiler;
		private ToolStripButton Button_CopyCell;
		private ToolStripButton Button_CopyPage;
		private ToolStripButton Button_BackColor;
		private ToolStripDropDownButton Button_Object;
		private ToolStripMenuItem Button_Object_Insert;
		private ToolStripMenuItem Button_Object_Edit;
		private ToolStripMenuItem Button_Object_Delete;
		private ToolStripButton Button_AddPage;
		private ToolStripButton Button_InsertPage;
		private ToolStripButton Button_DeletePage;
		private ToolStripButton Button_PageMakeup;
		private ToolStripButton Button_PageSetup;
		private ToolStripButton Button_AddRow;
		private ToolStripButton Button_InsertRow;
		private ToolStripButton Button_DeleteRow;
		private ToolStripButton Button_MoveUpRow;
		private ToolStripButton Button_MoveDownRow;
		private ToolStripButton Button_AverRowHeight;
		private ToolStripButton Button_SameRowHeight;
		private ToolStripButton Button_ToMaxRowHeight;
		private ToolStripButton Button_ToMinRowHeight;
		private ToolStripButton Button_AddColumn;
		private ToolStripButton Button_InsertColumn;
		private ToolStripButton Button_DeleteColumn;
		private ToolStripButton Button_MoveLeftColumn;
		private ToolStripButton Button_MoveRightColumn;
		private ToolStripButton Button_AverColumnWidth;
		private ToolStripButton Button_SameColumnWidth;
		private ToolStripButton Button_MaxColumnWidth;
		private ToolStripButton Button_MinColumnWidth;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton Button_TopLeft;
		private ToolStripButton Button_MiddleLeft;
		private ToolStripButton Button_BottomLeft;
		private ToolStripButton Button_TopCenter;
		private ToolStripButton Button_MiddleCenter;
		private ToolStripButton Button_BottomCenter;
		private ToolStripButton Button_TopRight;
		private ToolStripButton Button_MiddleRight;
		private ToolStripButton Button_BottomRight;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton Button_FrameAll;
		private ToolStripButton Button_FrameNone;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripButton Button_FrameLeft;
		private ToolStripButton Button_FrameTop;
		private ToolStripButton Button_FrameRight;
		private ToolStripButton Button_FrameBottom;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton Button_FrameLeftDiagonal;
		private ToolStripButton Button_FrameRightDiagonal;
		private ToolStripButton Button_PageMoveLeft;
		private ToolStripButton Button_PageMoveRight;
		private ToolStripDropDownButton Button_Cell;
		private ToolStripMenuItem Button_Cell_MoveLeft;
		private ToolStripMenuItem Button_Cell_MoveUp;
		private ToolStripMenuItem Button_Cell_MoveRight;
		private ToolStripMenuItem Button_Cell_MoveDown;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripButton Button_CompileReport;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem MenuReport_Property;
		private ToolStripMenuItem MenuReport_Option;
		private ToolStripMenuItem Menu_Help;
		private ToolStripMenuItem MenuHelp_About;
		private ToolStripMenuItem MenuHelp_Topic;
		private ToolStripSeparator MenuHelp_Line;
		private ToolStripMenuItem MenuHelp_Wizard;
		private ToolStripStatusLabel Label_Index;
		private ToolStripButton Button_Induction;
		private ToolStripMenuItem MenuWindow_Induction;
		private ToolStripMenuItem MenuReport_BeforePrintEvent;
		private ToolStripMenuItem MenuReport_AfterPrintEvent;
		private Panel Panel_DesignSpace;
		private PageRuler Ruler_Right;
		private PageRuler Ruler_Bottom;
		private Ruler Ruler_Left;
		private Ruler Ruler_Top;
		private Panel Panel_Report;
		private ReportDesignSpace DesignWorkSpace;

		/// <summary>
		/// The constructor only builds the chrome and joins the clipboard chain; no report exists
		/// until ShowDesign.
		/// </summary>
		public ReportDesignForm()
		{
			InitializeComponent();

			Main_MenuStrip.BackgroundImage		= DesignResource.ToolbarBackImage1;
			Toolbar_File.BackgroundImage		= DesignResource.ToolbarBackImage1;
			Toolbar_Cell.BackgroundImage		= DesignResource.ToolbarBackImage1;
			MainStatusStrip.BackgroundImage		= DesignResource.TitleBackImage;

			// Reading Handle forces window creation, so this call has to follow
			// InitializeComponent; the returned handle becomes the first forward target in
			// WndProc.
			FNextClipboardViewer = Win32.SetClipboardViewer(Handle);

			// Locked makes Report_ScaleChanged ignore the index change below, which would
			// otherwise parse the scale and push it into a design surface that has no report yet.
			Lock();
			try
			{
				// Index 7 of the scale list built in InitializeComponent is "100", so the designer
				// opens at 100 percent.
				ComboBox_Scale.SelectedIndex = 7;
				// Runs once; embed types registered later do not appear in the menu.
				LoadEmbedObjectList();
				FOldRect = DesignWorkSpace.ClientRectangle;
				ReportGlobal.ReportEnvironment.LoadFromReportIniFile();
			}
			finally
			{
				Unlock();
			}
		}

		/// <summary>
		/// Report, Page and Cell form a chain that yields null as soon as any link is missing, so
		/// handlers can test Cell != null once instead of every level.
		/// </summary>
		internal GridReport Report
		{
			get {return FReport;}
		}

		internal ReportPage Page
		{
			get
			{
				if (Report != null) {return Report.Page;}
				return null;
			}
		}

		internal ReportCell Cell
		{
			get
			{
				if (Page != null) {return Page.SelectedCell;}
				return null;
			}
		}

		/// <summary>
		/// AReport must be non-null: its title is read first and its page selection is used before
		/// any handler is attached. The call blocks until the designer closes, and the report event
		/// handlers are detached in finally on both normal and failing exits.
		/// </summary>
		public override void ShowDesign(GridReport AReport, Form PF = null)
		{
			FReport = AReport;
			try
			{
				Text = "报表设计";
				// The caption stays plain when the title is null or empty; otherwise the title is
				// appended after a double dash.
				if ((FReport.Title != null) && (FReport.Title.Length > 0))
				{
					Text = Text + "--" + FReport.Title;
				}

				DesignWorkSpace.Report = FReport;
				// The report takes the surface's current view scale (100 after the constructor) so
				// both start from the same zoom.
				FReport.Scale = DesignWorkSpace.ViewScale;
				Ruler_Left.RulerScale = (float)(FReport.Scale / 100);
				Ruler_Top.RulerScale  = (float)(FReport.Scale / 100);

				FReportUndo    = new UndoCollection(FReport);
				FReportCommand = new ReportCommand(FReport);

				// Each docked tool gets this form, the tool tab control, the report, the surface
				// and the shared command object, then docks itself into Pages_Tools; adding its
				// tab fires Pages_Design_ControlAdded, which expands the right-hand column.
				FTextDesignTool = new TextDesignForm(this, Pages_Tools, FReport, DesignWorkSpace, FReportCommand);
				FTextDesignTool.DockToDockControl();
				FParagraphDesignTool = new ParagraphDesignForm(this, Pages_Tools, FReport, DesignWorkSpace, FReportCommand);
				FParagraphDesignTool.DockToDockControl();
				FFrameDesignTool = new FrameDesignForm(this, Pages_Tools, FReport, DesignWorkSpace, FReportCommand);
				FFrameDesignTool.DockToDockControl();
				FTextFindTool = new TextFindForm(this, Pages_Tools, FReport, DesignWorkSpace, FReportCommand);
				FTextFindTool.DockToDockControl();
				FBeforePrintTool = new BeforePrintEventForm(this, Pages_Tools, FReport, DesignWorkSpace, FReportCommand);
				FBeforePrintTool.DockToDockControl();
				FAfterPrintTool = new AfterPrintEventForm(this, Pages_Tools, FReport, DesignWorkSpace, FReportCommand);
				FAfterPrintTool.DockToDockControl();

				// The four pop-up panes share splitContainer_Fill.Panel2 and start hidden; each
				// VisibleChanged goes to PopupForm_VisibleChanged, which collapses or expands that
				// panel.
				FDataSetTool = new DesignDataSetForm();
				FDataSetTool.Report = FReport;
				FDataSetTool.LoadDatas();
				FDataSetTool.Parent  = splitContainer_Fill.Panel2;
				FDataSetTool.Dock    = DockStyle.Fill;
				FDataSetTool.Visible = false;
				FDataSetTool.VisibleChanged += new EventHandler(PopupForm_VisibleChanged);

				FRelationTool = new DesignRelationForm();
				FRelationTool.Report = FReport;
				FRelationTool.LoadReportRelations();
				FRelationTool.Parent  = splitContainer_Fill.Panel2;
				FRelationTool.Dock    = DockStyle.Fill;
				FRelationTool.Visible = false;
				FRelationTool.VisibleChanged += new EventHandler(PopupForm_VisibleChanged);

				FInductionTool = new DesignInductionForm();
				FInductionTool.Report = FReport;
				FInductionTool.LoadReportInductions();
				FInductionTool.Parent  = splitContainer_Fill.Panel2;
				FInductionTool.Dock    = DockStyle.Fill;
				FInductionTool.Visible = false;
				FInductionTool.VisibleChanged += new EventHandler(PopupForm_VisibleChanged);

				FHistoryTool = new DesignHistoryForm();
				FHistoryTool.Report   = FReport;
				FHistoryTool.UndoList = FReportUndo;
				FHistoryTool.Parent  = splitContainer_Fill.Panel2;
				FHistoryTool.Dock    = DockStyle.Fill;
				FHistoryTool.Visible = false;
				FHistoryTool.VisibleChanged += new EventHandler(PopupForm_VisibleChanged);

				// Starts with an empty selection; ReportDesignForm_Shown reselects the current
				// cell once the window is on screen.
				FReport.Page.Selection.Clear();
				// From here on, report changes drive the UI refresh handlers; the matching
				// removals in finally keep a closed designer from reacting to a report that
				// outlives it.
				FReport.OnSelectionChanged += new EventHandler(OnSelectionChanged);
				FReport.OnPageChanged      += new EventHandler(OnPageChanged);
				FReport.OnReportChanged    += new EventHandler(OnReportChanged);
				FReport.OnModified         += new EventHandler(OnModified);

				// ReportCommand needs the undo list, find tool and clipboard before the user can
				// issue any command, so they are attached before the form is shown.
				FReportCommand.UndoList    = FReportUndo;
				FReportCommand.TextFindTool = FTextFindTool;
				FReportClipboard = new ReportClipboard();
				FReportCommand.ReportClipboard = FReportClipboard;

				// The start dialog is modal and finishes before the designer itself appears.
				ReportStartForm StartForm = new ReportStartForm();
				StartForm.ShowDialog();

				// With a parent form the designer is modal to it; without one it uses the default
				// owner.
				if (PF == null)
				{
					ShowDialog();
				}
				else
				{
					ShowDialog(PF);
				}
			}
			finally
			{
				// Removing a delegate built from the same instance method matches the one added,
				// because delegate equality compares target and method; removing one that was
				// never added does nothing.
				FReport.OnSelectionChanged -= new EventHandler(OnSelectionChanged);
				FReport.OnPageChanged      -= new EventHandler(OnPageChanged);
				FReport.OnReportChanged    -= new EventHandler(OnReportChanged);
				FReport.OnModified         -= new EventHandler(OnModified);
			}
		}

		/// <summary>
		/// Runs after the window first appears: it clears any modified flag raised during setup,
		/// moves to page 0, selects the current cell, and calls ReportChanged so OnReportChanged
		/// performs one full refresh of tabs, toolbars and painting.
		/// </summary>
		private void ReportDesignForm_Shown(object sender, EventArgs e)
		{
			DesignWorkSpace.Focus();
			FReport.Modified = false;
			FReport.PageIndex = 0;
			FReport.Page.Selection.Clear();
			FReport.Page.Selection.Select(FReport.Page.SelectedCell);
			FReport.ReportChanged();
		}

		private void Form_Close(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Collapses the tool column once Pages_Tools has one tab or fewer, as counted when the
		/// removal event fires.
		/// </summary>
		private void Pages_Design_ControlRemoved(object sender, ControlEventArgs e)
		{
			if (Pages_Tools.TabCount <= 1)
			{
				splitContainer.Panel2Collapsed = true;
			}
		}

		private void Pages_Design_ControlAdded(object sender, ControlEventArgs e)
		{
			splitContainer.Panel2Collapsed = false;
		}

		/// <summary>
		/// A tool counts as shown when it floats in a visible form or is docked in a tab page; a
		/// docked tool counts even when it is not visible.
		/// </summary>
		private void MenuItem_Tools_DropDownOpening(object sender, EventArgs e)
		{
			MenuToolBox_TextDesign.Checked  = (FTextDesignTool.Parent is Form && FTextDesignTool.Visible) || (FTextDesignTool.Parent is TabPage);
			MenuToolBox_Frame.Checked       = (FFrameDesignTool.Parent is Form && FFrameDesignTool.Visible) || (FFrameDesignTool.Parent is TabPage);
			MenuToolBox_Paragraph.Checked   = (FParagraphDesignTool.Parent is Form && FParagraphDesignTool.Visible) || (FParagraphDesignTool.Parent is TabPage);
			MenuToolBox_TextFind.Checked    = (FTextFindTool.Parent is Form && FTextFindTool.Visible) || (FTextFindTool.Parent is TabPage);
			MenuToolBox_BeforePrint.Checked = (FBeforePrintTool.Parent is Form && FBeforePrintTool.Visible) || (FBeforePrintTool.Parent is TabPage);
			MenuToolBox_AfterPrint.Checked  = (FAfterPrintTool.Parent is Form && FAfterPrintTool.Visible) || (FAfterPrintTool.Parent is TabPage);
		}

		/// <summary>
		/// The menu Tag strings "101" to "106" set in InitializeComponent choose the tool; a Tag
		/// that is not a number, or any other number, does nothing. A tool then moves between three
		/// states: docked (undocked and its tab removed), floating (visibility toggled), or
		/// detached (redocked into the control or the form, as DockInControl chooses).
		/// </summary>
		private void MenuItem_Tools_Item_Click(object sender, EventArgs e)
		{
			if (sender is ToolStripDropDownItem)
			{
				int ToolIndex;
				if (!ConvertTool.TryToInt32((sender as ToolStripDropDownItem).Tag, out ToolIndex))
				{
					return;
				}

				DesignToolForm ToolForm;
				switch (ToolIndex)
				{
					case 101 :
						ToolForm = FTextDesignTool;
						break;
					case 102 :
						ToolForm = FParagraphDesignTool;
						break;
					case 103 :
						ToolForm = FFrameDesignTool;
						break;
					case 104 :
						ToolForm = FTextFindTool;
						break;
					case 105 :
						ToolForm = FBeforePrintTool;
						break;
					case 106 :
						ToolForm = FAfterPrintTool;
						break;
					default :
						return;
				}

				if (ToolForm.Parent is TabPage)
				{
					ToolForm.Hide();
					// The parent is cleared before the tab is removed so the tool is not disposed
					// with the tab page, and DockPage is cleared so the next click takes the
					// redock branch.
					ToolForm.Parent = null;
					Pages_Tools.TabPages.Remove(ToolForm.DockPage);
					ToolForm.DockPage = null;
					return;
				}

				if (ToolForm.Parent is Form)
				{
					if (ToolForm.Visible)
					{
						ToolForm.Hide();
						return;
					}
					ToolForm.Show();
					return;
				}

				if (ToolForm.DockInControl)
				{
					ToolForm.DockToDockControl();
					return;
				}
				ToolForm.DockToDockForm();
			}
		}

		/// <summary>
		/// Keeps all four rulers aligned with the design surface after zooming or scrolling; every
		/// scroll or scale handler ends here.
		/// </summary>
		private void UpdateRuler()
		{
			// ViewScale is a percentage, so 150 gives a ruler scale of 1.5.
			Ruler_Left.RulerScale   = DesignWorkSpace.ViewScale / 100f;
			Ruler_Top.RulerScale    = DesignWorkSpace.ViewScale / 100f;
			Ruler_Right.RulerScale  = DesignWorkSpace.ViewScale / 100f;
			Ruler_Bottom.RulerScale = DesignWorkSpace.ViewScale / 100f;

			int Offset, Start;
			// A negative Left means part of the page is scrolled off: the ruler then starts at the
			// edge (Offset 0) and counts from the hidden amount, so Left = -120 gives Start = 120.
			// A positive Left shifts the ruler origin instead.
			if (DesignWorkSpace.Left < 0)
			{
				Offset = 0;
				Start  = -DesignWorkSpace.Left;
			}
			else
			{
				Offset = DesignWorkSpace.Left;
				Start  = 0;
			}
			// The top ruler spans the full width above the left ruler, so its origin also moves
			// right by the left ruler's width (25 in the designer layout).
			Ruler_Top.Offset    = Offset + Ruler_Left.Width;
			Ruler_Top.Start     = Start;
			Ruler_Bottom.Offset = Offset;
			Ruler_Bottom.Start  = Start;

			if (DesignWorkSpace.Top < 0)
			{
				Offset = 0;
				Start  = -DesignWorkSpace.Top;
			}
			else
			{
				Offset = DesignWorkSpace.Top;
				Start  = 0;
			}
			Ruler_Left.Offset  = Offset;
			Ruler_Left.Start   = Start;
			Ruler_Right.Offset = Offset;
			Ruler_Right.Start  = Start;
		}

		/// <summary>
		/// Maps the scroll value onto the page height; with Maximum 10 and a 396-pixel surface,
		/// value 5 gives Top = -396 * 5 / 10 = -198. Multiplying before dividing keeps integer
		/// precision, and value 10 moves the whole height off the top.
		/// </summary>
		private void ScrollBar_V_Scroll(object sender, ScrollEventArgs e)
		{
			DesignWorkSpace.Top = -DesignWorkSpace.Height * e.NewValue / ScrollBar_V.Maximum;
			UpdateRuler();
		}

		/// <summary>
		/// Horizontal counterpart of ScrollBar_V_Scroll, using width instead of height.
		/// </summary>
		private void ScrollBar_H_Scroll(object sender, ScrollEventArgs e)
		{
			DesignWorkSpace.Left = -DesignWorkSpace.Width * e.NewValue / ScrollBar_H.Maximum;
			UpdateRuler();
		}

		/// <summary>
		/// Wired to both SelectedIndexChanged and TextChanged of the scale combo. The combo is a
		/// drop-down list of whole numbers, so int.Parse always receives one of those entries.
		/// </summary>
		private void Report_ScaleChanged(object sender, EventArgs e)
		{
			if (!Locked)
			{
				int Scale = int.Parse(ComboBox_Scale.Text);
				DesignWorkSpace.ViewScale = Scale;
				UpdateRuler();
			}
		}

		/// <summary>
		/// Gives each ruler the pointer position in design-surface coordinates so it can mark it;
		/// no scaling or offset is applied here.
		/// </summary>
		private void DesignSpace_MouseMove(object sender, MouseEventArgs e)
		{
			Ruler_Left.Position   = e.Y;
			Ruler_Top.Position    = e.X;
			Ruler_Bottom.Position = e.X;
			Ruler_Right.Position  = e.Y;
		}

		/// <summary>
		/// Only acts when no mouse button is held. A plain wheel scrolls by one step out of
		/// ScrollBar_V.Maximum; Ctrl+wheel moves one entry through the scale list. A positive Delta
		/// (wheel turned away from the user) scrolls up or picks a smaller scale.
		/// </summary>
		private void DesignSpace_MouseWheel(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.None)
			{
				if (ModifierKeys == Keys.None)
				{
					if (e.Delta > 0)
					{
						// Setting Value in code does not raise the Scroll event, so the handler is
						// called directly to move the surface; the bounds check keeps Value within
						// 0..Maximum.
						if (ScrollBar_V.Value > 0) {ScrollBar_V.Value -= 1;}
						ScrollBar_V_Scroll(ScrollBar_V, new ScrollEventArgs(ScrollEventType.SmallDecrement, ScrollBar_V.Value));
					}

					if (e.Delta < 0)
					{
						if (ScrollBar_V.Value < ScrollBar_V.Maximum) {ScrollBar_V.Value += 1;}
						ScrollBar_V_Scroll(ScrollBar_V, new ScrollEventArgs(ScrollEventType.SmallIncrement, ScrollBar_V.Value));
					}
				}

				if (ModifierKeys == Keys.Control)
				{
					if (e.Delta > 0)
					{
						// Index bounds keep the zoom between the first and last entries of the
						// scale list (25 and 500).
						if (ComboBox_Scale.SelectedIndex > 0) {ComboBox_Scale.SelectedIndex -= 1;}
						Report_ScaleChanged(ComboBox_Scale, new EventArgs());
					}

					if (e.Delta < 0)
					{
						if (ComboBox_Scale.SelectedIndex < ComboBox_Scale.Items.Count - 1) {ComboBox_Scale.SelectedIndex += 1;}
						Report_ScaleChanged(ComboBox_Scale, new EventArgs());
					}
				}
			}
		}

		/// <summary>
		/// Records the deletion as an undo entry, recompiles so expressions reflect the removed
		/// text, and raises SelectionChanged so the toolbar shows the cell's new state.
		/// </summary>
		private void DesignWorkSpace_OnDeleteText(object sender, EventArgs e)
		{
			FReportUndo.Add("删除文本", "SetText()");
			FReport.Compile();
			Report.SelectionChanged();
			FReport.Modified = true;
		}

		/// <summary>
		/// Typing while the surface has focus moves focus to the first control of the active tool
		/// tab. If that control is a code editor, the typed character goes into it, so typing on a
		/// cell starts editing there; Enter only moves focus and inserts nothing.
		/// </summary>
		private void DesignWorkSpace_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((Pages_Tools.TabPages.Count > 0) && (Pages_Tools.SelectedTab != null))
			{
				Pages_Tools.SelectedTab.Focus();

				if (Pages_Tools.SelectedTab.Controls.Count > 0)
				{
					// The tool form is expected as the first child of its tab page; any other
					// control there is ignored.
					DesignToolForm ToolForm = Pages_Tools.SelectedTab.Controls[0] as DesignToolForm;
					if ((ToolForm != null) && (ToolForm.FirstControl != null))
					{
						ToolForm.ActiveControl = ToolForm.FirstControl;

						CodeEditorControl Editor = ToolForm.FirstControl as CodeEditorControl;
						if (Editor != null)
						{
							if (e.KeyChar != '\r')
							{
								Editor.InsertString(e.KeyChar.ToString());
							}
							Editor.Focus();
						}
					}
				}
			}
		}

		/// <summary>
		/// These four handlers record the surface's mouse-driven resizes as undo entries whose
		/// second argument embeds the new size, e.g. a width of 80 gives "ResizeColumnWidth(80)".
		/// </summary>
		private void DesignWorkSpace_OnResizeColumnWidth(object sender, IntegerEventArgs e)
		{
			FReportUndo.Add("调整列宽", string.Format("ResizeColumnWidth({0})", e.Value));
			FReport.Modified = true;
		}

		private void DesignWorkSpace_OnResizeRowHeight(object sender, IntegerEventArgs e)
		{
			FReportUndo.Add("调整行高", string.Format("ResizeRowHeight({0})", e.Value));
			FReport.Modified = true;
		}

		private void DesignWorkSpace_OnSetColumnWidth(object sender, IntegerEventArgs e)
		{
			FReportUndo.Add("设置列宽", string.Format("SetColumnWidth({0})", e.Value));
			FReport.Modified = true;
		}

		private void DesignWorkSpace_OnSetRowHeight(object sender, IntegerEventArgs e)
		{
			FReportUndo.Add("设置行高", string.Format("SetRowHeight({0})", e.Value));
			FReport.Modified = true;
		}

		/// <summary>
		/// The four Window_ handlers share one rule: clicking the visible pane hides it, clicking
		/// another shows that one and hides the other three, so at most one occupies the lower
		/// panel.
		/// </summary>
		private void Window_DataSet(object sender, EventArgs e)
		{
			if (FDataSetTool.Visible)
			{
				FDataSetTool.Hide();
				return;
			}
			splitContainer_Fill.Panel2Collapsed = false;
			FDataSetTool.Show();
			FRelationTool.Hide();
			FInductionTool.Hide();
			FHistoryTool.Hide();
		}

		private void Window_Relation(object sender, EventArgs e)
		{
			if (FRelationTool.Visible)
			{
				FRelationTool.Hide();
				return;
			}
			splitContainer_Fill.Panel2Collapsed = false;
			FRelationTool.Show();
			FInductionTool.Hide();
			FDataSetTool.Hide();
			FHistoryTool.Hide();
		}

		private void Window_Induction(object sender, EventArgs e)
		{
			if (FInductionTool.Visible)
			{
				FInductionTool.Hide();
				return;
			}
			splitContainer_Fill.Panel2Collapsed = false;
			FInductionTool.Show();
			FRelationTool.Hide();
			FDataSetTool.Hide();
			FHistoryTool.Hide();
		}

		private void Window_History(object sender, EventArgs e)
		{
			if (FHistoryTool.Visible)
			{
				FHistoryTool.Hide();
				return;
			}
			splitContainer_Fill.Panel2Collapsed = false;
			FHistoryTool.Show();
			FDataSetTool.Hide();
			FRelationTool.Hide();
			FInductionTool.Hide();
		}

		/// <summary>
		/// Sets each Window menu check from current visibility before the menu is shown.
		/// </summary>
		private void Menu_Window_Click(object sender, EventArgs e)
		{
			MenuWindow_DataSet.Checked   = FDataSetTool.Visible;
			MenuWindow_Relation.Checked  = FRelationTool.Visible;
			MenuWindow_Induction.Checked = FInductionTool.Visible;
			MenuWindow_History.Checked   = FHistoryTool.Visible;
		}

		/// <summary>
		/// Compiles the report on demand and repaints so computed cell values are redrawn.
		/// </summary>
		private void MenuItem_Tools_Recompile_Click(object sender, EventArgs e)
		{
			FReport.Compile();
			DesignWorkSpace.Invalidate();
		}

		/// <summary>
		/// These dialogs are modal; the using blocks dispose them once they close.
		/// </summary>
		private void MenuItem_Tools_Compiler_Click(object sender, EventArgs e)
		{
			using (CompilerForm VForm = new CompilerForm())
			{
				VForm.ShowCompiler(FReport, this);
			}
		}

		private void MenuReport_BeforePrintEvent_Click(object sender, EventArgs e)
		{
			using (ReportBeforePrintEventForm VForm = new ReportBeforePrintEventForm())
			{
				VForm.ShowEdit(FReport, this);
			}
		}

		private void MenuReport_AfterPrintEvent_Click(object sender, EventArgs e)
		{
			using (ReportAfterPrintEventForm VForm = new ReportAfterPrintEventForm())
			{
				VForm.ShowEdit(FReport, this);
			}
		}

		/// <summary>
		/// Expands the lower panel while any pop-up pane is visible and collapses it once all four
		/// are hidden, whichever pane's visibility changed.
		/// </summary>
		private void PopupForm_VisibleChanged(object sender, EventArgs e)
		{
			if (FDataSetTool.Visible || FRelationTool.Visible || FInductionTool.Visible || FHistoryTool.Visible)
			{
				splitContainer_Fill.Panel2Collapsed = false;
				return;
			}
			splitContainer_Fill.Panel2Collapsed = true;
		}

		/// <summary>
		/// Syncs the Paste button and menu with ReportClipboard.CanPaste. The null check matters
		/// because Windows sends WM_DRAWCLIPBOARD as soon as the window joins the chain in the
		/// constructor, before ShowDesign creates the clipboard.
		/// </summary>
		private void DoMonitorClipboard()
		{
			if (FReportClipboard != null)
			{
				Button_Paste.Enabled   = FReportClipboard.CanPaste();
				MenuEdit_Paste.Enabled = Button_Paste.Enabled;
			}
		}

		/// <summary>
		/// Follows the clipboard-viewer chain protocol: every notification is also passed to the
		/// next viewer so the rest of the chain keeps working.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case WM_DRAWCLIPBOARD :
					DoMonitorClipboard();
					MessageUtils.SendMessage(FNextClipboardViewer, m.Msg, m.WParam, m.LParam);
					return;
				case WM_CHANGECBCHAIN :
					// When the window leaving the chain is our next viewer, its successor in
					// LParam becomes the new forward target and nothing is forwarded; otherwise
					// the notice is passed along.
					if (m.WParam == FNextClipboardViewer)
					{
						FNextClipboardViewer = m.LParam;
						return;
					}
					MessageUtils.SendMessage(FNextClipboardViewer, m.Msg, m.WParam, m.LParam);
					return;
				default :
					base.WndProc(ref m);
					return;
			}
		}

		private void Report_Save(object sender, EventArgs e)
		{
			FReportCommand.Save();
		}

		private void Report_SaveAs(object sender, EventArgs e)
		{
			FReportCommand.SaveAs();
		}

		/// <summary>
		/// Opening a file replaces report content, so the data, relation and external-reference
		/// panes reload from the report afterwards.
		/// </summary>
		private void Report_Open(object sender, EventArgs e)
		{
			FReportCommand.Open();
			RefreshToolForms();
		}

		private void Report_Preview(object sender, EventArgs e)
		{
			FReportCommand.Preview(this);
		}

		private void Report_Print(object sender, EventArgs e)
		{
			FReportCommand.Print(this);
		}

		/// <summary>
		/// The report's document properties change only when the dialog returns OK; Cancel leaves
		/// them and the modified flag untouched.
		/// </summary>
		private void Report_Property(object sender, EventArgs e)
		{
			using (ReportInfoForm VForm = new ReportInfoForm())
			{
				if (VForm.ShowEdit(FReport, null) == DialogResult.OK)
				{
					FReport.Title       = VForm.Title;
					FReport.Author      = VForm.Author;
					FReport.CreateDate  = VForm.CreateDate;
					FReport.Expurgator  = VForm.Expurgator;
					FReport.LastDate    = VForm.LastDate;
					FReport.UserVersion = VForm.UserVersion;
					FReport.Description = VForm.Description;
					FReport.Modified    = true;
				}
			}
		}

		/// <summary>
		/// Options are applied from the dialog only on OK, followed by a repaint because they can
		/// affect how the surface draws.
		/// </summary>
		private void MenuReport_Option_Click(object sender, EventArgs e)
		{
			using (ReportOptionForm VForm = new ReportOptionForm())
			{
				if (VForm.ShowEdit(this) == DialogResult.OK)
				{
					VForm.SetDatas();
					DesignWorkSpace.Invalidate();
				}
			}
		}

		/// <summary>
		/// The wizard edits the live report, so a snapshot is saved to memory first. If the wizard
		/// ends with anything but OK, the stream is rewound to 0 and reloaded, which restores the
		/// report; on OK the report is marked modified.
		/// </summary>
		private void MenuHelp_Wizard_Click(object sender, EventArgs e)
		{
			using (ReportWizardForm VForm = new ReportWizardForm())
			{
				using (MemoryStream BackupStream = new MemoryStream())
				{
					FReport.SaveToStream(BackupStream);
					if (VForm.ShowWizard(FReport, this) != DialogResult.OK)
					{
						BackupStream.Position = 0;
						FReport.LoadFromStream(BackupStream);
					}
					else
					{
						FReport.Modified = true;
					}
				}
			}
		}

		/// <summary>
		/// Wired to SelectedIndexChanged; the Locked check keeps UpdateCurrentContents, which
		/// writes this combo while locked, from applying the font back to the cell.
		/// </summary>
		private void Set_FontName(object sender, EventArgs e)
		{
			if (!Locked && (Page != null) && (Cell != null))
			{
				FReportCommand.SetFontName(ComboBox_FontName.Text);
			}
		}

		private void Set_FontSize(object sender, EventArgs e)
		{
			if (!Locked && (Page != null) && (Cell != null))
			{
				// The cell's current size, rounded, is passed as the fallback for text that is not
				// a whole number, so typing e.g. "abc" reapplies the existing size.
				int FontSize = MathUtils.Round((double)Cell.Font.Size);
				FontSize = ConvertTool.TryToInteger(ComboBox_FontSize.Text, FontSize);
				FReportCommand.SetFontSize(FontSize);
			}
		}

		/// <summary>
		/// Applies only on OK. Unlike the font handlers this one is not gated by Locked, since it
		/// opens a dialog rather than reacting to a value the form wrote.
		/// </summary>
		private void Set_ForceColor(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null))
			{
				using (ReportColorEditorForm VForm = new ReportColorEditorForm())
				{
					if (VForm.ShowEditor("设置前景色", Cell.ForceColor, this) == DialogResult.OK)
					{
						FReportCommand.SetForceColor(VForm.EditColor);
					}
				}
			}
		}

		/// <summary>
		/// With CheckOnClick the button's Checked state has already toggled when Click fires, so
		/// the value read is the new state. A sender of any other type yields false. The italic,
		/// underline and strikeout handlers follow the same pattern.
		/// </summary>
		private void Set_FontBold(object sender, EventArgs e)
		{
			if (!Locked && (Cell != null))
			{
				bool Checked = false;
				if (sender is ToolStripButton)
				{
					Checked = (sender as ToolStripButton).Checked;
				}
				else if (sender is ToolStripMenuItem)
				{
					Checked = (sender as ToolStripMenuItem).Checked;
				}
				FReportCommand.SetFontBold(Checked);
			}
		}

		private void Set_FontItalic(object sender, EventArgs e)
		{
			if (!Locked && (Cell != null))
			{
				bool Checked = false;
				if (sender is ToolStripButton)
				{
					Checked = (sender as ToolStripButton).Checked;
				}
				else if (sender is ToolStripMenuItem)
				{
					Checked = (sender as ToolStripMenuItem).Checked;
				}
				FReportCommand.SetFontItalic(Checked);
			}
		}

		private void Set_FontUnderLine(object sender, EventArgs e)
		{
			if (!Locked && (Cell != null))
			{
				bool Checked = false;
				if (sender is ToolStripButton)
				{
					Checked = (sender as ToolStripButton).Checked;
				}
				else if (sender is ToolStripMenuItem)
				{
					Checked = (sender as ToolStripMenuItem).Checked;
				}
				FReportCommand.SetFontUnderline(Checked);
			}
		}

		private void Set_FontStrikeout(object sender, EventArgs e)
		{
			if (!Locked && (Cell != null))
			{
				bool Checked = false;
				if (sender is ToolStripButton)
				{
					Checked = (sender as ToolStripButton).Checked;
				}
				else if (sender is ToolStripMenuItem)
				{
					Checked = (sender as ToolStripMenuItem).Checked;
				}
				FReportCommand.SetFontStrikeout(Checked);
			}
		}

		/// <summary>
		/// Merges when the selection allows it; otherwise explains that the range crosses report
		/// bands or already holds merged cells.
		/// </summary>
		private void Merge_Cells(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null))
			{
				if (Page.Selection.CanMerge)
				{
					FReportCommand.Merge();
					return;
				}
				MessageBox.Show(this, "所选区域跨越不同报表段或含有已合并的单元格，\r\n不能执行合并操作！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Unlike Merge_Cells, a selection that cannot be split is ignored without a message.
		/// </summary>
		private void UnMerge_Cells(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null) && Page.Selection.CanUnMerge)
			{
				FReportCommand.UnMerge();
			}
		}

		private void Button_BackColor_Click(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null))
			{
				using (ReportColorEditorForm VForm = new ReportColorEditorForm())
				{
					if (VForm.ShowEditor("设置背景色", Cell.BackColor, this) == DialogResult.OK)
					{
						FReportCommand.SetBackColor(VForm.EditColor);
					}
				}
			}
		}

		private void Cell_MoveLeft(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.CellMoveLeft();}
		}

		private void Cell_MoveUp(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.CellMoveUp();}
		}

		private void Cell_MoveRight(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.CellMoveRight();}
		}

		private void Cell_MoveDown(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.CellMoveDown();}
		}

		private void SetAlign_TopLeft(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.SetAlign(ContentAlignment.TopLeft);}
		}

		private void SetAlign_MiddleLeft(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.SetAlign(ContentAlignment.MiddleLeft);}
		}

		private void SetAlign_BottomLeft(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.SetAlign(ContentAlignment.BottomLeft);}
		}

		private void SetAlign_TopCenter(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.SetAlign(ContentAlignment.TopCenter);}
		}

		private void SetAlign_MiddleCenter(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.SetAlign(ContentAlignment.MiddleCenter);}
		}

		private void SetAlign_BottomCenter(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.SetAlign(ContentAlignment.BottomCenter);}
		}

		private void SetAlign_TopRight(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.SetAlign(ContentAlignment.TopRight);}
		}

		private void SetAlign_MiddleRight(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.SetAlign(ContentAlignment.MiddleRight);}
		}

		private void SetAlign_BottomRight(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.SetAlign(ContentAlignment.BottomRight);}
		}

		private void Button_FrameAll_Click(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.SetFrameAll();}
		}

		private void Button_FrameNone_Click(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.SetFrameNone();}
		}

		/// <summary>
		/// The four side and two diagonal frame buttons use CheckOnClick, so their Checked value is
		/// the state just chosen and is passed straight to the command.
		/// </summary>
		private void Button_FrameLeft_Click(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.SetFrameLeft(Button_FrameLeft.Checked);}
		}

		private void Button_FrameTop_Click(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.SetFrameTop(Button_FrameTop.Checked);}
		}

		private void Button_FrameRight_Click(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.SetFrameRight(Button_FrameRight.Checked);}
		}

		private void Button_FrameBottom_Click(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.SetFrameBottom(Button_FrameBottom.Checked);}
		}

		private void Button_FrameLeftDiagonal_Click(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.SetFrameLeftDiagonal(Button_FrameLeftDiagonal.Checked);}
		}

		private void Button_FrameRightDiagonal_Click(object sender, EventArgs e)
		{
			if ((Page != null) && (Cell != null)) {FReportCommand.SetFrameRightDiagonal(Button_FrameRightDiagonal.Checked);}
		}

		/// <summary>
		/// Refuses a new row when the used band height is within 2 of the page height; e.g. with
		/// Height 1000 a used height of 998 blocks it. Row_Insert applies the same limit.
		/// </summary>
		private void Row_Add(object sender, EventArgs e)
		{
			if (Cell != null)
			{
				if (Page.UsedBandHeight >= Page.Height - 2)
				{
					MessageBox.Show(this, "没有空余的段高度以容纳新行!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				FReportCommand.AddRow();
			}
		}

		private void Row_Insert(object sender, EventArgs e)
		{
			if (Cell != null)
			{
				if (Page.UsedBandHeight >= Page.Height - 2)
				{
					MessageBox.Show(this, "没有空余的段高度以容纳新行!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				FReportCommand.InsertRow();
			}
		}

		/// <summary>
		/// Acts only when the selection covers whole rows, and never removes the page's last row.
		/// Page is used without a null check, so a report must already be loaded.
		/// </summary>
		private void Row_Delete(object sender, EventArgs e)
		{
			ReportRow[] Rows = Page.Selection.Rows;
			if ((Rows != null) && (Rows.Length > 0))
			{
				if (Page.RowCount == 1)
				{
					MessageBox.Show(this, "不能删除表格的最后一行!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				FReportCommand.DeleteRow();
			}
		}

		/// <summary>
		/// Driven by Num_Row.ValueChanged; Locked is set when UpdateCurrentContents writes the
		/// spinner, so only user edits resize rows.
		/// </summary>
		private void Row_Height(object sender, EventArgs e)
		{
			if (!Locked && (FReport.Page.Selection.Count > 0))
			{
				int RowHeight = Cell.Height;
				ConvertTool.TryToInt32(Num_Row.Value, out RowHeight);
				FReportCommand.SetRowHeight(RowHeight);
			}
		}

		private void Row_AverHeight(object sender, EventArgs e)
		{
			if (FReport.Page.Selection.Count > 0) {FReportCommand.AverRowHeight();}
		}

		private void Row_SameHeight(object sender, EventArgs e)
		{
			if (FReport.Page.Selection.Count > 0) {FReportCommand.SameRowHeight();}
		}

		private void Row_MaxHeight(object sender, EventArgs e)
		{
			if (FReport.Page.Selection.Count > 0) {FReportCommand.ToMaxRowHeight();}
		}

		private void Row_MinHeight(object sender, EventArgs e)
		{
			if (FReport.Page.Selection.Count > 0) {FReportCommand.ToMinRowHeight();}
		}

		private void Row_MoveUp(object sender, EventArgs e)
		{
			if (FReport.Page.Selection.Count > 0) {FReportCommand.RowMoveUp();}
		}

		private void Row_MoveDown(object sender, EventArgs e)
		{
			if (FReport.Page.Selection.Count > 0) {FReportCommand.RowMoveDown();}
		}

		private void Column_Add(object sender, EventArgs e)
		{
			if (Cell != null) {FReportCommand.AddColumn();}
		}

		private void Column_Insert(object sender, EventArgs e)
		{
			if (Cell != null) {FReportCommand.InsertColumn();}
		}

		private void Column_Delete(object sender, EventArgs e)
		{
			ReportColumn[] Columns = Page.Selection.Columns;
			if ((Columns != null) && (Columns.Length > 0))
			{
				if (Page.ColumnCount == 1)
				{
					MessageBox.Show(this, "不能删除表格的最后一列!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				FReportCommand.DeleteColumn();
			}
		}

		/// <summary>
		/// Column counterpart of Row_Height; it reads the spinner's text rather than its Value.
		/// </summary>
		private void Column_Width(object sender, EventArgs e)
		{
			if (!Locked && (FReport.Page.Selection.Count > 0))
			{
				int ColumnWidth = Cell.Width;
				ConvertTool.TryToInt32(Num_Column.Text, out ColumnWidth);
				FReportCommand.SetColumnWidth(ColumnWidth);
			}
		}

		private void Column_AverWidth(object sender, EventArgs e)
		{
			if (!Locked && (FReport.Page.Selection.Count > 0)) {FReportCommand.AverColumnWidth();}
		}

		private void Column_SameWidth(object sender, EventArgs e)
		{
			if (!Locked && (FReport.Page.Selection.Count > 0)) {FReportCommand.SameColumnWidth();}
		}

		private void Column_MaxWidth(object sender, EventArgs e)
		{
			if (!Locked && (FReport.Page.Selection.Count > 0)) {FReportCommand.ToMaxColumnWidth();}
		}

		private void Column_MinWidth(object sender, EventArgs e)
		{
			if (!Locked && (FReport.Page.Selection.Count > 0)) {FReportCommand.ToMinColumnWidth();}
		}

		private void Column_MoveLeft(object sender, EventArgs e)
		{
			if (FReport.Page.Selection.Count > 0) {FReportCommand.ColumnMoveLeft();}
		}

		private void Column_MoveRight(object sender, EventArgs e)
		{
			if (FReport.Page.Selection.Count > 0) {FReportCommand.ColumnMoveRight();}
		}

		private void Page_Add(object sender, EventArgs e)
		{
			FReportCommand.AddPage();
		}

		private void Page_Insert(object sender, EventArgs e)
		{
			FReportCommand.InsertPage();
		}

		private void Page_Delete(object sender, EventArgs e)
		{
			FReportCommand.DeletePage();
		}

		/// <summary>
		/// Page moves are bounded: index 0 cannot move left, and with 3 pages index 2 cannot move
		/// right.
		/// </summary>
		private void Page_MoveLeft(object sender, EventArgs e)
		{
			if ((Page != null) && (Page.Index > 0))
			{
				FReportCommand.MovePage(Page.Index - 1);
			}
		}

		private void Page_MoveRight(object sender, EventArgs e)
		{
			if ((Page != null) && (Page.Index < Report.PageCount - 1))
			{
				FReportCommand.MovePage(Page.Index + 1);
			}
		}

		private void Page_Setup(object sender, EventArgs e)
		{
			FReportCommand.PageSetup(this);
		}

		private void Page_Makeup(object sender, EventArgs e)
		{
			FReportCommand.PageMakeup(this);
		}

		/// <summary>
		/// Shared by the page tab strip (0-based SelectedIndex) and the page spinner (1-based
		/// Value); any other sender gives -1, which is ignored.
		/// </summary>
		private void Report_PageIndexChange(object sender, EventArgs e)
		{
			if (Locked) {return;}

			int PageIndex;
			if (sender == Pages_Report)
			{
				PageIndex = Pages_Report.SelectedIndex;
			}
			else if (sender == Num_Page)
			{
				PageIndex = (int)Num_Page.Value - 1;
			}
			else
			{
				PageIndex = -1;
			}

			if (PageIndex >= 0)
			{
				// The spinner is synced under Lock so its own ValueChanged does not call back into
				// this handler before GotoPage runs.
				Lock();
				try
				{
					Num_Page.Value = PageIndex + 1;
				}
				finally
				{
					Unlock();
				}
				FReportCommand.GotoPage(PageIndex);
			}
		}

		private void MenuEdit_Undo_Click(object sender, EventArgs e)
		{
			FReportCommand.Undo();
		}

		private void Edit_ShowFintText_Click(object sender, EventArgs e)
		{
			FReportCommand.ShowFindText();
		}

		private void Edit_ShowReplaceText_Click(object sender, EventArgs e)
		{
			FReportCommand.ShowReplaceText();
		}

		private void Edit_CopyCell_Click(object sender, EventArgs e)
		{
			FReportCommand.Copy();
		}

		private void Edit_CopyPage_Click(object sender, EventArgs e)
		{
			FReportCommand.CopyPage();
		}

		private void Edit_Paste_Click(object sender, EventArgs e)
		{
			FReportCommand.Paste();
		}

		/// <summary>
		/// Builds one Insert item per embed registry entry; the item's Tag holds its registry
		/// index, which EmbedObject_Insert uses to find the entry.
		/// </summary>
		private void LoadEmbedObjectList()
		{
			Button_Object_Insert.DropDownItems.Clear();
			for (int I = 0; I < ReportGlobal.EmbedRegistry.Count; I++)
			{
				ToolStripMenuItem Item = new ToolStripMenuItem(ReportGlobal.EmbedRegistry[I].EmbedName, ReportGlobal.EmbedRegistry[I].Image, new EventHandler(EmbedObject_Insert));
				Item.Tag = I;
				Button_Object_Insert.DropDownItems.Add(Item);
			}
		}

		/// <summary>
		/// Insert is offered only for a cell without an embedded object, Edit and Delete only for a
		/// cell with one.
		/// </summary>
		private void Button_Object_Click(object sender, EventArgs e)
		{
			Button_Object_Insert.Enabled = (Cell != null) && (Cell.EmbedObject == null);
			Button_Object_Edit.Enabled   = (Cell != null) && (Cell.EmbedObject != null);
			Button_Object_Delete.Enabled = (Cell != null) && (Cell.EmbedObject != null);
		}

		/// <summary>
		/// The Tag set in LoadEmbedObjectList is turned back into a registry index; after
		/// inserting, the new object's editor opens at once.
		/// </summary>
		private void EmbedObject_Insert(object sender, EventArgs e)
		{
			if (sender is ToolStripMenuItem)
			{
				ToolStripMenuItem Item = sender as ToolStripMenuItem;
				int Index = Convert.ToInt32(Item.Tag.ToString());
				EmbedRegistryItem RegistryItem = ReportGlobal.EmbedRegistry[Index];
				FReportCommand.InsertEmbedObject(RegistryItem);
				EmbedObject_Edit(sender, e);
			}
		}

		/// <summary>
		/// The object's editor returns the edited object through the out parameter; it is applied
		/// only on OK and when not null, so Cancel leaves the cell as it was.
		/// </summary>
		private void EmbedObject_Edit(object sender, EventArgs e)
		{
			EmbedObject EmbObj;
			if ((Cell != null) &&
				(Cell.EmbedObject != null) &&
				(Cell.EmbedObject.ShowEdit(out EmbObj) == DialogResult.OK) &&
				(EmbObj != null))
			{
				FReportCommand.EditEmbedObject(EmbObj);
			}
		}

		private void EmbedObject_Delete(object sender, EventArgs e)
		{
			if (Cell != null)
			{
				FReportCommand.DeleteEmbedObject();
			}
		}

		/// <summary>
		/// Repaints only the old and the new selection outlines, each grown by 2 pixels on every
		/// side so edge lines are included; e.g. (10,10,80,30) becomes (8,8,84,34). The new
		/// rectangle is then kept for next time.
		/// </summary>
		private void InvalidateCurrentRect()
		{
			if (FReport.Page.SelectedCell != null)
			{
				Rectangle InvalidRect = FOldRect;
				InvalidRect.Inflate(2, 2);
				DesignWorkSpace.Invalidate(InvalidRect);

				InvalidRect = Page.Selection.ClientRect;
				InvalidRect.Inflate(2, 2);
				DesignWorkSpace.Invalidate(InvalidRect);

				FOldRect = Page.Selection.ClientRect;
			}
		}

		/// <summary>
		/// Scrolls the surface so the selected cell's master cell (the owning cell when cells are
		/// merged) is inside the visible parent, then matches the scroll bars and rulers.
		/// </summary>
		private void UpdateDesignSpacePosition()
		{
			if (FReport.Page.SelectedCell != null)
			{
				ReportCell MasterCell = FReport.Page.SelectedCell.MasterCell;

				// If the cell's bottom is past the parent's edge, the surface moves up by the
				// overflow; e.g. Top 0, cell top 400, height 30, parent 424 gives Top -6. A cell
				// above the top edge moves the surface down by the cell's top plus height.
				if (DesignWorkSpace.Top + MasterCell.Top + MasterCell.Height > DesignWorkSpace.Parent.Height)
				{
					DesignWorkSpace.Top -= MasterCell.Top + MasterCell.Height - DesignWorkSpace.Parent.Height;
				}
				else if (DesignWorkSpace.Top + MasterCell.Top < 0)
				{
					DesignWorkSpace.Top += MasterCell.Top + MasterCell.Height;
				}

				if (DesignWorkSpace.Left + MasterCell.Left + MasterCell.Width > DesignWorkSpace.Parent.Width)
				{
					DesignWorkSpace.Left -= MasterCell.Left + MasterCell.Width - DesignWorkSpace.Parent.Width;
				}
				else if (DesignWorkSpace.Left + MasterCell.Left < 0)
				{
					DesignWorkSpace.Left += MasterCell.Left + MasterCell.Width;
				}

				// The scroll thumbs use the selected cell's position as a share of the surface
				// size: a cell top of 200 on a 396-pixel surface with Maximum 10 gives 200 * 10 /
				// 396 = 5 in integer arithmetic.
				ScrollBar_V.Value = FReport.Page.SelectedCell.Top * ScrollBar_V.Maximum / DesignWorkSpace.Height;
				ScrollBar_H.Value = FReport.Page.SelectedCell.Left * ScrollBar_H.Maximum / DesignWorkSpace.Width;
				UpdateRuler();
			}
		}

		/// <summary>
		/// Rebuilds the page tabs from scratch, one per page labelled by the page's ToString, and
		/// caps the page spinner at the page count.
		/// </summary>
		private void UpdatePages()
		{
			Num_Page.Maximum = FReport.Pages.Count;
			Pages_Report.TabPages.Clear();
			for (int I = 0; I < FReport.Pages.Count; I++)
			{
				Pages_Report.TabPages.Add(FReport.Pages[I].ToString());
			}
		}

		/// <summary>
		/// Syncs the tab strip and spinner with the report's page index, then lets the surface
		/// adjust to the page and takes focus.
		/// </summary>
		private void UpdateCurrentPage()
		{
			Pages_Report.SelectedIndex = FReport.PageIndex;
			Num_Page.Value = FReport.PageIndex + 1;
			DesignWorkSpace.AdjustAppearance();
			DesignWorkSpace.Focus();
		}

		/// <summary>
		/// Copies the selected cell and selection state into every toolbar and status control. Its
		/// callers run it under Lock, so these writes do not trigger the controls' change handlers.
		/// Nothing is updated when no cell is selected.
		/// </summary>
		private void UpdateCurrentContents()
		{
			if (Cell != null)
			{
				// Undo needs at least two entries in the list; Save follows the modified flag.
				Button_Undo.Enabled   = (FReportUndo != null) && (FReportUndo.Count > 1);
				MenuEdit_Undo.Enabled = Button_Undo.Enabled;
				Button_Save.Enabled   = (FReport != null) && FReport.Modified;
				MenuFile_Save.Enabled = Button_Save.Enabled;

				ComboBox_FontName.Text        = Cell.Font.Name;
				ComboBox_FontSize.Text        = Cell.Font.Size.ToString();
				Button_FontBold.Checked       = Cell.Font.Bold;
				Button_FontItalic.Checked     = Cell.Font.Italic;
				Button_FontUnderline.Checked  = Cell.Font.Underline;
				Button_FontStrikeout.Checked  = Cell.Font.Strikeout;

				Num_Row.Text                  = Cell.Height.ToString();
				Button_DeleteRow.Enabled      = Page.RowCount > 1;
				Button_MoveUpRow.Enabled      = Page.Selection.CanMoveRowToUp();
				Button_MoveDownRow.Enabled    = Page.Selection.CanMoveRowToDown();

				Num_Column.Text                = Cell.Width.ToString();
				Button_DeleteColumn.Enabled    = Page.ColumnCount > 1;
				Button_MoveLeftColumn.Enabled  = Page.Selection.CanMoveColumnToLeft();
				Button_MoveRightColumn.Enabled = Page.Selection.CanMoveColumnToRight();

				Num_Page.Value                = Report.PageIndex + 1;
				Num_Page.Maximum              = Report.PageCount;
				Button_PageMoveLeft.Enabled   = Page.Index > 0;
				Button_PageMoveRight.Enabled  = Page.Index < Report.PageCount - 1;
				Button_DeletePage.Enabled     = Report.PageCount > 1;

				Button_Merge.Enabled     = Report.Page.Selection.CanMerge;
				Button_UnMerge.Enabled   = Report.Page.Selection.CanUnMerge;
				MenuEdit_Merge.Enabled   = Button_Merge.Enabled;
				MenuEdit_UnMerge.Enabled = Button_UnMerge.Enabled;

				Button_Cell_MoveDown.Enabled  = Page.Selection.CanMoveCellToDown();
				Button_Cell_MoveUp.Enabled    = Page.Selection.CanMoveCellToUp();
				Button_Cell_MoveLeft.Enabled  = Page.Selection.CanMoveCellToLeft();
				Button_Cell_MoveRight.Enabled = Page.Selection.CanMoveCellToRight();

				// The object button shows red when the cell has an embedded object and light blue
				// when it has none.
				if (Cell.EmbedObject == null)
				{
					Button_Object.BackColor = Color.LightBlue;
				}
				else
				{
					Button_Object.BackColor = Color.Red;
				}

				Button_TopLeft.Checked      = Cell.TextAlign == ContentAlignment.TopLeft;
				Button_MiddleLeft.Checked   = Cell.TextAlign == ContentAlignment.MiddleLeft;
				Button_BottomLeft.Checked   = Cell.TextAlign == ContentAlignment.BottomLeft;
				Button_TopCenter.Checked    = Cell.TextAlign == ContentAlignment.TopCenter;
				Button_MiddleCenter.Checked = Cell.TextAlign == ContentAlignment.MiddleCenter;
				Button_BottomCenter.Checked = Cell.TextAlign == ContentAlignment.BottomCenter;
				Button_TopRight.Checked     = Cell.TextAlign == ContentAlignment.TopRight;
				Button_MiddleRight.Checked  = Cell.TextAlign == ContentAlignment.MiddleRight;
				Button_BottomRight.Checked  = Cell.TextAlign == ContentAlignment.BottomRight;

				// A frame side counts as drawn whenever its dash style is anything but
				// DashStyle.Custom, which this code treats as no line.
				Button_FrameLeft.Checked          = Cell.Frame.Left.Style != DashStyle.Custom;
				Button_FrameTop.Checked           = Cell.Frame.Top.Style != DashStyle.Custom;
				Button_FrameRight.Checked         = Cell.Frame.Right.Style != DashStyle.Custom;
				Button_FrameBottom.Checked        = Cell.Frame.Bottom.Style != DashStyle.Custom;
				Button_FrameLeftDiagonal.Checked  = Cell.Frame.LeftDiagonal.Style != DashStyle.Custom;
				Button_FrameRightDiagonal.Checked = Cell.Frame.RightDiagonal.Style != DashStyle.Custom;

				Label_Index.Text = string.Format("索引:{0}", Cell.Index);

				// A single unmerged cell shows its row and column, position and size. A merged
				// cell or a range shows the min/max row and column, the selection's position, and
				// the first cell's size with the whole selection's size in brackets.
				if ((Page.Selection.Count == 1) && !Cell.Merged)
				{
					Label_Location.Text = string.Format("坐标:{0},{1}", Cell.RowIndex, Cell.ColumnIndex);
					Label_Position.Text = string.Format("位置:{0},{1}", Cell.Left, Cell.Top);
					Label_Size.Text     = string.Format("大小:{0},{1}", Cell.Width, Cell.Height);
					return;
				}

				Label_Location.Text = string.Format("坐标:{0},{1},{2},{3}",
					Page.Selection.MinRowIndex, Page.Selection.MinColumnIndex,
					Page.Selection.MaxRowIndex, Page.Selection.MaxColumnIndex);
				Label_Position.Text = string.Format("位置:{0},{1}", Page.Selection.Left, Page.Selection.Top);
				Label_Size.Text     = string.Format("大小:{0},{1}({2},{3})",
					Page.Selection.FirstCell.Width, Page.Selection.FirstCell.Height,
					Page.Selection.Width, Page.Selection.Height);
			}
		}

		/// <summary>
		/// Reloads the data, relation and external-reference panes; the history pane is not
		/// reloaded here.
		/// </summary>
		private void RefreshToolForms()
		{
			FDataSetTool.LoadDatas();
			FRelationTool.LoadReportRelations();
			FInductionTool.LoadReportInductions();
		}

		/// <summary>
		/// The three report-event handlers escalate in scope: selection changes refresh controls,
		/// scrolling and two outlines; page changes also resync the page controls; report changes
		/// also recompile, rebuild the tabs and repaint everything. Each skips notifications raised
		/// while the form is locked and locks itself while it works.
		/// </summary>
		private void OnSelectionChanged(object sender, EventArgs e)
		{
			if (Locked) {return;}

			Lock();
			try
			{
				UpdateCurrentContents();
				UpdateDesignSpacePosition();
				InvalidateCurrentRect();
			}
			finally
			{
				Unlock();
			}
		}

		private void OnPageChanged(object sender, EventArgs e)
		{
			if (Locked) {return;}

			Lock();
			try
			{
				UpdateCurrentPage();
				UpdateCurrentContents();
				UpdateDesignSpacePosition();
				InvalidateCurrentRect();
			}
			finally
			{
				Unlock();
			}
		}

		private void OnReportChanged(object sender, EventArgs e)
		{
			if (Locked) {return;}

			Lock();
			try
			{
				Report.Compile();
				UpdatePages();
				UpdateCurrentPage();
				UpdateCurrentContents();
				UpdateDesignSpacePosition();
				DesignWorkSpace.Invalidate();
			}
			finally
			{
				Unlock();
			}
		}

		/// <summary>
		/// Not gated by Locked, so the Save buttons follow the modified flag even during a locked
		/// refresh.
		/// </summary>
		private void OnModified(object sender, EventArgs e)
		{
			Button_Save.Enabled   = FReport.Modified;
			MenuFile_Save.Enabled = FReport.Modified;
		}

		/// <summary>
		/// Persists designer settings, leaves the clipboard chain by naming the next viewer so the
		/// chain is joined back together, and disposes the undo list. All of this runs before
		/// base.Dispose destroys the window handle.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			ReportGlobal.ReportEnvironment.SaveToReportIniFile();
			Win32.ChangeClipboardChain(Handle, FNextClipboardViewer);

			if (FReportUndo != null)
			{
				FReportUndo.Dispose();
				FReportUndo = null;
			}

			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout and event wiring; the handler code above depends on these values: the
		/// scale list whose index 7 is "100", Tool menu Tags "101" to "106", scroll bars with
		/// Maximum 10 and LargeChange 1, the lower pop-up panel starting collapsed, and a page
		/// spinner with minimum 1.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDesignForm));
			MainStatusStrip = new StatusStrip();
			Label_Index = new ToolStripStatusLabel();
			Label_Location = new ToolStripStatusLabel();
			toolStripSeparator10 = new ToolStripSeparator();
			Label_Position = new ToolStripStatusLabel();
			toolStripSeparator12 = new ToolStripSeparator();
			Label_Size = new ToolStripStatusLabel();
			toolStripSeparator13 = new ToolStripSeparator();
			Button_DataSet = new ToolStripButton();
			Button_Relation = new ToolStripButton();
			Button_Induction = new ToolStripButton();
			Button_History = new ToolStripButton();
			Main_MenuStrip = new MenuStrip();
			Menu_File = new ToolStripMenuItem();
			MenuFile_Open = new ToolStripMenuItem();
			MenuFile_Save = new ToolStripMenuItem();
			MenuFile_SaveAs = new ToolStripMenuItem();
			MenuFile_Preview = new ToolStripMenuItem();
			MenuFile_Print = new ToolStripMenuItem();
			MenuFile_Line1 = new ToolStripSeparator();
			MenuFile_Close = new ToolStripMenuItem();
			Menu_Edit = new ToolStripMenuItem();
			MenuEdit_Undo = new ToolStripMenuItem();
			MenuEdit_Copy = new ToolStripMenuItem();
			MenuEdit_Paste = new ToolStripMenuItem();
			MenuEdit_Line1 = new ToolStripSeparator();
			MenuEdit_Find = new ToolStripMenuItem();
			MenuEdit_Replace = new ToolStripMenuItem();
			MenuEdit_Line2 = new ToolStripSeparator();
			MenuEdit_Merge = new ToolStripMenuItem();
			MenuEdit_UnMerge = new ToolStripMenuItem();
			Menu_Report = new ToolStripMenuItem();
			MenuReport_BeforePrintEvent = new ToolStripMenuItem();
			MenuReport_AfterPrintEvent = new ToolStripMenuItem();
			MenuReport_Compile = new ToolStripMenuItem();
			MenuReport_ShowCompiler = new ToolStripMenuItem();
			toolStripMenuItem1 = new ToolStripSeparator();
			MenuReport_Property = new ToolStripMenuItem();
			MenuReport_Option = new ToolStripMenuItem();
			Menu_ToolBox = new ToolStripMenuItem();
			MenuToolBox_TextDesign = new ToolStripMenuItem();
			MenuToolBox_Paragraph = new ToolStripMenuItem();
			MenuToolBox_Frame = new ToolStripMenuItem();
			MenuToolBox_TextFind = new ToolStripMenuItem();
			MenuToolBox_BeforePrint = new ToolStripMenuItem();
			MenuToolBox_AfterPrint = new ToolStripMenuItem();
			Menu_Window = new ToolStripMenuItem();
			MenuWindow_DataSet = new ToolStripMenuItem();
			MenuWindow_Relation = new ToolStripMenuItem();
			MenuWindow_Induction = new ToolStripMenuItem();
			MenuWindow_History = new ToolStripMenuItem();
			Menu_Help = new ToolStripMenuItem();
			MenuHelp_About = new ToolStripMenuItem();
			MenuHelp_Topic = new ToolStripMenuItem();
			MenuHelp_Line = new ToolStripSeparator();
			MenuHelp_Wizard = new ToolStripMenuItem();
			Toolbar_File = new ToolStrip();
			Button_Open = new ToolStripButton();
			Button_Save = new ToolStripButton();
			Button_SaveAs = new ToolStripButton();
			toolStripSeparator11 = new ToolStripSeparator();
			Button_Preview = new ToolStripButton();
			Button_Print = new ToolStripButton();
			toolStripSeparator6 = new ToolStripSeparator();
			Label_Scale = new ToolStripLabel();
			ComboBox_Scale = new ToolStripComboBox();
			Button_Line1 = new ToolStripSeparator();
			Button_Undo = new ToolStripButton();
			Button_CopyCell = new ToolStripButton();
			Button_CopyPage = new ToolStripButton();
			Button_Paste = new ToolStripButton();
			Button_Line2 = new ToolStripSeparator();
			Button_Find = new ToolStripButton();
			Button_Replace = new ToolStripButton();
			Button_Line3 = new ToolStripSeparator();
			Label_FontName = new ToolStripLabel();
			ComboBox_FontName = new ToolStripFontComboBox();
			Label_FontSize = new ToolStripLabel();
			ComboBox_FontSize = new ToolStripComboBox();
			Button_FontBold = new ToolStripButton();
			Button_FontItalic = new ToolStripButton();
			Button_FontUnderline = new ToolStripButton();
			Button_FontStrikeout = new ToolStripButton();
			Button_ForceColor = new ToolStripButton();
			Button_BackColor = new ToolStripButton();
			toolStripSeparator1 = new ToolStripSeparator();
			Button_TopLeft = new ToolStripButton();
			Button_MiddleLeft = new ToolStripButton();
			Button_BottomLeft = new ToolStripButton();
			Button_TopCenter = new ToolStripButton();
			Button_MiddleCenter = new ToolStripButton();
			Button_BottomCenter = new ToolStripButton();
			Button_TopRight = new ToolStripButton();
			Button_MiddleRight = new ToolStripButton();
			Button_BottomRight = new ToolStripButton();
			toolStripSeparator5 = new ToolStripSeparator();
			Button_CompileReport = new ToolStripButton();
			Toolbar_Cell = new ToolStrip();
			Label_Page = new ToolStripLabel();
			Num_Page = new ToolStripNumericUpDown();
			Button_AddPage = new ToolStripButton();
			Button_InsertPage = new ToolStripButton();
			Button_DeletePage = new ToolStripButton();
			Button_PageMoveLeft = new ToolStripButton();
			Button_PageMoveRight = new ToolStripButton();
			Button_PageMakeup = new ToolStripButton();
			Button_PageSetup = new ToolStripButton();
			Button_Line4 = new ToolStripSeparator();
			Label_Row = new ToolStripLabel();
			Num_Row = new ToolStripNumericUpDown();
			Button_AddRow = new ToolStripButton();
			Button_InsertRow = new ToolStripButton();
			Button_DeleteRow = new ToolStripButton();
			Button_MoveUpRow = new ToolStripButton();
			Button_MoveDownRow = new ToolStripButton();
			Button_AverRowHeight = new ToolStripButton();
			Button_SameRowHeight = new ToolStripButton();
			Button_ToMaxRowHeight = new ToolStripButton();
			Button_ToMinRowHeight = new ToolStripButton();
			Button_Line5 = new ToolStripSeparator();
			Label_Column = new ToolStripLabel();
			Num_Column = new ToolStripNumericUpDown();
			Button_AddColumn = new ToolStripButton();
			Button_InsertColumn = new ToolStripButton();
			Button_DeleteColumn = new ToolStripButton();
			Button_MoveLeftColumn = new ToolStripButton();
			Button_MoveRightColumn = new ToolStripButton();
			Button_AverColumnWidth = new ToolStripButton();
			Button_SameColumnWidth = new ToolStripButton();
			Button_MaxColumnWidth = new ToolStripButton();
			Button_MinColumnWidth = new ToolStripButton();
			Button_Line6 = new ToolStripSeparator();
			Button_Cell = new ToolStripDropDownButton();
			Button_Cell_MoveLeft = new ToolStripMenuItem();
			Button_Cell_MoveUp = new ToolStripMenuItem();
			Button_Cell_MoveRight = new ToolStripMenuItem();
			Button_Cell_MoveDown = new ToolStripMenuItem();
			Button_Merge = new ToolStripButton();
			Button_UnMerge = new ToolStripButton();
			Button_Object = new ToolStripDropDownButton();
			Button_Object_Insert = new ToolStripMenuItem();
			Button_Object_Edit = new ToolStripMenuItem();
			Button_Object_Delete = new ToolStripMenuItem();
			toolStripSeparator2 = new ToolStripSeparator();
			Button_FrameAll = new ToolStripButton();
			Button_FrameNone = new ToolStripButton();
			toolStripSeparator4 = new ToolStripSeparator();
			Button_FrameLeft = new ToolStripButton();
			Button_FrameTop = new ToolStripButton();
			Button_FrameRight = new ToolStripButton();
			Button_FrameBottom = new ToolStripButton();
			toolStripSeparator3 = new ToolStripSeparator();
			Button_FrameLeftDiagonal = new ToolStripButton();
			Button_FrameRightDiagonal = new ToolStripButton();
			splitContainer = new SplitContainer();
			splitContainer_Fill = new SplitContainer();
			Panel_DesignSpace = new Panel();
			Panel_Report = new Panel();
			DesignWorkSpace = new ReportDesignSpace();
			Ruler_Right = new PageRuler();
			Ruler_Bottom = new PageRuler();
			Ruler_Left = new Ruler();
			Ruler_Top = new Ruler();
			ScrollBar_H = new HScrollBar();
			ScrollBar_V = new VScrollBar();
			Pages_Report = new TabControl();
			tabPage1 = new TabPage();
			Pages_Tools = new TabControl();
			MainStatusStrip.SuspendLayout();
			Main_MenuStrip.SuspendLayout();
			Toolbar_File.SuspendLayout();
			Toolbar_Cell.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(splitContainer)).BeginInit();
			splitContainer.Panel1.SuspendLayout();
			splitContainer.Panel2.SuspendLayout();
			splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(splitContainer_Fill)).BeginInit();
			splitContainer_Fill.Panel1.SuspendLayout();
			splitContainer_Fill.SuspendLayout();
			Panel_DesignSpace.SuspendLayout();
			Panel_Report.SuspendLayout();
			Pages_Report.SuspendLayout();
			SuspendLayout();
			// 
			// MainStatusStrip
			// 
			MainStatusStrip.BackgroundImageLayout = ImageLayout.Stretch;
			MainStatusStrip.Items.AddRange(new ToolStripItem[] {
				Label_Index,
				Label_Location,
				toolStripSeparator10,
				Label_Position,
				toolStripSeparator12,
				Label_Size,
				toolStripSeparator13,
				Button_DataSet,
				Button_Relation,
				Button_Induction,
				Button_History});
			MainStatusStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
			MainStatusStrip.Location = new Point(0, 590);
			MainStatusStrip.Name = "MainStatusStrip";
			MainStatusStrip.Size = new Size(1354, 23);
			MainStatusStrip.TabIndex = 0;
			MainStatusStrip.Text = "statusStrip1";
			// 
			// Label_Index
			// 
			Label_Index.BackColor = SystemColors.Info;
			Label_Index.Name = "Label_Index";
			Label_Index.Size = new Size(76, 17);
			Label_Index.Text = "索引：Index";
			// 
			// Label_Location
			// 
			Label_Location.BackColor = SystemColors.Info;
			Label_Location.Name = "Label_Location";
			Label_Location.Size = new Size(111, 17);
			Label_Location.Text = "坐标：X1,Y1,X2,Y2";
			// 
			// toolStripSeparator10
			// 
			toolStripSeparator10.BackColor = SystemColors.Info;
			toolStripSeparator10.ForeColor = SystemColors.Info;
			toolStripSeparator10.Name = "toolStripSeparator10";
			toolStripSeparator10.Size = new Size(6, 23);
			// 
			// Label_Position
			// 
			Label_Position.BackColor = SystemColors.Info;
			Label_Position.Name = "Label_Position";
			Label_Position.Size = new Size(62, 17);
			Label_Position.Text = "位置：X,Y";
			// 
			// toolStripSeparator12
			// 
			toolStripSeparator12.Name = "toolStripSeparator12";
			toolStripSeparator12.Size = new Size(6, 23);
			// 
			// Label_Size
			// 
			Label_Size.BackColor = SystemColors.Info;
			Label_Size.Name = "Label_Size";
			Label_Size.Size = new Size(68, 17);
			Label_Size.Text = "大小：W,H";
			// 
			// toolStripSeparator13
			// 
			toolStripSeparator13.Name = "toolStripSeparator13";
			toolStripSeparator13.Size = new Size(6, 23);
			// 
			// Button_DataSet
			// 
			Button_DataSet.BackColor = SystemColors.Info;
			Button_DataSet.ImageAlign = ContentAlignment.MiddleLeft;
			Button_DataSet.ImageTransparentColor = Color.Fuchsia;
			Button_DataSet.Name = "Button_DataSet";
			Button_DataSet.Size = new Size(60, 21);
			Button_DataSet.Text = "数据窗口";
			Button_DataSet.TextAlign = ContentAlignment.MiddleRight;
			Button_DataSet.Click += new EventHandler(Window_DataSet);
			// 
			// Button_Relation
			// 
			Button_Relation.BackColor = SystemColors.Info;
			Button_Relation.ImageAlign = ContentAlignment.MiddleLeft;
			Button_Relation.ImageTransparentColor = Color.Fuchsia;
			Button_Relation.Name = "Button_Relation";
			Button_Relation.Size = new Size(60, 21);
			Button_Relation.Text = "关系窗口";
			Button_Relation.TextAlign = ContentAlignment.MiddleRight;
			Button_Relation.Click += new EventHandler(Window_Relation);
			// 
			// Button_Induction
			// 
			Button_Induction.BackColor = SystemColors.Info;
			Button_Induction.BackgroundImageLayout = ImageLayout.Stretch;
			Button_Induction.ImageAlign = ContentAlignment.MiddleLeft;
			Button_Induction.ImageTransparentColor = Color.Fuchsia;
			Button_Induction.Name = "Button_Induction";
			Button_Induction.Size = new Size(60, 21);
			Button_Induction.Text = "外部引用";
			Button_Induction.TextAlign = ContentAlignment.MiddleRight;
			Button_Induction.Click += new EventHandler(Window_Induction);
			// 
			// Button_History
			// 
			Button_History.BackColor = SystemColors.Info;
			Button_History.BackgroundImageLayout = ImageLayout.Stretch;
			Button_History.ImageAlign = ContentAlignment.MiddleLeft;
			Button_History.ImageTransparentColor = Color.Fuchsia;
			Button_History.Name = "Button_History";
			Button_History.Size = new Size(60, 21);
			Button_History.Text = "历史窗口";
			Button_History.TextAlign = ContentAlignment.MiddleRight;
			Button_History.Click += new EventHandler(Window_History);
			// 
			// Main_MenuStrip
			// 
			Main_MenuStrip.BackColor = Color.LightBlue;
			Main_MenuStrip.BackgroundImageLayout = ImageLayout.Stretch;
			Main_MenuStrip.Items.AddRange(new ToolStripItem[] {
				Menu_File,
				Menu_Edit,
				Menu_Report,
				Menu_ToolBox,
				Menu_Window,
				Menu_Help});
			Main_MenuStrip.Location = new Point(0, 0);
			Main_MenuStrip.Name = "Main_MenuStrip";
			Main_MenuStrip.Size = new Size(1354, 25);
			Main_MenuStrip.TabIndex = 22;
			Main_MenuStrip.Text = "menuStrip1";
			// 
			// Menu_File
			// 
			Menu_File.DropDownItems.AddRange(new ToolStripItem[] {
				MenuFile_Open,
				MenuFile_Save,
				MenuFile_SaveAs,
				MenuFile_Preview,
				MenuFile_Print,
				MenuFile_Line1,
				MenuFile_Close});
			Menu_File.Name = "Menu_File";
			Menu_File.Size = new Size(58, 21);
			Menu_File.Text = "文件(&F)";
			// 
			// MenuFile_Open
			// 
			MenuFile_Open.Name = "MenuFile_Open";
			MenuFile_Open.ShortcutKeys = Keys.Control | Keys.O;
			MenuFile_Open.Size = new Size(165, 22);
			MenuFile_Open.Text = "打开(&O)";
			MenuFile_Open.Click += new EventHandler(Report_Open);
			// 
			// MenuFile_Save
			// 
			MenuFile_Save.Enabled = false;
			MenuFile_Save.ImageAlign = ContentAlignment.MiddleLeft;
			MenuFile_Save.ImageTransparentColor = Color.Fuchsia;
			MenuFile_Save.Name = "MenuFile_Save";
			MenuFile_Save.ShortcutKeys = Keys.Control | Keys.S;
			MenuFile_Save.Size = new Size(165, 22);
			MenuFile_Save.Text = "保存(&S)";
			MenuFile_Save.TextAlign = ContentAlignment.MiddleRight;
			MenuFile_Save.Click += new EventHandler(Report_Save);
			// 
			// MenuFile_SaveAs
			// 
			MenuFile_SaveAs.ImageTransparentColor = Color.Magenta;
			MenuFile_SaveAs.Name = "MenuFile_SaveAs";
			MenuFile_SaveAs.Size = new Size(165, 22);
			MenuFile_SaveAs.Text = "另存(&A)...";
			MenuFile_SaveAs.Click += new EventHandler(Report_SaveAs);
			// 
			// MenuFile_Preview
			// 
			MenuFile_Preview.ImageTransparentColor = Color.Magenta;
			MenuFile_Preview.Name = "MenuFile_Preview";
			MenuFile_Preview.ShortcutKeys = Keys.F8;
			MenuFile_Preview.Size = new Size(165, 22);
			MenuFile_Preview.Text = "预览(&V)";
			MenuFile_Preview.Click += new EventHandler(Report_Preview);
			// 
			// MenuFile_Print
			// 
			MenuFile_Print.ImageTransparentColor = Color.Magenta;
			MenuFile_Print.Name = "MenuFile_Print";
			MenuFile_Print.ShortcutKeys = Keys.Control | Keys.P;
			MenuFile_Print.Size = new Size(165, 22);
			MenuFile_Print.Text = "打印(&P)";
			MenuFile_Print.Click += new EventHandler(Report_Print);
			// 
			// MenuFile_Line1
			// 
			MenuFile_Line1.Name = "MenuFile_Line1";
			MenuFile_Line1.Size = new Size(162, 6);
			// 
			// MenuFile_Close
			// 
			MenuFile_Close.Name = "MenuFile_Close";
			MenuFile_Close.Size = new Size(165, 22);
			MenuFile_Close.Text = "关闭(&X)";
			MenuFile_Close.Click += new EventHandler(Form_Close);
			// 
			// Menu_Edit
			// 
			Menu_Edit.DropDownItems.AddRange(new ToolStripItem[] {
				MenuEdit_Undo,
				MenuEdit_Copy,
				MenuEdit_Paste,
				MenuEdit_Line1,
				MenuEdit_Find,
				MenuEdit_Replace,
				MenuEdit_Line2,
				MenuEdit_Merge,
				MenuEdit_UnMerge});
			Menu_Edit.Name = "Menu_Edit";
			Menu_Edit.Size = new Size(59, 21);
			Menu_Edit.Text = "编辑(&E)";
			// 
			// MenuEdit_Undo
			// 
			MenuEdit_Undo.ImageTransparentColor = Color.Magenta;
			MenuEdit_Undo.Name = "MenuEdit_Undo";
			MenuEdit_Undo.ShortcutKeys = Keys.Control | Keys.Z;
			MenuEdit_Undo.Size = new Size(161, 22);
			MenuEdit_Undo.Text = "撤消(&U)";
			MenuEdit_Undo.Click += new EventHandler(MenuEdit_Undo_Click);
			// 
			// MenuEdit_Copy
			// 
			MenuEdit_Copy.ImageTransparentColor = Color.Magenta;
			MenuEdit_Copy.Name = "MenuEdit_Copy";
			MenuEdit_Copy.ShortcutKeys = Keys.Control | Keys.C;
			MenuEdit_Copy.Size = new Size(161, 22);
			MenuEdit_Copy.Text = "复制(&C)";
			MenuEdit_Copy.Click += new EventHandler(Edit_CopyCell_Click);
			// 
			// MenuEdit_Paste
			// 
			MenuEdit_Paste.Enabled = false;
			MenuEdit_Paste.ImageTransparentColor = Color.Magenta;
			MenuEdit_Paste.Name = "MenuEdit_Paste";
			MenuEdit_Paste.ShortcutKeys = Keys.Control | Keys.V;
			MenuEdit_Paste.Size = new Size(161, 22);
			MenuEdit_Paste.Text = "粘贴(&P)";
			MenuEdit_Paste.Click += new EventHandler(Edit_Paste_Click);
			// 
			// MenuEdit_Line1
			// 
			MenuEdit_Line1.Name = "MenuEdit_Line1";
			MenuEdit_Line1.Size = new Size(158, 6);
			// 
			// MenuEdit_Find
			// 
			MenuEdit_Find.ImageTransparentColor = Color.Magenta;
			MenuEdit_Find.Name = "MenuEdit_Find";
			MenuEdit_Find.ShortcutKeys = Keys.F3;
			MenuEdit_Find.Size = new Size(161, 22);
			MenuEdit_Find.Text = "查找";
			MenuEdit_Find.Click += new EventHandler(Edit_ShowFintText_Click);
			// 
			// MenuEdit_Replace
			// 
			MenuEdit_Replace.ImageTransparentColor = Color.Magenta;
			MenuEdit_Replace.Name = "MenuEdit_Replace";
			MenuEdit_Replace.ShortcutKeys = Keys.Control | Keys.R;
			MenuEdit_Replace.Size = new Size(161, 22);
			MenuEdit_Replace.Text = "替换(&R)";
			MenuEdit_Replace.Click += new EventHandler(Edit_ShowReplaceText_Click);
			// 
			// MenuEdit_Line2
			// 
			MenuEdit_Line2.Name = "MenuEdit_Line2";
			MenuEdit_Line2.Size = new Size(158, 6);
			// 
			// MenuEdit_Merge
			// 
			MenuEdit_Merge.Name = "MenuEdit_Merge";
			MenuEdit_Merge.ShortcutKeyDisplayString = "Shift++";
			MenuEdit_Merge.Size = new Size(161, 22);
			MenuEdit_Merge.Text = "合并";
			MenuEdit_Merge.Click += new EventHandler(Merge_Cells);
			// 
			// MenuEdit_UnMerge
			// 
			MenuEdit_UnMerge.Name = "MenuEdit_UnMerge";
			MenuEdit_UnMerge.ShortcutKeyDisplayString = "Shift+-";
			MenuEdit_UnMerge.Size = new Size(161, 22);
			MenuEdit_UnMerge.Text = "拆分";
			MenuEdit_UnMerge.Click += new EventHandler(UnMerge_Cells);
			// 
			// Menu_Report
			// 
			Menu_Report.DropDownItems.AddRange(new ToolStripItem[] {
				MenuReport_BeforePrintEvent,
				MenuReport_AfterPrintEvent,
				MenuReport_Compile,
				MenuReport_ShowCompiler,
				toolStripMenuItem1,
				MenuReport_Property,
				MenuReport_Option});
			Menu_Report.Name = "Menu_Report";
			Menu_Report.Size = new Size(60, 21);
			Menu_Report.Text = "报表(&R)";
			// 
			// MenuReport_BeforePrintEvent
			// 
			MenuReport_BeforePrintEvent.Name = "MenuReport_BeforePrintEvent";
			MenuReport_BeforePrintEvent.Size = new Size(156, 22);
			MenuReport_BeforePrintEvent.Text = "打印前事件(&B)";
			MenuReport_BeforePrintEvent.Click += new EventHandler(MenuReport_BeforePrintEvent_Click);
			// 
			// MenuReport_AfterPrintEvent
			// 
			MenuReport_AfterPrintEvent.Name = "MenuReport_AfterPrintEvent";
			MenuReport_AfterPrintEvent.Size = new Size(156, 22);
			MenuReport_AfterPrintEvent.Text = "打印后事件(&A)";
			MenuReport_AfterPrintEvent.Click += new EventHandler(MenuReport_AfterPrintEvent_Click);
			// 
			// MenuReport_Compile
			// 
			MenuReport_Compile.Name = "MenuReport_Compile";
			MenuReport_Compile.Size = new Size(156, 22);
			MenuReport_Compile.Text = "重新编译(&C)";
			MenuReport_Compile.Click += new EventHandler(MenuItem_Tools_Recompile_Click);
			// 
			// MenuReport_ShowCompiler
			// 
			MenuReport_ShowCompiler.Name = "MenuReport_ShowCompiler";
			MenuReport_ShowCompiler.Size = new Size(156, 22);
			MenuReport_ShowCompiler.Text = "显示编译器(&M)";
			MenuReport_ShowCompiler.Click += new EventHandler(MenuItem_Tools_Compiler_Click);
			// 
			// toolStripMenuItem1
			// 
			toolStripMenuItem1.Name = "toolStripMenuItem1";
			toolStripMenuItem1.Size = new Size(153, 6);
			// 
			// MenuReport_Property
			// 
			MenuReport_Property.Name = "MenuReport_Property";
			MenuReport_Property.Size = new Size(156, 22);
			MenuReport_Property.Text = "文档属性(&P)";
			MenuReport_Property.Click += new EventHandler(Report_Property);
			// 
			// MenuReport_Option
			// 
			MenuReport_Option.Name = "MenuReport_Option";
			MenuReport_Option.Size = new Size(156, 22);
			MenuReport_Option.Text = "选项(&O)";
			MenuReport_Option.Click += new EventHandler(MenuReport_Option_Click);
			// 
			// Menu_ToolBox
			// 
			Menu_ToolBox.DropDownItems.AddRange(new ToolStripItem[] {
				MenuToolBox_TextDesign,
				MenuToolBox_Paragraph,
				MenuToolBox_Frame,
				MenuToolBox_TextFind,
				MenuToolBox_BeforePrint,
				MenuToolBox_AfterPrint});
			Menu_ToolBox.Name = "Menu_ToolBox";
			Menu_ToolBox.Size = new Size(71, 21);
			Menu_ToolBox.Text = "工具箱(&T)";
			Menu_ToolBox.DropDownOpening += new EventHandler(MenuItem_Tools_DropDownOpening);
			// 
			// MenuToolBox_TextDesign
			// 
			MenuToolBox_TextDesign.Checked = true;
			MenuToolBox_TextDesign.CheckOnClick = true;
			MenuToolBox_TextDesign.CheckState = CheckState.Checked;
			MenuToolBox_TextDesign.Name = "MenuToolBox_TextDesign";
			MenuToolBox_TextDesign.Size = new Size(136, 22);
			MenuToolBox_TextDesign.Tag = "101";
			MenuToolBox_TextDesign.Text = "文本内容";
			MenuToolBox_TextDesign.Click += new EventHandler(MenuItem_Tools_Item_Click);
			// 
			// MenuToolBox_Paragraph
			// 
			MenuToolBox_Paragraph.Checked = true;
			MenuToolBox_Paragraph.CheckOnClick = true;
			MenuToolBox_Paragraph.CheckState = CheckState.Checked;
			MenuToolBox_Paragraph.Name = "MenuToolBox_Paragraph";
			MenuToolBox_Paragraph.Size = new Size(136, 22);
			MenuToolBox_Paragraph.Tag = "102";
			MenuToolBox_Paragraph.Text = "文本段落";
			MenuToolBox_Paragraph.Click += new EventHandler(MenuItem_Tools_Item_Click);
			// 
			// MenuToolBox_Frame
			// 
			MenuToolBox_Frame.Checked = true;
			MenuToolBox_Frame.CheckOnClick = true;
			MenuToolBox_Frame.CheckState = CheckState.Checked;
			MenuToolBox_Frame.Name = "MenuToolBox_Frame";
			MenuToolBox_Frame.Size = new Size(136, 22);
			MenuToolBox_Frame.Tag = "103";
			MenuToolBox_Frame.Text = "边框和背景";
			MenuToolBox_Frame.Click += new EventHandler(MenuItem_Tools_Item_Click);
			// 
			// MenuToolBox_TextFind
			// 
			MenuToolBox_TextFind.Checked = true;
			MenuToolBox_TextFind.CheckOnClick = true;
			MenuToolBox_TextFind.CheckState = CheckState.Checked;
			MenuToolBox_TextFind.Name = "MenuToolBox_TextFind";
			MenuToolBox_TextFind.Size = new Size(136, 22);
			MenuToolBox_TextFind.Tag = "104";
			MenuToolBox_TextFind.Text = "查找和替换";
			MenuToolBox_TextFind.Click += new EventHandler(MenuItem_Tools_Item_Click);
			// 
			// MenuToolBox_BeforePrint
			// 
			MenuToolBox_BeforePrint.Checked = true;
			MenuToolBox_BeforePrint.CheckOnClick = true;
			MenuToolBox_BeforePrint.CheckState = CheckState.Checked;
			MenuToolBox_BeforePrint.Name = "MenuToolBox_BeforePrint";
			MenuToolBox_BeforePrint.Size = new Size(136, 22);
			MenuToolBox_BeforePrint.Tag = "105";
			MenuToolBox_BeforePrint.Text = "打印前事件";
			MenuToolBox_BeforePrint.Click += new EventHandler(MenuItem_Tools_Item_Click);
			// 
			// MenuToolBox_AfterPrint
			// 
			MenuToolBox_AfterPrint.Checked = true;
			MenuToolBox_AfterPrint.CheckOnClick = true;
			MenuToolBox_AfterPrint.CheckState = CheckState.Checked;
			MenuToolBox_AfterPrint.Name = "MenuToolBox_AfterPrint";
			MenuToolBox_AfterPrint.Size = new Size(136, 22);
			MenuToolBox_AfterPrint.Tag = "106";
			MenuToolBox_AfterPrint.Text = "打印后事件";
			MenuToolBox_AfterPrint.Click += new EventHandler(MenuItem_Tools_Item_Click);
			// 
			// Menu_Window
			// 
			Menu_Window.DropDownItems.AddRange(new ToolStripItem[] {
				MenuWindow_DataSet,
				MenuWindow_Relation,
				MenuWindow_Induction,
				MenuWindow_History});
			Menu_Window.Name = "Menu_Window";
			Menu_Window.Size = new Size(64, 21);
			Menu_Window.Text = "窗口(&W)";
			Menu_Window.Click += new EventHandler(Menu_Window_Click);
			// 
			// MenuWindow_DataSet
			// 
			MenuWindow_DataSet.Name = "MenuWindow_DataSet";
			MenuWindow_DataSet.Size = new Size(124, 22);
			MenuWindow_DataSet.Text = "数据窗口";
			MenuWindow_DataSet.Click += new EventHandler(Window_DataSet);
			// 
			// MenuWindow_Relation
			// 
			MenuWindow_Relation.Name = "MenuWindow_Relation";
			MenuWindow_Relation.Size = new Size(124, 22);
			MenuWindow_Relation.Text = "关系窗口";
			MenuWindow_Relation.Click += new EventHandler(Window_Relation);
			// 
			// MenuWindow_Induction
			// 
			MenuWindow_Induction.Name = "MenuWindow_Induction";
			MenuWindow_Induction.Size = new Size(124, 22);
			MenuWindow_Induction.Text = "引用窗口";
			MenuWindow_Induction.Click += new EventHandler(Window_Induction);
			// 
			// MenuWindow_History
			// 
			MenuWindow_History.Name = "MenuWindow_History";
			MenuWindow_History.Size = new Size(124, 22);
			MenuWindow_History.Text = "历史窗口";
			MenuWindow_History.Click += new EventHandler(Window_History);
			// 
			// Menu_Help
			// 
			Menu_Help.DropDownItems.AddRange(new ToolStripItem[] {
				MenuHelp_About,
				MenuHelp_Topic,
				MenuHelp_Line,
				MenuHelp_Wizard});
			Menu_Help.Name = "Menu_Help";
			Menu_Help.Size = new Size(61, 21);
			Menu_Help.Text = "帮助(&H)";
			// 
			// MenuHelp_About
			// 
			MenuHelp_About.Name = "MenuHelp_About";
			MenuHelp_About.Size = new Size(141, 22);
			MenuHelp_About.Text = "关于(&A)...";
			// 
			// MenuHelp_Topic
			// 
			MenuHelp_Topic.Name = "MenuHelp_Topic";
			MenuHelp_Topic.Size = new Size(141, 22);
			MenuHelp_Topic.Text = "帮助主题(&T)";
			// 
			// MenuHelp_Line
			// 
			MenuHelp_Line.Name = "MenuHelp_Line";
			MenuHelp_Line.Size = new Size(138, 6);
			// 
			// MenuHelp_Wizard
			// 
			MenuHelp_Wizard.Name = "MenuHelp_Wizard";
			MenuHelp_Wizard.Size = new Size(141, 22);
			MenuHelp_Wizard.Text = "报表向导(&D)";
			MenuHelp_Wizard.Click += new EventHandler(MenuHelp_Wizard_Click);
			// 
			// Toolbar_File
			// 
			Toolbar_File.BackColor = Color.LightBlue;
			Toolbar_File.BackgroundImageLayout = ImageLayout.Stretch;
			Toolbar_File.Items.AddRange(new ToolStripItem[] {
				Button_Open,
				Button_Save,
				Button_SaveAs,
				toolStripSeparator11,
				Button_Preview,
				Button_Print,
				toolStripSeparator6,
				Label_Scale,
				ComboBox_Scale,
				Button_Line1,
				Button_Undo,
				Button_CopyCell,
				Button_CopyPage,
				Button_Paste,
				Button_Line2,
				Button_Find,
				Button_Replace,
				Button_Line3,
				Label_FontName,
				ComboBox_FontName,
				Label_FontSize,
				ComboBox_FontSize,
				Button_FontBold,
				Button_FontItalic,
				Button_FontUnderline,
				Button_FontStrikeout,
				Button_ForceColor,
				Button_BackColor,
				toolStripSeparator1,
				Button_TopLeft,
				Button_MiddleLeft,
				Button_BottomLeft,
				Button_TopCenter,
				Button_MiddleCenter,
				Button_BottomCenter,
				Button_TopRight,
				Button_MiddleRight,
				Button_BottomRight,
				toolStripSeparator5,
				Button_CompileReport});
			Toolbar_File.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			Toolbar_File.Location = new Point(0, 25);
			Toolbar_File.Name = "Toolbar_File";
			Toolbar_File.Size = new Size(1354, 25);
			Toolbar_File.TabIndex = 30;
			Toolbar_File.Text = "toolStrip1";
			// 
			// Button_Open
			// 
			Button_Open.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_Open.ImageAlign = ContentAlignment.MiddleLeft;
			Button_Open.ImageTransparentColor = Color.Fuchsia;
			Button_Open.Name = "Button_Open";
			Button_Open.Size = new Size(23, 22);
			Button_Open.Text = "打开";
			Button_Open.TextAlign = ContentAlignment.MiddleLeft;
			Button_Open.Click += new EventHandler(Report_Open);
			// 
			// Button_Save
			// 
			Button_Save.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_Save.Enabled = false;
			Button_Save.ImageAlign = ContentAlignment.MiddleLeft;
			Button_Save.ImageTransparentColor = Color.Fuchsia;
			Button_Save.Name = "Button_Save";
			Button_Save.Size = new Size(23, 22);
			Button_Save.Text = "保存";
			Button_Save.TextAlign = ContentAlignment.MiddleRight;
			Button_Save.Click += new EventHandler(Report_Save);
			// 
			// Button_SaveAs
			// 
			Button_SaveAs.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_SaveAs.ImageTransparentColor = Color.Magenta;
			Button_SaveAs.Name = "Button_SaveAs";
			Button_SaveAs.Size = new Size(23, 22);
			Button_SaveAs.Text = "另存";
			Button_SaveAs.Click += new EventHandler(Report_SaveAs);
			// 
			// toolStripSeparator11
			// 
			toolStripSeparator11.Name = "toolStripSeparator11";
			toolStripSeparator11.Size = new Size(6, 25);
			// 
			// Button_Preview
			// 
			Button_Preview.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_Preview.ImageTransparentColor = Color.Magenta;
			Button_Preview.Name = "Button_Preview";
			Button_Preview.Size = new Size(23, 22);
			Button_Preview.Text = "预览";
			Button_Preview.Click += new EventHandler(Report_Preview);
			// 
			// Button_Print
			// 
			Button_Print.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_Print.ImageTransparentColor = Color.Magenta;
			Button_Print.Name = "Button_Print";
			Button_Print.Size = new Size(23, 22);
			Button_Print.Text = "打印";
			Button_Print.Click += new EventHandler(Report_Print);
			// 
			// toolStripSeparator6
			// 
			toolStripSeparator6.Name = "toolStripSeparator6";
			toolStripSeparator6.Size = new Size(6, 25);
			// 
			// Label_Scale
			// 
			Label_Scale.Name = "Label_Scale";
			Label_Scale.Size = new Size(32, 22);
			Label_Scale.Text = "比例";
			// 
			// ComboBox_Scale
			// 
			ComboBox_Scale.AutoSize = false;
			ComboBox_Scale.BackColor = Color.AliceBlue;
			ComboBox_Scale.DropDownStyle = ComboBoxStyle.DropDownList;
			ComboBox_Scale.DropDownWidth = 50;
			ComboBox_Scale.FlatStyle = FlatStyle.Flat;
			ComboBox_Scale.Items.AddRange(new object[] {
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
			ComboBox_Scale.MaxDropDownItems = 30;
			ComboBox_Scale.Name = "ComboBox_Scale";
			ComboBox_Scale.Size = new Size(50, 25);
			ComboBox_Scale.SelectedIndexChanged += new EventHandler(Report_ScaleChanged);
			ComboBox_Scale.TextChanged += new EventHandler(Report_ScaleChanged);
			// 
			// Button_Line1
			// 
			Button_Line1.Name = "Button_Line1";
			Button_Line1.Size = new Size(6, 25);
			// 
			// Button_Undo
			// 
			Button_Undo.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_Undo.ImageTransparentColor = Color.Magenta;
			Button_Undo.Name = "Button_Undo";
			Button_Undo.Size = new Size(23, 22);
			Button_Undo.Text = "撤消";
			Button_Undo.Click += new EventHandler(MenuEdit_Undo_Click);
			// 
			// Button_CopyCell
			// 
			Button_CopyCell.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_CopyCell.ImageTransparentColor = Color.Magenta;
			Button_CopyCell.Name = "Button_CopyCell";
			Button_CopyCell.Size = new Size(23, 22);
			Button_CopyCell.Text = "复制格";
			Button_CopyCell.Click += new EventHandler(Edit_CopyCell_Click);
			// 
			// Button_CopyPage
			// 
			Button_CopyPage.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_CopyPage.ImageTransparentColor = Color.Magenta;
			Button_CopyPage.Name = "Button_CopyPage";
			Button_CopyPage.Size = new Size(23, 22);
			Button_CopyPage.Text = "复制页";
			Button_CopyPage.Click += new EventHandler(Edit_CopyPage_Click);
			// 
			// Button_Paste
			// 
			Button_Paste.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_Paste.Enabled = false;
			Button_Paste.ImageTransparentColor = Color.Magenta;
			Button_Paste.Name = "Button_Paste";
			Button_Paste.Size = new Size(23, 22);
			Button_Paste.Text = "粘贴";
			Button_Paste.Click += new EventHandler(Edit_Paste_Click);
			// 
			// Button_Line2
			// 
			Button_Line2.Name = "Button_Line2";
			Button_Line2.Size = new Size(6, 25);
			// 
			// Button_Find
			// 
			Button_Find.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_Find.ImageTransparentColor = Color.Magenta;
			Button_Find.Name = "Button_Find";
			Button_Find.Size = new Size(23, 22);
			Button_Find.Text = "查找";
			Button_Find.Click += new EventHandler(Edit_ShowFintText_Click);
			// 
			// Button_Replace
			// 
			Button_Replace.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_Replace.ImageTransparentColor = Color.Magenta;
			Button_Replace.Name = "Button_Replace";
			Button_Replace.Size = new Size(23, 22);
			Button_Replace.Text = "替换";
			Button_Replace.Click += new EventHandler(Edit_ShowReplaceText_Click);
			// 
			// Button_Line3
			// 
			Button_Line3.Name = "Button_Line3";
			Button_Line3.Size = new Size(6, 25);
			// 
			// Label_FontName
			// 
			Label_FontName.Name = "Label_FontName";
			Label_FontName.Size = new Size(32, 22);
			Label_FontName.Text = "字体";
			// 
			// ComboBox_FontName
			// 
			ComboBox_FontName.AutoCompleteMode = AutoCompleteMode.None;
			ComboBox_FontName.AutoCompleteSource = AutoCompleteSource.None;
			ComboBox_FontName.AutoSize = false;
			ComboBox_FontName.BackColor = Color.AliceBlue;
			ComboBox_FontName.DropDownStyle = ComboBoxStyle.DropDown;
			ComboBox_FontName.DropDownWidth = 200;
			ComboBox_FontName.FlatStyle = FlatStyle.Standard;
			ComboBox_FontName.ItemHeight = 16;
			ComboBox_FontName.MaxDropDownItems = 30;
			ComboBox_FontName.Name = "ComboBox_FontName";
			ComboBox_FontName.Size = new Size(200, 22);
			ComboBox_FontName.SelectedIndexChanged += new EventHandler(Set_FontName);
			// 
			// Label_FontSize
			// 
			Label_FontSize.Name = "Label_FontSize";
			Label_FontSize.Size = new Size(32, 22);
			Label_FontSize.Text = "字号";
			// 
			// ComboBox_FontSize
			// 
			ComboBox_FontSize.AutoSize = false;
			ComboBox_FontSize.BackColor = Color.AliceBlue;
			ComboBox_FontSize.DropDownWidth = 45;
			ComboBox_FontSize.Items.AddRange(new object[] {
				"5",
				"6",
				"7",
				"8",
				"9",
				"10",
				"11",
				"12",
				"14",
				"16",
				"18",
				"20",
				"22",
				"24",
				"26",
				"28",
				"36",
				"48",
				"72"});
			ComboBox_FontSize.MaxDropDownItems = 30;
			ComboBox_FontSize.Name = "ComboBox_FontSize";
			ComboBox_FontSize.Size = new Size(60, 25);
			ComboBox_FontSize.SelectedIndexChanged += new EventHandler(Set_FontSize);
			// 
			// Button_FontBold
			// 
			Button_FontBold.CheckOnClick = true;
			Button_FontBold.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_FontBold.ImageTransparentColor = Color.Magenta;
			Button_FontBold.Name = "Button_FontBold";
			Button_FontBold.Size = new Size(23, 22);
			Button_FontBold.Text = "粗体";
			Button_FontBold.Click += new EventHandler(Set_FontBold);
			// 
			// Button_FontItalic
			// 
			Button_FontItalic.CheckOnClick = true;
			Button_FontItalic.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_FontItalic.ImageTransparentColor = Color.Magenta;
			Button_FontItalic.Name = "Button_FontItalic";
			Button_FontItalic.Size = new Size(23, 22);
			Button_FontItalic.Text = "斜体";
			Button_FontItalic.Click += new EventHandler(Set_FontItalic);
			// 
			// Button_FontUnderline
			// 
			Button_FontUnderline.CheckOnClick = true;
			Button_FontUnderline.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_FontUnderline.ImageTransparentColor = Color.Magenta;
			Button_FontUnderline.Name = "Button_FontUnderline";
			Button_FontUnderline.Size = new Size(23, 22);
			Button_FontUnderline.Text = "下划线";
			Button_FontUnderline.Click += new EventHandler(Set_FontUnderLine);
			// 
			// Button_FontStrikeout
			// 
			Button_FontStrikeout.CheckOnClick = true;
			Button_FontStrikeout.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_FontStrikeout.ImageTransparentColor = Color.Magenta;
			Button_FontStrikeout.Name = "Button_FontStrikeout";
			Button_FontStrikeout.Size = new Size(23, 22);
			Button_FontStrikeout.Text = "删除线";
			Button_FontStrikeout.Click += new EventHandler(Set_FontStrikeout);
			// 
			// Button_ForceColor
			// 
			Button_ForceColor.CheckOnClick = true;
			Button_ForceColor.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_ForceColor.ImageTransparentColor = Color.Magenta;
			Button_ForceColor.Name = "Button_ForceColor";
			Button_ForceColor.Size = new Size(23, 22);
			Button_ForceColor.Text = "前景色";
			Button_ForceColor.Click += new EventHandler(Set_ForceColor);
			// 
			// Button_BackColor
			// 
			Button_BackColor.CheckOnClick = true;
			Button_BackColor.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_BackColor.ImageTransparentColor = Color.Magenta;
			Button_BackColor.Name = "Button_BackColor";
			Button_BackColor.Size = new Size(23, 22);
			Button_BackColor.Text = "背景色";
			Button_BackColor.Click += new EventHandler(Button_BackColor_Click);
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(6, 25);
			// 
			// Button_TopLeft
			// 
			Button_TopLeft.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_TopLeft.ImageTransparentColor = Color.Magenta;
			Button_TopLeft.Name = "Button_TopLeft";
			Button_TopLeft.Size = new Size(23, 22);
			Button_TopLeft.Text = "左上";
			Button_TopLeft.Click += new EventHandler(SetAlign_TopLeft);
			// 
			// Button_MiddleLeft
			// 
			Button_MiddleLeft.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_MiddleLeft.ImageTransparentColor = Color.Magenta;
			Button_MiddleLeft.Name = "Button_MiddleLeft";
			Button_MiddleLeft.Size = new Size(23, 22);
			Button_MiddleLeft.Text = "左中";
			Button_MiddleLeft.Click += new EventHandler(SetAlign_MiddleLeft);
			// 
			// Button_BottomLeft
			// 
			Button_BottomLeft.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_BottomLeft.ImageTransparentColor = Color.Magenta;
			Button_BottomLeft.Name = "Button_BottomLeft";
			Button_BottomLeft.Size = new Size(23, 22);
			Button_BottomLeft.Text = "左下";
			Button_BottomLeft.Click += new EventHandler(SetAlign_BottomLeft);
			// 
			// Button_TopCenter
			// 
			Button_TopCenter.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_TopCenter.ImageTransparentColor = Color.Magenta;
			Button_TopCenter.Name = "Button_TopCenter";
			Button_TopCenter.Size = new Size(23, 22);
			Button_TopCenter.Text = "中上";
			Button_TopCenter.Click += new EventHandler(SetAlign_TopCenter);
			// 
			// Button_MiddleCenter
			// 
			Button_MiddleCenter.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_MiddleCenter.ImageTransparentColor = Color.Magenta;
			Button_MiddleCenter.Name = "Button_MiddleCenter";
			Button_MiddleCenter.Size = new Size(23, 22);
			Button_MiddleCenter.Text = "居中";
			Button_MiddleCenter.Click += new EventHandler(SetAlign_MiddleCenter);
			// 
			// Button_BottomCenter
			// 
			Button_BottomCenter.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_BottomCenter.ImageTransparentColor = Color.Magenta;
			Button_BottomCenter.Name = "Button_BottomCenter";
			Button_BottomCenter.Size = new Size(23, 22);
			Button_BottomCenter.Text = "中下";
			Button_BottomCenter.Click += new EventHandler(SetAlign_BottomCenter);
			// 
			// Button_TopRight
			// 
			Button_TopRight.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_TopRight.ImageTransparentColor = Color.Magenta;
			Button_TopRight.Name = "Button_TopRight";
			Button_TopRight.Size = new Size(23, 22);
			Button_TopRight.Text = "右上";
			Button_TopRight.Click += new EventHandler(SetAlign_TopRight);
			// 
			// Button_MiddleRight
			// 
			Button_MiddleRight.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_MiddleRight.ImageTransparentColor = Color.Magenta;
			Button_MiddleRight.Name = "Button_MiddleRight";
			Button_MiddleRight.Size = new Size(23, 22);
			Button_MiddleRight.Text = "右中";
			Button_MiddleRight.Click += new EventHandler(SetAlign_MiddleRight);
			// 
			// Button_BottomRight
			// 
			Button_BottomRight.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_BottomRight.ImageTransparentColor = Color.Magenta;
			Button_BottomRight.Name = "Button_BottomRight";
			Button_BottomRight.Size = new Size(23, 22);
			Button_BottomRight.Text = "右下";
			Button_BottomRight.Click += new EventHandler(SetAlign_BottomRight);
			// 
			// toolStripSeparator5
			// 
			toolStripSeparator5.Name = "toolStripSeparator5";
			toolStripSeparator5.Size = new Size(6, 25);
			// 
			// Button_CompileReport
			// 
			Button_CompileReport.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_CompileReport.ImageTransparentColor = Color.Magenta;
			Button_CompileReport.Name = "Button_CompileReport";
			Button_CompileReport.Size = new Size(23, 22);
			Button_CompileReport.Text = "编译报表";
			Button_CompileReport.Click += new EventHandler(MenuItem_Tools_Recompile_Click);
			// 
			// Toolbar_Cell
			// 
			Toolbar_Cell.BackColor = Color.LightBlue;
			Toolbar_Cell.BackgroundImageLayout = ImageLayout.Stretch;
			Toolbar_Cell.Items.AddRange(new ToolStripItem[] {
				Label_Page,
				Num_Page,
				Button_AddPage,
				Button_InsertPage,
				Button_DeletePage,
				Button_PageMoveLeft,
				Button_PageMoveRight,
				Button_PageMakeup,
				Button_PageSetup,
				Button_Line4,
				Label_Row,
				Num_Row,
				Button_AddRow,
				Button_InsertRow,
				Button_DeleteRow,
				Button_MoveUpRow,
				Button_MoveDownRow,
				Button_AverRowHeight,
				Button_SameRowHeight,
				Button_ToMaxRowHeight,
				Button_ToMinRowHeight,
				Button_Line5,
				Label_Column,
				Num_Column,
				Button_AddColumn,
				Button_InsertColumn,
				Button_DeleteColumn,
				Button_MoveLeftColumn,
				Button_MoveRightColumn,
				Button_AverColumnWidth,
				Button_SameColumnWidth,
				Button_MaxColumnWidth,
				Button_MinColumnWidth,
				Button_Line6,
				Button_Cell,
				Button_Merge,
				Button_UnMerge,
				Button_Object,
				toolStripSeparator2,
				Button_FrameAll,
				Button_FrameNone,
				toolStripSeparator4,
				Button_FrameLeft,
				Button_FrameTop,
				Button_FrameRight,
				Button_FrameBottom,
				toolStripSeparator3,
				Button_FrameLeftDiagonal,
				Button_FrameRightDiagonal});
			Toolbar_Cell.Location = new Point(0, 50);
			Toolbar_Cell.Name = "Toolbar_Cell";
			Toolbar_Cell.Size = new Size(1354, 25);
			Toolbar_Cell.TabIndex = 31;
			Toolbar_Cell.Text = "字体工具";
			// 
			// Label_Page
			// 
			Label_Page.Name = "Label_Page";
			Label_Page.Size = new Size(20, 22);
			Label_Page.Text = "页";
			// 
			// Num_Page
			// 
			Num_Page.AutoSize = false;
			Num_Page.BackColor = Color.AliceBlue;
			Num_Page.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			Num_Page.Increment = new decimal(new int[] {1, 0, 0, 0});
			Num_Page.Margin = new Padding(0, 1, 0, 1);
			Num_Page.Maximum = new decimal(new int[] {10000, 0, 0, 0});
			Num_Page.MergeAction = MergeAction.Insert;
			Num_Page.MergeIndex = 1;
			Num_Page.Minimum = new decimal(new int[] {1, 0, 0, 0});
			Num_Page.Name = "Num_Page";
			Num_Page.NumericUpDownAutoSize = false;
			Num_Page.NumericUpDownFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			Num_Page.NumericUpDownHeight = 21;
			Num_Page.NumericUpDownHorizontalAlignment = HorizontalAlignment.Center;
			Num_Page.NumericUpDownLocation = new Point(29, 2);
			Num_Page.NumericUpDownWidth = 40;
			Num_Page.Size = new Size(40, 21);
			Num_Page.Text = "1";
			Num_Page.Value = new decimal(new int[] {1, 0, 0, 0});
			Num_Page.ValueChanged += new EventHandler(Report_PageIndexChange);
			// 
			// Button_AddPage
			// 
			Button_AddPage.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_AddPage.ImageTransparentColor = Color.Magenta;
			Button_AddPage.Name = "Button_AddPage";
			Button_AddPage.Size = new Size(23, 22);
			Button_AddPage.Text = "添加";
			Button_AddPage.Click += new EventHandler(Page_Add);
			// 
			// Button_InsertPage
			// 
			Button_InsertPage.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_InsertPage.ImageTransparentColor = Color.Magenta;
			Button_InsertPage.Name = "Button_InsertPage";
			Button_InsertPage.Size = new Size(23, 22);
			Button_InsertPage.Text = "插入";
			Button_InsertPage.Click += new EventHandler(Page_Insert);
			// 
			// Button_DeletePage
			// 
			Button_DeletePage.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_DeletePage.ImageTransparentColor = Color.Magenta;
			Button_DeletePage.Name = "Button_DeletePage";
			Button_DeletePage.Size = new Size(23, 22);
			Button_DeletePage.Text = "删除";
			Button_DeletePage.Click += new EventHandler(Page_Delete);
			// 
			// Button_PageMoveLeft
			// 
			Button_PageMoveLeft.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_PageMoveLeft.ImageTransparentColor = Color.Magenta;
			Button_PageMoveLeft.Name = "Button_PageMoveLeft";
			Button_PageMoveLeft.Size = new Size(23, 22);
			Button_PageMoveLeft.Text = "左移";
			Button_PageMoveLeft.Click += new EventHandler(Page_MoveLeft);
			// 
			// Button_PageMoveRight
			// 
			Button_PageMoveRight.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_PageMoveRight.ImageTransparentColor = Color.Magenta;
			Button_PageMoveRight.Name = "Button_PageMoveRight";
			Button_PageMoveRight.Size = new Size(23, 22);
			Button_PageMoveRight.Text = "右移";
			Button_PageMoveRight.Click += new EventHandler(Page_MoveRight);
			// 
			// Button_PageMakeup
			// 
			Button_PageMakeup.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_PageMakeup.ImageTransparentColor = Color.Magenta;
			Button_PageMakeup.Name = "Button_PageMakeup";
			Button_PageMakeup.Size = new Size(23, 22);
			Button_PageMakeup.Text = "版式";
			Button_PageMakeup.Click += new EventHandler(Page_Makeup);
			// 
			// Button_PageSetup
			// 
			Button_PageSetup.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_PageSetup.ImageTransparentColor = Color.Magenta;
			Button_PageSetup.Name = "Button_PageSetup";
			Button_PageSetup.Size = new Size(23, 22);
			Button_PageSetup.Text = "页面";
			Button_PageSetup.Click += new EventHandler(Page_Setup);
			// 
			// Button_Line4
			// 
			Button_Line4.Name = "Button_Line4";
			Button_Line4.Size = new Size(6, 25);
			// 
			// Label_Row
			// 
			Label_Row.Name = "Label_Row";
			Label_Row.Size = new Size(20, 22);
			Label_Row.Text = "行";
			// 
			// Num_Row
			// 
			Num_Row.AutoSize = false;
			Num_Row.BackColor = Color.AliceBlue;
			Num_Row.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			Num_Row.Increment = new decimal(new int[] {1, 0, 0, 0});
			Num_Row.Maximum = new decimal(new int[] {10000, 0, 0, 0});
			Num_Row.Minimum = new decimal(new int[] {0, 0, 0, 0});
			Num_Row.Name = "Num_Row";
			Num_Row.NumericUpDownAutoSize = false;
			Num_Row.NumericUpDownFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			Num_Row.NumericUpDownHeight = 21;
			Num_Row.NumericUpDownHorizontalAlignment = HorizontalAlignment.Center;
			Num_Row.NumericUpDownLocation = new Point(256, 2);
			Num_Row.NumericUpDownWidth = 45;
			Num_Row.Size = new Size(45, 21);
			Num_Row.Text = "30";
			Num_Row.Value = new decimal(new int[] {30, 0, 0, 0});
			Num_Row.ValueChanged += new EventHandler(Row_Height);
			// 
			// Button_AddRow
			// 
			Button_AddRow.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_AddRow.ImageTransparentColor = Color.Magenta;
			Button_AddRow.Name = "Button_AddRow";
			Button_AddRow.Size = new Size(23, 22);
			Button_AddRow.Text = "添加";
			Button_AddRow.Click += new EventHandler(Row_Add);
			// 
			// Button_InsertRow
			// 
			Button_InsertRow.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_InsertRow.ImageTransparentColor = Color.Magenta;
			Button_InsertRow.Name = "Button_InsertRow";
			Button_InsertRow.Size = new Size(23, 22);
			Button_InsertRow.Text = "插入";
			Button_InsertRow.Click += new EventHandler(Row_Insert);
			// 
			// Button_DeleteRow
			// 
			Button_DeleteRow.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_DeleteRow.ImageTransparentColor = Color.Magenta;
			Button_DeleteRow.Name = "Button_DeleteRow";
			Button_DeleteRow.Size = new Size(23, 22);
			Button_DeleteRow.Text = "删除";
			Button_DeleteRow.Click += new EventHandler(Row_Delete);
			// 
			// Button_MoveUpRow
			// 
			Button_MoveUpRow.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_MoveUpRow.ImageTransparentColor = Color.Magenta;
			Button_MoveUpRow.Name = "Button_MoveUpRow";
			Button_MoveUpRow.Size = new Size(23, 22);
			Button_MoveUpRow.Text = "上移";
			Button_MoveUpRow.Click += new EventHandler(Row_MoveUp);
			// 
			// Button_MoveDownRow
			// 
			Button_MoveDownRow.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_MoveDownRow.ImageTransparentColor = Color.Magenta;
			Button_MoveDownRow.Name = "Button_MoveDownRow";
			Button_MoveDownRow.Size = new Size(23, 22);
			Button_MoveDownRow.Text = "下移";
			Button_MoveDownRow.Click += new EventHandler(Row_MoveDown);
			// 
			// Button_AverRowHeight
			// 
			Button_AverRowHeight.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_AverRowHeight.ImageTransparentColor = Color.Magenta;
			Button_AverRowHeight.Name = "Button_AverRowHeight";
			Button_AverRowHeight.Size = new Size(23, 22);
			Button_AverRowHeight.Text = "平均";
			Button_AverRowHeight.Click += new EventHandler(Row_AverHeight);
			// 
			// Button_SameRowHeight
			// 
			Button_SameRowHeight.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_SameRowHeight.ImageTransparentColor = Color.Magenta;
			Button_SameRowHeight.Name = "Button_SameRowHeight";
			Button_SameRowHeight.Size = new Size(23, 22);
			Button_SameRowHeight.Text = "相同";
			Button_SameRowHeight.Click += new EventHandler(Row_SameHeight);
			// 
			// Button_ToMaxRowHeight
			// 
			Button_ToMaxRowHeight.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_ToMaxRowHeight.ImageTransparentColor = Color.Magenta;
			Button_ToMaxRowHeight.Name = "Button_ToMaxRowHeight";
			Button_ToMaxRowHeight.Size = new Size(23, 22);
			Button_ToMaxRowHeight.Text = "最大";
			Button_ToMaxRowHeight.Click += new EventHandler(Row_MaxHeight);
			// 
			// Button_ToMinRowHeight
			// 
			Button_ToMinRowHeight.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_ToMinRowHeight.ImageTransparentColor = Color.Magenta;
			Button_ToMinRowHeight.Name = "Button_ToMinRowHeight";
			Button_ToMinRowHeight.Size = new Size(23, 22);
			Button_ToMinRowHeight.Text = "最小";
			Button_ToMinRowHeight.Click += new EventHandler(Row_MinHeight);
			// 
			// Button_Line5
			// 
			Button_Line5.Name = "Button_Line5";
			Button_Line5.Size = new Size(6, 25);
			// 
			// Label_Column
			// 
			Label_Column.Name = "Label_Column";
			Label_Column.Size = new Size(20, 22);
			Label_Column.Text = "列";
			// 
			// Num_Column
			// 
			Num_Column.AutoSize = false;
			Num_Column.BackColor = Color.AliceBlue;
			Num_Column.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			Num_Column.Increment = new decimal(new int[] {1, 0, 0, 0});
			Num_Column.Margin = new Padding(0, 1, 0, 1);
			Num_Column.Maximum = new decimal(new int[] {10000, 0, 0, 0});
			Num_Column.MergeAction = MergeAction.Insert;
			Num_Column.MergeIndex = 1;
			Num_Column.Minimum = new decimal(new int[] {1, 0, 0, 0});
			Num_Column.Name = "Num_Column";
			Num_Column.NumericUpDownAutoSize = false;
			Num_Column.NumericUpDownFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			Num_Column.NumericUpDownHeight = 21;
			Num_Column.NumericUpDownHorizontalAlignment = HorizontalAlignment.Center;
			Num_Column.NumericUpDownLocation = new Point(534, 2);
			Num_Column.NumericUpDownWidth = 45;
			Num_Column.Size = new Size(45, 21);
			Num_Column.Text = "80";
			Num_Column.Value = new decimal(new int[] {80, 0, 0, 0});
			Num_Column.ValueChanged += new EventHandler(Column_Width);
			// 
			// Button_AddColumn
			// 
			Button_AddColumn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_AddColumn.ImageTransparentColor = Color.Magenta;
			Button_AddColumn.Name = "Button_AddColumn";
			Button_AddColumn.Size = new Size(23, 22);
			Button_AddColumn.Text = "添加";
			Button_AddColumn.Click += new EventHandler(Column_Add);
			// 
			// Button_InsertColumn
			// 
			Button_InsertColumn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_InsertColumn.ImageTransparentColor = Color.Magenta;
			Button_InsertColumn.Name = "Button_InsertColumn";
			Button_InsertColumn.Size = new Size(23, 22);
			Button_InsertColumn.Text = "插入";
			Button_InsertColumn.Click += new EventHandler(Column_Insert);
			// 
			// Button_DeleteColumn
			// 
			Button_DeleteColumn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_DeleteColumn.ImageTransparentColor = Color.Magenta;
			Button_DeleteColumn.Name = "Button_DeleteColumn";
			Button_DeleteColumn.Size = new Size(23, 22);
			Button_DeleteColumn.Text = "删除";
			Button_DeleteColumn.Click += new EventHandler(Column_Delete);
			// 
			// Button_MoveLeftColumn
			// 
			Button_MoveLeftColumn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_MoveLeftColumn.ImageTransparentColor = Color.Magenta;
			Button_MoveLeftColumn.Name = "Button_MoveLeftColumn";
			Button_MoveLeftColumn.Size = new Size(23, 22);
			Button_MoveLeftColumn.Text = "左移";
			Button_MoveLeftColumn.Click += new EventHandler(Column_MoveLeft);
			// 
			// Button_MoveRightColumn
			// 
			Button_MoveRightColumn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_MoveRightColumn.ImageTransparentColor = Color.Magenta;
			Button_MoveRightColumn.Name = "Button_MoveRightColumn";
			Button_MoveRightColumn.Size = new Size(23, 22);
			Button_MoveRightColumn.Text = "右移";
			Button_MoveRightColumn.Click += new EventHandler(Column_MoveRight);
			// 
			// Button_AverColumnWidth
			// 
			Button_AverColumnWidth.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_AverColumnWidth.ImageTransparentColor = Color.Magenta;
			Button_AverColumnWidth.Name = "Button_AverColumnWidth";
			Button_AverColumnWidth.Size = new Size(23, 22);
			Button_AverColumnWidth.Text = "平均";
			Button_AverColumnWidth.Click += new EventHandler(Column_AverWidth);
			// 
			// Button_SameColumnWidth
			// 
			Button_SameColumnWidth.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_SameColumnWidth.ImageTransparentColor = Color.Magenta;
			Button_SameColumnWidth.Name = "Button_SameColumnWidth";
			Button_SameColumnWidth.Size = new Size(23, 22);
			Button_SameColumnWidth.Text = "相同";
			Button_SameColumnWidth.Click += new EventHandler(Column_SameWidth);
			// 
			// Button_MaxColumnWidth
			// 
			Button_MaxColumnWidth.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_MaxColumnWidth.ImageTransparentColor = Color.Magenta;
			Button_MaxColumnWidth.Name = "Button_MaxColumnWidth";
			Button_MaxColumnWidth.Size = new Size(23, 22);
			Button_MaxColumnWidth.Text = "最大";
			Button_MaxColumnWidth.Click += new EventHandler(Column_MaxWidth);
			// 
			// Button_MinColumnWidth
			// 
			Button_MinColumnWidth.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_MinColumnWidth.ImageTransparentColor = Color.Magenta;
			Button_MinColumnWidth.Name = "Button_MinColumnWidth";
			Button_MinColumnWidth.Size = new Size(23, 22);
			Button_MinColumnWidth.Text = "最小";
			Button_MinColumnWidth.Click += new EventHandler(Column_MinWidth);
			// 
			// Button_Line6
			// 
			Button_Line6.Name = "Button_Line6";
			Button_Line6.Size = new Size(6, 25);
			// 
			// Button_Cell
			// 
			Button_Cell.DropDownItems.AddRange(new ToolStripItem[] {
				Button_Cell_MoveLeft,
				Button_Cell_MoveUp,
				Button_Cell_MoveRight,
				Button_Cell_MoveDown});
			Button_Cell.Name = "Button_Cell";
			Button_Cell.Size = new Size(33, 22);
			Button_Cell.Text = "格";
			// 
			// Button_Cell_MoveLeft
			// 
			Button_Cell_MoveLeft.Name = "Button_Cell_MoveLeft";
			Button_Cell_MoveLeft.ShortcutKeys = Keys.Control | Keys.Shift | Keys.Left;
			Button_Cell_MoveLeft.Size = new Size(221, 22);
			Button_Cell_MoveLeft.Text = "左移(&L)";
			Button_Cell_MoveLeft.Click += new EventHandler(Cell_MoveLeft);
			// 
			// Button_Cell_MoveUp
			// 
			Button_Cell_MoveUp.Name = "Button_Cell_MoveUp";
			Button_Cell_MoveUp.ShortcutKeys = Keys.Control | Keys.Shift | Keys.Up;
			Button_Cell_MoveUp.Size = new Size(221, 22);
			Button_Cell_MoveUp.Text = "上移(&U)";
			Button_Cell_MoveUp.Click += new EventHandler(Cell_MoveUp);
			// 
			// Button_Cell_MoveRight
			// 
			Button_Cell_MoveRight.Name = "Button_Cell_MoveRight";
			Button_Cell_MoveRight.ShortcutKeys = Keys.Control | Keys.Shift | Keys.Right;
			Button_Cell_MoveRight.Size = new Size(221, 22);
			Button_Cell_MoveRight.Text = "右移(&R)";
			Button_Cell_MoveRight.Click += new EventHandler(Cell_MoveRight);
			// 
			// Button_Cell_MoveDown
			// 
			Button_Cell_MoveDown.Name = "Button_Cell_MoveDown";
			Button_Cell_MoveDown.ShortcutKeys = Keys.Control | Keys.Shift | Keys.Down;
			Button_Cell_MoveDown.Size = new Size(221, 22);
			Button_Cell_MoveDown.Text = "下移(&D)";
			Button_Cell_MoveDown.Click += new EventHandler(Cell_MoveDown);
			// 
			// Button_Merge
			// 
			Button_Merge.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_Merge.ImageAlign = ContentAlignment.MiddleLeft;
			Button_Merge.ImageTransparentColor = Color.Fuchsia;
			Button_Merge.Name = "Button_Merge";
			Button_Merge.Size = new Size(23, 22);
			Button_Merge.Text = "合并";
			Button_Merge.TextAlign = ContentAlignment.MiddleRight;
			Button_Merge.Click += new EventHandler(Merge_Cells);
			// 
			// Button_UnMerge
			// 
			Button_UnMerge.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_UnMerge.ImageAlign = ContentAlignment.MiddleLeft;
			Button_UnMerge.ImageTransparentColor = Color.Fuchsia;
			Button_UnMerge.Name = "Button_UnMerge";
			Button_UnMerge.Size = new Size(23, 22);
			Button_UnMerge.Text = "拆分";
			Button_UnMerge.TextAlign = ContentAlignment.MiddleRight;
			Button_UnMerge.Click += new EventHandler(UnMerge_Cells);
			// 
			// Button_Object
			// 
			Button_Object.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_Object.DropDownItems.AddRange(new ToolStripItem[] {
				Button_Object_Insert,
				Button_Object_Edit,
				Button_Object_Delete});
			Button_Object.ImageAlign = ContentAlignment.MiddleLeft;
			Button_Object.ImageTransparentColor = Color.Fuchsia;
			Button_Object.Name = "Button_Object";
			Button_Object.Size = new Size(13, 22);
			Button_Object.Text = "对象";
			Button_Object.TextAlign = ContentAlignment.MiddleRight;
			Button_Object.Click += new EventHandler(Button_Object_Click);
			// 
			// Button_Object_Insert
			// 
			Button_Object_Insert.Name = "Button_Object_Insert";
			Button_Object_Insert.Size = new Size(117, 22);
			Button_Object_Insert.Text = "嵌入(&B)";
			// 
			// Button_Object_Edit
			// 
			Button_Object_Edit.Name = "Button_Object_Edit";
			Button_Object_Edit.Size = new Size(117, 22);
			Button_Object_Edit.Text = "编辑(&E)";
			Button_Object_Edit.Click += new EventHandler(EmbedObject_Edit);
			// 
			// Button_Object_Delete
			// 
			Button_Object_Delete.Name = "Button_Object_Delete";
			Button_Object_Delete.Size = new Size(117, 22);
			Button_Object_Delete.Text = "删除(&D)";
			Button_Object_Delete.Click += new EventHandler(EmbedObject_Delete);
			// 
			// toolStripSeparator2
			// 
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new Size(6, 25);
			// 
			// Button_FrameAll
			// 
			Button_FrameAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_FrameAll.ImageAlign = ContentAlignment.MiddleLeft;
			Button_FrameAll.ImageTransparentColor = Color.Fuchsia;
			Button_FrameAll.Name = "Button_FrameAll";
			Button_FrameAll.Size = new Size(23, 22);
			Button_FrameAll.Text = "全框线";
			Button_FrameAll.TextAlign = ContentAlignment.MiddleRight;
			Button_FrameAll.Click += new EventHandler(Button_FrameAll_Click);
			// 
			// Button_FrameNone
			// 
			Button_FrameNone.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_FrameNone.ImageAlign = ContentAlignment.MiddleLeft;
			Button_FrameNone.ImageTransparentColor = Color.Fuchsia;
			Button_FrameNone.Name = "Button_FrameNone";
			Button_FrameNone.Size = new Size(23, 22);
			Button_FrameNone.Text = "无框线";
			Button_FrameNone.TextAlign = ContentAlignment.MiddleRight;
			Button_FrameNone.Click += new EventHandler(Button_FrameNone_Click);
			// 
			// toolStripSeparator4
			// 
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new Size(6, 25);
			// 
			// Button_FrameLeft
			// 
			Button_FrameLeft.CheckOnClick = true;
			Button_FrameLeft.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_FrameLeft.ImageAlign = ContentAlignment.MiddleLeft;
			Button_FrameLeft.ImageTransparentColor = Color.Fuchsia;
			Button_FrameLeft.Name = "Button_FrameLeft";
			Button_FrameLeft.Size = new Size(23, 22);
			Button_FrameLeft.Text = "左框线";
			Button_FrameLeft.TextAlign = ContentAlignment.MiddleRight;
			Button_FrameLeft.Click += new EventHandler(Button_FrameLeft_Click);
			// 
			// Button_FrameTop
			// 
			Button_FrameTop.CheckOnClick = true;
			Button_FrameTop.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_FrameTop.ImageAlign = ContentAlignment.MiddleLeft;
			Button_FrameTop.ImageTransparentColor = Color.Fuchsia;
			Button_FrameTop.Name = "Button_FrameTop";
			Button_FrameTop.Size = new Size(23, 22);
			Button_FrameTop.Text = "上框线";
			Button_FrameTop.TextAlign = ContentAlignment.MiddleRight;
			Button_FrameTop.Click += new EventHandler(Button_FrameTop_Click);
			// 
			// Button_FrameRight
			// 
			Button_FrameRight.CheckOnClick = true;
			Button_FrameRight.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_FrameRight.ImageAlign = ContentAlignment.MiddleLeft;
			Button_FrameRight.ImageTransparentColor = Color.Fuchsia;
			Button_FrameRight.Name = "Button_FrameRight";
			Button_FrameRight.Size = new Size(23, 22);
			Button_FrameRight.Text = "右框线";
			Button_FrameRight.TextAlign = ContentAlignment.MiddleRight;
			Button_FrameRight.Click += new EventHandler(Button_FrameRight_Click);
			// 
			// Button_FrameBottom
			// 
			Button_FrameBottom.CheckOnClick = true;
			Button_FrameBottom.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_FrameBottom.ImageAlign = ContentAlignment.MiddleLeft;
			Button_FrameBottom.ImageTransparentColor = Color.Fuchsia;
			Button_FrameBottom.Name = "Button_FrameBottom";
			Button_FrameBottom.Size = new Size(23, 22);
			Button_FrameBottom.Text = "下框线";
			Button_FrameBottom.TextAlign = ContentAlignment.MiddleRight;
			Button_FrameBottom.Click += new EventHandler(Button_FrameBottom_Click);
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new Size(6, 25);
			// 
			// Button_FrameLeftDiagonal
			// 
			Button_FrameLeftDiagonal.CheckOnClick = true;
			Button_FrameLeftDiagonal.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_FrameLeftDiagonal.ImageAlign = ContentAlignment.MiddleLeft;
			Button_FrameLeftDiagonal.ImageTransparentColor = Color.Fuchsia;
			Button_FrameLeftDiagonal.Name = "Button_FrameLeftDiagonal";
			Button_FrameLeftDiagonal.Size = new Size(23, 22);
			Button_FrameLeftDiagonal.Text = "左斜线";
			Button_FrameLeftDiagonal.TextAlign = ContentAlignment.MiddleRight;
			Button_FrameLeftDiagonal.Click += new EventHandler(Button_FrameLeftDiagonal_Click);
			// 
			// Button_FrameRightDiagonal
			// 
			Button_FrameRightDiagonal.CheckOnClick = true;
			Button_FrameRightDiagonal.DisplayStyle = ToolStripItemDisplayStyle.Image;
			Button_FrameRightDiagonal.ImageAlign = ContentAlignment.MiddleLeft;
			Button_FrameRightDiagonal.ImageTransparentColor = Color.Fuchsia;
			Button_FrameRightDiagonal.Name = "Button_FrameRightDiagonal";
			Button_FrameRightDiagonal.Size = new Size(23, 22);
			Button_FrameRightDiagonal.Text = "右斜线";
			Button_FrameRightDiagonal.TextAlign = ContentAlignment.MiddleRight;
			Button_FrameRightDiagonal.Click += new EventHandler(Button_FrameRightDiagonal_Click);
			// 
			// splitContainer
			// 
			splitContainer.Dock = DockStyle.Fill;
			splitContainer.Location = new Point(0, 75);
			splitContainer.Name = "splitContainer";
			splitContainer.Panel1.BackColor = Color.AliceBlue;
			splitContainer.Panel1.Controls.Add(splitContainer_Fill);
			splitContainer.Panel1MinSize = 600;
			splitContainer.Panel2.AllowDrop = true;
			splitContainer.Panel2.Controls.Add(Pages_Tools);
			splitContainer.Size = new Size(1354, 515);
			splitContainer.SplitterDistance = 1077;
			splitContainer.TabIndex = 91;
			// 
			// splitContainer_Fill
			// 
			splitContainer_Fill.Dock = DockStyle.Fill;
			splitContainer_Fill.Location = new Point(0, 0);
			splitContainer_Fill.Name = "splitContainer_Fill";
			splitContainer_Fill.Orientation = Orientation.Horizontal;
			splitContainer_Fill.Panel1.Controls.Add(Panel_DesignSpace);
			splitContainer_Fill.Panel1.Controls.Add(ScrollBar_H);
			splitContainer_Fill.Panel1.Controls.Add(ScrollBar_V);
			splitContainer_Fill.Panel1.Controls.Add(Pages_Report);
			splitContainer_Fill.Panel2Collapsed = true;
			splitContainer_Fill.Size = new Size(1077, 515);
			splitContainer_Fill.SplitterDistance = 372;
			splitContainer_Fill.TabIndex = 111;
			// 
			// Panel_DesignSpace
			// 
			Panel_DesignSpace.BackColor = Color.Gray;
			Panel_DesignSpace.Controls.Add(Panel_Report);
			Panel_DesignSpace.Controls.Add(Ruler_Right);
			Panel_DesignSpace.Controls.Add(Ruler_Bottom);
			Panel_DesignSpace.Controls.Add(Ruler_Left);
			Panel_DesignSpace.Controls.Add(Ruler_Top);
			Panel_DesignSpace.Dock = DockStyle.Fill;
			Panel_DesignSpace.Location = new Point(0, 24);
			Panel_DesignSpace.Name = "Panel_DesignSpace";
			Panel_DesignSpace.Size = new Size(1060, 474);
			Panel_DesignSpace.TabIndex = 112;
			// 
			// Panel_Report
			// 
			Panel_Report.BackColor = Color.Gray;
			Panel_Report.Controls.Add(DesignWorkSpace);
			Panel_Report.Dock = DockStyle.Fill;
			Panel_Report.Location = new Point(25, 25);
			Panel_Report.Name = "Panel_Report";
			Panel_Report.Size = new Size(1010, 424);
			Panel_Report.TabIndex = 118;
			// 
			// DesignWorkSpace
			// 
			DesignWorkSpace.BackColor = Color.White;
			DesignWorkSpace.ForeColor = Color.Transparent;
			DesignWorkSpace.Location = new Point(51, 25);
			DesignWorkSpace.Name = "DesignWorkSpace";
			DesignWorkSpace.Report = null;
			DesignWorkSpace.Size = new Size(278, 396);
			DesignWorkSpace.State = DesignState.DataType.Design;
			DesignWorkSpace.TabIndex = 0;
			DesignWorkSpace.ViewScale = 100;
			DesignWorkSpace.MouseWheel += new MouseEventHandler(DesignSpace_MouseWheel);
			DesignWorkSpace.OnSetColumnWidth += new IntegerValueEventHandler(DesignWorkSpace_OnSetColumnWidth);
			DesignWorkSpace.OnResizeColumnWidth += new IntegerValueEventHandler(DesignWorkSpace_OnResizeColumnWidth);
			DesignWorkSpace.OnSetRowHeight += new IntegerValueEventHandler(DesignWorkSpace_OnSetRowHeight);
			DesignWorkSpace.OnResizeRowHeight += new IntegerValueEventHandler(DesignWorkSpace_OnResizeRowHeight);
			DesignWorkSpace.OnDeleteText += new EventHandler(DesignWorkSpace_OnDeleteText);
			DesignWorkSpace.KeyPress += new KeyPressEventHandler(DesignWorkSpace_KeyPress);
			DesignWorkSpace.MouseMove += new MouseEventHandler(DesignSpace_MouseMove);
			// 
			// Ruler_Right
			// 
			Ruler_Right.BackColor = Color.Gray;
			Ruler_Right.DesignSpace = DesignWorkSpace;
			Ruler_Right.Dock = DockStyle.Right;
			Ruler_Right.FocusColor = SystemColors.ControlDarkDark;
			Ruler_Right.ForeColor = Color.Black;
			Ruler_Right.GraduationColor = Color.Gold;
			Ruler_Right.LineColor = SystemColors.ControlDarkDark;
			Ruler_Right.Location = new Point(1035, 25);
			Ruler_Right.Name = "Ruler_Right";
			Ruler_Right.Offset = 0;
			Ruler_Right.RulerScale = 1F;
			Ruler_Right.Size = new Size(25, 424);
			Ruler_Right.Start = 0;
			Ruler_Right.TabIndex = 117;
			// 
			// Ruler_Bottom
			// 
			Ruler_Bottom.BackColor = Color.Gray;
			Ruler_Bottom.DesignSpace = DesignWorkSpace;
			Ruler_Bottom.Dock = DockStyle.Bottom;
			Ruler_Bottom.FocusColor = SystemColors.ControlDarkDark;
			Ruler_Bottom.GraduationColor = Color.Gold;
			Ruler_Bottom.LineColor = SystemColors.ControlDarkDark;
			Ruler_Bottom.Location = new Point(25, 449);
			Ruler_Bottom.Name = "Ruler_Bottom";
			Ruler_Bottom.Offset = 0;
			Ruler_Bottom.RulerScale = 1F;
			Ruler_Bottom.Size = new Size(1035, 25);
			Ruler_Bottom.Start = 0;
			Ruler_Bottom.TabIndex = 116;
			// 
			// Ruler_Left
			// 
			Ruler_Left.BackColor = Color.Gray;
			Ruler_Left.BarColor = Color.Empty;
			Ruler_Left.Dock = DockStyle.Left;
			Ruler_Left.GraduationColor = Color.Gold;
			Ruler_Left.Location = new Point(0, 25);
			Ruler_Left.Name = "Ruler_Left";
			Ruler_Left.Offset = 0;
			Ruler_Left.RulerScale = 1F;
			Ruler_Left.Size = new Size(25, 449);
			Ruler_Left.Start = 0;
			Ruler_Left.TabIndex = 115;
			// 
			// Ruler_Top
			// 
			Ruler_Top.BackColor = Color.Gray;
			Ruler_Top.BarColor = Color.Empty;
			Ruler_Top.Dock = DockStyle.Top;
			Ruler_Top.ForeColor = SystemColors.ControlText;
			Ruler_Top.GraduationColor = Color.Gold;
			Ruler_Top.Location = new Point(0, 0);
			Ruler_Top.Name = "Ruler_Top";
			Ruler_Top.Offset = 25;
			Ruler_Top.RulerScale = 1F;
			Ruler_Top.Size = new Size(1060, 25);
			Ruler_Top.Start = 0;
			Ruler_Top.TabIndex = 114;
			// 
			// ScrollBar_H
			// 
			ScrollBar_H.Dock = DockStyle.Bottom;
			ScrollBar_H.LargeChange = 1;
			ScrollBar_H.Location = new Point(0, 498);
			ScrollBar_H.Maximum = 10;
			ScrollBar_H.Name = "ScrollBar_H";
			ScrollBar_H.Size = new Size(1060, 17);
			ScrollBar_H.TabIndex = 111;
			ScrollBar_H.Scroll += new ScrollEventHandler(ScrollBar_H_Scroll);
			// 
			// ScrollBar_V
			// 
			ScrollBar_V.Cursor = Cursors.Hand;
			ScrollBar_V.Dock = DockStyle.Right;
			ScrollBar_V.LargeChange = 1;
			ScrollBar_V.Location = new Point(1060, 24);
			ScrollBar_V.Maximum = 10;
			ScrollBar_V.Name = "ScrollBar_V";
			ScrollBar_V.Size = new Size(17, 491);
			ScrollBar_V.TabIndex = 110;
			ScrollBar_V.Scroll += new ScrollEventHandler(ScrollBar_V_Scroll);
			// 
			// Pages_Report
			// 
			Pages_Report.Appearance = TabAppearance.FlatButtons;
			Pages_Report.Controls.Add(tabPage1);
			Pages_Report.Dock = DockStyle.Top;
			Pages_Report.HotTrack = true;
			Pages_Report.Location = new Point(0, 0);
			Pages_Report.Name = "Pages_Report";
			Pages_Report.SelectedIndex = 0;
			Pages_Report.Size = new Size(1077, 24);
			Pages_Report.TabIndex = 105;
			Pages_Report.SelectedIndexChanged += new EventHandler(Report_PageIndexChange);
			// 
			// tabPage1
			// 
			tabPage1.Location = new Point(4, 25);
			tabPage1.Name = "tabPage1";
			tabPage1.Padding = new Padding(3);
			tabPage1.Size = new Size(1069, 0);
			tabPage1.TabIndex = 0;
			tabPage1.Text = "第1页";
			tabPage1.UseVisualStyleBackColor = true;
			// 
			// Pages_Tools
			// 
			Pages_Tools.Dock = DockStyle.Fill;
			Pages_Tools.HotTrack = true;
			Pages_Tools.Location = new Point(0, 0);
			Pages_Tools.Name = "Pages_Tools";
			Pages_Tools.SelectedIndex = 0;
			Pages_Tools.Size = new Size(273, 515);
			Pages_Tools.TabIndex = 87;
			Pages_Tools.ControlAdded += new ControlEventHandler(Pages_Design_ControlAdded);
			Pages_Tools.ControlRemoved += new ControlEventHandler(Pages_Design_ControlRemoved);
			// 
			// ReportDesignForm
			// 
			AutoScaleMode = AutoScaleMode.Inherit;
			ClientSize = new Size(1354, 613);
			Controls.Add(splitContainer);
			Controls.Add(Toolbar_Cell);
			Controls.Add(Toolbar_File);
			Controls.Add(MainStatusStrip);
			Controls.Add(Main_MenuStrip);
			Icon = ((Icon)(resources.GetObject("$this.Icon")));
			Name = "ReportDesignForm";
			WindowState = FormWindowState.Maximized;
			Shown += new EventHandler(ReportDesignForm_Shown);
			MainStatusStrip.ResumeLayout(false);
			MainStatusStrip.PerformLayout();
			Main_MenuStrip.ResumeLayout(false);
			Main_MenuStrip.PerformLayout();
			Toolbar_File.ResumeLayout(false);
			Toolbar_File.PerformLayout();
			Toolbar_Cell.ResumeLayout(false);
			Toolbar_Cell.PerformLayout();
			splitContainer.Panel1.ResumeLayout(false);
			splitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(splitContainer)).EndInit();
			splitContainer.ResumeLayout(false);
			splitContainer_Fill.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(splitContainer_Fill)).EndInit();
			splitContainer_Fill.ResumeLayout(false);
			Panel_DesignSpace.ResumeLayout(false);
			Panel_Report.ResumeLayout(false);
			Pages_Report.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
