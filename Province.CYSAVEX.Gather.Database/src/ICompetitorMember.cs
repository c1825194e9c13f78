/*
 * Declares competitor member rows over a WSConnection; only Insert takes the competitor ID, and it
 * returns an int.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Gather.Database
{
    public interface ICompetitorMember
    {
        int Insert(WSConnection Connection, int ACompetitorID, int AOrder, string APosition, int AAthleteID);

        void Update(WSConnection Connection, object KeyValue, int AOrder, string APosition, int AAthleteID);

    }
}
