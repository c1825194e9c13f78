/*
 * Mirrors IMatchGroup without connection, schedule item ID or Clear.
 */
namespace Province.CYSAVEX.Gather.Database
{
    public interface IMatchGroupLocal
    {
        void Insert(int AOrder, string ARemark);

        void Update(object KeyValue, int AOrder, string ARemark);

    }
}
