/*
 * Holds a font name, an encoding string and an iText BaseFont together as one record whose fields
 * can each be replaced.
 */
using System.Text;
using iTextSharp;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace Synelix.Report.Filter.PDF
{
    internal class PDFFontItem
    {

        private string FFontName;
        private string FEncoding;
        private BaseFont FBaseFont;

        /// <summary>
        /// Stores the three values exactly as given, with no checks or conversion.
        /// </summary>
        internal PDFFontItem(string fontname, string endcoding, BaseFont font)
        {
            this.FFontName = fontname;
            this.FEncoding = endcoding;
            this.FBaseFont = font;
        }


        internal string FontName
        {
            get
            {
                return this.FFontName;
            }
            set
            {
                this.FFontName = value;
            }
        }

        internal string Encoding
        {
            get
            {
                return this.FEncoding;
            }
            set
            {
                this.FEncoding = value;
            }
        }

        internal BaseFont BaseFont
        {
            get
            {
                return this.FBaseFont;
            }
            set
            {
                this.FBaseFont = value;
            }
        }

    }
}
