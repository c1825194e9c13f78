// Stand-in for the Excel interop types (Microsoft.Office.Interop.Excel) that the project calls; Excel is not available here, so no instance of these interfaces is ever made.
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The library's Application interface carries a CoClass attribute, so new Application() starts
    /// Excel. This one has none and cannot be created. Each interface here declares only a few of
    /// the library's members and has no COM binding behind it.
    /// </summary>
    public interface Application
    {
        Workbooks Workbooks { get; }
        int Hwnd { get; }
        void Quit();
    }

    public interface Workbooks
    {
        Workbook Add([Optional] object Template);
        Workbook Open(string Filename, [Optional] object UpdateLinks, [Optional] object ReadOnly, [Optional] object Format,
            [Optional] object Password, [Optional] object WriteResPassword, [Optional] object IgnoreReadOnlyRecommended,
            [Optional] object Origin, [Optional] object Delimiter, [Optional] object Editable, [Optional] object Notify,
            [Optional] object Converter, [Optional] object AddToMru, [Optional] object Local, [Optional] object CorruptLoad);
        void Close();
    }

    public interface Workbook
    {
        Sheets Worksheets { get; }
        void Close([Optional] object SaveChanges, [Optional] object Filename, [Optional] object RouteWorkbook);
        void SaveAs([Optional] object Filename, [Optional] object FileFormat, [Optional] object Password,
            [Optional] object WriteResPassword, [Optional] object ReadOnlyRecommended, [Optional] object CreateBackup,
            [Optional] XlSaveAsAccessMode AccessMode, [Optional] object ConflictResolution,
            [Optional] object AddToMru, [Optional] object TextCodepage, [Optional] object TextVisualLayout, [Optional] object Local);
    }

    public interface Sheets
    {
        int Count { get; }
        object this[object Index] { get; }
        object Add([Optional] object Before, [Optional] object After, [Optional] object Count, [Optional] object Type);
    }

    public interface Worksheet
    {
        string Name { get; set; }
        Range Cells { get; }
        Range Rows { get; }
        Range Columns { get; }
        /// <summary>
        /// A plain property here, reached as Range[...] through the Range indexer. In the library,
        /// a worksheet's Range takes Cell1 and an optional Cell2 and is reached from C# as
        /// Range[...] or get_Range.
        /// </summary>
        Range Range { get; }
        PageSetup PageSetup { get; }
        Shapes Shapes { get; }
        object Pictures([Optional] object Index);
        void SaveAs(string Filename, [Optional] object FileFormat, [Optional] object Password, [Optional] object WriteResPassword,
            [Optional] object ReadOnlyRecommended, [Optional] object CreateBackup, [Optional] object AddToMru,
            [Optional] object TextCodepage, [Optional] object TextVisualLayout, [Optional] object Local);
    }

    public interface Range
    {
        dynamic this[object RowIndex, [Optional] object ColumnIndex] { get; set; }
        object RowHeight { get; set; }
        object NumberFormat { get; set; }
        object Text { get; }
        int Row { get; }
        int Column { get; }
        Font Font { get; }
        Borders Borders { get; }
    }

    public interface Font
    {
        object Name { get; set; }
        object Size { get; set; }
        object Bold { get; set; }
        object Italic { get; set; }
        object Strikethrough { get; set; }
        object Underline { get; set; }
    }

    public interface Borders
    {
        Border this[XlBordersIndex Index] { get; }
    }

    public interface Border
    {
        object LineStyle { get; set; }
    }

    public interface PageSetup
    {
        XlPaperSize PaperSize { get; set; }
        XlPageOrientation Orientation { get; set; }
        double LeftMargin { get; set; }
        double TopMargin { get; set; }
        double RightMargin { get; set; }
        double BottomMargin { get; set; }
        double HeaderMargin { get; set; }
        double FooterMargin { get; set; }
    }

    public interface Shapes
    {
        int Count { get; }
        Shape Item(object Index);
        Shape AddPicture(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height);
        Shape AddTextbox(MsoTextOrientation Orientation, float Left, float Top, float Width, float Height);
    }

    public interface Shape
    {
        Range TopLeftCell { get; }
        XlPlacement Placement { get; set; }
        MsoTriState LockAspectRatio { get; set; }
        float Left { get; set; }
        float Top { get; set; }
        float Width { get; set; }
        float Height { get; set; }
        void CopyPicture([Optional] object Appearance, [Optional] object Format);
    }

    public interface Pictures
    {
        int Count { get; }
        object Item(object Index);
    }

    public interface Picture
    {
        Range TopLeftCell { get; }
        object CopyPicture(XlPictureAppearance Appearance = XlPictureAppearance.xlScreen, XlCopyPictureFormat Format = XlCopyPictureFormat.xlPicture);
    }

    public enum XlBordersIndex
    {
        xlEdgeLeft = 7,
        xlEdgeTop = 8,
        xlEdgeBottom = 9,
        xlEdgeRight = 10,
    }

    public enum XlLineStyle
    {
        xlContinuous = 1,
        xlDash = -4115,
        xlDashDot = 4,
        xlDashDotDot = 5,
        xlDot = -4118,
        xlLineStyleNone = -4142,
    }

    public enum XlBorderWeight
    {
        xlThin = 2,
        xlMedium = -4138,
        xlThick = 4,
    }

    public enum XlPaperSize
    {
        xlPaperUser = 256,
    }

    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167,
    }

    public enum XlPageOrientation
    {
        xlPortrait = 1,
        xlLandscape = 2,
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
    }

    public enum XlPlacement
    {
        xlFreeFloating = 3,
    }

    public enum XlPictureAppearance
    {
        xlScreen = 1,
        xlPrinter = 2,
    }

    public enum XlCopyPictureFormat
    {
        xlBitmap = 2,
        xlPicture = -4147,
    }
}
