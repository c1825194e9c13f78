/*
 * Converts ContentAlignment values to and from text. ToLocalString gives a localized name and
 * ToInteger gives the enum's numeric value. ToDataType accepts the number as text, the enum member
 * name or the localized name, so the output of either of the first two, with the number turned
 * into text, reads back to the same alignment. Unknown input falls back to MiddleLeft in both
 * directions.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Synelix.Report
{
    public class ReportTextAlign
    {
        public static string ToLocalString( ContentAlignment Value )
        {
            // Any value other than the nine listed alignments gets the middle-left name.
            switch ( Value )
            {
                case ContentAlignment.TopLeft :
                    return ( "左上" ) ;
                case ContentAlignment.TopCenter :
                    return ( "上中" ) ;
                case ContentAlignment.TopRight :
                    return ( "右上" ) ;
                case ContentAlignment.MiddleRight :
                    return ( "右中" ) ;
                case ContentAlignment.BottomRight :
                    return ( "右下" ) ;
                case ContentAlignment.BottomCenter :
                    return ( "下中" ) ;
                case ContentAlignment.BottomLeft :
                    return ( "左下" ) ;
                case ContentAlignment.MiddleLeft :
                    return ( "左中" ) ;
                case ContentAlignment.MiddleCenter :
                    return ( "居中" ) ;
                default :
                    return ( "左中" ) ;
            }
        }
        public static int ToInteger( ContentAlignment Value )
        {
            // The numbers are the enum's own values, from 1 for TopLeft up to 1024 for
            // BottomRight.
            return ( ( int )Value ) ;
        }
        public static ContentAlignment ToDataType( string Value )
        {
            // Matching is exact and case-sensitive: "1024", "BottomRight" and the localized
            // bottom-right name all give BottomRight, while "bottomright" falls through to the
            // default.
            switch ( Value )
            {
                case "1" :
                case "TopLeft" :
                case "左上" :
                    return ( ContentAlignment.TopLeft ) ;
                case "2" :
                case "TopCenter" :
                case "上中" :
                    return ( ContentAlignment.TopCenter ) ;
                case "4" :
                case "TopRight" :
                case "右上" :
                    return ( ContentAlignment.TopRight ) ;
                case "16" :
                case "MiddleLeft" :
                case "左中" :
                    return ( ContentAlignment.MiddleLeft ) ;
                case "32" :
                case "MiddleCenter" :
                case "居中" :
                    return ( ContentAlignment.MiddleCenter ) ;
                case "64" :
                case "MiddleRight" :
                case "右中" :
                    return ( ContentAlignment.MiddleRight ) ;
                case "256" :
                case "BottomLeft" :
                case "左下" :
                    return ( ContentAlignment.BottomLeft ) ;
                case "512" :
                case "BottomCenter" :
                case "下中" :
                    return ( ContentAlignment.BottomCenter ) ;
                case "1024" :
                case "BottomRight" :
                case "右下" :
                    return ( ContentAlignment.BottomRight ) ;
                default :
                    return ( ContentAlignment.MiddleLeft ) ;
            }
        }
    }
}
