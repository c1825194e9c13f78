/*
 * Mirrors ISportItemConfig without a connection or venue configuration ID.
 */
namespace Province.CYSAVEX.Gather.Database
{
    public interface ISportItemConfigLocal
    {
        void Insert(int AOrder, int ASportItemID);

        void Update(object KeyValue, int AOrder);

    }
}
