// Stand-in for the Word interop types (Microsoft.Office.Interop.Word) that the project calls; Word is not available here. `new Application()` makes a plain
// document in memory that takes WordFilter's calls (tables, cells, paragraphs, breaks, pictures, formatting) and whose SaveAs writes its text and table cells,
// plain UTF-8, to the file (one line a paragraph, a table row's cells separated by tabs, a form feed a break; formatting and pictures are not written).
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    public interface _Application
    {
        Documents Documents { get; }
        Selection Selection { get; }
        bool Visible { get; set; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    [ComImport, Guid("00020970-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    public class ApplicationClass : Application, Documents, Selection
    {
        private readonly List<WordDocument> FDocuments = new List<WordDocument>();
        private WordRange FSelection;

        public Documents Documents { get { return this; } }
        public Selection Selection { get { return this; } }
        public bool Visible { get; set; }

        /// <summary>
        /// Ignores SaveChanges, OriginalFormat and RouteDocument. Nothing is saved or prompted for;
        /// the stub only forgets its documents and selection. Word's Quit acts on SaveChanges and
        /// then closes the application.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            FDocuments.Clear();
            FSelection = null;
        }

        Document Documents.Add()
        {
            var document = new WordDocument(this);
            FDocuments.Add(document);
            return document;
        }

        internal void Select(WordRange range)
        {
            FSelection = range;
        }

        /// <summary>
        /// Adds an empty paragraph at the end of the range last chosen through Range.Select. If
        /// nothing has been selected yet, this throws, whereas Word always has a selection to type
        /// into.
        /// </summary>
        void Selection.TypeParagraph()
        {
            FSelection.Insert("");
        }
    }

    /// <summary>A document: its paragraphs (strings), tables and breaks in order.</summary>
    internal class WordDocument : Document, Tables, Shapes
    {
        internal readonly ApplicationClass Application;
        internal readonly List<object> Blocks = new List<object>();
        internal static readonly object Break = new object();
        private readonly WordPageSetup FPageSetup = new WordPageSetup();

        internal WordDocument(ApplicationClass application)
        {
            Application = application;
        }

        public PageSetup PageSetup { get { return FPageSetup; } }
        public Tables Tables { get { return this; } }
        public Shapes Shapes { get { return this; } }
        public Range Content { get { return new WordRange(this, 0, Blocks.Count); } }

        int Tables.Count { get { return Blocks.FindAll(b => b is WordTable).Count; } }
        Table Tables.this[int Index] { get { return (Table)Blocks.FindAll(b => b is WordTable)[Index - 1]; } }

        /// <summary>
        /// The new table goes in after the range's last block and nothing is removed, whereas Word
        /// replaces a range that is not collapsed with the table.
        /// </summary>
        Table Tables.Add(Range Range, int NumRows, int NumColumns)
        {
            var table = new WordTable(NumRows, NumColumns);
            ((WordRange)Range).Insert(table);
            return table;
        }

        /// <summary>
        /// Only Left and Top are kept. The file is not read or checked, so a missing picture gives
        /// no error as it does in Word. Width, Height, Anchor, linking and saving are ignored, and
        /// the shape is in no block, so it is never written.
        /// </summary>
        Shape Shapes.AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Left, ref object Top,
            ref object Width, ref object Height, ref object Anchor)
        {
            return new WordShape { Left = System.Convert.ToSingle(Left), Top = System.Convert.ToSingle(Top) };
        }

        internal string Text
        {
            get
            {
                var text = new StringBuilder();
                foreach (object block in Blocks)
                {
                    if (block == Break)
                        text.Append('\f');
                    else if (block is WordTable)
                        ((WordTable)block).AppendText(text);
                    else
                        text.Append((string)block).AppendLine();
                }
                return text.ToString();
            }
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            // FileFormat and every other option are ignored, so whatever format is asked for, the
            // file gets the plain text, without a byte-order mark.
            File.WriteAllText((string)FileName, Text, new UTF8Encoding(false));
        }
    }

    /// <summary>
    /// A range of the document's blocks [Start, End), a whole table or one table cell; its
    /// formatting is kept with the range and not written.
    /// </summary>
    internal class WordRange : Range
    {
        private readonly WordDocument FDocument;
        private readonly WordTable FTable;
        private readonly WordCell FCell;
        private int FStart, FEnd;
        private readonly WordParagraphFormat FParagraphFormat = new WordParagraphFormat();
        private readonly WordFont FFont = new WordFont();
        private readonly WordShading FShading = new WordShading();
        private readonly WordBorders FBorders = new WordBorders();

        internal WordRange(WordDocument document, int start, int end)
        {
            FDocument = document;
            FStart = start;
            FEnd = end;
        }

        internal WordRange(WordTable table)
        {
            FTable = table;
        }

        internal WordRange(WordCell cell)
        {
            FCell = cell;
        }

        public string Text
        {
            get
            {
                if (FCell != null)
                    return FCell.Text;
                if (FTable == null)
                    return FDocument.Text;
                var text = new StringBuilder();
                FTable.AppendText(text);
                return text.ToString();
            }
            set
            {
                if (FCell != null)
                    FCell.Text = value;
                else if (FTable != null)
                    throw new System.NotSupportedException("A table's text is set cell by cell.");
                else
                {
                    // The value becomes one block whatever it holds, so a "\r" in it stays inside
                    // one written line, whereas Word starts a new paragraph at each "\r".
                    FDocument.Blocks.RemoveRange(FStart, FEnd - FStart);
                    FEnd = FStart;
                    Insert(value);
                }
            }
        }

        public ParagraphFormat ParagraphFormat { get { return FParagraphFormat; } }
        public Font Font { get { return FFont; } }
        public Shading Shading { get { return FShading; } }
        public Borders Borders { get { return FBorders; } }

        /// <summary>
        /// Only a document range holds a document here, so selecting a table's or a cell's range
        /// throws, whereas Word selects the table or cell.
        /// </summary>
        public void Select()
        {
            FDocument.Application.Select(this);
        }

        public void Collapse(ref object Direction)
        {
            if ((WdCollapseDirection)Direction == WdCollapseDirection.wdCollapseEnd)
                FStart = FEnd;
            else
                FEnd = FStart;
        }

        /// <summary>
        /// Type is ignored: every break is the same block, written as a form feed, whether Word
        /// would make a page, section or other break. A range that is not collapsed is kept,
        /// whereas Word replaces it with the break.
        /// </summary>
        public void InsertBreak(ref object Type)
        {
            Insert(WordDocument.Break);
        }

        /// <summary>Puts a block at the range's end; the range then ends after it.</summary>
        internal void Insert(object block)
        {
            FDocument.Blocks.Insert(FEnd, block);
            FEnd++;
        }
    }

    internal class WordTable : Table, Columns, Rows
    {
        private readonly WordCell[,] FCells;
        private readonly WordColumn[] FColumns;
        private readonly WordRow[] FRows;
        private readonly WordRange FRange;

        internal WordTable(int rows, int columns)
        {
            FCells = new WordCell[rows, columns];
            FColumns = new WordColumn[columns];
            FRows = new WordRow[rows];
            for (int r = 0; r < rows; r++)
            {
                FRows[r] = new WordRow();
                for (int c = 0; c < columns; c++)
                    FCells[r, c] = new WordCell(this, r, c);
            }
            for (int c = 0; c < columns; c++)
                FColumns[c] = new WordColumn();
            FRange = new WordRange(this);
        }

        public Range Range { get { return FRange; } }
        public Columns Columns { get { return this; } }
        public Rows Rows { get { return this; } }
        Column Columns.this[int Index] { get { return FColumns[Index - 1]; } }
        Row Rows.this[int Index] { get { return FRows[Index - 1]; } }

        public Cell Cell(int Row, int Column)
        {
            return FCells[Row - 1, Column - 1];
        }

        /// <summary>One line a row, its cells separated by tabs; cells merged into another are left out.</summary>
        internal void AppendText(StringBuilder text)
        {
            for (int r = 0; r < FRows.Length; r++)
            {
                bool first = true;
                for (int c = 0; c < FColumns.Length; c++)
                {
                    if (FCells[r, c].MergedInto != null)
                        continue;
                    if (!first)
                        text.Append('\t');
                    text.Append(FCells[r, c].Text);
                    first = false;
                }
                text.AppendLine();
            }
        }

        internal WordCell CellAt(int row, int column)
        {
            return FCells[row, column];
        }
    }

    internal class WordCell : Cell
    {
        internal readonly int RowIndex, ColumnIndex;
        internal string Text = "";
        internal WordCell MergedInto;
        private readonly WordTable FTable;
        private readonly WordRange FRange;

        internal WordCell(WordTable table, int row, int column)
        {
            FTable = table;
            RowIndex = row;
            ColumnIndex = column;
            FRange = new WordRange(this);
        }

        public Range Range { get { return FRange; } }
        public WdCellVerticalAlignment VerticalAlignment { get; set; }
        public float LeftPadding { get; set; }
        public float TopPadding { get; set; }
        public float RightPadding { get; set; }
        public float BottomPadding { get; set; }
        public bool WordWrap { get; set; }
        public bool FitText { get; set; }

        /// <summary>
        /// Joins the cells from this one to MergeTo into this one, as Word does: their texts follow
        /// this cell's text, each in a paragraph of its own.
        /// </summary>
        public void Merge(Cell MergeTo)
        {
            var to = (WordCell)MergeTo;
            for (int r = RowIndex; r <= to.RowIndex; r++)
                for (int c = ColumnIndex; c <= to.ColumnIndex; c++)
                {
                    WordCell cell = FTable.CellAt(r, c);
                    if (cell == this || cell.MergedInto != null)
                        continue;
                    if (cell.Text.Length > 0)
                        Text = Text.Length > 0 ? Text + "\r" + cell.Text : cell.Text;
                    cell.MergedInto = this;
                }
        }
    }

    public interface Documents
    {
        Document Add();
    }

    public interface _Document
    {
        PageSetup PageSetup { get; }
        Tables Tables { get; }
        Shapes Shapes { get; }
        Range Content { get; }
        void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks);
    }

    public interface Document : _Document
    {
    }

    public interface Selection
    {
        void TypeParagraph();
    }

    public interface PageSetup
    {
        WdPaperSize PaperSize { get; set; }
        WdOrientation Orientation { get; set; }
        float LeftMargin { get; set; }
        float TopMargin { get; set; }
        float RightMargin { get; set; }
        float BottomMargin { get; set; }
        float HeaderDistance { get; set; }
        float FooterDistance { get; set; }
    }

    public interface Range
    {
        string Text { get; set; }
        ParagraphFormat ParagraphFormat { get; }
        Font Font { get; }
        Shading Shading { get; }
        Borders Borders { get; }
        void Select();
        void Collapse(ref object Direction);
        void InsertBreak(ref object Type);
    }

    public interface ParagraphFormat
    {
        float LeftIndent { get; set; }
        float RightIndent { get; set; }
        float SpaceBefore { get; set; }
        int SpaceBeforeAuto { get; set; }
        float SpaceAfter { get; set; }
        int SpaceAfterAuto { get; set; }
        WdLineSpacing LineSpacingRule { get; set; }
        WdParagraphAlignment Alignment { get; set; }
        int WidowControl { get; set; }
        int KeepWithNext { get; set; }
        int KeepTogether { get; set; }
        int PageBreakBefore { get; set; }
        int NoLineNumber { get; set; }
        int Hyphenation { get; set; }
        float FirstLineIndent { get; set; }
        WdOutlineLevel OutlineLevel { get; set; }
        float CharacterUnitLeftIndent { get; set; }
        float CharacterUnitRightIndent { get; set; }
        float CharacterUnitFirstLineIndent { get; set; }
        float LineUnitBefore { get; set; }
        float LineUnitAfter { get; set; }
        int MirrorIndents { get; set; }
        WdTextboxTightWrap TextboxTightWrap { get; set; }
        int AutoAdjustRightIndent { get; set; }
        int DisableLineHeightGrid { get; set; }
        int FarEastLineBreakControl { get; set; }
        int WordWrap { get; set; }
        int HangingPunctuation { get; set; }
        int HalfWidthPunctuationOnTopOfLine { get; set; }
        int AddSpaceBetweenFarEastAndAlpha { get; set; }
        int AddSpaceBetweenFarEastAndDigit { get; set; }
        WdBaselineAlignment BaseLineAlignment { get; set; }
    }

    public interface Font
    {
        float Size { get; set; }
        string Name { get; set; }
        int Bold { get; set; }
        int Italic { get; set; }
        float Spacing { get; set; }
        WdUnderline Underline { get; set; }
        int StrikeThrough { get; set; }
        WdColor Color { get; set; }
    }

    public interface Shading
    {
        WdColor BackgroundPatternColor { get; set; }
    }

    public interface Borders
    {
        Border this[WdBorderType Index] { get; }
    }

    public interface Border
    {
        WdLineStyle LineStyle { get; set; }
        WdLineWidth LineWidth { get; set; }
        WdColor Color { get; set; }
    }

    public interface Tables
    {
        int Count { get; }
        Table this[int Index] { get; }
        Table Add(Range Range, int NumRows, int NumColumns);
    }

    public interface Table
    {
        Range Range { get; }
        Columns Columns { get; }
        Rows Rows { get; }
        Cell Cell(int Row, int Column);
    }

    public interface Columns
    {
        Column this[int Index] { get; }
    }

    public interface Column
    {
        WdPreferredWidthType PreferredWidthType { get; set; }
        float PreferredWidth { get; set; }
    }

    public interface Rows
    {
        Row this[int Index] { get; }
    }

    public interface Row
    {
        WdRowHeightRule HeightRule { get; set; }
        int AllowBreakAcrossPages { get; set; }
        float Height { get; set; }
    }

    public interface Cell
    {
        Range Range { get; }
        WdCellVerticalAlignment VerticalAlignment { get; set; }
        float LeftPadding { get; set; }
        float TopPadding { get; set; }
        float RightPadding { get; set; }
        float BottomPadding { get; set; }
        bool WordWrap { get; set; }
        bool FitText { get; set; }
        void Merge(Cell MergeTo);
    }

    public interface Shapes
    {
        Shape AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Left, ref object Top,
            ref object Width, ref object Height, ref object Anchor);
    }

    public interface Shape
    {
        MsoTriState LockAspectRatio { get; set; }
        WrapFormat WrapFormat { get; }
        float Left { get; set; }
        float Top { get; set; }
        void ZOrder(MsoZOrderCmd ZOrderCmd);
    }

    public interface WrapFormat
    {
        WdWrapType Type { get; set; }
    }

    internal class WordPageSetup : PageSetup
    {
        public WdPaperSize PaperSize { get; set; }
        public WdOrientation Orientation { get; set; }
        public float LeftMargin { get; set; }
        public float TopMargin { get; set; }
        public float RightMargin { get; set; }
        public float BottomMargin { get; set; }
        public float HeaderDistance { get; set; }
        public float FooterDistance { get; set; }
    }

    internal class WordParagraphFormat : ParagraphFormat
    {
        public float LeftIndent { get; set; }
        public float RightIndent { get; set; }
        public float SpaceBefore { get; set; }
        public int SpaceBeforeAuto { get; set; }
        public float SpaceAfter { get; set; }
        public int SpaceAfterAuto { get; set; }
        public WdLineSpacing LineSpacingRule { get; set; }
        public WdParagraphAlignment Alignment { get; set; }
        public int WidowControl { get; set; }
        public int KeepWithNext { get; set; }
        public int KeepTogether { get; set; }
        public int PageBreakBefore { get; set; }
        public int NoLineNumber { get; set; }
        public int Hyphenation { get; set; }
        public float FirstLineIndent { get; set; }
        public WdOutlineLevel OutlineLevel { get; set; }
        public float CharacterUnitLeftIndent { get; set; }
        public float CharacterUnitRightIndent { get; set; }
        public float CharacterUnitFirstLineIndent { get; set; }
        public float LineUnitBefore { get; set; }
        public float LineUnitAfter { get; set; }
        public int MirrorIndents { get; set; }
        public WdTextboxTightWrap TextboxTightWrap { get; set; }
        public int AutoAdjustRightIndent { get; set; }
        public int DisableLineHeightGrid { get; set; }
        public int FarEastLineBreakControl { get; set; }
        public int WordWrap { get; set; }
        public int HangingPunctuation { get; set; }
        public int HalfWidthPunctuationOnTopOfLine { get; set; }
        public int AddSpaceBetweenFarEastAndAlpha { get; set; }
        public int AddSpaceBetweenFarEastAndDigit { get; set; }
        public WdBaselineAlignment BaseLineAlignment { get; set; }
    }

    internal class WordFont : Font
    {
        public float Size { get; set; }
        public string Name { get; set; }
        public int Bold { get; set; }
        public int Italic { get; set; }
        public float Spacing { get; set; }
        public WdUnderline Underline { get; set; }
        public int StrikeThrough { get; set; }
        public WdColor Color { get; set; }
    }

    internal class WordShading : Shading
    {
        public WdColor BackgroundPatternColor { get; set; }
    }

    internal class WordBorders : Borders
    {
        private readonly Dictionary<WdBorderType, WordBorder> FBorders = new Dictionary<WdBorderType, WordBorder>();

        public Border this[WdBorderType Index]
        {
            get
            {
                WordBorder border;
                if (!FBorders.TryGetValue(Index, out border))
                    FBorders[Index] = border = new WordBorder();
                return border;
            }
        }
    }

    internal class WordBorder : Border
    {
        public WdLineStyle LineStyle { get; set; }
        public WdLineWidth LineWidth { get; set; }
        public WdColor Color { get; set; }
    }

    internal class WordColumn : Column
    {
        public WdPreferredWidthType PreferredWidthType { get; set; }
        public float PreferredWidth { get; set; }
    }

    internal class WordRow : Row
    {
        public WdRowHeightRule HeightRule { get; set; }
        public int AllowBreakAcrossPages { get; set; }
        public float Height { get; set; }
    }

    internal class WordShape : Shape, WrapFormat
    {
        public MsoTriState LockAspectRatio { get; set; }
        public WrapFormat WrapFormat { get { return this; } }
        public WdWrapType Type { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        internal MsoZOrderCmd Order;

        public void ZOrder(MsoZOrderCmd ZOrderCmd)
        {
            Order = ZOrderCmd;
        }
    }

    public enum WdPaperSize
    {
        wdPaper10x14 = 0,
        wdPaper11x17 = 1,
        wdPaperLetter = 2,
        wdPaperLetterSmall = 3,
        wdPaperLegal = 4,
        wdPaperExecutive = 5,
        wdPaperA3 = 6,
        wdPaperA4 = 7,
        wdPaperA4Small = 8,
        wdPaperA5 = 9,
        wdPaperB4 = 10,
        wdPaperB5 = 11,
        wdPaperCSheet = 12,
        wdPaperDSheet = 13,
        wdPaperESheet = 14,
        wdPaperFanfoldLegalGerman = 15,
        wdPaperFanfoldStdGerman = 16,
        wdPaperFanfoldUS = 17,
        wdPaperFolio = 18,
        wdPaperLedger = 19,
        wdPaperNote = 20,
        wdPaperQuarto = 21,
        wdPaperStatement = 22,
        wdPaperTabloid = 23,
        wdPaperEnvelope9 = 24,
        wdPaperEnvelope10 = 25,
        wdPaperEnvelope11 = 26,
        wdPaperEnvelope12 = 27,
        wdPaperEnvelopeB4 = 29,
        wdPaperEnvelopeB5 = 30,
        wdPaperEnvelopeB6 = 31,
        wdPaperEnvelopeC3 = 32,
        wdPaperEnvelopeC4 = 33,
        wdPaperEnvelopeC5 = 34,
        wdPaperEnvelopeC6 = 35,
        wdPaperEnvelopeC65 = 36,
        wdPaperEnvelopeDL = 37,
        wdPaperEnvelopeItaly = 38,
        wdPaperEnvelopeMonarch = 39,
        wdPaperEnvelopePersonal = 40,
        wdPaperCustom = 41,
    }

    public enum WdLineStyle
    {
        wdLineStyleNone = 0,
        wdLineStyleSingle = 1,
        wdLineStyleDot = 2,
        wdLineStyleDashLargeGap = 4,
        wdLineStyleDashDot = 5,
        wdLineStyleDashDotDot = 6,
    }

    public enum WdLineWidth
    {
        wdLineWidth025pt = 2,
        wdLineWidth050pt = 4,
        wdLineWidth075pt = 6,
        wdLineWidth100pt = 8,
        wdLineWidth150pt = 12,
        wdLineWidth225pt = 18,
        wdLineWidth300pt = 24,
        wdLineWidth450pt = 36,
        wdLineWidth600pt = 48,
    }

    public enum WdOrientation
    {
        wdOrientPortrait = 0,
        wdOrientLandscape = 1,
    }

    public enum WdParagraphAlignment
    {
        wdAlignParagraphLeft = 0,
        wdAlignParagraphCenter = 1,
        wdAlignParagraphRight = 2,
        wdAlignParagraphJustify = 3,
    }

    public enum WdCellVerticalAlignment
    {
        wdCellAlignVerticalTop = 0,
        wdCellAlignVerticalCenter = 1,
        wdCellAlignVerticalBottom = 3,
    }

    /// <summary>
    /// Like most enums below, this one holds only the members the project uses, with Word's
    /// numbers; Word's WdLineSpacing has more, such as single and double spacing.
    /// </summary>
    public enum WdLineSpacing
    {
        wdLineSpaceAtLeast = 3,
    }

    public enum WdOutlineLevel
    {
        wdOutlineLevelBodyText = 10,
    }

    public enum WdTextboxTightWrap
    {
        wdTightNone = 0,
    }

    public enum WdBaselineAlignment
    {
        wdBaselineAlignAuto = 4,
    }

    public enum WdPreferredWidthType
    {
        wdPreferredWidthPoints = 3,
    }

    public enum WdRowHeightRule
    {
        wdRowHeightExactly = 2,
    }

    public enum WdWrapType
    {
        wdWrapNone = 3,
    }

    public enum WdUnderline
    {
        wdUnderlineSingle = 1,
    }

    public enum WdColor
    {
        wdColorAutomatic = -16777216,
    }

    public enum WdBorderType
    {
        wdBorderTop = -1,
        wdBorderLeft = -2,
        wdBorderBottom = -3,
        wdBorderRight = -4,
    }

    public enum WdCollapseDirection
    {
        wdCollapseEnd = 0,
        wdCollapseStart = 1,
    }

    public enum WdBreakType
    {
        wdSectionBreakNextPage = 2,
    }
}
