/*
 * Declares write and recalculation operations for breaking entries that run over a caller-supplied
 * WSConnection. Insert and Update take the same field list, with Update adding a key value first,
 * while Calc_ByBreakingID works from that key value alone.
 */
using System;
using Synelix.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;
using Synelix.Enterprise;

namespace Province.CYSAVEX.GameResult.Database
{
	public interface IBreaking
	{
		/// <summary>
		/// Unlike Update, Insert returns an int. Members are passed untyped as object, so their
		/// shape is left to each implementation.
		/// </summary>
		int Insert(WSConnection Connection,  int AEventItemID, int ADelegationID, string AName, DateTime ADate, string AResult, int AOrder, int ARecordTypeID, string ARecordName, int AProperty, string AOldResult, string AKeeper, float AScore, float AGold, float ASilver, float ABronze, int AFlag, string ARemark, object AMember);
		void Update(WSConnection Connection, object KeyValue, int AEventItemID, int ADelegationID, string AName, DateTime ADate, string AResult, int AOrder, int ARecordTypeID, string ARecordName, int AProperty, string AOldResult, string AKeeper, float AScore, float AGold, float ASilver, float ABronze, int AFlag, string ARemark, object AMember);
		void Calc_ByBreakingID(WSConnection Connection, object KeyValue);
	}

}
