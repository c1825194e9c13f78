/*
 * Declares connectionless insert and update for a local protocol record. Unlike IProtocol, it also
 * carries the delegation, the athlete's name, gender and code, and the event alongside their IDs.
 */
using Synelix.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// IProtocol表本地对象操作接口
    /// </summary>
    public interface IProtocolLocal
    {
	void Insert(int ADelegationID, string ADelegationName, int AAthleteID, string AName, int AGender, string ACode, int AEventID, string AEventName, int AOtherDelegationID, string AOtherDelegationName, int AProperty, string ARemark);

	void Update(object KeyValue, int ADelegationID, string ADelegationName, int AAthleteID, string AName, int AGender, string ACode, int AEventID, string AEventName, int AOtherDelegationID, string AOtherDelegationName, int AProperty, string ARemark);
    }
}
