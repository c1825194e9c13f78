/*
 * Defines the nine workflow actions of the two-stage flow and gives each a short Chinese verb for
 * menus, name lists and database enum lookups; take-back is the label of three of the actions.
 */
using System;
using Synelix.Enterprise;
using Synelix.Database;

namespace Synelix.Framework
{
    /// <summary>
    /// 工作流程环节类型枚举（动态分组）
    /// </summary>
    public static class WorkProcessType2
    {
        /// <summary>
        /// Audit_Pass comes before Audit_Untread here, while WorkFlowFrame2 lists untread first, so
        /// that menu picks titles by name.
        /// </summary>
        public enum DataType { Apply_Refer, Apply_TakeBack, Audit_Receipt, Audit_Pass, Audit_Untread, Audit_TakeBack, Over_Over, Over_UnOver, Clear_Data }
        public static String ToLocal(Synelix.Framework.WorkProcessType2.DataType type)
        {
            // Casting lets both overloads share one switch.
            return ToLocal((int)type);
        }
        public static String ToLocal(int type)
        {
            switch (type)
            {
                case (int)Synelix.Framework.WorkProcessType2.DataType.Apply_Refer: return "提交";
                case (int)Synelix.Framework.WorkProcessType2.DataType.Apply_TakeBack: return "取回";
                case (int)Synelix.Framework.WorkProcessType2.DataType.Audit_Receipt: return "收件";
                case (int)Synelix.Framework.WorkProcessType2.DataType.Audit_Pass: return "通过";
                case (int)Synelix.Framework.WorkProcessType2.DataType.Audit_Untread: return "退回";
                case (int)Synelix.Framework.WorkProcessType2.DataType.Audit_TakeBack: return "取回";
                case (int)Synelix.Framework.WorkProcessType2.DataType.Over_Over: return "归档";
                case (int)Synelix.Framework.WorkProcessType2.DataType.Over_UnOver: return "取回";
                // Clear_Data and any out-of-range integer both read as 清理.
                default: return "清理";
            }
        }
        public static String[] GetNameList()
        {
            return StringTool.GetEnumNameList(typeof(Synelix.Framework.WorkProcessType2.DataType), new GetEnumNameEventHandle(WorkProcessType2.ToLocal));
        }

        public static String GetEnumCommandText(Synelix.Database.Provider.DataType pt, String EnumField, String NameField)
        {
            // The enum type and ToLocal go to the provider, which builds the command text for the
            // given fields.
            return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(Synelix.Framework.WorkProcessType2.DataType), ToLocal);
        }
    }
}
