/*
 * Takes a venue configuration ID and a sport item ID on Insert; Update can change only the order.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Gather.Database
{
    public interface ISportItemConfig
    {
        int Insert(WSConnection Connection, int AOrder, int ASportVenueConfigID, int ASportItemID);

        void Update(WSConnection Connection, object KeyValue, int AOrder);

    }
}
