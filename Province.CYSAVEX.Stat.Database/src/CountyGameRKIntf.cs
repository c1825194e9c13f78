/*
 * Describes a ranking table keyed by game and county, and builds the SQL text that reads it.
 * DoCreate registers every column descriptor and the table properties. Each query builder then
 * reads FieldName from those descriptors, so DoCreate must have run before any GetCommandText
 * call, because the fields are null until then. GetCommandText picks the gold, medal or score
 * ranking query by ranking type, and each query has an overload limited to one game.
 * GetCommandText_ByStat instead sums medals and scores per county from three other medal tables.
 * Calc and Clear pass named operations to the inherited Execute, either for all data or for one
 * game.
 */
using Synelix.Database;
using static Synelix.Database.Provider;

namespace Province.CYSAVEX.Stat.Database
{
	/// <summary>
	/// Extends TableIntf with this table's column set. The FieldParam fields below stay null until
	/// DoCreate assigns them. The public accessors and methods that follow all work through these
	/// descriptors.
	/// </summary>
	public class CountyGameRKIntf: TableIntf, ICountyGameRK                
	{		
		#region Interface

		/// <summary>
		/// Column descriptors, one per column of the table. Each is assigned in DoCreate and
		/// exposed through the matching read-only property.
		/// </summary>
		private FieldParam FGameID;
		private FieldParam	FCountyID;	
		private FieldParam	FCountyName;		
		/// <summary>
		/// Each ranking kind (gold, medal, score) has a Rank column and an Order column. The Rank
		/// column is the displayed position. In the shown queries the Order column is used only as
		/// the second sort key, so counties that share a rank come out in a fixed sequence.
		/// </summary>
		private FieldParam	FGoldRank;	
		private FieldParam	FGoldOrder;		
		private FieldParam	FMedalRank;		
		private FieldParam	FMedalOrder;		
		private FieldParam	FScoreRank;		
		private FieldParam	FScoreOrder;		
		/// <summary>
		/// Tallies and score are registered as float with a two-decimal format. The ranking queries
		/// select Gold, Silver, Bronze and Score directly from this table.
		/// </summary>
		private FieldParam	FGold;	
		private FieldParam	FSilver;		
		private FieldParam	FBronze;		
		/// <summary>
		/// Medal is registered as a column, but the ranking queries never read it. They compute
		/// Gold + Silver + Bronze and alias that sum to this column's name.
		/// </summary>
		private FieldParam	FMedal;		
		private FieldParam	FScore;
		/// <summary>
		/// Rank is a shared output name. Each ranking query aliases its own rank column (GoldRank,
		/// MedalRank or ScoreRank) to it, so a caller reads one column whatever the ranking type.
		/// </summary>
		private FieldParam	FRank;

		#endregion	

		/// <summary>
		/// Read-only accessors. Each returns null until DoCreate has assigned the field, and the
		/// query builders dereference them through FieldName, so those builders depend on DoCreate
		/// having run first.
		/// </summary>
		public FieldParam GameID
		{
			get { return FGameID; }
		}
		
		public FieldParam CountyID
		{
			get { return FCountyID; }
		}

		public FieldParam CountyName
		{
			get { return FCountyName; }
		}

		/// <summary>
		/// GoldRank, MedalRank and ScoreRank all appear in every ranking query: one is renamed to
		/// Rank and the other two keep their own names.
		/// </summary>
		public FieldParam GoldRank
		{
			get { return FGoldRank; }
		}

		public FieldParam GoldOrder
		{
			get { return FGoldOrder; }
		}

		public FieldParam MedalRank
		{
			get { return FMedalRank; }
		}

		public FieldParam MedalOrder
		{
			get { return FMedalOrder; }
		}

		public FieldParam ScoreRank
		{
			get { return FScoreRank; }
		}

		public FieldParam ScoreOrder
		{
			get { return FScoreOrder; }
		}

		public FieldParam Gold
		{
			get { return FGold; }
		}

		public FieldParam Silver
		{
			get { return FSilver; }
		}

		public FieldParam Bronze
		{
			get { return FBronze; }
		}

		public FieldParam Medal
		{
			get { return FMedal; }
		}

		public FieldParam Score
		{
			get { return FScore; }
		}

		public FieldParam Rank
		{
			get { return FRank; }
		}

		/// <summary>
		/// Registers the columns, then the table name, display name and grant code. base.DoCreate()
		/// is called before any column is added to FieldParams.
		/// </summary>
		protected override void DoCreate()
		{
			base.DoCreate();
			
			// The two identifier columns use the two-argument Add, with no display label or
			// format, unlike the displayed columns further down.
			FGameID = FieldParams.Add("F_GameID", typeof(int));
			FCountyID = FieldParams.Add("F_CountyID", typeof(int));
			// CountyName is registered as a column, yet the ranking queries fill it from the
			// district short name through an alias rather than reading it from this table.
			FCountyName = FieldParams.Add("F_CountyName", typeof(string), 0, "代表团", 40);
			// Rank is added ahead of the three ranking columns and with the same extra arguments
			// they use, so it presents like them when it carries an aliased rank.
			FRank = FieldParams.Add("F_Rank", typeof(int), 3, "名次", 3);
			FGoldRank = FieldParams.Add("F_GoldRank", typeof(int), 3, "金牌名次", 3);
			// The Order columns carry only name and type. The queries use them for sorting and
			// never select them.
			FGoldOrder = FieldParams.Add("F_GoldOrder", typeof(int));
			FMedalRank = FieldParams.Add("F_MedalRank", typeof(int), 3, "奖牌名次", 3);
			FMedalOrder = FieldParams.Add("F_MedalOrder", typeof(int));
			FScoreRank = FieldParams.Add("F_ScoreRank", typeof(int), 3, "积分名次", 3);
			FScoreOrder = FieldParams.Add("F_ScoreOrder", typeof(int));
			// The three tallies, Medal and Score share the float type and the "0.00" format
			// string.
			FGold = FieldParams.Add("F_Gold", typeof(float), 0, "金牌", 4, "0.00");
			FSilver = FieldParams.Add("F_Silver", typeof(float), 0, "银牌", 4, "0.00");
			FBronze = FieldParams.Add("F_Bronze", typeof(float), 0, "铜牌", 4, "0.00");
			FMedal = FieldParams.Add("F_Medal", typeof(float), 0, "奖牌", 4, "0.00");
			FScore = FieldParams.Add("F_Score", typeof(float), 0, "积分", 4, "0.00");		

			//设置表属性

			TableProps.TableName = "T_CountyGameRK";
			// The display name and grant code are set together with the table name. The grant code
			// comes from GameStatIntf.GrantCode.CountyGameRK.
			TableProps.DisplayName = "代表区县赛事排行榜";
			TableProps.GrantCode = GameStatIntf.GrantCode.CountyGameRK;
		}		
		
		/// <summary>
		/// Chooses the ranking query by ranking type. Medal gives GetCommandText_Medal, Score gives
		/// GetCommandText_Score, and every other value falls to GetCommandText_Gold. pt is
		/// forwarded unchanged.
		/// </summary>
		public string GetCommandText(Synelix.Database.Provider.DataType pt, Game.Foundation.Database.MedalRKType.DataType mt)
		{
			switch(mt)
			{
				case Game.Foundation.Database.MedalRKType.DataType.Medal:
					return GetCommandText_Medal(pt);
				case Game.Foundation.Database.MedalRKType.DataType.Score:
					return GetCommandText_Score(pt);
				// default catches every value not matched above, so any further enum value yields
				// the gold ranking.
				default:
					return GetCommandText_Gold(pt);
			}
		}

		/// <summary>
		/// Same dispatch as the overload above, with AGameID passed through so the chosen query
		/// covers only that game.
		/// </summary>
		public string GetCommandText(Synelix.Database.Provider.DataType pt, Game.Foundation.Database.MedalRKType.DataType mt, int AGameID)
		{
			switch(mt)
			{
				case Game.Foundation.Database.MedalRKType.DataType.Medal:
					return GetCommandText_Medal(pt, AGameID);
				case Game.Foundation.Database.MedalRKType.DataType.Score:
					return GetCommandText_Score(pt, AGameID);
				default:
					return GetCommandText_Gold(pt, AGameID);
			}
		}

		/// <summary>
		/// Gold ranking across all games. Each row of this table is joined to its district,
		/// GoldRank is exposed as Rank, and rows sort by GoldRank and then GoldOrder. Example: two
		/// rows with GoldRank 1 and GoldOrder 2 and 1 come out with the GoldOrder 1 row first. A
		/// row with Gold 2, Silver 1 and Bronze 3 shows Medal 6.
		/// </summary>
		public string GetCommandText_Gold(Synelix.Database.Provider.DataType pt)
		{
			// The comma join plus the where condition acts as an inner join, so a row whose
			// CountyID matches no district id is dropped. With no game condition, rows of every
			// game are returned.
			return " select  a." + this.CountyID.FieldName + "\n" +
					"       , b." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + " as " + this.CountyName.FieldName + "\n" +
					"       , a." + this.GoldRank.FieldName + " as " + this.Rank.FieldName + "\n" +
					"       , a." + this.Gold.FieldName + "\n" +
					"       , a." + this.Silver.FieldName + "\n" +
					"       , a." + this.Bronze.FieldName + "\n" +
					"       , (a." + this.Gold.FieldName + " + a." + this.Silver.FieldName + " + a." + this.Bronze.FieldName + ") as " + this.Medal.FieldName + "\n" +
					"       , a." + this.Score.FieldName + "\n" +
					"       , a." + this.MedalRank.FieldName + "\n" +
					"       , a." + this.ScoreRank.FieldName + "\n" +
					" from      " + this.TableName + " a" +
					"          , " + Synelix.Database.SecurityIntf.District.TableName + " b" + " \n" +
					" where   a." + this.CountyID.FieldName + " = b." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					" order by a." + this.GoldRank.FieldName + "\n" +
					"        , a." + this.GoldOrder.FieldName;					
		}

		/// <summary>
		/// Gold ranking for one game: the query above plus a GameID condition. AGameID is an int,
		/// so it is concatenated as its decimal text; for example, 12 gives "= 12" in the where
		/// clause.
		/// </summary>
		public string GetCommandText_Gold(Synelix.Database.Provider.DataType pt, int AGameID)
		{
			return " select  a." + this.CountyID.FieldName + "\n" +
					"       , b." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + " as " + this.CountyName.FieldName + "\n" +
					"       , a." + this.GoldRank.FieldName + " as " + this.Rank.FieldName + "\n" +
					"       , a." + this.Gold.FieldName + "\n" +
					"       , a." + this.Silver.FieldName + "\n" +
					"       , a." + this.Bronze.FieldName + "\n" +
					"       , (a." + this.Gold.FieldName + " + a." + this.Silver.FieldName + " + a." + this.Bronze.FieldName + ") as " + this.Medal.FieldName + "\n" +
					"       , a." + this.Score.FieldName + "\n" +
					"       , a." + this.MedalRank.FieldName + "\n" +
					"       , a." + this.ScoreRank.FieldName + "\n" +
					" from      " + this.TableName + " a" +
					"          , " + Synelix.Database.SecurityIntf.District.TableName + " b" + " \n" +
					" where   a." + this.CountyID.FieldName + " = b." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"     and a." + this.GameID.FieldName + " = " + AGameID + "\n" +
					" order by a." + this.GoldRank.FieldName + "\n" +
					"        , a." + this.GoldOrder.FieldName;					
		}

		/// <summary>
		/// Medal ranking across all games. MedalRank is exposed as Rank, GoldRank and ScoreRank
		/// keep their own names, and rows sort by MedalRank and then MedalOrder. The district join
		/// and the computed Medal sum are the same as in the gold query.
		/// </summary>
		public string GetCommandText_Medal(Synelix.Database.Provider.DataType pt)
		{
			return " select  a." + this.CountyID.FieldName + "\n" +
					"       , b." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + " as " + this.CountyName.FieldName + "\n" +
					"       , a." + this.MedalRank.FieldName + " as " + this.Rank.FieldName + "\n" +
					"       , a." + this.Gold.FieldName + "\n" +
					"       , a." + this.Silver.FieldName + "\n" +
					"       , a." + this.Bronze.FieldName + "\n" +
					"       , (a." + this.Gold.FieldName + " + a." + this.Silver.FieldName + " + a." + this.Bronze.FieldName + ") as " + this.Medal.FieldName + "\n" +
					"       , a." + this.Score.FieldName + "\n" +
					"       , a." + this.GoldRank.FieldName + "\n" +
					"       , a." + this.ScoreRank.FieldName + "\n" +
					" from      " + this.TableName + " a" +
					"          , " + Synelix.Database.SecurityIntf.District.TableName + " b" + " \n" +
					" where   a." + this.CountyID.FieldName + " = b." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					" order by a." + this.MedalRank.FieldName + "\n" +
					"        , a." + this.MedalOrder.FieldName;					
		}

		/// <summary>
		/// Medal ranking for one game: the previous query with an added GameID condition built from
		/// AGameID's decimal text.
		/// </summary>
		public string GetCommandText_Medal(Synelix.Database.Provider.DataType pt, int AGameID)
		{
			return " select  a." + this.CountyID.FieldName + "\n" +
					"       , b." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + " as " + this.CountyName.FieldName + "\n" +
					"       , a." + this.MedalRank.FieldName + " as " + this.Rank.FieldName + "\n" +
					"       , a." + this.Gold.FieldName + "\n" +
					"       , a." + this.Silver.FieldName + "\n" +
					"       , a." + this.Bronze.FieldName + "\n" +
					"       , (a." + this.Gold.FieldName + " + a." + this.Silver.FieldName + " + a." + this.Bronze.FieldName + ") as " + this.Medal.FieldName + "\n" +
					"       , a." + this.Score.FieldName + "\n" +
					"       , a." + this.GoldRank.FieldName + "\n" +
					"       , a." + this.ScoreRank.FieldName + "\n" +
					" from      " + this.TableName + " a" +
					"          , " + Synelix.Database.SecurityIntf.District.TableName + " b" + " \n" +
					" where   a." + this.CountyID.FieldName + " = b." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"     and a." + this.GameID.FieldName + " = " + AGameID + "\n" +
					" order by a." + this.MedalRank.FieldName + "\n" +
					"        , a." + this.MedalOrder.FieldName;					
		}

		/// <summary>
		/// Score ranking across all games. ScoreRank is exposed as Rank, GoldRank and MedalRank
		/// keep their own names, and rows sort by ScoreRank and then ScoreOrder.
		/// </summary>
		public string GetCommandText_Score(Synelix.Database.Provider.DataType pt)
		{
			return " select  a." + this.CountyID.FieldName + "\n" +
					"       , b." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + " as " + this.CountyName.FieldName + "\n" +
					"       , a." + this.ScoreRank.FieldName + " as " + this.Rank.FieldName + "\n" +
					"       , a." + this.Gold.FieldName + "\n" +
					"       , a." + this.Silver.FieldName + "\n" +
					"       , a." + this.Bronze.FieldName + "\n" +
					"       , (a." + this.Gold.FieldName + " + a." + this.Silver.FieldName + " + a." + this.Bronze.FieldName + ") as " + this.Medal.FieldName + "\n" +
					"       , a." + this.Score.FieldName + "\n" +
					"       , a." + this.GoldRank.FieldName + "\n" +
					"       , a." + this.MedalRank.FieldName + "\n" +
					" from      " + this.TableName + " a" +
					"          , " + Synelix.Database.SecurityIntf.District.TableName + " b" + " \n" +
					" where   a." + this.CountyID.FieldName + " = b." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					" order by a." + this.ScoreRank.FieldName + "\n" +
					"        , a." + this.ScoreOrder.FieldName;					
		}

		/// <summary>
		/// Score ranking for one game: the previous query with a GameID condition on this table's
		/// rows.
		/// </summary>
		public string GetCommandText_Score(Synelix.Database.Provider.DataType pt, int AGameID)
		{
			return " select  a." + this.CountyID.FieldName + "\n" +
					"       , b." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + " as " + this.CountyName.FieldName + "\n" +
					"       , a." + this.ScoreRank.FieldName + " as " + this.Rank.FieldName + "\n" +
					"       , a." + this.Gold.FieldName + "\n" +
					"       , a." + this.Silver.FieldName + "\n" +
					"       , a." + this.Bronze.FieldName + "\n" +
					"       , (a." + this.Gold.FieldName + " + a." + this.Silver.FieldName + " + a." + this.Bronze.FieldName + ") as " + this.Medal.FieldName + "\n" +
					"       , a." + this.Score.FieldName + "\n" +
					"       , a." + this.GoldRank.FieldName + "\n" +
					"       , a." + this.MedalRank.FieldName + "\n" +
					" from      " + this.TableName + " a" +
					"          , " + Synelix.Database.SecurityIntf.District.TableName + " b" + " \n" +
					" where   a." + this.CountyID.FieldName + " = b." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"     and a." + this.GameID.FieldName + " = " + AGameID + "\n" +
					" order by a." + this.ScoreRank.FieldName + "\n" +
					"        , a." + this.ScoreOrder.FieldName;					
		}

		/// <summary>
		/// Builds raw totals per county over all games, reading the three medal tables rather than
		/// this one. Districts are taken at Level 3 whose parent's parent has Flag 1, ordered by
		/// district Code. A district without a parent or grandparent row fails the joins and is
		/// left out. The result holds the county id and twelve sums, but no name column.
		/// </summary>
		public string GetCommandText_ByStat()
		{
			// Each column is a correlated subquery summing one value for the current district a.
			// The suffix names the source: 1 for CountyRanking, 2 for CountyBreaking and 3 for
			// CountyGame. For example, the Gold column name plus "2" holds the CountyBreaking gold
			// total. In SQL, SUM over no rows yields NULL, so a county with no rows in a source
			// gets NULL there, not 0.
			return " select a." + Synelix.Database.SecurityIntf.District.ID.FieldName + " as " + this.CountyID.FieldName + "\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Gold.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName + " x \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"          ) as " + this.Gold.FieldName + "1\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Gold.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName + " x \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"          ) as " + this.Gold.FieldName + "2\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.Gold.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.TableName + " x \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"          ) as " + this.Gold.FieldName + "3\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Silver.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName + " x \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"          ) as " + this.Silver.FieldName + "1\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Silver.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName + " x \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"          ) as " + this.Silver.FieldName + "2\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.Silver.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.TableName + " x \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"          ) as " + this.Silver.FieldName + "3\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Bronze.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName + " x \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"          ) as " + this.Bronze.FieldName + "1\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Bronze.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName + " x \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"          ) as " + this.Bronze.FieldName + "2\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.Bronze.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.TableName + " x \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"          ) as " + this.Bronze.FieldName + "3\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Score.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName + " x \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"          ) as " + this.Score.FieldName + "1\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Score.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName + " x \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"          ) as " + this.Score.FieldName + "2\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.Score.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.TableName + " x \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"          ) as " + this.Score.FieldName + "3\n" +
					" from " + Synelix.Database.SecurityIntf.District.TableName + " a \n" +
					"        , " + Synelix.Database.SecurityIntf.District.TableName + " b \n" +
					"        , " + Synelix.Database.SecurityIntf.District.TableName + " c \n" +
					" where a." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = b." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"   and a." + Synelix.Database.SecurityIntf.District.Level.FieldName + " = " + 3.ToString() + "\n" +
					"   and b." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = c." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"   and c." + Synelix.Database.SecurityIntf.District.Flag.FieldName + " = " + 1.ToString() + "\n" +
					" order by a." + Synelix.Database.SecurityIntf.District.Code.FieldName;
		}
		
		/// <summary>
		/// Same twelve totals and district filter as the overload above, limited to one game.
		/// CountyRanking and CountyBreaking rows reach the game through their event item, while
		/// CountyGame rows are filtered by their own GameID.
		/// </summary>
		public string GetCommandText_ByStat(int AGameID)
		{
			// For the CountyRanking and CountyBreaking sums, each row is chained from EventItemID
			// to EventItem, then through AgeGroupID to AgeGroup, then through EventID to Event,
			// whose GameID must equal AGameID. A row whose chain breaks at any link is not
			// counted. The CountyGame subqueries need no chain and compare their GameID column
			// directly.
			return " select a." + Synelix.Database.SecurityIntf.District.ID.FieldName + " as " + this.CountyID.FieldName + "\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Gold.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName + " x \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " x1 \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " x2 \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " x3 \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName + "\n" +
					"            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName + "\n" +
					"            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName + "\n" +
					"            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID + "\n" +
					"          ) as " + this.Gold.FieldName + "1\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Gold.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName + " x \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " x1 \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " x2 \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " x3 \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName + "\n" +
					"            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName + "\n" +
					"            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName + "\n" +
					"            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID + "\n" +
					"          ) as " + this.Gold.FieldName + "2\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.Gold.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.TableName + " x \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.GameID.FieldName + " = " + AGameID + "\n" +
					"          ) as " + this.Gold.FieldName + "3\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Silver.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName + " x \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " x1 \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " x2 \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " x3 \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName + "\n" +
					"            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName + "\n" +
					"            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName + "\n" +
					"            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID + "\n" +
					"          ) as " + this.Silver.FieldName + "1\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Silver.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName + " x \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " x1 \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " x2 \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " x3 \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName + "\n" +
					"            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName + "\n" +
					"            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName + "\n" +
					"            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID + "\n" +
					"          ) as " + this.Silver.FieldName + "2\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.Silver.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.TableName + " x \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.GameID.FieldName + " = " + AGameID + "\n" +
					"          ) as " + this.Silver.FieldName + "3\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Bronze.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName + " x \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " x1 \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " x2 \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " x3 \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName + "\n" +
					"            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName + "\n" +
					"            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName + "\n" +
					"            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID + "\n" +
					"          ) as " + this.Bronze.FieldName + "1\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Bronze.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName + " x \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " x1 \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " x2 \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " x3 \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName + "\n" +
					"            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName + "\n" +
					"            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName + "\n" +
					"            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID + "\n" +
					"          ) as " + this.Bronze.FieldName + "2\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.Bronze.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.TableName + " x \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.GameID.FieldName + " = " + AGameID + "\n" +
					"          ) as " + this.Bronze.FieldName + "3\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Score.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName + " x \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " x1 \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " x2 \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " x3 \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName + "\n" +
					"            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName + "\n" +
					"            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName + "\n" +
					"            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID + "\n" +
					"          ) as " + this.Score.FieldName + "1\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Score.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName + " x \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " x1 \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " x2 \n" +
					"             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " x3 \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName + "\n" +
					"            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName + "\n" +
					"            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName + "\n" +
					"            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID + "\n" +
					"          ) as " + this.Score.FieldName + "2\n" +
					"       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.Score.FieldName + ") \n" +
					"          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.TableName + " x \n" +
					"          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.GameID.FieldName + " = " + AGameID + "\n" +
					"          ) as " + this.Score.FieldName + "3\n" +
					" from " + Synelix.Database.SecurityIntf.District.TableName + " a \n" +
					"        , " + Synelix.Database.SecurityIntf.District.TableName + " b \n" +
					"        , " + Synelix.Database.SecurityIntf.District.TableName + " c \n" +
					" where a." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = b." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"   and a." + Synelix.Database.SecurityIntf.District.Level.FieldName + " = " + 3.ToString() + "\n" +
					"   and b." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = c." + Synelix.Database.SecurityIntf.District.ID.FieldName + "\n" +
					"   and c." + Synelix.Database.SecurityIntf.District.Flag.FieldName + " = " + 1.ToString() + "\n" +
					" order by a." + Synelix.Database.SecurityIntf.District.Code.FieldName;
		}

		/// <summary>
		/// Runs the operation named "CountyGameRK_Calc" through the inherited Execute with no
		/// arguments, that is, without restricting it to a game.
		/// </summary>
		public void Calc(Synelix.Database.WSConnection Connection)
		{
			// Execute receives the operation name, this object's GrantCode and an empty argument
			// array. The game-specific overloads send a one-element array holding AGameID instead.
			Execute(Connection, "CountyGameRK_Calc", GrantCode, new object[0]);
		}

		/// <summary>
		/// Runs the same calculation operation with AGameID as its single argument.
		/// </summary>
		public void Calc(Synelix.Database.WSConnection Connection, int AGameID)
		{
			Execute(Connection, "CountyGameRK_Calc", GrantCode, new object[] { AGameID });
		}

		/// <summary>
		/// Runs "CountyGameRK_Clear" through Execute with no arguments. It pairs with Calc by using
		/// the same GrantCode and argument convention.
		/// </summary>
		public void Clear(Synelix.Database.WSConnection Connection)
		{
			Execute(Connection, "CountyGameRK_Clear", GrantCode, new object[0]);
		}

		/// <summary>
		/// Runs the clear operation with AGameID as its single argument, mirroring the
		/// game-specific Calc overload.
		/// </summary>
		public void Clear(Synelix.Database.WSConnection Connection, int AGameID)
		{
			Execute(Connection, "CountyGameRK_Clear", GrantCode, new object[] { AGameID });
		}

	}
}
