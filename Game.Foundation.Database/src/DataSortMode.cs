namespace Game.Foundation.Database
{
    /// <summary>
    /// 排序方式
    /// </summary>
    public static class DataSortMode
    {
        /// <summary>
        /// 排序方式枚举
        /// Ascending (lower result ranks first) and Descending are the result order of a sport
        /// item (SportItem.Sort); Standard (by delegation) and EventItem order the entry statistics
        /// lists.
        /// </summary>
        public enum DataType
        {
            Ascending = 0,
            Descending = 1,
            Standard = 2,
            EventItem = 3
        }

        /// <summary>
        /// 排序方式显示
        /// </summary>
        static public string ToLocal(DataType dt)
        {
            return ToLocal((int)dt);
        }

        /// <summary>
        /// 排序方式显示
        /// </summary>
        static public string ToLocal(int dt)
        {
            // Unknown stored values show as an empty name.
            switch (dt)
            {
                case 0:
                    return "增序";
                case 1:
                    return "降序";
                case 2:
                    return "按代表团";
                case 3:
                    return "按小项";
                default:
                    return "";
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
