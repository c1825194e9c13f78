/*
 * Lists knockout formats and maps each one to a Chinese display label. ToLocal works on the
 * integer value of DataType, and GetNameList and GetEnumCommandText pass ToLocal as a naming
 * callback to the StringTool and Provider helpers.
 */
using System;
using Synelix.Database;
using Synelix.Enterprise;

namespace Province.VRS.Tools
{
    /// <summary>
    /// 淘汰赛类型
    /// </summary>
    public static class DuelArranageType
    {
        public enum DataType
        {
            Single, // 单场淘汰
            Double,	// 双败淘汰
            Relive, // 复活赛
            Ranking //排位赛
        }

        public static string ToLocal(DataType dt)
        {
            return ToLocal((int)dt);
        }

        public static string ToLocal(int dt)
        {
            // Ranking and any integer outside the enum both fall to the default label.
            switch (dt)
            {
                case (int)DataType.Single: return "单败淘汰";
                case (int)DataType.Double: return "双败淘汰";
                case (int)DataType.Relive: return "复活赛";
                default: return "排位赛";
            }
        }

        public static string[] GetNameList()
        {
            return StringTool.GetEnumNameList(typeof(DataType), new GetEnumNameEventHandle(DuelArranageType.ToLocal));
        }

        public static string GetEnumCommandText(Provider.DataType pt, string EnumField, string NameField)
        {
            return Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), new GetEnumNameEventHandle(DuelArranageType.ToLocal));
        }
    }
}
