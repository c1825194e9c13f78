namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// 运动员来源类型
    /// </summary>
    public static class DelegationMemberSourceType
    {
        /// <summary>
		/// 运动员来源类型枚举
		/// </summary>
		public enum DataType
		{
			/// <summary>
			/// Numbering differs from AthleteSourceType: here CardII is 0 and Input is 1, while
			/// there they are 1 and 2. Do not mix values between the two types.
			/// </summary>
			CardII = 0,
			Input = 1

		}
		
		/// <summary>
		/// 运动员来源类型显示
		/// </summary>
		static public string ToLocal(DataType dt)
		{
			return ToLocal((int)dt);
		}
	    /// <summary>
	    /// 运动员来源类型显示
	    /// </summary>
	    /// <param name="dt"></param>
	    /// <returns></returns>
	    static public string ToLocal(int dt)
		{
			// Out-of-range values show as CardII (0).
			switch (dt)
			{
				case 0:
					return "二代证";
				case 1:
					return "手工录入";
				default:
					return "二代证";
			}
		}

        /// <summary>
        /// 运动员来源类型
        /// </summary>
        /// <returns></returns>
        static public string[] GetNameList()
		{
			return Synelix.Enterprise.StringTool.GetEnumNameList(typeof(DataType), ToLocal);
		}
		
		/// <summary>
		/// 运动员来源类型
		/// </summary>
		/// <param name="pt"></param>
		/// <param name="EnumField"></param>
		/// <param name="NameField"></param>
		/// <returns></returns>
		static public string GetEnumCommandText(Synelix.Database.Provider.DataType pt, string EnumField, string NameField)
		{
			return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
		}
	}
}
