/*
 * Lets a property grid show a ReportPoint as the text "X,Y" and read it back. ConvertTo writes the
 * two coordinates joined by a comma, ConvertFrom splits on that comma and parses both parts, and
 * the ExpandableObjectConverter base lists X and Y as sub-properties.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Synelix.Report
{
    /// <summary>
    /// Shows a ReportPoint as "X,Y" in property grids, reads it back from that text and lets its
    /// X and Y be edited as sub-properties.
    /// </summary>
    class ReportPointConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                // Exactly two parts are required, so " 10 , 20 " gives (10, 20). Any other count
                // falls through to the base, which cannot convert a string; a part that is not an
                // integer makes Convert.ToInt32 throw.
                string[] ss = ((string)value).Split(',');
                if (ss.Length == 2)
                {
                    return new ReportPoint(Convert.ToInt32(ss[0].Trim()), Convert.ToInt32(ss[1].Trim()));
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is ReportPoint)
            {
                ReportPoint point = (ReportPoint)value;
                return string.Format("{0},{1}", point.X, point.Y);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
