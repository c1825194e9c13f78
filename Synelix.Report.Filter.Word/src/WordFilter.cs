/*
 * Exports a report into a hidden Word document through Word's COM interop, one Word table per
 * report page. StartApplication creates the Word instance and a blank document, which the fields
 * below share with every other method. ExportPage inserts a page break after the first page,
 * applies the page's paper and margins, builds a table sized to the page's rows and columns and
 * passes each cell through the start, export and finish cell hooks. ExportCell writes text, fonts,
 * shading, borders and pictures into the newest table. FinishedExportPage merges cells only
 * afterwards, so per-cell lookups still see the unmerged grid. SaveToFile writes the document and
 * CloseApplication quits Word.
 */
using System;
using System.Drawing;
using System.Windows;  
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;   
using System.Linq;
using System.IO;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;
using Synelix.Report;
using Synelix.Enterprise;
using Synelix.Enterprise.Office;

namespace Synelix.Report.Filter.Word
{
    public partial class WordFilter : ReportFilter
    {
        /// <summary>
        /// Set by StartApplication and cleared by CloseApplication or Dispose; every export method
        /// assumes it is set.
        /// </summary>
        private Microsoft.Office.Interop.Word._Application FWordApplication;
        private Microsoft.Office.Interop.Word.Documents FWordDocuments;
        /// <summary>
        /// The single document all pages are written into; each page adds one more table to it.
        /// </summary>
        private Microsoft.Office.Interop.Word._Document FWordDocument;
        /// <summary>
        /// Number of pages completed by FinishedExportPage; while it is zero, ExportPage adds no
        /// page break before the table.
        /// </summary>
        private int FExportPageCount;

        public WordFilter()
            : base()
        {
            DoumentName = "Word文档";
            // Extension offered for the saved file; the actual format is left to Word's SaveAs
            // defaults in SaveToFile.
            DefaultExt = "doc";
        }

        /// <summary>
        /// Called by ExportPage before the page's table is added, so the paper and margins match
        /// that report page.
        /// </summary>
        private void DoPageSetup(int PageIndex)
        {
            FWordDocument.PageSetup.PaperSize = OfficeGlobal.PaperSize2WdPaperSize(Report.Pages[PageIndex].Paper.Kind);
            if (Report.Pages[PageIndex].Paper.Landscape)
            FWordDocument.PageSetup.Orientation = WdOrientation.wdOrientLandscape;
            else
            FWordDocument.PageSetup.Orientation = WdOrientation.wdOrientPortrait;
            // Report values are scaled by 0.75 and floored to give Word's point values, e.g. a
            // left margin of 100 becomes 75 points; the same scaling is used for widths, heights,
            // padding and positions throughout.
            FWordDocument.PageSetup.LeftMargin = MathUtils.Floor(Report.Pages[PageIndex].LeftMargin * 0.75f);
            FWordDocument.PageSetup.TopMargin = MathUtils.Floor(Report.Pages[PageIndex].TopMargin * 0.75f);
            FWordDocument.PageSetup.RightMargin = MathUtils.Floor(Report.Pages[PageIndex].RightMargin * 0.75f);
            FWordDocument.PageSetup.BottomMargin = MathUtils.Floor(Report.Pages[PageIndex].BottomMargin * 0.75f);
            // Header and footer distances are zeroed so only the margins above position the page
            // content.
            FWordDocument.PageSetup.HeaderDistance = 0;
            FWordDocument.PageSetup.FooterDistance = 0;
        }

        /// <summary>
        /// Maps the report's nine-way ContentAlignment onto Word's horizontal paragraph alignment
        /// plus the cell's vertical alignment.
        /// </summary>
        private void SetTextAlignment(ReportCell Cell, Microsoft.Office.Interop.Word.Cell WordCell)
        {
            switch (Cell.TextAlign)
            { 
                case ContentAlignment.TopLeft :
                    WordCell.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    WordCell.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalTop;
                    break;                    
                case ContentAlignment.TopCenter :
                    WordCell.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    WordCell.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalTop;
                    break;
                case ContentAlignment.TopRight :
                    WordCell.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                    WordCell.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalTop;
                    break;
                case ContentAlignment.MiddleRight :
                    WordCell.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                    WordCell.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    break;
                case ContentAlignment.BottomRight:
                    WordCell.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                    WordCell.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalBottom;
                    break;
                case ContentAlignment.BottomCenter:
                    WordCell.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    WordCell.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalBottom;
                    break;
                case ContentAlignment.BottomLeft:
                    WordCell.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    WordCell.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalBottom;
                    break;
                case ContentAlignment.MiddleLeft:
                    WordCell.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                    WordCell.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    break;
                // MiddleCenter and any other value not listed above fall here and centre the text
                // both ways.
                default :
                    WordCell.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                    WordCell.VerticalAlignment = WdCellVerticalAlignment.wdCellAlignVerticalCenter;
                    break;
            }
        }
        /// <summary>
        /// Must run before any page is exported, because ExportPage, ExportCell and SaveToFile all
        /// use the fields set here.
        /// </summary>
        protected override void StartApplication()
        {
            base.StartApplication();
            FWordApplication = new Microsoft.Office.Interop.Word.Application();
            // On this branch a message box is shown and the method returns with the document
            // fields still unset.
            if (object.ReferenceEquals(FWordApplication, null))
            {
                System.Windows.Forms.MessageBox.Show("无法创建Word对象，您的计算机系统可能未安装Word或Word版本过低", "错误信息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            FWordDocuments = FWordApplication.Documents;
            FWordDocument =  FWordDocuments.Add();
            // Word is kept hidden while the document is built.
            FWordApplication.Visible = false;
            // Resets the page counter so the first exported page gets no leading page break.
            FExportPageCount = 0;
        }

        /// <summary>
        /// SaveToFile must run before this, because this method nulls the document reference that
        /// SaveToFile writes through.
        /// </summary>
        protected override void CloseApplication()
        {
            if (!object.ReferenceEquals(FWordApplication, null))
            {
                object theMissing = System.Reflection.Missing.Value;
                // Quit is called with every optional argument left missing, so Word applies its
                // own defaults.
                FWordApplication.Quit(ref theMissing, ref theMissing, ref theMissing);
                // Only Word's COM object has a reference to release (not the plain Word of stubs/Office).
                if (System.Runtime.InteropServices.Marshal.IsComObject(FWordApplication))
                System.Runtime.InteropServices.Marshal.ReleaseComObject(FWordApplication);            
                FWordDocument = null;
                FWordDocuments = null;
                FWordApplication = null;
                // The forced collection lets the runtime drop the COM wrappers that the cleared
                // fields pointed to.
                System.GC.Collect();
            }
        }

        protected override void ExportPage(int PageIndex)
        {
            // Pages after the first are separated by a break, so each report page starts on its
            // own Word page.
            if (FExportPageCount > 0) 
            InsertBreakNextPage();
            Range LR = GotoDocLast();
            // Only before the first table is a paragraph typed at the document end; the table is
            // then added at the freshly fetched end range.
            if (this.FWordDocument.Tables.Count == 0)
            {
                LR.Select();
                FWordApplication.Selection.TypeParagraph();
            }
            // The end range is fetched again because typing the paragraph moved the document's
            // end.
            LR = GotoDocLast();
            DoPageSetup(PageIndex);
            Microsoft.Office.Interop.Word.Table WordTable;
            // Table size comes straight from the report page's grid, before any merges;
            // FinishedExportPage merges later using the same row and column indexes.
            WordTable = FWordDocument.Tables.Add(LR, Report.Pages[PageIndex].RowCount, Report.Pages[PageIndex].ColumnCount);
            // The following assignments give the table's paragraphs a neutral format: no indents
            // or extra spacing, and -1 and 0 act as Word's true and false for the integer flags.
            WordTable.Range.ParagraphFormat.LeftIndent = 0;
            WordTable.Range.ParagraphFormat.RightIndent = 0;
            WordTable.Range.ParagraphFormat.SpaceBefore = 0;
            WordTable.Range.ParagraphFormat.SpaceBeforeAuto = 0;
            WordTable.Range.ParagraphFormat.SpaceAfter = 0;
            WordTable.Range.ParagraphFormat.SpaceAfterAuto = 0;
            // An at-least line spacing lets text grow while the exact row heights set below fix
            // the row size.
            WordTable.Range.ParagraphFormat.LineSpacingRule = WdLineSpacing.wdLineSpaceAtLeast;
            WordTable.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphJustify;
            WordTable.Range.ParagraphFormat.WidowControl = 0;
            WordTable.Range.ParagraphFormat.KeepWithNext = 0;
            WordTable.Range.ParagraphFormat.KeepTogether = 0;
            WordTable.Range.ParagraphFormat.PageBreakBefore = 0;
            WordTable.Range.ParagraphFormat.NoLineNumber = 0;
            WordTable.Range.ParagraphFormat.Hyphenation = -1;
            WordTable.Range.ParagraphFormat.FirstLineIndent = 0;
            WordTable.Range.ParagraphFormat.OutlineLevel = WdOutlineLevel.wdOutlineLevelBodyText;
            WordTable.Range.ParagraphFormat.CharacterUnitLeftIndent = 0;
            WordTable.Range.ParagraphFormat.CharacterUnitRightIndent = 0;
            WordTable.Range.ParagraphFormat.CharacterUnitFirstLineIndent = 0;
            WordTable.Range.ParagraphFormat.LineUnitBefore = 0;
            WordTable.Range.ParagraphFormat.LineUnitAfter = 0;
            WordTable.Range.ParagraphFormat.MirrorIndents = 0;
            WordTable.Range.ParagraphFormat.TextboxTightWrap = WdTextboxTightWrap.wdTightNone;
            WordTable.Range.ParagraphFormat.AutoAdjustRightIndent = 0;
            WordTable.Range.ParagraphFormat.DisableLineHeightGrid = -1;
            WordTable.Range.ParagraphFormat.FarEastLineBreakControl = -1;
            WordTable.Range.ParagraphFormat.WordWrap = -1;
            WordTable.Range.ParagraphFormat.HangingPunctuation = -1;
            WordTable.Range.ParagraphFormat.HalfWidthPunctuationOnTopOfLine = 0;
            WordTable.Range.ParagraphFormat.AddSpaceBetweenFarEastAndAlpha = -1;
            WordTable.Range.ParagraphFormat.AddSpaceBetweenFarEastAndDigit = -1;
            WordTable.Range.ParagraphFormat.BaseLineAlignment = WdBaselineAlignment.wdBaselineAlignAuto;
            // Word's columns and rows are numbered from 1, hence i + 1 against the report's
            // zero-based lists.
            for (int i = 0; i < Report.Pages[PageIndex].ColumnCount; i++)
            {
                WordTable.Columns[i+1].PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPoints;
                WordTable.Columns[i + 1].PreferredWidth = MathUtils.Floor(Report.Pages[PageIndex].Columns[i].Width * 0.75f);
            }
            for (int i = 0; i < Report.Pages[PageIndex].RowCount; i++)
            {
                WordTable.Rows[i+1].HeightRule = WdRowHeightRule.wdRowHeightExactly;
                // Rows may not split over a page boundary, so each report row stays whole on one
                // Word page.
                WordTable.Rows[i+1].AllowBreakAcrossPages = 0;
                WordTable.Rows[i + 1].Height = MathUtils.Floor(Report.Pages[PageIndex].Rows[i].Height * 0.75f);
            }
            // Every cell, including merged non-master ones, goes through all three hooks in this
            // order; ExportCell itself skips the cells it does not draw.
            for (int i = 0; i < Report.Pages[PageIndex].CellCount; i++)
            {
                // When ProssMessage is set, pending window messages are processed between cells,
                // so the user interface keeps responding during a long export.
                if (ProssMessage)
                System.Windows.Forms.Application.DoEvents();
                StartExportCell(Report.Pages[PageIndex].Cells[i]);
                ExportCell(Report.Pages[PageIndex].Cells[i]);
                FinishedExportCell(Report.Pages[PageIndex].Cells[i]);
            }
        }

        /// <summary>
        /// Holds a pending merge: the two Word cells that bound it and the report cell whose
        /// alignment is reapplied after merging.
        /// </summary>
        public class WordMerge
        {
            private Microsoft.Office.Interop.Word.Cell FTopCell;
            private Microsoft.Office.Interop.Word.Cell FBottomCell;
            private ReportCell FSourceCell;

            public WordMerge(Microsoft.Office.Interop.Word.Cell ATopCell, Microsoft.Office.Interop.Word.Cell ABottomCell, ReportCell ASourceCell)
            { 
                FTopCell = ATopCell;
                FBottomCell = ABottomCell;
                FSourceCell = ASourceCell;
            }

            public Microsoft.Office.Interop.Word.Cell TopCell
            { 
                get { return FTopCell; }
                set { FTopCell = value; }
            }

            public Microsoft.Office.Interop.Word.Cell BottomCell
            { 
                get { return FBottomCell; }
                set { FBottomCell = value; }
            }

            public ReportCell SourceCell
            { 
                get { return FSourceCell; }
                set { FSourceCell = value; }
            }
        }
        /// <summary>
        /// Runs after all of the page's cells have been exported, so merging cannot disturb
        /// ExportCell's row and column lookups.
        /// </summary>
        protected override void FinishedExportPage(int PageIndex)
        {
            // The last table in the document is the one ExportPage just added for this page.
            Microsoft.Office.Interop.Word.Table WordTable = FWordDocument.Tables[FWordDocument.Tables.Count];
            List<WordMerge> SavedMergeList = new List<WordMerge>();
            // All Word cell references are taken before any merge, because a merge changes the
            // table's grid and later row and column lookups could reach other cells.
            for (int i = 0; i < Report.Pages[PageIndex].Merges.Count; i++)
            {
                // Report indexes are zero-based and Word's are one-based; a merge from report cell
                // (0,0) to (1,2) joins Word cells (1,1) and (2,3).
                Microsoft.Office.Interop.Word.Cell firstCell = WordTable.Cell(Report.Pages[PageIndex].Merges[i].MasterCell.RowIndex + 1, Report.Pages[PageIndex].Merges[i].MasterCell.ColumnIndex + 1);
                Microsoft.Office.Interop.Word.Cell lastCell = WordTable.Cell(Report.Pages[PageIndex].Merges[i].BottomRightCell.RowIndex + 1, Report.Pages[PageIndex].Merges[i].BottomRightCell.ColumnIndex + 1);
                SavedMergeList.Add(new WordMerge(firstCell, lastCell, Report.Pages[PageIndex].Merges[i].MasterCell));
            }
            for (int j = 0; j < SavedMergeList.Count; j++)
            {
                SavedMergeList[j].TopCell.Merge(SavedMergeList[j].BottomCell);
                // The alignment is set again on the merged cell from the master report cell.
                SetTextAlignment(SavedMergeList[j].SourceCell, SavedMergeList[j].TopCell);
            }
            // Counting the page here makes the next ExportPage insert a page break first.
            FExportPageCount++;
            base.FinishedExportPage(PageIndex);
        }

        protected override void ExportCell(ReportCell Cell)
        {
            // Cells in a PageFreeBand and merged cells other than the master draw nothing; a
            // merge's content and borders come from its master cell.
            if (Cell.PageBand is PageFreeBand || (Cell.Merged && !Cell.IsMastrCell))
            return;
            if (!object.ReferenceEquals(Cell.EmbedObject, null) && !object.ReferenceEquals(Cell.EmbedObject.Image, null))
            {
                Rectangle ImageInnerRect = Rectangle.Empty;
                int OffsetX = 0, OffsetY = 0;
                // The paint tool works out where the image lands inside the cell's design
                // rectangle for its fill mode and alignment.
                ReportGlobal.ReportPaintImageTool.SetPaintParams(Cell.EmbedObject.Image, Cell.DesignRect,Cell.EmbedObject.FillMode, Cell.EmbedObject.Alignment, Cell.EmbedObject.Transparent);
                ReportGlobal.ReportPaintImageTool.GetInnerPaintRect(out ImageInnerRect, out OffsetX, out OffsetY);
                // The temporary file name is built from page, row and column, so two cells on a
                // page never share a file; any existing file with that name is removed first.
                String TempFile = String.Format("{0}_{1}_{2}_WordFilter.png", Cell.Page.Index, Cell.RowIndex, Cell.ColumnIndex);
                TempFile = Path.Combine(SysIO.GetApplicationPath(), TempFile);
                if (File.Exists(TempFile))
                File.Delete(TempFile);
                Cell.EmbedObject.Image.Save(TempFile);
                // The picture is embedded in the document rather than linked, so the temporary
                // file can be deleted right after insertion.
                object LinkToFile = MsoTriState.msoFalse;
                object SaveWithDocument = MsoTriState.msoTrue;
                // Positions are measured from the page's left and top margins; e.g. an image at x
                // 150 with a margin of 50 is placed 75 points from the margin.
                object Left = MathUtils.Floor((ImageInnerRect.Left - Cell.Page.LeftMargin) * 0.75f);
                object Top = MathUtils.Floor((ImageInnerRect.Top - Cell.Page.TopMargin) * 0.75f);
                object Width = MathUtils.Floor(OffsetX * 0.75f);
                object Height = MathUtils.Floor(OffsetY * 0.75f);
                object Anchor = Type.Missing;
                Microsoft.Office.Interop.Word.Shape shape = this.FWordDocument.Shapes.AddPicture(TempFile, ref LinkToFile, ref SaveWithDocument, ref Left, ref Top, ref Width, ref Height, ref Anchor);
                shape.LockAspectRatio = Microsoft.Office.Core.MsoTriState.msoFalse;
                // The picture floats without wrapping and behind the text, so it does not push the
                // table's content aside.
                shape.WrapFormat.Type = Microsoft.Office.Interop.Word.WdWrapType.wdWrapNone;
                shape.ZOrder(MsoZOrderCmd.msoSendBehindText);
                // Left and Top are assigned again after the wrap and order changes, so the shape
                // stays at the computed position.
                shape.Left = MathUtils.Floor((ImageInnerRect.Left - Cell.Page.LeftMargin) * 0.75f);
                shape.Top = MathUtils.Floor((ImageInnerRect.Top - Cell.Page.TopMargin) * 0.75f);
                if (File.Exists(TempFile))
                File.Delete(TempFile);
            }
            // The current page's table is always the last one, and it is still unmerged here, so
            // report row and column map directly to Word cells.
            Microsoft.Office.Interop.Word.Table CurrentTable = FWordDocument.Tables[FWordDocument.Tables.Count];
            Microsoft.Office.Interop.Word.Cell WordCell = CurrentTable.Cell(Cell.RowIndex + 1, Cell.ColumnIndex + 1);
            String CellText = Cell.GetPrintValues().ToString();
            // Padding, font, colour and alignment are applied only when the text has visible
            // characters; empty or whitespace-only cells keep the table's defaults.
            if (!object.ReferenceEquals(CellText, null) && CellText.Trim().Length > 0)
            {
                WordCell.RightPadding = Synelix.Enterprise.MathUtils.Floor(Cell.Padding.Bottom * 0.75f);
                WordCell.LeftPadding = Synelix.Enterprise.MathUtils.Floor(Cell.Padding.Left * 0.75f);
                WordCell.TopPadding = Synelix.Enterprise.MathUtils.Floor(Cell.Padding.Top * 0.75f);
                WordCell.BottomPadding = Synelix.Enterprise.MathUtils.Floor(Cell.Padding.Bottom * 0.75f);
                WordCell.RightPadding = 0;
                WordCell.WordWrap = false;
                WordCell.FitText = false;
                // Text is written before the font settings, so the font applies to the inserted
                // text.
                WordCell.Range.Text = CellText;
                WordCell.Range.Font.Size = Cell.Font.Size;
                WordCell.Range.Font.Name = Cell.Font.Name;
                // Word takes these font flags as integers, so the booleans are converted first.
                WordCell.Range.Font.Bold = Synelix.Enterprise.ConvertTool.ToInteger(Cell.Font.Bold);
                WordCell.Range.Font.Italic = Synelix.Enterprise.ConvertTool.ToInteger(Cell.Font.Italic);
                WordCell.Range.Font.Spacing = Synelix.Enterprise.MathUtils.Floor(Cell.CharGap * 0.75f);
                if (Cell.Font.Underline)
                WordCell.Range.Font.Underline = WdUnderline.wdUnderlineSingle;
                if (Cell.Font.Strikeout)
                WordCell.Range.Font.StrikeThrough = ConvertTool.ToInteger(Cell.Font.Strikeout);
                // The colour is passed to Word as a 24-bit value in Word's byte order, without alpha.
                WordCell.Range.Font.Color = (WdColor)ColorTranslator.ToWin32(Cell.ForceColor.Color);
                SetTextAlignment(Cell, WordCell);             
            }
            // The background is applied whether or not the cell has text.
            if (Cell.BackColor != ReportColor.Transparent)
            WordCell.Range.Shading.BackgroundPatternColor = (WdColor)ColorTranslator.ToWin32(Cell.BackColor.Color);
            // A border side is drawn only when its colour is not transparent, its style is not
            // Custom and its width is positive; the same test guards all four sides.
            if (Cell.Frame.Left.Color != ReportColor.Transparent && Cell.Frame.Left.Style != System.Drawing.Drawing2D.DashStyle.Custom && Cell.Frame.Left.Width > 0)
            {
                WordCell.Range.Borders[WdBorderType.wdBorderLeft].LineStyle = OfficeGlobal.LineStyle2WdLineStyle(Cell.Frame.Left.Style);
                WordCell.Range.Borders[WdBorderType.wdBorderLeft].LineWidth = OfficeGlobal.LineWidth2WdLineWidth(Cell.Frame.Left.Width);
                WordCell.Range.Borders[WdBorderType.wdBorderLeft].Color = ((WdColor)ColorTranslator.ToWin32(Cell.Frame.Left.Color.Color));
            }
            if (Cell.Frame.Top.Color != ReportColor.Transparent && Cell.Frame.Top.Style != System.Drawing.Drawing2D.DashStyle.Custom && Cell.Frame.Top.Width > 0)
            {
                WordCell.Range.Borders[WdBorderType.wdBorderTop].LineStyle = OfficeGlobal.LineStyle2WdLineStyle(Cell.Frame.Top.Style);
                WordCell.Range.Borders[WdBorderType.wdBorderTop].LineWidth = OfficeGlobal.LineWidth2WdLineWidth(Cell.Frame.Top.Width);
                WordCell.Range.Borders[WdBorderType.wdBorderTop].Color = ((WdColor)ColorTranslator.ToWin32(Cell.Frame.Top.Color.Color));
            }
            // Right borders are drawn only when the cell, or its merge, reaches the last column;
            // elsewhere the right edge is left to the next cell's left border.
            if (Cell.MergeBottomRightCell.ColumnIndex == Cell.Page.ColumnCount - 1)
            {
                if (Cell.Frame.Right.Color != ReportColor.Transparent && Cell.Frame.Right.Style != System.Drawing.Drawing2D.DashStyle.Custom && Cell.Frame.Right.Width > 0)
                {
                    WordCell.Range.Borders[WdBorderType.wdBorderRight].LineStyle = OfficeGlobal.LineStyle2WdLineStyle(Cell.Frame.Right.Style);
                    WordCell.Range.Borders[WdBorderType.wdBorderRight].LineWidth = OfficeGlobal.LineWidth2WdLineWidth(Cell.Frame.Right.Width);
                    WordCell.Range.Borders[WdBorderType.wdBorderRight].Color = ((WdColor)ColorTranslator.ToWin32(Cell.Frame.Right.Color.Color));
                }
            }
            // Bottom borders are drawn on the last row, or at a band's end row when the next band
            // is a PageFreeBand, whose cells draw no top border because ExportCell skips them.
            if (Cell.MergeBottomRightCell.RowIndex == Cell.Page.RowCount - 1 || (Cell.MergeBottomRightCell.RowIndex == Cell.PageBand.EndRowIndex && Cell.MergeBottomRightCell.NextPageBand is PageFreeBand))
            {
                if (Cell.Frame.Bottom.Style != System.Drawing.Drawing2D.DashStyle.Custom && Cell.Frame.Bottom.Color != ReportColor.Transparent && Cell.Frame.Bottom.Width > 0)
                {
                    WordCell.Range.Borders[WdBorderType.wdBorderBottom].LineStyle = OfficeGlobal.LineStyle2WdLineStyle(Cell.Frame.Bottom.Style);
                    WordCell.Range.Borders[WdBorderType.wdBorderBottom].LineWidth = OfficeGlobal.LineWidth2WdLineWidth(Cell.Frame.Bottom.Width);
                    WordCell.Range.Borders[WdBorderType.wdBorderBottom].Color = ((WdColor)ColorTranslator.ToWin32(Cell.Frame.Bottom.Color.Color));
                }

            }
        }

        /// <summary>
        /// Only the file name is given; the other fifteen SaveAs parameters are left missing, so
        /// Word picks format and options.
        /// </summary>
        protected override void SaveToFile(String FileName)
        {
            object FileName1 = FileName;
            object Missing = System.Reflection.Missing.Value;
            FWordDocument.SaveAs(ref FileName1, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing, ref Missing);
        }

        /// <summary>
        /// Maps a report cell's position to one that ignores merged cells: each merged cell above
        /// it in its column and each merged cell left of it in its row takes one off. For example,
        /// a cell at row 3 with merged cells at rows 1 and 2 of its column gets row 1.
        /// </summary>
        public void GetWordCellCoordinate(ReportCell AReportCell, out int ARowIndex, out int AColumnIndex)
        {
            ARowIndex = AReportCell.RowIndex;
            AColumnIndex = AReportCell.ColumnIndex;
            for (int i = 0; i < AReportCell.RowIndex; i++)
            if (AReportCell.Page.CellOf(i, AReportCell.ColumnIndex).Merged)
            ARowIndex = ARowIndex - 1;
            for (int i = 0; i < AReportCell.ColumnIndex; i++)
            if (AReportCell.Page.CellOf(AReportCell.RowIndex, i).Merged)
            AColumnIndex = AColumnIndex - 1;
        }

        /// <summary>
        /// Only drops the references; Word itself is quit solely by CloseApplication.
        /// </summary>
        public override void Dispose()
        {
            FWordApplication = null;
            FWordDocuments = null;
            FWordDocument = null;
            base.Dispose();           
        }


    }
}
