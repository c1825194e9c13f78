/*
 * Mirrors the connection-based breaking contract but takes no connection parameter, and both
 * methods return nothing. Each ID parameter (event, age group, event item, delegation and record
 * type) is paired with its display name.
 */
using System;
using System.Data;
using Synelix.Database;

namespace Province.CYSAVEX.GameResult.Database
{
	public interface IBreakingLocal
	{
		/// <summary>
		/// Members arrive as a DataTable rather than as the untyped object the connection-based
		/// Insert takes. Update repeats this exact list after the key value.
		/// </summary>
		void Insert(int AEventID, string AEventName, int AAgeGroupID, string AAgeGroupName, int AEventItemID, string AEventItemName, int ADelegationID, string ADelegationName, string AName, System.DateTime ADate, string AResult, int AOrder, int ARecordTypeID, string ARecordTypeName, string ARecordName, int AProperty, string AOldResult, string AKeeper, float AScore, float AGold, float ASilver, float ABronze, int AFlag, string ARemark, System.Data.DataTable AMembers);
		void Update(object KeyValue, int AEventID, string AEventName, int AAgeGroupID, string AAgeGroupName, int AEventItemID, string AEventItemName, int ADelegationID, string ADelegationName, string AName, System.DateTime ADate, string AResult, int AOrder, int ARecordTypeID, string ARecordTypeName, string ARecordName, int AProperty, string AOldResult, string AKeeper, float AScore, float AGold, float ASilver, float ABronze, int AFlag, string ARemark, System.Data.DataTable AMembers);
	}
}
