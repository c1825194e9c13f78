/*
 * Declares match groups per schedule item; Clear takes only the schedule item ID, not a row key.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Gather.Database
{
    public interface IMatchGroup
    {
        int Insert(WSConnection Connection, int AScheduleItemID, int AOrder, string ARemark);

        void Update(WSConnection Connection, object KeyValue, int AOrder, string ARemark);

        void Clear(WSConnection Connection, int AScheduleItemID);

    }
}
