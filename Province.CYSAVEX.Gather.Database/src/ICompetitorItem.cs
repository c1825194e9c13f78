/*
 * Declares competitor item rows over a WSConnection, mostly addressed by KeyValue. Input instead
 * takes a competitor ID and order, and rank and difference values in the partial updates are
 * object.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Gather.Database
{
    public interface ICompetitorItem
    {
        int Insert(WSConnection Connection, int ACompetitorID, int AOrder, int APosition, string AResult, string ADIFF, object ARank, int ARankOrder);

        void Update(WSConnection Connection, object KeyValue, int ACompetitorID, int AOrder, int APosition, string AResult, string ADIFF, object ARank, int ARankOrder);

        void Input(WSConnection Connection, int ACompetitorID, int AOrder, string AResult);

        void UpdateDIFF(WSConnection Connection, object KeyValue, object ADIFF);

        void UpdateRank(WSConnection Connection, object KeyValue, object ARank, int ARankOrder);

    }
}
