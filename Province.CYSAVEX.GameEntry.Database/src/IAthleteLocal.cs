/*
 * Declares write operations for a local athlete record. None of them take a connection or return a
 * value, so Insert hands back no key. Each record carries foreign IDs beside their display names,
 * such as ANationID with ANationName.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// IAthleteLocal表对象操作接口
    /// </summary>
    public interface IAthleteLocal
    {
	/// <summary>
	/// ACountyID is typed object, unlike the other int IDs, so it can receive a value that is not
	/// an int. The photos are also typed object.
	/// </summary>
	void Insert(string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string ANationName, string AGrantDept, string AAddress, string ALink, int AHeight, int AWeight, object ACountyID, string ACountyName, string ARegCode, int ATechRank, int ABone, int ADelegationID, string ADelegationName, int AEventID, string AEventName, int ABib, string ADescription, object AIDPhoto, object APhoto);

	/// <summary>
	/// Takes the same fields as Insert, plus a leading KeyValue typed object.
	/// </summary>
	void Update(object KeyValue, string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string ANationName, string AGrantDept, string AAddress, string ALink, int AHeight, int AWeight, object ACountyID, string ACountyName, string ARegCode, int ATechRank, int ABone, int ADelegationID, string ADelegationName, int AEventID, string AEventName, int ABib, string ADescription, object AIDPhoto, object APhoto);

	/// <summary>
	/// Takes the same field list as Update but without AIDPhoto and APhoto, so callers can change
	/// other fields without passing photo data.
	/// </summary>
	void UpdateWithoutPhoto(object KeyValue, string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string ANationName, string AGrantDept, string AAddress, string ALink, int AHeight, int AWeight, object ACountyID, string ACountyName, string ARegCode, int ATechRank, int ABone, int ADelegationID, string ADelegationName, int AEventID, string AEventName, int ABib, string ADescription);

	/// <summary>
	/// Takes only KeyValue and ABib, for changing the bib number alone.
	/// </summary>
	void UpdateBib(object KeyValue, int ABib);
    }
}
