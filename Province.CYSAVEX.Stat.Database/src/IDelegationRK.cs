/*
 * Declares how to recalculate or clear the delegation ranking, with no argument or for one game
 * ID.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Stat.Database
{
    public interface IDelegationRK
    {
        void Calc(WSConnection Connection);
        void Calc(WSConnection Connection, int AGameID);
        void Clear(WSConnection Connection);
        void Clear(WSConnection Connection, int AGameID);
    }
}
