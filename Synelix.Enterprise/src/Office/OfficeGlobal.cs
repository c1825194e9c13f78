/*
 * Converts System.Drawing page and pen settings into the enum values of the Excel and Word interop
 * libraries, and holds unit factors and Excel size limits. Each method maps one input to one
 * output, with a fallback for any value it does not list. Excel and Word get separate mappings,
 * and the two can differ for the same input. MissingValue supplies Missing.Value for COM calls
 * that leave optional arguments out.
 */
using System;
using System.Reflection;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

namespace Synelix.Enterprise.Office
{
    public static class OfficeGlobal
    {
        /// <summary>
        /// Reciprocal pair: 1 pixel is 0.75 points and 1 point is about 1.333 pixels, so a 20-pixel
        /// height is 15 points.
        /// </summary>
        public const Single PixelToPoints = 0.75F;
        public const Single PointsToPixel = 1.333333F;

        /// <summary>
        /// Excel's own caps: row heights go up to 409 points and column widths up to 255
        /// characters.
        /// </summary>
        public const Single Excel_Max_RowHeight = 409F;
        public const Single Excel_Min_RowHeight = 0F;
        public const Single Excel_Max_ColumnWidth = 255F;
        public const Single Excel_Min_ColumnWidth = 0F;
        public const Single Excel_Char_Width = 10F;

        /// <summary>
        /// Maps by numeric value: any PaperKind from 1 to 41 is cast straight to the XlPaperSize
        /// with the same number, so value 9 becomes XlPaperSize value 9. Custom (0) and every kind
        /// above 41 give xlPaperUser.
        /// </summary>
        public static Excel.XlPaperSize PaperSize2XlPaperSize(PaperKind Kind)
        {
            if ((Int32)Kind >= 1 &&
                (Int32)Kind <= 41)
            {
                return (Excel.XlPaperSize)Kind;
            }
            else
            {
                return Excel.XlPaperSize.xlPaperUser;
            }
        }

        /// <summary>
        /// Custom dash patterns become no line, and each named style maps to its Excel counterpart;
        /// all six DashStyle members have a case, so the continuous default is reached only by an
        /// out-of-range value.
        /// </summary>
        public static Excel.XlLineStyle DashStyle2XlLineStyle(DashStyle Style)
        {
            switch (Style)
            {
                case DashStyle.Custom: return Excel.XlLineStyle.xlLineStyleNone;
                case DashStyle.Dash: return Excel.XlLineStyle.xlDash;
                case DashStyle.DashDot: return Excel.XlLineStyle.xlDashDot;
                case DashStyle.DashDotDot: return Excel.XlLineStyle.xlDashDotDot;
                case DashStyle.Dot: return Excel.XlLineStyle.xlDot;
                case DashStyle.Solid: return Excel.XlLineStyle.xlContinuous;
                default: return Excel.XlLineStyle.xlContinuous;
            }
        }

        /// <summary>
        /// Pen width in pixels to Excel border weight: 1 to 3 give thin and 4 or more give thick,
        /// while 0 or any negative width falls through to medium. Hairline is never returned.
        /// </summary>
        public static Excel.XlBorderWeight LineWidth2XlBorderWeight(Int32 LineWidth)
        {
            if (LineWidth >= 1 && LineWidth < 4)
            {
                return Excel.XlBorderWeight.xlThin;
            }
            else if (LineWidth >= 4)
            {
                return Excel.XlBorderWeight.xlThick;
            }
            else
            {
                return Excel.XlBorderWeight.xlMedium;
            }
        }

        /// <summary>
        /// Explicit one-to-one table. Any PaperKind without a case, such as A4Rotated or A4Extra,
        /// becomes wdPaperCustom, as does Custom itself.
        /// </summary>
        public static Word.WdPaperSize PaperSize2WdPaperSize(PaperKind Kind)
        {
            switch (Kind)
            {
                case PaperKind.Custom: return Word.WdPaperSize.wdPaperCustom;
                case PaperKind.Letter: return Word.WdPaperSize.wdPaperLetter;
                case PaperKind.LetterSmall: return Word.WdPaperSize.wdPaperLetterSmall;
                case PaperKind.Tabloid: return Word.WdPaperSize.wdPaperTabloid;
                case PaperKind.Ledger: return Word.WdPaperSize.wdPaperLedger;
                case PaperKind.Legal: return Word.WdPaperSize.wdPaperLegal;
                case PaperKind.Statement: return Word.WdPaperSize.wdPaperStatement;
                case PaperKind.Executive: return Word.WdPaperSize.wdPaperExecutive;
                case PaperKind.A3: return Word.WdPaperSize.wdPaperA3;
                case PaperKind.A4: return Word.WdPaperSize.wdPaperA4;
                case PaperKind.A4Small: return Word.WdPaperSize.wdPaperA4Small;
                case PaperKind.A5: return Word.WdPaperSize.wdPaperA5;
                case PaperKind.B4: return Word.WdPaperSize.wdPaperB4;
                case PaperKind.B5: return Word.WdPaperSize.wdPaperB5;
                case PaperKind.Folio: return Word.WdPaperSize.wdPaperFolio;
                case PaperKind.Quarto: return Word.WdPaperSize.wdPaperQuarto;
                case PaperKind.Standard10x14: return Word.WdPaperSize.wdPaper10x14;
                case PaperKind.Standard11x17: return Word.WdPaperSize.wdPaper11x17;
                case PaperKind.Note: return Word.WdPaperSize.wdPaperNote;
                case PaperKind.Number9Envelope: return Word.WdPaperSize.wdPaperEnvelope9;
                case PaperKind.Number10Envelope: return Word.WdPaperSize.wdPaperEnvelope10;
                case PaperKind.Number11Envelope: return Word.WdPaperSize.wdPaperEnvelope11;
                case PaperKind.Number12Envelope: return Word.WdPaperSize.wdPaperEnvelope12;
                case PaperKind.Number14Envelope: return Word.WdPaperSize.wdPaper10x14;
                case PaperKind.CSheet: return Word.WdPaperSize.wdPaperCSheet;
                case PaperKind.DSheet: return Word.WdPaperSize.wdPaperDSheet;
                case PaperKind.ESheet: return Word.WdPaperSize.wdPaperESheet;
                case PaperKind.DLEnvelope: return Word.WdPaperSize.wdPaperEnvelopeDL;
                case PaperKind.C5Envelope: return Word.WdPaperSize.wdPaperEnvelopeC5;
                case PaperKind.C3Envelope: return Word.WdPaperSize.wdPaperEnvelopeC3;
                case PaperKind.C4Envelope: return Word.WdPaperSize.wdPaperEnvelopeC4;
                case PaperKind.C6Envelope: return Word.WdPaperSize.wdPaperEnvelopeC6;
                case PaperKind.C65Envelope: return Word.WdPaperSize.wdPaperEnvelopeC65;
                case PaperKind.B4Envelope: return Word.WdPaperSize.wdPaperEnvelopeB4;
                case PaperKind.B5Envelope: return Word.WdPaperSize.wdPaperEnvelopeB5;
                case PaperKind.B6Envelope: return Word.WdPaperSize.wdPaperEnvelopeB6;
                case PaperKind.ItalyEnvelope: return Word.WdPaperSize.wdPaperEnvelopeItaly;
                case PaperKind.MonarchEnvelope: return Word.WdPaperSize.wdPaperEnvelopeMonarch;
                case PaperKind.PersonalEnvelope: return Word.WdPaperSize.wdPaperEnvelopePersonal;
                case PaperKind.USStandardFanfold: return Word.WdPaperSize.wdPaperFanfoldUS;
                case PaperKind.GermanStandardFanfold: return Word.WdPaperSize.wdPaperFanfoldStdGerman;
                case PaperKind.GermanLegalFanfold: return Word.WdPaperSize.wdPaperFanfoldLegalGerman;
                default: return Word.WdPaperSize.wdPaperCustom;
            }
        }

        /// <summary>
        /// Same shape as the Excel mapping but with Word styles: Dash uses the large-gap dash and
        /// Solid a single line. Custom and the default both give no line here, where the Excel
        /// version defaults to continuous.
        /// </summary>
        public static Word.WdLineStyle LineStyle2WdLineStyle(DashStyle Style)
        {
            switch (Style)
            {
                case DashStyle.Custom: return Word.WdLineStyle.wdLineStyleNone;
                case DashStyle.Dash: return Word.WdLineStyle.wdLineStyleDashLargeGap;
                case DashStyle.DashDot: return Word.WdLineStyle.wdLineStyleDashDot;
                case DashStyle.DashDotDot: return Word.WdLineStyle.wdLineStyleDashDotDot;
                case DashStyle.Dot: return Word.WdLineStyle.wdLineStyleDot;
                case DashStyle.Solid: return Word.WdLineStyle.wdLineStyleSingle;
                default: return Word.WdLineStyle.wdLineStyleNone;
            }
        }

        /// <summary>
        /// The pixel width is first converted to hundredths of a point, so 1 px becomes 75 and
        /// falls in the 0.75 pt band; the bands compare against 25, 50 and so on.
        /// </summary>
        public static Word.WdLineWidth LineWidth2WdLineWidth(Int32 LineWidth)
        {
            // For 2 px the product is 150, which lands in the 1.5 pt band. 3 px gives 225 (2.25
            // pt), 6 px gives 450 (4.5 pt), and 8 px or more goes past 450 to 6 pt. Zero or
            // negative widths land in the 0.25 pt band.
            Int32 Temp = MathUtils.Round(LineWidth * PixelToPoints * 100);
            if (Temp <= 25)
            {
                return Word.WdLineWidth.wdLineWidth025pt;
            }
            else if (Temp <= 50)
            {
                return Word.WdLineWidth.wdLineWidth050pt;
            }
            else if (Temp <= 75)
            {
                return Word.WdLineWidth.wdLineWidth075pt;
            }
            else if (Temp <= 100)
            {
                return Word.WdLineWidth.wdLineWidth100pt;
            }
            else if (Temp <= 150)
            {
                return Word.WdLineWidth.wdLineWidth150pt;
            }
            else if (Temp <= 225)
            {
                return Word.WdLineWidth.wdLineWidth225pt;
            }
            else if (Temp <= 300)
            {
                return Word.WdLineWidth.wdLineWidth300pt;
            }
            else if (Temp <= 450)
            {
                return Word.WdLineWidth.wdLineWidth450pt;
            }
            else
            {
                return Word.WdLineWidth.wdLineWidth600pt;
            }
        }

        /// <summary>
        /// Shared Missing.Value, passed to interop calls for optional parameters that should take
        /// the Office default.
        /// </summary>
        public static Object MissingValue = System.Reflection.Missing.Value;
    }
}
