/*
 * Gives each of the three DataType codes a display label through one int switch, and passes
 * ToLocal as the label function to the Synelix helpers that build a name list or an enum command
 * text for DataType.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// 运动员代表设置属性类型
    /// </summary>
    public static class AthleteCountyType
    {
		/// <summary>
		/// 运动员代表属性类型枚举
		/// </summary>
		public enum DataType
		{
			MustNeed = 0,
			AnyValue = 1,
			MustNull = 2,

		}
		
		/// <summary>
		/// 运动员代表属性类型显示
		/// </summary>
		static public string ToLocal(DataType dt)
		{
			return ToLocal((int)dt);
		}

	    static public string ToLocal(int dt)
		{
			switch (dt)
			{
				case 0:
					return "必须";
				case 1:
					return "任意";
				case 2:
					return "为空";
				// Codes outside 0 to 2 get the same label as MustNull rather than an error.
				default:
					return "为空";
			}
		}

		static public string[] GetNameList()
		{
			return Synelix.Enterprise.StringTool.GetEnumNameList(typeof(DataType), ToLocal);
		}
		
		static public string GetEnumCommandText(Synelix.Database.Provider.DataType pt, string EnumField, string NameField)
		{
			return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
		}
	}
}
