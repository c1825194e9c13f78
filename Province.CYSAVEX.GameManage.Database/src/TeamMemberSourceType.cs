namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// 队部人员数据来源类型 (the stored value of setting 100201,
    /// GameConfigGlobal.Switch_TeamData_Source_*)
    /// </summary>
    public static class TeamMemberSourceType
    {
        /// <summary>
        /// 队部人员数据来源类型枚举
        /// </summary>
        public enum DataType
        {
            CardII = 0,
            Input = 1
        }
    }
}
