/*
 * Turns the three DataType codes into display labels with one int switch, which the enum overload
 * reaches by casting, and supplies ToLocal to the Synelix helpers that build the name list and the
 * enum command text.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// 运动员报名类型
    /// </summary>
    public static class AthleteSourceType
    {
        /// <summary>
		/// 运动员报名类型枚举
		/// </summary>
		public enum DataType
		{
			Registration = 0,
			CardII = 1,
			Input = 2,

		}
		
		/// <summary>
		/// 运动员报名类型显示
		/// </summary>
		static public string ToLocal(DataType dt)
		{
			return ToLocal((int)dt);
		}
	    /// <summary>
	    /// 运动员报名类型显示
	    /// </summary>
	    /// <param name="dt"></param>
	    /// <returns></returns>
	    static public string ToLocal(int dt)
		{
			switch (dt)
			{
				case 0:
					return "注册库";
				case 1:
					return "二代证";
				case 2:
					return "手工录入";
				// An unknown code, such as 5, shows the Registration label, the same as code 0.
				default:
					return "注册库";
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
