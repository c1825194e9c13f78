/*
 * Declares delegation member operations. Every one of them takes a WSConnection supplied by the
 * caller, so a sequence of calls can share one connection. Both Insert overloads return an int,
 * while updates and state changes return nothing. Unlike IDelegationMemberLocal, it stores only
 * IDs, not display names, and records the applying operator through AApplyOperatorID.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// IDelegationMember表对象操作接口
    /// </summary>
    public interface IDelegationMember
    {
	int Insert(WSConnection Connection, string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string AGrantDept, string AAddress, string ALink, int ADelegationID, int AMemberTypeID, string ADescription, int AApplyOperatorID, object AIDPhoto, object APhoto);

	/// <summary>
	/// This overload adds AGameID. The other overload takes no game ID.
	/// </summary>
	int Insert(WSConnection Connection, int AGameID, string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string AGrantDept, string AAddress, string ALink, int ADelegationID, int AMemberTypeID, string ADescription, int AApplyOperatorID, object AIDPhoto, object APhoto);

	/// <summary>
	/// Update has no AApplyOperatorID, so only Insert sets the applying operator.
	/// </summary>
	void Update(WSConnection Connection, object KeyValue, string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string AGrantDept, string AAddress, string ALink, int ADelegationID, int AMemberTypeID, string ADescription, object AIDPhoto, object APhoto);

	/// <summary>
	/// ApplyRefer and every state method after it take only the connection and KeyValue.
	/// </summary>
	void ApplyRefer(WSConnection Connection, object KeyValue);

	void ApplyTakeBack(WSConnection Connection, object KeyValue);

	void AuditReceipt(WSConnection Connection, object KeyValue);

	void AuditUntread(WSConnection Connection, object KeyValue);

	void AuditPass(WSConnection Connection, object KeyValue);

	void AuditTakeBack(WSConnection Connection, object KeyValue);

	void ClearData(WSConnection Connection, object KeyValue);

	void Over(WSConnection Connection, object KeyValue);

	void UnOver(WSConnection Connection, object KeyValue);
    }
}
