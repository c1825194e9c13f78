/*
 * Maps a delegation ranking table that stores, per delegation, gold, silver, bronze and score
 * totals plus a rank and tie-break order for each of three ranking kinds. DoCreate registers every
 * column descriptor and the table properties; the query builders then read each descriptor's
 * FieldName, so they depend on DoCreate having run first. GetCommandText picks one of three
 * ranking queries by kind, and each has an overload that limits rows to one game.
 * GetCommandText_ByStat builds the per-delegation sums from the medal tables. Calc and Clear hand
 * named commands to the inherited Execute, with an optional game id.
 */
using System;
using Synelix.Database;
using static Synelix.Database.Provider;
using Synelix.Framework;

namespace Province.CYSAVEX.Stat.Database
{
	#region 接口

	/// <summary>
	/// 实体接口：代表团赛前排行榜
	/// </summary>
	public partial interface IDelegationBeforeRK
	{
		/// <summary>
		/// Each member exposes a column descriptor rather than a value. Callers read FieldName from
		/// it to build SQL, so no column name has to be typed as a literal elsewhere.
		/// </summary>
		FieldParam DelegationID { get; }
		FieldParam DelegationName { get; }
		FieldParam GoldRank { get; }
		FieldParam GoldOrder { get; }
		FieldParam MedalRank { get; }
		FieldParam MedalOrder { get; }
		FieldParam ScoreRank { get; }
		FieldParam ScoreOrder { get; }
		FieldParam Gold { get; }
		FieldParam Silver { get; }
		FieldParam Bronze { get; }
		FieldParam Medal { get; }
		FieldParam Score { get; }
		FieldParam Rank { get; }
	}

	#endregion 接口

	#region 实现

	/// <summary>
	/// 实体接口实现：代表团赛前排行榜
	/// </summary>
	public class DelegationBeforeRKIntf : TableIntf, IDelegationBeforeRK
	{
		#region 属性变量

		/// <summary>
		/// These stay null until DoCreate assigns them, and the properties below return them
		/// unchanged. Any query builder called before DoCreate would therefore throw a
		/// NullReferenceException on the first .FieldName access.
		/// </summary>
		private FieldParam FDelegationID;
		private FieldParam FDelegationName, FGoldRank, FGoldOrder, FMedalRank, FMedalOrder, FScoreRank, FScoreOrder;
		private FieldParam FGold, FSilver, FBronze, FMedal, FScore, FRank;

		#endregion 属性变量

		#region 属性构造

		public FieldParam DelegationID { get { return FDelegationID; } }
		public FieldParam DelegationName { get { return FDelegationName; } }
		public FieldParam GoldRank { get { return FGoldRank; } }
		public FieldParam GoldOrder { get { return FGoldOrder; } }
		public FieldParam MedalRank { get { return FMedalRank; } }
		public FieldParam MedalOrder { get { return FMedalOrder; } }
		public FieldParam ScoreRank { get { return FScoreRank; } }
		public FieldParam ScoreOrder { get { return FScoreOrder; } }
		public FieldParam Gold { get { return FGold; } }
		public FieldParam Silver { get { return FSilver; } }
		public FieldParam Bronze { get { return FBronze; } }
		public FieldParam Medal { get { return FMedal; } }
		public FieldParam Score { get { return FScore; } }
		public FieldParam Rank { get { return FRank; } }

		#endregion 属性构造

		#region 类方法


		/// <summary>
		/// The base setup runs first, and then each column is added through FieldParams. Rank is
		/// registered like any other column, but the query builders use it only as the output alias
		/// for whichever rank column the chosen kind selects. Medal is registered too, yet the
		/// ranking queries compute it as Gold + Silver + Bronze instead of reading the stored
		/// column.
		/// </summary>
		protected override void DoCreate()
		{
			base.DoCreate();

			FDelegationID = FieldParams.Add("F_DelegationID", typeof(Int32));
			FDelegationName = FieldParams.Add("F_DelegationName", typeof(String), 0, "代表团", 40);
			FRank = FieldParams.Add("F_Rank", typeof(Int32), 3, "名次", 3);
			FGoldRank = FieldParams.Add("F_GoldRank", typeof(Int32), 3, "金牌名次", 3);
			FGoldOrder = FieldParams.Add("F_GoldOrder", typeof(Int32));
			FMedalRank = FieldParams.Add("F_MedalRank", typeof(Int32), 3, "奖牌名次", 3);
			FMedalOrder = FieldParams.Add("F_MedalOrder", typeof(Int32));
			FScoreRank = FieldParams.Add("F_ScoreRank", typeof(Int32), 3, "积分名次", 3);
			FScoreOrder = FieldParams.Add("F_ScoreOrder", typeof(Int32));
			// The medal and score columns are Single values with a "0.00" format string, so
			// fractional totals can be stored and are formatted to two decimals, unlike the Int32
			// rank and order columns.
			FGold = FieldParams.Add("F_Gold", typeof(Single), 0, "金牌", 4, "0.00");
			FSilver = FieldParams.Add("F_Silver", typeof(Single), 0, "银牌", 4, "0.00");
			FBronze = FieldParams.Add("F_Bronze", typeof(Single), 0, "铜牌", 4, "0.00");
			FMedal = FieldParams.Add("F_Medal", typeof(Single), 0, "奖牌", 4, "0.00");
			FScore = FieldParams.Add("F_Score", typeof(Single), 0, "积分", 4, "0.00");

			// TableName set here is what the query builders put in their from clause as alias a.
			// Changing it renames the source table for every ranking query.
			TableProps.TableName = "T_DelegationBeforeRK";
			TableProps.DisplayName = "代表团赛前排行榜";
			TableProps.GrantCode = GameStatIntf.GrantCode.DelegationBeforeRK;
		}

		/// <summary>
		/// 获取当前的总排名
		/// </summary>
		public string GetCommandText(DataType pt, Game.Foundation.Database.MedalRKType.DataType mt)
		{
			// Dispatches on the ranking kind and forwards pt unchanged. Any value other than Gold,
			// Medal or Score falls through to the gold ranking, so an unexpected kind still
			// returns a valid query rather than failing.
			switch (mt)
			{
				case Game.Foundation.Database.MedalRKType.DataType.Gold:
					return GetCommandText_Gold(pt);
				case Game.Foundation.Database.MedalRKType.DataType.Medal:
					return GetCommandText_Medal(pt);
				case Game.Foundation.Database.MedalRKType.DataType.Score:
					return GetCommandText_Score(pt);
				default:
					return GetCommandText_Gold(pt);
			}
		}

		/// <summary>
		/// 获取当前的总排名
		/// </summary>
		public string GetCommandText(DataType pt, Game.Foundation.Database.MedalRKType.DataType mt, int AGameID)
		{
			// Same dispatch as the overload above, but every branch, the default included, passes
			// AGameID through so the chosen query is restricted to that game.
			switch (mt)
			{
				case Game.Foundation.Database.MedalRKType.DataType.Gold:
					return GetCommandText_Gold(pt, AGameID);
				case Game.Foundation.Database.MedalRKType.DataType.Medal:
					return GetCommandText_Medal(pt, AGameID);
				case Game.Foundation.Database.MedalRKType.DataType.Score:
					return GetCommandText_Score(pt, AGameID);
				default:
					return GetCommandText_Gold(pt, AGameID);
			}
		}

		/// <summary>
		/// 按金牌总数获取当前的总排名
		/// </summary>
		public string GetCommandText_Gold(DataType pt)
		{
			// Joins this table (a) to the delegation table (b) through a comma join on the
			// delegation id. A row whose delegation id has no match in b is therefore left out of
			// the result. GoldRank is returned under the Rank name, and Medal is computed on the
			// fly: gold 2, silver 1, bronze 3 gives Medal 6. MedalRank and ScoreRank are also
			// returned so callers can show the other two standings. Rows sort by GoldRank, and
			// GoldOrder breaks ties between delegations that share a rank.
			return @" select  a." + DelegationID.FieldName +
						@"
       , b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ShortName.FieldName + @" as " + DelegationName.FieldName +
						@"
       , a." + GoldRank.FieldName + @" as " + Rank.FieldName +
						@"
       , a." + Gold.FieldName +
						@"
       , a." + Silver.FieldName +
						@"
       , a." + Bronze.FieldName +
						@"
       , (a." + Gold.FieldName + @" + a." + Silver.FieldName + @" + a." + Bronze.FieldName + @") as " + Medal.FieldName +
						@"
       , a." + Score.FieldName +
						@"
       , a." + MedalRank.FieldName +
						@"
       , a." + ScoreRank.FieldName + @"
 from      " + TableName + @" a          , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.TableName + @" b 
 where   a." + DelegationID.FieldName + @" = b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName +
						@"
 order by a." + GoldRank.FieldName +
						@"
        , a." + GoldOrder.FieldName;
		}

		/// <summary>
		/// 按金牌总数获取当前的总排名
		/// </summary>
		public string GetCommandText_Gold(DataType pt, int AGameID)
		{
			// Identical to the unfiltered gold query except for the extra condition on b's game
			// id. AGameID is concatenated as integer text, so 5 produces "= 5" with no quotes or
			// parameter.
			return @" select  a." + DelegationID.FieldName +
						@"
       , b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ShortName.FieldName + @" as " + DelegationName.FieldName +
						@"
       , a." + GoldRank.FieldName + @" as " + Rank.FieldName +
						@"
       , a." + Gold.FieldName +
						@"
       , a." + Silver.FieldName +
						@"
       , a." + Bronze.FieldName +
						@"
       , (a." + Gold.FieldName + @" + a." + Silver.FieldName + @" + a." + Bronze.FieldName + @") as " + Medal.FieldName +
						@"
       , a." + Score.FieldName +
						@"
       , a." + MedalRank.FieldName +
						@"
       , a." + ScoreRank.FieldName + @"
 from      " + TableName + @" a          , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.TableName + @" b 
 where   a." + DelegationID.FieldName + @" = b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName +
						@"
     and b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GameID.FieldName + @" = " + AGameID +
						@"
 order by a." + GoldRank.FieldName +
						@"
        , a." + GoldOrder.FieldName;
		}

		/// <summary>
		/// 按奖牌总数获取当前的总排名
		/// </summary>
		public string GetCommandText_Medal(DataType pt)
		{
			// Mirrors the gold query but returns MedalRank as Rank and sorts by MedalRank, then
			// MedalOrder. GoldRank replaces MedalRank in the extra columns, so the result still
			// carries all three ranks. The column list and aliases must stay in step with the gold
			// and score variants, because callers switch among them by kind.
			return @" select  a." + DelegationID.FieldName +
						@"
       , b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ShortName.FieldName + @" as " + DelegationName.FieldName +
						@"
       , a." + MedalRank.FieldName + @" as " + Rank.FieldName +
						@"
       , a." + Gold.FieldName +
						@"
       , a." + Silver.FieldName +
						@"
       , a." + Bronze.FieldName +
						@"
       , (a." + Gold.FieldName + @" + a." + Silver.FieldName + @" + a." + Bronze.FieldName + @") as " + Medal.FieldName +
						@"
       , a." + Score.FieldName +
						@"
       , a." + GoldRank.FieldName +
						@"
       , a." + ScoreRank.FieldName + @"
 from      " + TableName + @" a          , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.TableName + @" b 
 where   a." + DelegationID.FieldName + @" = b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName +
						@"
 order by a." + MedalRank.FieldName +
						@"
        , a." + MedalOrder.FieldName;
		}

		/// <summary>
		/// 按奖牌总数获取当前的总排名
		/// </summary>
		public string GetCommandText_Medal(DataType pt, int AGameID)
		{
			// Medal ranking restricted to one game through b's game id, using the same integer
			// concatenation as the gold overload.
			return @" select  a." + DelegationID.FieldName +
						@"
       , b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ShortName.FieldName + @" as " + DelegationName.FieldName +
						@"
       , a." + MedalRank.FieldName + @" as " + Rank.FieldName +
						@"
       , a." + Gold.FieldName +
						@"
       , a." + Silver.FieldName +
						@"
       , a." + Bronze.FieldName +
						@"
       , (a." + Gold.FieldName + @" + a." + Silver.FieldName + @" + a." + Bronze.FieldName + @") as " + Medal.FieldName +
						@"
       , a." + Score.FieldName +
						@"
       , a." + GoldRank.FieldName +
						@"
       , a." + ScoreRank.FieldName + @"
 from      " + TableName + @" a          , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.TableName + @" b 
 where   a." + DelegationID.FieldName + @" = b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName +
						@"
     and b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GameID.FieldName + @" = " + AGameID +
						@"
 order by a." + MedalRank.FieldName +
						@"
        , a." + MedalOrder.FieldName;
		}

		/// <summary>
		/// 按积分总数获取当前的总排名
		/// </summary>
		public string GetCommandText_Score(DataType pt)
		{
			// Score variant: ScoreRank becomes Rank, GoldRank and MedalRank are returned as
			// extras, and rows sort by ScoreRank, then ScoreOrder. Medal is still computed from
			// the three medal columns, even though it plays no part in the ordering.
			return @" select  a." + DelegationID.FieldName +
						@"
       , b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ShortName.FieldName + @" as " + DelegationName.FieldName +
						@"
       , a." + ScoreRank.FieldName + @" as " + Rank.FieldName +
						@"
       , a." + Gold.FieldName +
						@"
       , a." + Silver.FieldName +
						@"
       , a." + Bronze.FieldName +
						@"
       , (a." + Gold.FieldName + @" + a." + Silver.FieldName + @" + a." + Bronze.FieldName + @") as " + Medal.FieldName +
						@"
       , a." + Score.FieldName +
						@"
       , a." + GoldRank.FieldName +
						@"
       , a." + MedalRank.FieldName + @"
 from      " + TableName + @" a          , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.TableName + @" b 
 where   a." + DelegationID.FieldName + @" = b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName +
						@"
 order by a." + ScoreRank.FieldName +
						@"
        , a." + ScoreOrder.FieldName;
		}

		/// <summary>
		/// 按积分总数获取当前的总排名
		/// </summary>
		public string GetCommandText_Score(DataType pt, int AGameID)
		{
			// Score ranking limited to delegations whose b row has the given game id. Apart from
			// that filter, it matches the unfiltered score query line for line.
			return @" select  a." + DelegationID.FieldName +
						@"
       , b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ShortName.FieldName + @" as " + DelegationName.FieldName +
						@"
       , a." + ScoreRank.FieldName + @" as " + Rank.FieldName +
						@"
       , a." + Gold.FieldName +
						@"
       , a." + Silver.FieldName +
						@"
       , a." + Bronze.FieldName +
						@"
       , (a." + Gold.FieldName + @" + a." + Silver.FieldName + @" + a." + Bronze.FieldName + @") as " + Medal.FieldName +
						@"
       , a." + Score.FieldName +
						@"
       , a." + GoldRank.FieldName +
						@"
       , a." + MedalRank.FieldName + @"
 from      " + TableName + @" a          , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.TableName + @" b 
 where   a." + DelegationID.FieldName + @" = b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName +
						@"
     and b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GameID.FieldName + @" = " + AGameID +
						@"
 order by a." + ScoreRank.FieldName +
						@"
        , a." + ScoreOrder.FieldName;
		}

		/// <summary>
		/// 获取统计背景数据
		/// </summary>
		public string GetCommandText_ByStat()
		{
			// Starts from the delegation table rather than this one, so every delegation row
			// yields one output row. Each total comes from a correlated subquery that sums the
			// medal table's rows for that delegation. Under standard SQL, a delegation with no
			// matching rows gets NULL rather than 0 in those columns. The outputs are aliased to
			// this table's own field names so the result lines up with its columns. Rows sort by
			// the delegation table's Order column, and no Medal, rank or order values are produced
			// here.
			return @" select a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName + @" as " + DelegationID.FieldName +
						@"
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.Gold.FieldName + @") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.DelegationID.FieldName + @" =  a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName +
						@"
          ) as " + Gold.FieldName +
						@"
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.Silver.FieldName + @") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.DelegationID.FieldName + @" =  a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName +
						@"
          ) as " + Silver.FieldName +
						@"
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.Bronze.FieldName + @") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.DelegationID.FieldName + @" =  a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName +
						@"
          ) as " + Bronze.FieldName +
						@"
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.Score.FieldName + @") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.DelegationID.FieldName + @" =  a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName +
						@"
          ) as " + Score.FieldName +
						@"
 from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.TableName + @" a 
 order by a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.Order.FieldName +
						"";
		}

		/// <summary>
		/// 获取统计背景数据
		/// </summary>
		public string GetCommandText_ByStat(int AGameID)
		{
			// Same four correlated sums, but the outer delegation rows are filtered by game id.
			// The subqueries match only on delegation id, so their sums are not separately
			// filtered by game.
			return @" select a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName + @" as " + DelegationID.FieldName +
						@"
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.Gold.FieldName + @") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.DelegationID.FieldName + @" =  a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName +
						@"
          ) as " + Gold.FieldName +
						@"
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.Silver.FieldName + @") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.DelegationID.FieldName + @" =  a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName +
						@"
          ) as " + Silver.FieldName +
						@"
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.Bronze.FieldName + @") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.DelegationID.FieldName + @" =  a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName +
						@"
          ) as " + Bronze.FieldName +
						@"
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.Score.FieldName + @") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.DelegationID.FieldName + @" =  a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName +
						@"
          ) as " + Score.FieldName +
						@"
 from " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.TableName + @" a 
 where a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GameID.FieldName + @" = " + AGameID +
						@"
 order by a." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.Order.FieldName +
						"";
		}

		/// <summary>
		/// 重新计算统计数据
		/// </summary>
		public void Calc(WSConnection Connection)
		{
			// The recalculation itself happens behind the command name "DelegationBeforeRK_Calc".
			// This method only passes that name and GrantCode to the inherited Execute on the
			// given connection and returns nothing.
			Execute(Connection, "DelegationBeforeRK_Calc", GrantCode);
		}

		/// <summary>
		/// 重新计算统计数据
		/// </summary>
		public void Calc(WSConnection Connection, int AGameID)
		{
			// Uses the same command name as the overload above and adds AGameID as an extra
			// argument. The whole-table and single-game variants differ only in that trailing
			// argument.
			Execute(Connection, "DelegationBeforeRK_Calc", GrantCode, AGameID);
		}

		/// <summary>
		/// 清除统计数据
		/// </summary>
		public void Clear(WSConnection Connection)
		{
			// Passes "DelegationBeforeRK_Clear" and GrantCode to the inherited Execute. Whatever
			// is removed is decided by that command, not by code in this class.
			Execute(Connection, "DelegationBeforeRK_Clear", GrantCode);
		}

		/// <summary>
		/// 清除统计数据
		/// </summary>
		public void Clear(WSConnection Connection, int AGameID)
		{
			// Game-scoped counterpart of Clear, appending AGameID after GrantCode exactly as the
			// Calc overload does.
			Execute(Connection, "DelegationBeforeRK_Clear", GrantCode, AGameID);
		}


		#endregion 类方法
	}

	#endregion 实现
}
