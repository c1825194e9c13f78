/*
 * Type converter that shows a ReportColor as its ToLocalString text and refuses every conversion
 * from other types.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Synelix.Enterprise;

namespace Synelix.Report
{
    class ReportColorConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            string result = "";
            // Other destination types get an empty string; the value must be a ReportColor, or the
            // cast fails.
            if (destinationType == typeof(string) || destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                ReportColor color = (ReportColor)value;
                result = color.ToLocalString();
            }
            return result;
        }
    }
}
