/*
 * Two static classes turn workflow state values, given as the enum or as a raw int, into Chinese
 * display labels. Each GetNameList passes its own ToLoal to StringTool.GetEnumNameList as the
 * callback that builds the label list. WorkFlowState2 is the same as WorkFlowState1 but has no
 * Approve state.
 */
using Synelix.Enterprise;

namespace Synelix.Framework
{
	#region 记录状态
	public static class WorkFlowState1
	{
		public enum DataType : int
		{
			None = 0,
			Apply,
			Audit,
			Approve,
			Admin
		}

		public static string ToLoal(DataType type)
		{
			return ToLoal((int)type);
		}
		public static string ToLoal(int type)
		{
			// Casting an int outside the enum does not throw, so None and any unknown value both
			// get the default label.
			switch((DataType)type)
			{
				case DataType.Apply: return "申请";
				case DataType.Audit: return "审核";
				case DataType.Approve: return "审批";
				case DataType.Admin: return "管理";
				default: return "查询";
			}
		}

		public static string[] GetNameList()
		{
			return StringTool.GetEnumNameList(typeof(DataType), new GetEnumNameEventHandle(ToLoal));
		}
	}
	#endregion
	
	#region 简易工作流状态
	/// <summary>
	/// Without Approve, Admin is 3 here rather than 4, so ToLoal(4) in this class returns the
	/// default label.
	/// </summary>
	public static class WorkFlowState2
	{
		public enum DataType : int
		{
			None = 0,
			Apply,
			Audit,
			Admin
		}
		
		public static string ToLoal(DataType type)
		{
			return ToLoal((int)type);
		}
		public static string ToLoal(int type)
		{
			switch((DataType)type)
			{
				case DataType.Apply: return "申请";
				case DataType.Audit: return "审核";
				case DataType.Admin: return "管理";
				default: return "查询";
			}
		}

		public static string[] GetNameList()
		{
			return StringTool.GetEnumNameList(typeof(DataType), new GetEnumNameEventHandle(ToLoal));
		}
	}
	#endregion
}
