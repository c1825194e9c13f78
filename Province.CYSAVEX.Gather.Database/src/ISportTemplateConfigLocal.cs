/*
 * Mirrors ISportTemplateConfig without a connection or venue configuration ID.
 */
namespace Province.CYSAVEX.Gather.Database
{
    public interface ISportTemplateConfigLocal
    {
        void Insert(int AOrder, int ASportTemplateID);

        void Update(object KeyValue, int AOrder);

    }
}
