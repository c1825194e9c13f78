/*
 * Declares connectionless insert and update for a local delegation member. Each ID is carried with
 * its name, such as ADelegationID and ADelegationName.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// IDelegationMember表本地对象操作接口
    /// </summary>
    public interface IDelegationMemberLocal
    {
	void Insert(string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string ANationName, string AGrantDept, string AAddress, string ALink, int ADelegationID, string ADelegationName, int AMemberTypeID, string AMemberTypeName, string ADescription, object AIDPhoto, object APhoto);

	/// <summary>
	/// Update repeats every Insert field after a leading KeyValue, so each update must supply all
	/// fields, photos included.
	/// </summary>
	void Update(object KeyValue, string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string ANationName, string AGrantDept, string AAddress, string ALink, int ADelegationID, string ADelegationName, int AMemberTypeID, string AMemberTypeName, string ADescription, object AIDPhoto, object APhoto);
    }
}
