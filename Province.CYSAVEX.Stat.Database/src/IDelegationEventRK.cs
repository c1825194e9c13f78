/*
 * DelegationEventRKIntf implements this interface, running one named command per event ID for each
 * call.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Stat.Database
{
    public interface IDelegationEventRK 
    {
        void Calc(WSConnection Connection, int AEventID);
        void Clear(WSConnection Connection, int AEventID);
    }
}
