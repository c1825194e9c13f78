/*
 * Declares ranking operations over a caller-supplied WSConnection. Insert and Update share one
 * field list, with Update adding a key, while Calc_ByEventItemID and InduceFromScheduleItemID each
 * work from a single event item or schedule item ID.
 */
using System;
using Synelix.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;
using Synelix.Enterprise;

namespace Province.CYSAVEX.GameResult.Database
{
	public interface IRanking
	{
		int Insert(WSConnection Connection,  int AEventItemID, int ADelegationID, string AName, DateTime ADate, string AResult, string ARemark, int AOrder, int ARank, object AMembers);
		void Update(WSConnection Connection, object KeyValue, int AEventItemID, int ADelegationID, string AName, DateTime ADate, string AResult, string ARemark, int AOrder, int ARank, object AMembers);
		void Calc_ByEventItemID(WSConnection Connection, int AEventItemID);
        void InduceFromScheduleItemID(WSConnection Connnection, int AScheduleItemID, int AMaxRanking);
	}

}
