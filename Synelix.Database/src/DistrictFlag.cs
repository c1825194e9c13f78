/*
 * Maps the two-valued DataType enum to display labels and hands that mapping to shared helpers
 * that build a name list and enum SQL text.
 */
using System;
using Synelix.Enterprise;

namespace Synelix.Database
{
    public static class DistrictFlag
    {
        #region 常量

        /// <summary>
        /// 业务类型
        /// </summary>
        public enum DataType
        {
            /// <summary>
            /// 其他
            /// </summary>
            Other = 0,

            /// <summary>
            /// 当地
            /// </summary>
            Local = 1
        }

        #endregion

        #region 方法

        public static String ToLocal(
            DataType type)
        {
            return ToLocal((int)type);
        }

        public static String ToLocal(
            int type)
        {
            // Any integer outside the two enum values, for example 2 or -1, gets an empty label
            // instead of an error.
            switch (type)
            {
                case (int)DistrictFlag.DataType.Other:
                    return "一般";

                case (int)DistrictFlag.DataType.Local:
                    return "系统";

                default:
                    return "";
            }
        }

        public static String[] GetNameList()
        {
            // Both helpers receive ToLocal as the labelling delegate, so a label change above
            // reaches them too.
            return StringTool.GetEnumNameList(typeof(DataType), ToLocal);
        }

        public static String GetEnumCommandText(
            Provider.DataType pt,
            String EnumField,
            String NameField)
        {
            return Database.Provider.GetEnumCommandText(
                pt,
                EnumField,
                NameField,
                typeof(DataType),
                ToLocal);
        }

        #endregion
    }
}
