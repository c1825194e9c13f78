// Stand-in for the Office Core interop types (Microsoft.Office.Core) that the Excel and Word filters use; Office is not available here.
namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0,
    }

    public enum MsoTextOrientation
    {
        msoTextOrientationHorizontal = 1,
    }

    public enum MsoParagraphAlignment
    {
        msoAlignLeft = 1,
        msoAlignCenter = 2,
        msoAlignRight = 3,
    }

    public enum MsoVerticalAnchor
    {
        msoAnchorTop = 1,
        msoAnchorMiddle = 3,
        msoAnchorBottom = 4,
    }

    public enum MsoHorizontalAnchor
    {
        msoAnchorNone = 1,
    }

    public enum MsoTextUnderlineType
    {
        msoUnderlineDashLine = 7,
    }

    public enum MsoTextStrike
    {
        msoSingleStrike = 1,
    }

    public enum MsoZOrderCmd
    {
        msoSendBehindText = 5,
    }

    /// <summary>
    /// The library defines XlHAlign and XlVAlign in the Excel interop namespace, not in Office
    /// Core.
    /// </summary>
    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignLeft = -4131,
        xlHAlignRight = -4152,
    }

    public enum XlVAlign
    {
        xlVAlignBottom = -4107,
        xlVAlignCenter = -4108,
        xlVAlignTop = -4160,
    }
}
