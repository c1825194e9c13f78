/*
 * Declares connection-based insert and update of age groups; only Insert takes an event ID, so
 * Update cannot change it.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.GameManage.Database
{
	public interface IAgeGroup
	{
		Int32 Insert(WSConnection Connection, Int32 AOrder, String ACode, String AName, Int32 AEventID, DateTime ABeginDate, DateTime AEndDate);
		void Update(WSConnection Connection, Object KeyValue, Int32 AOrder, String ACode, String AName, DateTime ABeginDate, DateTime AEndDate);
	}
}
