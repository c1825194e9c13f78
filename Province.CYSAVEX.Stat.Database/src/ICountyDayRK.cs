/*
 * Declares how to recalculate or clear a county ranking for one schedule ID.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Stat.Database
{
    public interface ICountyDayRK 
    {
        void Calc(WSConnection Connection, int AScheduleID);
        void Clear(WSConnection Connection, int AScheduleID);
    }
}
