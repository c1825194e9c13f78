/*
 * Declares entry operations over a caller-supplied WSConnection. Insert and Import return an int.
 * Import also takes AApproveOperatorID and AState directly, while Insert takes the members as one
 * object. Import_Member adds members one at a time against an AEntryID, with AOrder and APosition.
 */
using Synelix.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// IEntry表对象操作接口
    /// </summary>
    public interface IEntry
    {
	int Insert(WSConnection Connection, string AName, int ADelegationID, int AEventItemID, string AResult, string ADescription, int AApplyOperatorID, object AMembers);

	/// <summary>
	/// Update cannot change ADelegationID or AEventItemID; in this interface only Insert and Import
	/// take them.
	/// </summary>
	void Update(WSConnection Connection, object KeyValue, string AName, string AResult, string ADescription, object AMembers);

	void ApplyRefer(WSConnection Connection, object KeyValue);

	void ApplyTakeBack(WSConnection Connection, object KeyValue);

	void AuditReceipt(WSConnection Connection, object KeyValue);

	void AuditUntread(WSConnection Connection, object KeyValue);

	void AuditPass(WSConnection Connection, object KeyValue);

	void AuditTakeBack(WSConnection Connection, object KeyValue);

	void ClearData(WSConnection Connection, object KeyValue);

	void Over(WSConnection Connection, object KeyValue);

	void UnOver(WSConnection Connection, object KeyValue);

	int Import(WSConnection Connection, string AName, int ADelegationID, int AEventItemID, string AResult, string ADescription, int AApplyOperatorID, int AApproveOperatorID, int AState);

	int Import_Member(WSConnection Connection, int AEntryID, int AOrder, int AAthleteID, string APosition);
    }
}
