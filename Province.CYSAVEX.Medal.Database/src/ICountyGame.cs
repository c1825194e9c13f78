/*
 * Implemented by CountyGameIntf: two Insert overloads return an int, one with a leading game ID,
 * and Update takes a key value instead.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.Medal.Database
{
    public interface ICountyGame
    {
        int Insert(WSConnection Connection, int AOrder, int ACountyID, float AGold, float ASilver, float ABronze, float AScore, String ADescription);
        int Insert(WSConnection Connection, int AGameID, int AOrder, int ACountyID, float AGold, float ASilver, float ABronze, float AScore, String ADescription);
        void Update(WSConnection Connection, object KeyValue, int AOrder, int ACountyID, float AGold, float ASilver, float ABronze, float AScore, String ADescription);
    }
}
