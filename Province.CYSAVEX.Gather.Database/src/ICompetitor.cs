/*
 * Declares competitor operations that each take a WSConnection first: creating rows, filling in
 * results, ranks, differences, grouping and promotion, and clearing calculated data. Insert,
 * Entry, Induct and Import take a schedule item ID, while the others address a row by an object
 * KeyValue.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Gather.Database
{
    public interface ICompetitor
    {
        /// <summary>
        /// Insert and Import return an int; every other member returns nothing.
        /// </summary>
        int Insert(WSConnection Connection, int AScheduleItemID, int ADelegationID, string AName, string APriorResult, object AMemberList);
        
        void Entry(WSConnection Connection, int AScheduleItemID, int AEntryID);

        void Induct(WSConnection Connection, int AScheduleItemID, int ASourceCompetitorID, string APriorResult);

        void Update(WSConnection Connection, object KeyValue, int ADelegationID, string AName, string APriorResult, object AMemberList);

        /// <summary>
        /// ARank and AGroupRank are object while their order arguments are int; these are the two
        /// rank columns that CompetitorInfo reads with a null check.
        /// </summary>
        void Input(WSConnection Connection, object KeyValue, string AResult, string AScore, string ATotal, object ARank, int ARankOrder, string AStartRemark, string AResultRemark, string ARemark, string AReturn, object AGroupRank, int AGroupRankOrder, string AGroupRemark, string AGroupReturn);

        void Ranking(WSConnection Connection, object KeyValue, object ARank, int ARankOrder, object AGroupRank, int AGroupRankOrder);

        void DIFF(WSConnection Connection, object KeyValue, string AResultDIFF, string AScoreDIFF, string ATotalDIFF, string AGroupResultDIFF, string AGroupScoreDIFF, string AGroupTotalDIFF);

        void Arranage(WSConnection Connection, object KeyValue, int AGroup, int AGroupOrder);

        void UpdateScore(WSConnection Connection, object KeyValue, string AScore);

        void UpdateTotal(WSConnection Connection, object KeyValue, string ATotal);

        void Promotioning(WSConnection Connection, object KeyValue, string APromotion);

        void ClearCalcData(WSConnection Connection, object KeyValue);

        /// <summary>
        /// Import takes results, ranks and groups in one call, with ranks as plain int and one
        /// difference string per level instead of three.
        /// </summary>
        int Import(WSConnection Connection, int AScheduleItemID, int ADelegationID, string AName, string APriorResult, string AResult, int ARank, int ARankOrder, string ADIFF, string ARemark, int AGroup, int AGroupOrder, int AGroupRank, int AGroupRankOrder, string AGroupDIFF, string AGroupRemark);
    }
}
