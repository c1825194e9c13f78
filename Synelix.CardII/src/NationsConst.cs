/*
 * Builds the name table once, when the type is loaded. All 99 slots start as empty strings, FNames
 * is copied in shifted by one so that FNames[0] lands at index 1, and indexes 97 and 98 are set on
 * their own.
 */
using System;

namespace Synelix.CardII
{
    /// <summary>
    /// 民族名称表: 以身份证上的民族代码(GB 3304)为下标, 名称不带"族"字, 如 Nation[1] 为"汉"
    /// (调用方加上"族"后按名称查找民族表); 没有民族的代码为空字符串。
    /// </summary>
    public static class NationsConst
    {
        /// <summary>
        /// Declared before Nation so that it is initialized first. Static initializers run in text
        /// order, and CreateNation reads this array.
        /// </summary>
        private static readonly string[] FNames = new string[]
        {
            "汉", "蒙古", "回", "藏", "维吾尔", "苗", "彝", "壮", "布依", "朝鲜",
            "满", "侗", "瑶", "白", "土家", "哈尼", "哈萨克", "傣", "黎", "傈僳",
            "佤", "畲", "高山", "拉祜", "水", "东乡", "纳西", "景颇", "柯尔克孜", "土",
            "达斡尔", "仫佬", "羌", "布朗", "撒拉", "毛南", "仡佬", "锡伯", "阿昌", "普米",
            "塔吉克", "怒", "乌孜别克", "俄罗斯", "鄂温克", "德昂", "保安", "裕固", "京", "塔塔尔",
            "独龙", "鄂伦春", "赫哲", "门巴", "珞巴", "基诺",
        };

        /// <summary>
        /// 民族名称, 下标为民族代码(1..56, 97 其他, 98 外国血统中国籍人士)
        /// </summary>
        public static readonly string[] Nation = CreateNation();

        private static string[] CreateNation()
        {
            string[] result = new string[99];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = "";
            }
            // With 56 names this fills indexes 1..56, leaving 0 and 57..96 empty.
            for (int i = 0; i < FNames.Length; i++)
            {
                result[i + 1] = FNames[i];
            }
            result[97] = "其他";
            result[98] = "外国血统中国籍人士";
            return result;
        }
    }
}
