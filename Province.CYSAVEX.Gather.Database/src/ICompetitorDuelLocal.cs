/*
 * Mirrors ICompetitorDuel without a connection or schedule item ID, and adds a display name beside
 * each side's competitor ID; Insert returns nothing here.
 */
namespace Province.CYSAVEX.Gather.Database
{
    public interface ICompetitorDuelLocal
    {
        void Insert(int ASection, int ARound, int AOrder, string AMatchName, string ATime, string APlace, string AResult, string ARemark, string AResultA, float AScoreA, int AReturnA, string ARemarkA, object ACompetitorAID, string ACompetitorAName, string AResultB, float AScoreB, int AReturnB, string ARemarkB, object ACompetitorBID, string ACompetitorBName);

        /// <summary>
        /// Takes the same arguments as Insert, with the row's KeyValue in front.
        /// </summary>
        void Update(object KeyValue, int ASection, int ARound, int AOrder, string AMatchName, string ATime, string APlace, string AResult, string ARemark, string AResultA, float AScoreA, int AReturnA, string ARemarkA, object ACompetitorAID, string ACompetitorAName, string AResultB, float AScoreB, int AReturnB, string ARemarkB, object ACompetitorBID, string ACompetitorBName);

    }
}
