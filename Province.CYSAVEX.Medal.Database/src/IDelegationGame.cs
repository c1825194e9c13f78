/*
 * Delegation counterpart of ICountyGame: Insert returns an int and Update takes a key value, but
 * no overload takes a game ID.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.Medal.Database
{
    public interface IDelegationGame
    {
        int Insert(WSConnection Connection, int AOrder, int ADelegationID, float AGold, float ASilver, float ABronze, float AScore, String ADescription);
        void Update(WSConnection Connection, object KeyValue, int AOrder, int ADelegationID, float AGold, float ASilver, float ABronze, float AScore, String ADescription);
    }
}
