/*
 * Holds two string helpers: one builds the name list of an enum, optionally through a
 * caller-supplied naming delegate, and one increments the trailing number of a string while
 * keeping its width.
 */
using System;
using System.Reflection;

namespace Synelix.Enterprise
{
    /// <summary>
    /// 字符串工具类
    /// </summary>
    public static class StringTool
    {
        /// <summary>
        /// 取得枚举的名称列表(按成员声明顺序)
        /// </summary>
        /// <param name="EnumType">枚举类型</param>
        /// <returns>枚举成员名称</returns>
        public static string[] GetEnumNameList(Type EnumType)
        {
            return GetEnumNameList(EnumType, null);
        }

        /// <summary>
        /// 取得枚举的名称列表(按成员声明顺序), 每个名称由GetName按枚举值给出
        /// </summary>
        /// <param name="EnumType">枚举类型</param>
        /// <param name="GetName">取名称的委托; 为null时用枚举成员名称</param>
        /// <returns>名称列表</returns>
        public static string[] GetEnumNameList(Type EnumType, GetEnumNameEventHandle GetName)
        {
            // 成员按声明顺序取出(与枚举值的顺序不同时以声明顺序为准)
            FieldInfo[] fields = EnumType.GetFields(BindingFlags.Public | BindingFlags.Static);
            // Only the enum's members are public static fields, so the array has one slot per
            // declared member, including members that share a value.
            string[] Result = new string[fields.Length];
            for (int i = 0; i < fields.Length; i++)
            {
                if (object.ReferenceEquals(GetName, null))
                {
                    Result[i] = fields[i].Name;
                }
                else
                {
                    // The member's value is converted to Int32 for the delegate; an enum whose
                    // values do not fit in Int32 makes Convert.ToInt32 throw an OverflowException.
                    Result[i] = GetName(Convert.ToInt32(fields[i].GetValue(null)));
                }
            }
            return Result;
        }

        /// <summary>
        /// 字符串加一: 末尾的数字部分加1并保持位数(如"009"得"010", "A19"得"A20");
        /// 末尾没有数字时原样返回
        /// </summary>
        /// <param name="Value">源字符串</param>
        /// <returns>加一后的字符串</returns>
        public static string PlusString(string Value)
        {
            if (string.IsNullOrEmpty(Value))
            {
                return Value;
            }

            char[] chars = Value.ToCharArray();
            int i = chars.Length - 1;
            if (!char.IsDigit(chars[i]))
            {
                return Value;
            }
            // Walks left through the digit run, turning each 9 into 0 and carrying; the first
            // digit below 9 is raised by one and ends the loop, e.g. "129" becomes "130".
            while (i >= 0 && char.IsDigit(chars[i]))
            {
                if (chars[i] < '9')
                {
                    chars[i]++;
                    return new string(chars);
                }
                // When every digit was 9, i ends just before the run: "A99" leaves i at 0, giving
                // "A" + "1" + "00" = "A100", and "99" gives "100".
                chars[i] = '0';
                i--;
            }
            // 全部进位: 在数字部分前补1
            return new string(chars, 0, i + 1) + "1" + new string(chars, i + 1, chars.Length - i - 1);
        }
    }
}
