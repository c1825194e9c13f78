/*
 * Insert and Update without a connection argument, each taking a county name string after the
 * county ID and returning void.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.Medal.Database
{
    public interface ICountyBeforeLocal
    {
        void Insert(int AOrder, int ACountyID, String ACountyName, float AGold, float ASilver, float ABronze, float AScore, String ADescription);
        void Update(object KeyValue, int AOrder, int ACountyID, String ACountyName, float AGold, float ASilver, float ABronze, float AScore, String ADescription);
    }
}
