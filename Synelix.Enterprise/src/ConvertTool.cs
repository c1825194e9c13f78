/*
 * Provides stateless static helpers: unit conversion factors, Base64 and byte round trips for
 * images, joining and splitting multi-line text, forgiving wrappers around System.Convert,
 * splitting and recombining ContentAlignment values, and parsing time text into milliseconds. The
 * wrappers catch every exception from Convert. They report failure through a bool plus a fallback
 * value, or return a caller default, so bad input never escapes from them as an exception. The
 * time parsers build on those wrappers, so unparseable parts silently count as zero.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Synelix.Enterprise
{
    /// <summary>
    /// 字符串与类型转换的工具类
    /// </summary>
    public static class ConvertTool
    {
        /// <summary>
        /// Factors between inches, tenths of an inch, centimetres, millimetres, tenths of a
        /// millimetre, pixels and points, with pixels fixed at 96 per inch and points at 72 per
        /// inch. The derived entries follow from those two: Pixel2Point is 72 / 96 = 0.75,
        /// Point2Pixel is 96 / 72 ≈ 1.333, and CM2Pixel is about 96 / 2.54.
        /// </summary>
        public const float
            Inch2Pixel          = 96f,
            Inch2CM             = 2.539898f,
            Inch2MM             = 25.398985f,
            InchToCM            = 253.98984f,
            Inch2Point          = 72f,
            TechthInch2Pixel    = Inch2Pixel / 10f,
            TechthInch2CM       = 0.25399f,
            TechthInch2MM       = 2.539898f,
            TechthInchToCM      = 25.398985f,
            TechthInch2Point    = Inch2Point / 10f,
            CM2Pixel            = 37.796787f,
            CM2Inch             = 0.393717f,
            CM2TenthInch        = 3.937165f,
            CM2Point            = 28.34759f,
            MM2Pixel            = 3.779679f,
            MM2Inch             = 0.039372f,
            MM2TenthInch        = 0.393717f,
            MM2Point            = 2.834759f,
            TenthMM2Pixel       = 0.377968f,
            TenthMM2Inch        = 0.003937f,
            TenthMM2TenthInch   = 0.039372f,
            TenthMM2Point       = 0.283476f,
            Pixel2Inch          = 0.010417f,
            Pixel2TenthInch     = 0.104167f,
            Pixel2CM            = 0.026457f,
            Pixel2MM            = 0.264573f,
            Pixel2TenchMM       = 2.645727f,
            Pixel2Point         = 72f   / Inch2Pixel,
            Point2Inch          = 1f    / Inch2Point,
            Point2TenthInch     = 10 * Point2Inch,
            Point2CM            = 0.035276f,
            Point2MM            = 0.352764f,
            Point2TenchMM       = 3.527637f,
            Point2Pixel         = Inch2Pixel / Inch2Point;
        
        #region 类型的相互转换
        
        /// <summary>
        /// A null image gives an empty string rather than an exception; otherwise the image is
        /// encoded in ImageFmt into memory and the stored bytes are Base64-encoded.
        /// </summary>
        public static string ToBase64String(Image Img, System.Drawing.Imaging.ImageFormat ImageFmt)
        {
            if (object.ReferenceEquals(Img, null))
            {
                return "";
            }

            MemoryStream Mem = new MemoryStream();
            Img.Save(Mem, ImageFmt);
            return Convert.ToBase64String(Mem.ToArray());
        }
        
        public static string ToBase64String(byte[] bytes)
        {
            if (object.ReferenceEquals(bytes, null))
            {
                return "";
            }

            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// Null and empty text give null, so null bytes survive a ToBase64String/ToBytes round trip
        /// as "" and back. Text that is not valid Base64 throws FormatException from Convert, and
        /// that exception is not caught.
        /// </summary>
        public static byte[] ToBytes(string Base64String)
        {
            if ((Base64String == "") || (Base64String == null) || (Base64String == string.Empty))
            {
                return null;
            }
            return Convert.FromBase64String(Base64String);
        }
        
        /// <summary>
        /// Same empty handling as ToBytes. The memory stream is left open, as Image.FromStream
        /// needs its stream for the life of the returned image.
        /// </summary>
        public static Image ToImage(string Base64String)
        {
            if ((Base64String == "") || (Base64String == string.Empty) || (Base64String == null))
            {
                return null;
            }

            byte[] bytes = Convert.FromBase64String(Base64String);
            MemoryStream Mem = new MemoryStream(bytes);
            return Image.FromStream(Mem);
        }
        
        /// <summary>
        /// Unlike the string overload there is no null guard, so null Bytes throws from the
        /// MemoryStream constructor.
        /// </summary>
        public static Image ToImage(byte[] Bytes)
        {
            MemoryStream Mem = new MemoryStream(Bytes);
            return Image.FromStream(Mem);
        }

        /// <summary>
        /// A null image gives null; otherwise this does the same encoding as ToBase64String without
        /// the Base64 step.
        /// </summary>
        public static byte[] ToBytes(Image Image, System.Drawing.Imaging.ImageFormat ImageFormat)
        {
            if (object.ReferenceEquals(Image, null))
            {
                return null;
            }
            
            MemoryStream Mem = new MemoryStream();
            Image.Save(Mem, ImageFormat);
            // ToArray returns only the written bytes, not the stream's whole internal buffer,
            // which can be longer than the written data.
            return Mem.ToArray();
        }
        
        /// <summary>
        /// Joins with CRLF and no trailing break: {"a", "b"} gives "a\r\nb". Null or empty arrays
        /// give an empty string.
        /// </summary>
        public static String ToString(string[] values)
        {
            if (object.ReferenceEquals(values, null))
            {
                return "";
            }

            string s = "";
            for (int i = 0; i < values.Length; i++)
            {
                if (i == 0)
                {
                    s = values[i];
                }
                else
                {
                    s = s + "\r\n" + values[i];
                }
            }

            return s;
        }

        /// <summary>
        /// Splits on CRLF, LF or CR; CRLF is listed first, so it counts as one break, not two.
        /// "a\r\nb\nc" gives {"a", "b", "c"}, an empty string gives {""}, and null gives null.
        /// Empty entries are kept, so ToString then ToStrings restores any non-empty array whose
        /// elements hold no line breaks.
        /// </summary>
        public static string[] ToStrings(string value)
        {
            if (object.ReferenceEquals(value, null))
            {
                return null;
            }
            return value.Split(new string[]{"\r\n", "\n", "\r"}, StringSplitOptions.None);
        }
        
        /// <summary>
        /// Goes through TryToInteger, so a null string gives 0 rather than def, because
        /// Convert.ToInt32 maps null to 0.
        /// </summary>
        public static int ToInteger(string s, int def)
        {
            int i;
            if (TryToInteger(s, out i))
            {
                return i;
            }
            return def;
        }
        
        public static int ToInteger(bool Value)
        {
            if (Value)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        
        #endregion
        
        #region //-> 各类型的数据转换
        
        /// <summary>
        /// The TryTo methods share this shape: any exception from Convert becomes false with
        /// MinValue, or with 0, false or an empty string for the unsigned, Byte, Char, Boolean and
        /// String cases. For numeric types a null input converts to 0 and succeeds. Strings are
        /// parsed with the current culture's separators.
        /// </summary>
        public static bool TryToDouble(object Value, out double d)
        {
            try
            {
                d = Convert.ToDouble(Value);
                return true;
            }
            catch { d = double.MinValue; return false; }
        }

        public static bool TryToSingle(object Value, out float d)
        {
            try
            {
                d = Convert.ToSingle(Value);
                return true;
            }
            catch { d = float.MinValue; return false; }
        }

        /// <summary>
        /// This overload returns the converted value or DefaultValue; the bool overload is chosen
        /// only when an out argument is passed.
        /// </summary>
        public static float TryToSingle(Object Value, float DefaultValue = 0)
        {
            try
            {
                return Convert.ToSingle(Value);
            }
            catch { return DefaultValue; }
        }
        
        /// <summary>
        /// Doubles round to the nearest integer with ties to even, so 2.5 gives 2 and 3.5 gives 4.
        /// The string "2.5" instead throws FormatException and fails.
        /// </summary>
        public static bool TryToInteger(object Value, out int I)
        {
            try
            {
                I = Convert.ToInt32(Value);
                return true;
            }
            catch { I = int.MinValue; return false; }
        }

        public static int TryToInteger(Object Value, int DefaultValue = 0)
        {
            try
            {
                return Convert.ToInt32(Value);
            }
            catch { return DefaultValue; }
        }

        /// <summary>
        /// Out-of-range values such as 40000 raise OverflowException and fail with Int16.MinValue.
        /// </summary>
        public static bool TryToInt16(object Value, out Int16 d)
        {
            try
            {
                d = Convert.ToInt16(Value);
                return true;
            }
            catch { d = Int16.MinValue; return false; }
        }

        public static Int16 TryToInt16(Object Value, Int16 DefaultValue = 0)
        {
            try
            {
                return Convert.ToInt16(Value);
            }
            catch { return DefaultValue; }
        }

        public static bool TryToInt32(object Value, out Int32 d)
        {
            try
            {
                d = Convert.ToInt32(Value);
                return true;
            }
            catch { d = Int32.MinValue; return false; }
        }

        public static int TryToInt32(Object Value, int DefaultValue = 0)
        {
            try
            {
                return Convert.ToInt32(Value);
            }
            catch { return DefaultValue; }
        }

        public static bool TryToInt64(object Value, out Int64 I)
        {
            try
            {
                I = Convert.ToInt64(Value);
                return true;
            }
            catch { I = Int64.MinValue; return false; }
        }

        public static Int64 TryToInt64(Object Value, Int64 DefaultValue = 0)
        {
            try
            {
                return Convert.ToInt64(Value);
            }
            catch { return DefaultValue; }
        }

        /// <summary>
        /// Nonzero numbers give true. Strings must read "True" or "False" ignoring case, so "1"
        /// fails with false.
        /// </summary>
        public static bool TryToBoolean(object Value, out bool bl)
        {
            try
            {
                bl = Convert.ToBoolean(Value);
                return true;
            }
            catch { bl = false; return false; }
        }

        /// <summary>
        /// b is set before the try because an out parameter must be assigned on every path; a
        /// failure keeps that 0.
        /// </summary>
        public static bool TryToByte(object Value, out Byte b)
        {
            b = 0;
            try
            {
                b = Convert.ToByte(Value);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// A string converts only when it holds exactly one character; integers convert as
        /// character codes.
        /// </summary>
        public static bool TryToChar(object Value, out char c)
        {
            try
            {
                c = Convert.ToChar(Value);
                return true;
            }
            catch { c = (char)0; return false; }
        }

        /// <summary>
        /// Null converts to DateTime.MinValue and succeeds, which is the same value a failure
        /// yields, so only the returned bool tells them apart.
        /// </summary>
        public static bool TryToDateTime(object Value, out DateTime dt)
        {
            try
            {
                dt = Convert.ToDateTime(Value);
                return true;
            }
            catch
            {
                dt = DateTime.MinValue; return false;
            }
        }

        public static bool TryToDecimal(object Value, out Decimal d)
        {
            try
            {
                d = Convert.ToDecimal(Value);
                return true;
            }
            catch
            { d = Decimal.MinValue; return false; }
        }

        public static bool TryToSByte(object Value, out SByte sb)
        {
            try
            {
                sb = Convert.ToSByte(Value);
                return true;
            }
            catch { sb = SByte.MinValue; return false; }
        }

        /// <summary>
        /// Negative values overflow and fail with 0, which is also a valid result, so read the
        /// returned bool.
        /// </summary>
        public static bool TryToUInt16(object Value, out UInt16 ui)
        {
            try
            {
                ui = Convert.ToUInt16(Value);
                return true;
            }
            catch { ui = 0; return false; }
        }

        public static bool TryToUInt32(object Value, out UInt32 ui)
        {
            try
            {
                ui = Convert.ToUInt32(Value);
                return true;
            }
            catch { ui = 0; return false; }
        }

        public static bool TryToUInt64(object Value, out UInt64 ui)
        {
            try
            {
                ui = Convert.ToUInt64(Value);
                return true;
            }
            catch { ui = 0; return false; }
        }

        /// <summary>
        /// Same conversion as TryToUInt32.
        /// </summary>
        public static bool TryToUInteger(object Value, out UInt32 ui)
        {
            try
            {
                ui = Convert.ToUInt32(Value);
                return true;
            }
            catch { ui = 0; return false; }
        }

        /// <summary>
        /// Convert.ToString maps null to an empty string, so this succeeds for null.
        /// </summary>
        public static bool TryToString(object Value, out string s)
        {
            try
            {
                s = Convert.ToString(Value);
                return true;
            }
            catch { s = string.Empty; return false; }
        }

        /// <summary>
        /// Same conversion as the out form of TryToSingle.
        /// </summary>
        public static bool TryToFloat(object Value, out float fl)
        {
            try
            {
                fl = Convert.ToSingle(Value);
                return true;
            }
            catch
            {
                fl = float.MinValue; return false;
            }
        }

        public static float TryToFloat(Object Value,  float DefaultValue = 0)
        {
            try
            {
                return Convert.ToSingle(Value);
            }
            catch { return DefaultValue; }
        }
        #endregion
        
        #region //-> 对ex的horizonalAlignment和icCaption_TextAlign 字符串的转换

        /// <summary>
        /// Anything not a left or centre member, including combined flag values, maps to Right.
        /// </summary>
        public static HorizontalAlignment ToHorizontalAlignment(ContentAlignment TextAlign)
        {
            if ((TextAlign == ContentAlignment.TopLeft) || (TextAlign == ContentAlignment.MiddleLeft) || (TextAlign == ContentAlignment.BottomLeft))
            {
                return HorizontalAlignment.Left;
            }

            if ((TextAlign == ContentAlignment.TopCenter) || (TextAlign == ContentAlignment.MiddleCenter) || (TextAlign == ContentAlignment.BottomCenter))
            {
                return HorizontalAlignment.Center;
            }
            return HorizontalAlignment.Right;
        }

        /// <summary>
        /// Likewise, any value that is not a top or middle member maps to Bottom.
        /// </summary>
        public static VerticalAlignment ToTextVAlignment(ContentAlignment TextAlign)
        {
            if ((TextAlign == ContentAlignment.TopLeft) || (TextAlign == ContentAlignment.TopCenter) || (TextAlign == ContentAlignment.TopRight))
            {
                return VerticalAlignment.Top;
            }

            if ((TextAlign == ContentAlignment.MiddleLeft) || (TextAlign == ContentAlignment.MiddleCenter) || (TextAlign == ContentAlignment.MiddleRight))
            {
                return VerticalAlignment.Middle;
            }
            return VerticalAlignment.Bottom;
        }

        /// <summary>
        /// Horizontal values other than Left or Center act as Right, and vertical values other than
        /// Top or Middle act as Bottom. For example, Center with Middle gives MiddleCenter.
        /// </summary>
        public static ContentAlignment ToContentAlignment(HorizontalAlignment TextHAlign, VerticalAlignment TextVAlign)
        {
            if (TextHAlign == HorizontalAlignment.Left)
            {
                if (TextVAlign == VerticalAlignment.Top)
                {
                    return ContentAlignment.TopLeft;
                }
                
                if (TextVAlign == VerticalAlignment.Middle)
                {
                    return ContentAlignment.MiddleLeft;
                }
                return ContentAlignment.BottomLeft;
            }
            
            if (TextHAlign == HorizontalAlignment.Center)
            {
                if (TextVAlign == VerticalAlignment.Top)
                {
                    return ContentAlignment.TopCenter;
                }
                
                if (TextVAlign == VerticalAlignment.Middle)
                {
                    return ContentAlignment.MiddleCenter;
                }
                return ContentAlignment.BottomCenter;
            }
            
            if (TextVAlign == VerticalAlignment.Top)
            {
                return ContentAlignment.TopRight;
            }
            
            if (TextVAlign == VerticalAlignment.Middle)
            {
                return ContentAlignment.MiddleRight;
            }
            return ContentAlignment.BottomRight;
        }

        /// <summary>
        /// Keeps the vertical part of TextAlign and replaces its horizontal part: Right with
        /// TopLeft gives TopRight.
        /// </summary>
        public static ContentAlignment ToContentAlignment(HorizontalAlignment TextHAlign, ContentAlignment TextAlign)
        {
            VerticalAlignment TextVAlign = ToTextVAlignment(TextAlign);
            return ToContentAlignment(TextHAlign, TextVAlign);
        }
        
        /// <summary>
        /// Keeps the horizontal part of TextAlign and replaces its vertical part: Bottom with
        /// MiddleCenter gives BottomCenter.
        /// </summary>
        public static ContentAlignment ToContentAlignment(VerticalAlignment TextVAlign, ContentAlignment TextAlign)
        {
            HorizontalAlignment TextHAlign = ToHorizontalAlignment(TextAlign);
            return ToContentAlignment(TextHAlign, TextVAlign);
        }
        #endregion
        
        #region 时间转换
        /// <summary>
        /// Expects exactly one colon, as StringTime2Millisecond ensures; without one, Substring(0,
        /// -1) throws. Minutes parse as an integer and seconds as a float, so "1:30.5" gives 60 +
        /// 30.5 = 90.5, which is scaled to 90500 and passed to MathUtils.Ceil. Unparseable parts
        /// count as 0.
        /// </summary>
        private static int MinuteSecondToMillisecond(string S)
        {
            int I = S.IndexOf(':');
            string M = S.Substring(0, I);
            string F = S.Substring(I + 1);

            int x = TryToInt32(M, 0) * 60;
            float y = TryToFloat(F, 0);

            return MathUtils.Ceil((x + y) * 1000);
        }
        
        /// <summary>
        /// Splits at the first colon, then splits the rest at its colon. All three parts parse as
        /// integers, so "1:02:03" gives 3600 + 120 + 3 = 3723 and then 3723000. A fractional
        /// seconds part such as "03.5" does not parse and counts as 0.
        /// </summary>
        private static int HourMinuteSecondToMillisecond(string S)
        {
            int I = S.IndexOf(':');
            string H = S.Substring(0, I);
            string M = S.Substring(I + 1);
            
            I = M.IndexOf(':');
            string F = M.Substring(I + 1);
            M = M.Substring(0, I);

            int x = TryToInt32(H, 0) * 3600;
            int y = TryToInt32(M, 0) * 60;
            int z = TryToInt32(F, 0);

            return MathUtils.Ceil((x + y + z) * 1000);
        }

        /// <summary>
        /// Counts colons by splitting. One colon selects minutes and seconds, and two select hours,
        /// minutes and seconds. None, or three or more, fall to plain seconds, where text with
        /// colons does not parse and gives 0. Empty text gives 0, and null text throws on Length.
        /// </summary>
        public static int StringTime2Millisecond(string AValue)
        {
            if (AValue.Length == 0)
            {
                return 0;
            }

            int I = AValue.Split(':').Length - 1;
            switch (I)
            {
                case 1:
                    return MinuteSecondToMillisecond(AValue);
                case 2:
                    return HourMinuteSecondToMillisecond(AValue);
                default:
                    // Truncates rather than rounds by cutting the decimal text of the float,
                    // which keeps its seven digits, at the decimal point. For example, "1.2345"
                    // gives 1234.5, which becomes 1234. Float precision can change the result,
                    // and a value beyond the int range makes Convert.ToInt32 throw.
                    float x = ConvertTool.TryToFloat(AValue, 0) * 1000;
                    // The invariant culture guarantees a '.' separator, and decimal text has no
                    // exponent, so cutting at the first '.' leaves the integer part. The cast to
                    // decimal throws for magnitudes beyond the decimal range.
                    string s = ((decimal)x).ToString(CultureInfo.InvariantCulture);
                    I = s.IndexOf('.');
                    // Whole numbers such as 1500 have no '.', so their text passes through
                    // unchanged.
                    if (I > 0)
                    {
                        s = s.Substring(0, I);
                    }
                    return Convert.ToInt32(s, CultureInfo.InvariantCulture);
            }
        }
        
        ///<summary>将浮点数转为整数, 并且不用凑整, 留下小数点后三位</summary>
        public static int StringResult2Integer(string AValue)
        {
            // Scales by 1000 and drops the fraction by cutting the decimal text at the decimal
            // point. For example, "3.14159" gives 3141.59, which becomes 3141. Text that does not
            // parse gives 0.
            float x = ConvertTool.TryToFloat(AValue, 0) * 1000;
            // Same cut as the default time branch. A negative such as "-0.0005" gives "-0.5",
            // which is cut to "-0" and parses as 0.
            string s = ((decimal)x).ToString(CultureInfo.InvariantCulture);
            int I = s.IndexOf('.');
            if (I > 0)
            {
                s = s.Substring(0, I);
            }
            // Throws OverflowException when the scaled value exceeds the int range; for example,
            // "3000000" scales to 3000000000.
            return Convert.ToInt32(s, CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
