/*
 * Holds the module's display caption and module code, a shared competitor interface object, event
 * name strings, and two interfaces for recording a competitor's start list, result and ranking
 * data by key. The connection-based interface passes a WSConnection to every call. The local one
 * drops the connection and adds Input_Section, which takes a competitor ID, an order and a result.
 */
using Synelix.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.GameResult.Database;

namespace Province.VRS.SW.Database
{
    public static class VRS_SW_Intf
    {
        public const string Caption = "游泳";

        public const string ModuleName = "SW";

        private static SWCompetitorIntf FSWCompetitorIntf;
        /// <summary>
        /// Created on the first read and reused for every later read, so all callers share one
        /// SWCompetitorIntf instance.
        /// </summary>
        public static SWCompetitorIntf SWCompetitor
        {
            get
            {
                if (FSWCompetitorIntf == null)
                    FSWCompetitorIntf = new SWCompetitorIntf();
                return FSWCompetitorIntf;
            }
        }
        /// <summary>
        /// Each constant's value is identical to its name.
        /// </summary>
        public static class Events
        {
            public const string SWCompetitor_StartList = "SWCompetitor_StartList";
            public const string SWCompetitor_Result = "SWCompetitor_Result";
            public const string SWCompetitor_Ranking = "SWCompetitor_Ranking";
        }
    }

    public interface ISWCompetitor
    {
        void Input_StartList(WSConnection Connection, object KeyValue,
            int AGroup, int AGroupOrder, string APriorResult, string AStartRemark);
        void Input_Result(WSConnection Connection, object KeyValue, string ART, string AResult,
            string AScore, string AResultRemark, object ARank, int ARankOrder,
            object AGroupRank, int AGroupRankOrder);
        void Input_Ranking(WSConnection Connection, object KeyValue,
            string AResult, object ARank, int ARankOrder, string ARemark);
    }

    public interface ISWCompetitorLocal
    {
        void Input_StartList(object KeyValue, int AGroup, int AGroupOrder, string APriorResult, string AStartRemark);
        void Input_Result(object KeyValue, string ART, string AResult, string AScore, string AResultRemark,
            object ARank, int ARankOrder, object AGroupRank, int AGroupRankOrder);
        void Input_Ranking(object KeyValue, string AResult, object ARank, int ARankOrder, string ARemark);
        /// <summary>
        /// Only the local interface has this member; it is keyed by competitor ID and order rather
        /// than by KeyValue.
        /// </summary>
        void Input_Section(int ACompetitorID, int AOrder, string AResult);
    }
}
