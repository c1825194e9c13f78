using System;

namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// 报名属性类型
    /// </summary>
	public static class AthleteProtocolType
	{
	    /// <summary>
		/// 报名属性类型枚举
		/// </summary>
		public enum DataType
		{
		    /// <summary>
		    /// 单计
		    /// </summary>
			Single = 0, 
            /// <summary>
            /// 双计
            /// </summary>
            Double = 1
		}
		
		/// <summary>
		/// 报名属性类型显示
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		static public string ToLocal(DataType dt)
		{
			return ToLocal((int)dt);
		}
	    /// <summary>
	    /// 报名属性类型显示
	    /// </summary>
	    /// <param name="dt"></param>
	    /// <returns></returns>
	    static public string ToLocal(int dt)
		{
			// Values other than 0 and 1 get the same label as Double (1).
			switch (dt)
			{
				case 0:
					return "单计";
				case 1:
					return "双计";
				default:
					return "双计";
			}
		}

        /// <summary>
        /// Enum member labels, produced through ToLocal.
        /// </summary>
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
