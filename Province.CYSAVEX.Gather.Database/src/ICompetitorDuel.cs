/*
 * Declares duel operations over a WSConnection. Insert and Update carry a whole match with
 * separate side A and side B result, score, return, remark and competitor ID. UpdateScore changes
 * only the two float scores.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Gather.Database
{
    public interface ICompetitorDuel
    {
        /// <summary>
        /// Competitor IDs are object while scores are float; Insert returns an int.
        /// </summary>
        int Insert(WSConnection Connection, int AScheduleItemID, int ASection, int ARound, int AOrder, string AMatchName, string ATime, string APlace, string AResult, string ARemark, string AResultA, float AScoreA, int AReturnA, string ARemarkA, object ACompetitorAID, string AResultB, float AScoreB, int AReturnB, string ARemarkB, object ACompetitorBID);

        void Update(WSConnection Connection, object KeyValue, int ASection, int ARound, int AOrder, string AMatchName, string ATime, string APlace, string AResult, string ARemark, string AResultA, float AScoreA, int AReturnA, string ARemarkA, object ACompetitorAID, string AResultB, float AScoreB, int AReturnB, string ARemarkB, object ACompetitorBID);

        void UpdateScore(WSConnection Connection, object KeyValue, float AScoreA, float AScoreB);

    }
}
