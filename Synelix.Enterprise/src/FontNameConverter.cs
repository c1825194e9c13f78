/*
 * Type converter that offers the names of the font families installed on the machine as the
 * standard values for a property.
 */
using System.ComponentModel;
using System.Drawing;

namespace Synelix.Enterprise
{
    public class FontNameConverter :TypeConverter 
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The list is built again from FontFamily.Families on every call, in the order that
            // property returns.
            string[] fontItem = new string[FontFamily.Families.Length];
            for (int i = 0; i < FontFamily.Families.Length; i++)
            {
                fontItem[i] = FontFamily.Families[i].Name;
            }
            return new StandardValuesCollection(fontItem);

        }
    }
}
