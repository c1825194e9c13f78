/*
 * Integer helpers that take doubles and return ints. Div first rounds both operands to int, then
 * truncates the quotient: Div(7.6, 2.4) is 8 / 2 = 4. Ceil and Floor divide as doubles before
 * rounding.
 */
using System;
namespace Synelix.Enterprise
{
    public static class MathUtils
    {              
        public static int Div(double left, double right)
        {
            int remainder;
            return Math.DivRem(Convert.ToInt32(left), Convert.ToInt32(right), out remainder);
        }
        public static int Ceil(double left, double right)
        {
            return Ceil(left / right);
        }
        public static int Ceil(double d)
        {
            return Convert.ToInt32(Math.Ceiling(d));
        }
        public static int Floor(double left, double right)
        {
            return Floor(left / right);
        }
        public static int Floor(double d)
        {
            return Convert.ToInt32(Math.Floor(d));
        }
        public static int Round(double d)
        {
            // Math.Round rounds halves to even, so 2.5 gives 2 and 3.5 gives 4.
            return Convert.ToInt32(Math.Round(d));
        }
    }
}
