// Stand-in for the Word interop types (Microsoft.Office.Interop.Word) that the project calls; Word is not available here, so creating Application (COM activation) fails at run time.
using System.Runtime.InteropServices;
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

    [ComImport, Guid("000209FF-0000-0000-C000-000000000046")]
    public class ApplicationClass
    {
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
