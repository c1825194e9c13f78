/*
 * Mirrors ISportVenueConfig without a connection or sport ID.
 */
namespace Province.CYSAVEX.Gather.Database
{
    public interface ISportVenueConfigLocal
    {
        void Insert(int AOrder, string AName);

        void Update(object KeyValue, int AOrder, string AName);

    }
}
