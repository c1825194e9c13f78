namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// Person类型参照，类型的定义为:代表团-0, 运动队-1, 运动员-2, 裁判-3
    /// </summary>
    public static class PersonType
    {
	/// <summary>
	/// The numbers are explicit, so an existing member keeps its value if the list is reordered.
	/// The values 0 to 3 match the class summary.
	/// </summary>
	public enum DataType
	{
	    /// <summary>
	    /// 代表团类型为0
	    /// </summary>
	    Delegation = 0,
	    /// <summary>
	    /// 运动队类型为1
	    /// </summary>
	    Team = 1,
	    /// <summary>
	    /// 运动员类型为2
	    /// </summary>
	    Athlete = 2,
	    /// <summary>
	    /// 裁判类型为3
	    /// </summary>
	    Judge = 3
	}

	/// <summary>
	/// Person类型显示
	/// </summary>
	static public string ToLocal(DataType dt)
	{
	    return ToLocal((int)dt);
	}

	/// <summary>
	/// Person类型显示
	/// </summary>
	static public string ToLocal(int dt)
	{
	    switch (dt)
	    {
		case 0:
		    return "代表团";
		case 1:
		    return "运动队";
		case 2:
		    return "运动员";
		case 3:
		    return "裁判";
		default:
		    return "";
	    }
	}

	/// <summary>
	/// Person类型
	/// </summary>
	static public string GetEnumCommandText(Synelix.Database.Provider.DataType pt, string EnumField, string NameField)
	{
	    return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
	}
    }
}
