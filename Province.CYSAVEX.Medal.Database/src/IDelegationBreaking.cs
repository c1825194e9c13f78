/*
 * Declares one calculation for a single event item ID, carried out over the given WSConnection.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Medal.Database
{
    public interface IDelegationBreaking
    {
        void Calc_ByEventItemID(WSConnection Connection, int AEventItemID);
    }
}
