/*
 * Declares how to recalculate or clear a county ranking, either with no ID or for one game ID.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Stat.Database
{
    public interface ICountyBeforeRK 
    {
        void Calc(WSConnection Connection);
        void Calc(WSConnection Connection, int AGameID);
        void Clear(WSConnection Connection);
        void Clear(WSConnection Connection, int AGameID);
    }
}
