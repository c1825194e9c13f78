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
    }
}
