/*
 * Declares insert and update of age groups with no connection, and neither call takes an event ID.
 */
using System;

namespace Province.CYSAVEX.GameManage.Database
{
    public interface IAgeGroupLocal
    {
        void Insert(int AOrder, string ACode, string AName, DateTime ABeginDate, DateTime AEndDate);

        void Update(object KeyValue, int AOrder, string ACode, string AName, DateTime ABeginDate, DateTime AEndDate);
    }
}
