/*
 * Declares a single calculation keyed by event item ID and run through a WSConnection.
 */
using System.Data.OleDb;
using Synelix.Database;

namespace Province.CYSAVEX.Medal.Database
{
    public interface IDelegationRanking
    {
        void Calc_ByEventItemID(WSConnection Connection, int AEventItemID);
    }
}
