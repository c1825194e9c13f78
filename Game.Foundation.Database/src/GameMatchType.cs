/*
 * Maps a sport item's match type between its stored integer (0–25) and a Chinese label. ToLocal is
 * the single place where labels live: the enum overload casts and defers to the integer switch.
 * GetNameList and GetEnumCommandText pass that same switch to the library helpers as the naming
 * function, so the lists and query text shown to users stay in step with it. A member added to the
 * enum shows as an empty name until it also gets a case here.
 */
namespace Game.Foundation.Database
{
    /// <summary>
    /// 比赛类型
    /// </summary>
    public static class GameMatchType
    {
        /// <summary>
        /// 比赛类型枚举
        /// Match type of a sport item (SportItem.MatchType); the stored value is the position in
        /// GetNameList. NotSet (0) and Individual (1) are the individual entries; entry limits treat
        /// every other type as a group entry.
        /// </summary>
        public enum DataType
        {
            /// <summary>
            /// NotSet is 0, the default of the enum; SportItemInfo starts with it, and an empty
            /// match-type column reads back as it.
            /// </summary>
            NotSet = 0,
            Individual = 1,
            Eached = 2,
            Group = 3,
            Relay = 4,
            Competition = 5,
            Ladder = 6,
            DoubleTrackLadder = 7,
            Integral = 8,
            Score = 9,
            ScoreSeries = 10,
            Point = 11,
            Total = 12,
            AllAround = 13,
            MainVice = 14,
            TeamByResult = 15,
            TeamByScore = 16,
            MeasureWind = 17,
            HeightWind = 18,
            BWARACE = 19,
            BWATECH = 20,
            BWATeam = 21,
            Surf = 22,
            Windsurf = 23,
            TKTeamMatch = 24,
            RBTeamMatch = 25
        }

        /// <summary>
        /// 比赛类型显示
        /// </summary>
        static public string ToLocal(DataType dt)
        {
            // The cast lets enum members and raw database integers share one switch;
            // ToLocal(DataType.Relay) becomes ToLocal(4) and returns the relay label.
            return ToLocal((int)dt);
        }

        /// <summary>
        /// 比赛类型显示
        /// </summary>
        static public string ToLocal(int dt)
        {
            // Unknown stored values show as an empty name.
            switch (dt)
            {
                case 0:
                    return "未设置";
                case 1:
                    return "个人";
                case 2:
                    return "双人";
                case 3:
                    return "集体";
                case 4:
                    return "接力";
                case 5:
                    return "竞赛";
                case 6:
                    return "阶梯";
                case 7:
                    return "双轨阶梯";
                case 8:
                    return "积分";
                case 9:
                    return "评分";
                case 10:
                    return "评分系列";
                case 11:
                    return "得分";
                case 12:
                    return "总分";
                case 13:
                    return "全能";
                case 14:
                    return "主副项";
                case 15:
                    return "团体按成绩";
                case 16:
                    return "团体按得分";
                case 17:
                    return "测风速";
                case 18:
                    return "高度测风";
                case 19:
                    return "竞速";
                case 20:
                    return "技术";
                case 21:
                    return "团体接力";
                case 22:
                    return "冲浪";
                case 23:
                    return "帆板";
                case 24:
                    return "跆拳道团体赛";
                case 25:
                    return "拳击团体赛";
                // A stored value outside 0–25, such as 26, lands here; casting an int to DataType
                // does no range check, so this empty name is the only sign of an unknown type.
                default:
                    return "";
            }
        }

        /// <summary>
        /// ToLocal is passed as the naming function, so every name in the list comes from the
        /// switch above.
        /// </summary>
        static public string[] GetNameList()
        {
            return Synelix.Enterprise.StringTool.GetEnumNameList(typeof(DataType), ToLocal);
        }

        /// <summary>
        /// The provider type and the two column names are passed straight through; only the enum
        /// type and ToLocal come from this class.
        /// </summary>
        static public string GetEnumCommandText(Synelix.Database.Provider.DataType pt, string EnumField, string NameField)
        {
            return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
        }
    }
}
