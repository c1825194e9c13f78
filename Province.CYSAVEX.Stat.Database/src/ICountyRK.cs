/*
 * Declares how to recalculate or clear the county ranking, with no argument or for one game ID.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Stat.Database
{
    public interface ICountyRK
    {
        void Calc(WSConnection Connection);
        void Calc(WSConnection Connection, int AGameID);
        void Clear(WSConnection Connection);
        void Clear(WSConnection Connection, int AGameID);
    }
}
