/*
 * Declares how to recalculate or clear a county ranking for one event ID.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Stat.Database
{
    public interface ICountyEventRK 
    {
        void Calc(WSConnection Connection, int AEventID);
        void Clear(WSConnection Connection, int AEventID);
    }
}
