/*
 * Declares connection-based Insert and Update calls whose signatures match ICountyGame's, so
 * CountyGameIntf's versions show the same shape.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.Medal.Database
{
    public interface ICountyBefore
    {
        int Insert(WSConnection Connection, int AOrder, int ACountyID, float AGold, float ASilver, float ABronze, float AScore, String ADescription);
        /// <summary>
        /// Differs from the first Insert only by the leading game ID argument.
        /// </summary>
        int Insert(WSConnection Connection, int AGameID, int AOrder, int ACountyID, float AGold, float ASilver, float ABronze, float AScore, String ADescription);
        void Update(WSConnection Connection, object KeyValue, int AOrder, int ACountyID, float AGold, float ASilver, float ABronze, float AScore, String ADescription);
    }
}
