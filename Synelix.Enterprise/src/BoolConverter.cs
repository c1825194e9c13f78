/*
 * Type converter that shows a bool as one of two fixed strings and parses such a string back, and
 * it offers false and true as the standard drop-down values. ConvertTo and ConvertFrom use the
 * same two literals, so text shown by one maps back through the other.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.ComponentModel.Design.Serialization;
using System.Globalization;

namespace Synelix.Enterprise
{
    public class BoolConverter: TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // true becomes "是" and false becomes "否"; a value that is not a boxed bool throws
                // on the cast.
                bool flag = (bool)value;
                return flag ? "是" : "否";
            }
            if (destinationType == typeof(InstanceDescriptor))
            {
                ConstructorInfo constructor = typeof(bool).GetConstructor(new Type[] { typeof(string) });
                bool flag = (bool)value;
                return new InstanceDescriptor(constructor, new object[] { flag ? "是" : "否" });
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                // Only the exact string "否" gives false, and any other string, including an empty
                // one, gives true.
                return (((string)value) == "否") ? false : true;
            }
            // Input that is not a string gives false and is not passed on to the base converter.
            return false;
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            // No sub-properties are expanded under the value.
            return false;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The array order sets the order of the standard values, false first and then true.
            bool[] values = new bool[] { false, true };
            return new StandardValuesCollection(values);
        }
    }
}
