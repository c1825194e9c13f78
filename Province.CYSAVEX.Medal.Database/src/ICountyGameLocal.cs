/*
 * Connection-free Insert and Update for county results that, unlike ICountyGame, also take the
 * county name and return nothing.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.Medal.Database
{
    public interface ICountyGameLocal
    {
        void Insert(int AOrder, int ACountyID, String ACountyName, float AGold, float ASilver, float ABronze, float AScore, String ADescription);
        void Update(object KeyValue, int AOrder, int ACountyID, String ACountyName, float AGold, float ASilver, float ABronze, float AScore, String ADescription);
    }
}
