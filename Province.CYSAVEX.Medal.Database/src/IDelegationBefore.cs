/*
 * Delegation counterpart of ICountyBefore keyed by delegation ID, with a single Insert that takes
 * no game ID.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.Medal.Database
{
    public interface IDelegationBefore
    {
        int Insert(WSConnection Connection, int AOrder, int ADelegationID, float AGold, float ASilver, float ABronze, float AScore, String ADescription);
        void Update(WSConnection Connection, object KeyValue, int AOrder, int ADelegationID, float AGold, float ASilver, float ABronze, float AScore, String ADescription);
    }
}
