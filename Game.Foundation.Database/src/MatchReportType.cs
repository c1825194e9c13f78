/*
 * Maps the type of a result report between its stored integer (0–25) and a Chinese label. The enum
 * overload of ToLocal casts and defers to the integer switch. Both list helpers hand that switch
 * to library code as the naming function, so menus, lists and query text all show the same labels.
 * Adding a report type means adding both an enum member and a matching case. Otherwise the new
 * value shows as an empty name.
 */
namespace Game.Foundation.Database
{
    /// <summary>
    /// 成绩报告类型
    /// </summary>
    public static class MatchReportType
    {
        /// <summary>
        /// 成绩报告类型枚举
        /// The value is stored as the report type of a sport template and of a match report, and the
        /// competitor screens use it as their list view. NONE (0) is the default view.
        /// </summary>
        public enum DataType
        {
            /// <summary>
            /// NONE is 0, the enum default, so an unset report type behaves as the default view.
            /// </summary>
            NONE = 0,
            StartList = 1,
            Start = 2,
            CompetitorStartList = 3,
            OrderList = 4,
            Result = 5,
            Result1 = 6,
            Result2 = 7,
            CompetitorResult = 8,
            Score = 9,
            SectionCompetitor = 10,
            Promotion = 11,
            Ranking = 12,
            GroupRanking = 13,
            RankList = 14,
            MEDAL = 15,
            DelegationList = 16,
            ByGroup = 17,
            ByFullGroup = 18,
            ByRanking = 19,
            ByFullRanking = 20,
            ddtDetail = 21,
            ddtSingleDetail = 22,
            ddtResultList = 23,
            ddtResultListWithBadge = 24,
            NewMatchResultReport = 25
        }

        /// <summary>
        /// 成绩报告类型显示
        /// </summary>
        static public string ToLocal(DataType dt)
        {
            // ToLocal(DataType.MEDAL) casts to 15 and returns the medal-list label; the enum and
            // switch numbers must match one to one.
            return ToLocal((int)dt);
        }

        /// <summary>
        /// 成绩报告类型显示
        /// </summary>
        static public string ToLocal(int dt)
        {
            // Unknown stored values show as an empty name.
            switch (dt)
            {
                // The cases run without gaps from 0 to 25, the value of NewMatchResultReport,
                // mirroring the enum members in order.
                case 0:
                    return "无";
                case 1:
                    return "出场名单";
                case 2:
                    return "检录名单";
                case 3:
                    return "运动员出场名单";
                case 4:
                    return "出场顺序表";
                case 5:
                    return "成绩公告";
                case 6:
                    return "场次成绩表";
                case 7:
                    return "成绩汇总表";
                case 8:
                    return "运动员成绩公告";
                case 9:
                    return "得分表";
                case 10:
                    return "分段成绩表";
                case 11:
                    return "晋级名单";
                case 12:
                    return "名次公告";
                case 13:
                    return "分组名次公告";
                case 14:
                    return "名次表";
                case 15:
                    return "奖牌名单";
                case 16:
                    return "代表队名单";
                case 17:
                    return "按组成绩表";
                case 18:
                    return "按组完整成绩表";
                case 19:
                    return "按名次成绩表";
                case 20:
                    return "按名次完整成绩表";
                case 21:
                    return "详细成绩表";
                case 22:
                    return "单项详细成绩表";
                case 23:
                    return "成绩名次表";
                case 24:
                    return "成绩名次表(含号码)";
                case 25:
                    return "新成绩报告";
                // Any integer outside 0–25 read from storage comes here, because casting to
                // DataType does not check the range.
                default:
                    return "";
            }
        }

        /// <summary>
        /// The names come from ToLocal, so a label edited in the switch changes this list as well.
        /// </summary>
        static public string[] GetNameList()
        {
            return Synelix.Enterprise.StringTool.GetEnumNameList(typeof(DataType), ToLocal);
        }

        /// <summary>
        /// Only the enum type and ToLocal are supplied here; the provider type and column names
        /// pass through unchanged.
        /// </summary>
        static public string GetEnumCommandText(Synelix.Database.Provider.DataType pt, string EnumField, string NameField)
        {
            return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
        }
    }
}
