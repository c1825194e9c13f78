/*
 * Defines the states a filled-in record moves through, Apply to Over plus an All value, and turns
 * them into Chinese labels for name lists and database enum lookups.
 */
using System;
using Synelix.Enterprise;
using Synelix.Database;

namespace Synelix.Framework
{
    /// <summary>
    /// 填报流程环节状态枚举（动态分组）
    /// </summary>
    public static class DataFlowState2
    {
        public enum DataType { Apply, ReferForAudit, Audit, Pass, Over, All }
        public static String ToLocal(Synelix.Framework.DataFlowState2.DataType type)
        {
            // Casts to int so both overloads share one switch.
            return ToLocal((int)type);
        }
        public static String ToLocal(int type)
        {
            switch (type)
            {
                case (int)Synelix.Framework.DataFlowState2.DataType.Apply: return "申请中";
                case (int)Synelix.Framework.DataFlowState2.DataType.ReferForAudit: return "待审核";
                case (int)Synelix.Framework.DataFlowState2.DataType.Audit: return "审核中";
                case (int)Synelix.Framework.DataFlowState2.DataType.Pass: return "已审核";
                case (int)Synelix.Framework.DataFlowState2.DataType.Over: return "已归档";
                // All and any integer outside the enum both land here and read as 全部.
                default: return "全部";
            }
        }
        public static String[] GetNameList()
        {
            return StringTool.GetEnumNameList(typeof(Synelix.Framework.DataFlowState2.DataType), new GetEnumNameEventHandle(DataFlowState2.ToLocal));
        }
        public static String GetEnumCommandText(Synelix.Database.Provider.DataType pt, String EnumField, String NameField)
        {
            // Hands the enum type and ToLocal to the database provider, which builds the command
            // text for the given field names.
            return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(Synelix.Framework.DataFlowState2.DataType), ToLocal);
        }
    }
}
