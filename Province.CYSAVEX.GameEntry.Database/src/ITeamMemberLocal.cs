/*
 * Declares connectionless insert and update for a local team member. Each ID for nation,
 * delegation, event and member type is carried beside its display name.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// ITeamMember表本地对象操作接口
    /// </summary>
    public interface ITeamMemberLocal
    {
	void Insert(string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string ANationName, string AGrantDept, string AAddress, string ALink, int ADelegationID, string ADelegationName, int AEventID, string AEventName, int AMemberTypeID, string AMemberTypeName, string ADescription, object AIDPhoto, object APhoto);

	/// <summary>
	/// Update takes KeyValue first and then every Insert field, photos included. There is no
	/// photo-free update here like the one IAthleteLocal has.
	/// </summary>
	void Update(object KeyValue, string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string ANationName, string AGrantDept, string AAddress, string ALink, int ADelegationID, string ADelegationName, int AEventID, string AEventName, int AMemberTypeID, string AMemberTypeName, string ADescription, object AIDPhoto, object APhoto);
    }
}
