/*
 * Mirrors the connection-based ranking contract without a connection parameter. Insert returns
 * nothing here, and each ID (event, age group, event item, delegation) travels with its display
 * name.
 */
using System;
using System.Data;
using Synelix.Database;

namespace Province.CYSAVEX.GameResult.Database
{
	public interface IRankingLocal
	{
		/// <summary>
		/// Members are a DataTable here, unlike the untyped object in the connection-based
		/// contract.
		/// </summary>
		void Insert(int AEventID, string AEventName, int AAgeGroupID, string AAgeGroupName, int AEventItemID, string AEventItemName, int ADelegationID, string ADelegationName, string AName, System.DateTime ADate, string AResult, string ARemark, int AOrder, int ARank, System.Data.DataTable AMembers);
		void Update(object KeyValue, int AEventID, string AEventName, int AAgeGroupID, string AAgeGroupName, int AEventItemID, string AEventItemName, int ADelegationID, string ADelegationName, string AName, System.DateTime ADate, string AResult, string ARemark, int AOrder, int ARank, System.Data.DataTable AMembers);
	}
}
