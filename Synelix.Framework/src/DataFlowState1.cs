using Synelix.Enterprise;

namespace Synelix.Framework
{
	/// <summary>
	/// 审批状态的枚举方法。
	/// </summary>
	public static class DataFlowState1
	{
		/// <summary>
		/// 审批状态
		/// </summary>
		public enum DataType
		{
			/// <summary>
			/// 申请中
			/// </summary>
			Apply,
			/// <summary>
			/// 待审核
			/// </summary>
			ReferForAudit,
			/// <summary>
			/// 审核中
			/// </summary>
			Audit,
			/// <summary>
			/// 待审批
			/// </summary>
			ReferForApprove,
			/// <summary>
			/// 审批中
			/// </summary>
			Approve,
			/// <summary>
			/// 已审批
			/// </summary>
			Pass,
			/// <summary>
			/// 已归档
			/// </summary>
			Over,
			/// <summary>
			/// 全部
			/// </summary>
			All
		}
		/// <summary>
		/// 设置枚举与字符串的对应关系。
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public static string ToLocal(DataType type)
		{
			// Values are matched on their integer codes, so the enum order must stay in step with
			// the stored data.
			return ToLocal((int)(type));
		}
		/// <summary>
		/// 设置枚举与字符串的对应关系。
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public static string ToLocal(int type)
		{
			switch(type)
			{
				case (int)(DataType.Apply): return "申请中";
				case (int)(DataType.ReferForAudit): return "待审核";
				case (int)(DataType.Audit): return "审核中";
				case (int)(DataType.ReferForApprove): return "待审批";
                case (int)(DataType.Approve): return "审批中";
                case (int)(DataType.Pass): return "已审批";
				case (int)(DataType.Over): return "已归档";
				// Any unknown code, negatives included, maps to "全部" as well.
				case (int)(DataType.All): default: return "全部";					
			}
		}
		/// <summary>
		/// 返回名字的列表。
		/// </summary>
		/// <returns></returns>
        public static string[] GetNameList()
		{
            // The name list covers Apply through All, in enum order, including the "全部" entry.
            return  StringTool.GetEnumNameList(typeof(DataType), ToLocal);
		}
        /// <summary>
        /// 对应的枚举命令的数据类型。
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="EnumField"></param>
        /// <param name="NameField"></param>
        /// <returns></returns>
        public static string GetEnumCommandText(Synelix.Database.Provider.DataType pt, string EnumField, string NameField)
        {
            return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
        }
    }

}
