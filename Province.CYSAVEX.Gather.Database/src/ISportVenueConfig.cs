/*
 * Declares venue configurations per sport; Update changes order and name but takes no sport ID.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Gather.Database
{
    public interface ISportVenueConfig
    {
        int Insert(WSConnection Connection, int AOrder, string AName, int ASportID);

        void Update(WSConnection Connection, object KeyValue, int AOrder, string AName);

    }
}
