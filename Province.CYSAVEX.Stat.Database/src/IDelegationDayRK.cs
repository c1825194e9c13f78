/*
 * Declares how to recalculate or clear a delegation ranking for one schedule ID.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Stat.Database
{
    public interface IDelegationDayRK 
    {
        void Calc(WSConnection Connection, int AScheduleID);
        void Clear(WSConnection Connection, int AScheduleID);
    }
}
