/*
 * Takes a venue configuration ID and a sport template ID on Insert; Update can change only the
 * order.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Gather.Database
{
    public interface ISportTemplateConfig
    {
        int Insert(WSConnection Connection, int AOrder, int ASportVenueConfigID, int ASportTemplateID);

        void Update(WSConnection Connection, object KeyValue, int AOrder);

    }
}
