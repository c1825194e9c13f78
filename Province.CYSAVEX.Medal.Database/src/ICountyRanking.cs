/*
 * Declares one calculation run on a WSConnection for a single event item ID.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Medal.Database
{
    public interface ICountyRanking
    {
        void Calc_ByEventItemID(WSConnection Connection, int AEventItemID);
    }
}
