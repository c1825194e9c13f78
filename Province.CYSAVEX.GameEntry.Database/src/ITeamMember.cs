/*
 * Declares team member operations over a caller-supplied WSConnection. Insert returns an int and
 * has no AGameID overload. Each record ties a person to both ADelegationID and AEventID.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// ITeamMember表对象操作接口
    /// </summary>
    public interface ITeamMember
    {
	/// <summary>
	/// AApplyOperatorID is passed only here; Update has no operator parameter.
	/// </summary>
	int Insert(WSConnection Connection, string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string AGrantDept, string AAddress, string ALink, int ADelegationID, int AEventID, int AMemberTypeID, string ADescription, int AApplyOperatorID, object AIDPhoto, object APhoto);

	void Update(WSConnection Connection, object KeyValue, string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string AGrantDept, string AAddress, string ALink, int ADelegationID, int AEventID, int AMemberTypeID, string ADescription, object AIDPhoto, object APhoto);

	/// <summary>
	/// AppyRefer and every state method after it take only the connection and KeyValue.
	/// </summary>
	void AppyRefer(WSConnection Connection, object KeyValue);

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
