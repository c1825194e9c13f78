/*
 * Defines the thirteen workflow actions of the three-stage flow and gives each a short Chinese
 * verb, used for menu titles, name lists and database enum lookups. Several actions share a label,
 * such as the four take-backs, so the label alone does not identify the action.
 */
using System;
using Synelix.Enterprise;
using Synelix.Database;

namespace Synelix.Framework
{
    /// <summary>
    /// 工作流程环节类型枚举（动态分组）
    /// </summary>
    public static class WorkProcessType1
    {
        /// <summary>
        /// Values are ordered by stage, but within audit and approve the order differs from the
        /// menu order in WorkFlowFrame1, which picks titles by name.
        /// </summary>
        public enum DataType { Apply_Refer, Apply_TakeBack, Audit_Receipt, Audit_Refer, Audit_Untread, Audit_TakeBack, Approve_Receipt, Approve_Pass, Approve_Untread, Approve_TakeBack, Over_Over, Over_UnOver, Clear_Data }
        public static String ToLocal(Synelix.Framework.WorkProcessType1.DataType type)
        {
            // Casts to int so both overloads share one switch.
            return ToLocal((int)type);
        }
        public static String ToLocal(int type)
        {
            switch (type)
            {
                case (int)Synelix.Framework.WorkProcessType1.DataType.Apply_Refer: return "提交";
                case (int)Synelix.Framework.WorkProcessType1.DataType.Apply_TakeBack: return "取回";
                case (int)Synelix.Framework.WorkProcessType1.DataType.Audit_Receipt: return "收件";
                case (int)Synelix.Framework.WorkProcessType1.DataType.Audit_Refer: return "提交";
                case (int)Synelix.Framework.WorkProcessType1.DataType.Audit_Untread: return "退回";
                case (int)Synelix.Framework.WorkProcessType1.DataType.Audit_TakeBack: return "取回";
                case (int)Synelix.Framework.WorkProcessType1.DataType.Approve_Receipt: return "收件";
                case (int)Synelix.Framework.WorkProcessType1.DataType.Approve_Pass: return "通过";
                case (int)Synelix.Framework.WorkProcessType1.DataType.Approve_Untread: return "退回";
                case (int)Synelix.Framework.WorkProcessType1.DataType.Approve_TakeBack: return "取回";
                case (int)Synelix.Framework.WorkProcessType1.DataType.Over_Over: return "归档";
                case (int)Synelix.Framework.WorkProcessType1.DataType.Over_UnOver: return "取回";
                // Clear_Data and any integer outside the enum both get 清理.
                default: return "清理";
            }
        }
        public static String[] GetNameList()
        {
            return StringTool.GetEnumNameList(typeof(Synelix.Framework.WorkProcessType1.DataType), new GetEnumNameEventHandle(WorkProcessType1.ToLocal));
        }

        public static String GetEnumCommandText(Synelix.Database.Provider.DataType pt, String EnumField, String NameField)
        {
            // The provider receives the enum type and ToLocal, and builds the command text for the
            // given fields.
            return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(Synelix.Framework.WorkProcessType1.DataType), ToLocal);
        }
    }
}
