/*
 * Declares the athletics module's caption and code, a lazily created ATCompetitor table interface,
 * and the event names under which VRS_AT_Impl registers its handlers. It also declares two write
 * interfaces for start list, result and ranking values: one takes a WSConnection on each call and
 * one does not.
 */
using Synelix.Database;

namespace Province.VRS.AT.Database
{
    public static class VRS_AT_Intf
    {
        public const string Caption = "田径";

        public const string ModuleName = "AT";

        /// <summary>
        /// Stays null until ATCompetitor is first read; that read creates the object, and later
        /// reads return the same instance.
        /// </summary>
        private static ATCompetitorIntf FATCompetitorIntf;
        public static ATCompetitorIntf ATCompetitor
        {
            get
            {
                if (FATCompetitorIntf == null)
                    FATCompetitorIntf = new ATCompetitorIntf();
                return FATCompetitorIntf;
            }
        }

        /// <summary>
        /// These strings are the keys that VRS_AT_Impl.Register binds to handlers, so a caller has
        /// to use exactly these names.
        /// </summary>
        public static class Events
        {
            public const string ATCompetitor_StartList = "ATCompetitor_StartList";
            public const string ATCompetitor_Result = "ATCompetitor_Result";
            public const string ATCompetitor_Ranking = "ATCompetitor_Ranking";
        }
    }

    public interface IATCompetitor
    {
        /// <summary>
        /// Four values after KeyValue, matching the four fields ATCompetitor_StartList writes.
        /// </summary>
        void Input_StartList(WSConnection Connection, object KeyValue,
            int AGroup, int AGroupOrder, string APriorResult, string AStartRemark);
        /// <summary>
        /// Nine values after KeyValue, the same count as the field list in ATCompetitor_Result.
        /// </summary>
        void Input_Result(WSConnection Connection, object KeyValue, string ART, string AResult,
            string AScore, string AShape, string AResultRemark, object ARank, int ARankOrder,
            object AGroupRank, int AGroupRankOrder);
        /// <summary>
        /// Four values after KeyValue, matching the result or total column, Rank, RankOrder and
        /// Remark that ATCompetitor_Ranking writes.
        /// </summary>
        void Input_Ranking(WSConnection Connection, object KeyValue,
            string AResult, object ARank, int ARankOrder, string ARemark);
    }

    /// <summary>
    /// Carries the same three write sets as IATCompetitor, without a connection parameter.
    /// </summary>
    public interface IATCompetitorLocal
    {
        void Input_StartList(object KeyValue, int AGroup, int AGroupOrder, string APriorResult, string AStartRemark);
        void Input_Result(object KeyValue, string ART, string AResult, string AScore, string AShape,
            string AResultRemark, object ARank, int ARankOrder, object AGroupRank, int AGroupRankOrder);
        void Input_Ranking(object KeyValue, string AResult, object ARank, int ARankOrder, string ARemark);
    }
}
