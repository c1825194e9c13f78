namespace Province.CYSAVEX.Gather.Database
{
    /// <summary>
    /// Which detail kinds a competitor has: item details, duels, both or neither.
    /// </summary>
    public static class CompetitorChildType
    {
        public enum DataType
        {
            /// <summary>
            /// 详单及对阵
            /// </summary>
            All,

            /// <summary>
            /// 只有详单
            /// </summary>
            ItemOnly,

            /// <summary>
            /// 只有对阵
            /// </summary>
            DuelOnly,

            /// <summary>
            /// 无
            /// </summary>
            None
        }
    }
}
