/*
 * Connection-free Insert and Update taking a delegation ID and name; both return void, so Insert
 * gives back no value.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.Medal.Database
{
    public interface IDelegationBeforeLocal
    {
        void Insert(int AOrder, int ADelegationID, String ADelegationName, float AGold, float ASilver, float ABronze, float AScore, String ADescription);
        void Update(object KeyValue, int AOrder, int ADelegationID, String ADelegationName, float AGold, float ASilver, float ABronze, float AScore, String ADescription);
    }
}
