/*
 * Declares protocol record operations over a caller-supplied WSConnection. Both Insert overloads
 * return an int, and the second adds AGameID.
 */
using Synelix.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// IProtocol表对象操作接口
    /// </summary>
    public interface IProtocol
    {
	int Insert(WSConnection Connection, int AAthleteID, int AOtherDelegationID, int AProperty, string ARemark);

	int Insert(WSConnection Connection, int AGameID, int AAthleteID, int AOtherDelegationID, int AProperty, string ARemark);

	void Update(WSConnection Connection, object KeyValue, int AAthleteID, int AOtherDelegationID, int AProperty, string ARemark);
    }
}
