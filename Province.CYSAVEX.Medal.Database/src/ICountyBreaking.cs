/*
 * Declares one calculation keyed by an event item ID and run over a given WSConnection.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Medal.Database
{
    public interface ICountyBreaking
    {
        void Calc_ByEventItemID(WSConnection Connection, int AEventItemID);
    }
}
