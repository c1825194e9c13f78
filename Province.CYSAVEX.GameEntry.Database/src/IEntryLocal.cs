/*
 * Declares connectionless insert and update for a local entry. Members are passed as a DataTable
 * rather than the object that IEntry uses.
 */
using System.Data;
using Synelix.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// IEntry表本地对象操作接口
    /// </summary>
    public interface IEntryLocal
    {
	void Insert(string AName, int ADelegationID, string ADelegationName, int AEventID, string AEventName, int AAgeGroupID, string AAgeGroupName, int AEventItemID, string AEventItemName, string AResult, string ADescription, DataTable AMembers);

	void Update(object KeyValue, string AName, string AResult, string ADescription, DataTable AMembers);
    }
}
