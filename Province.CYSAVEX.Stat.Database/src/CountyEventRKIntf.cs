/*
 * Defines a per-event county ranking table and builds the SQL that reads it. DoCreate registers
 * the column descriptors and table metadata, and the read-only properties expose those descriptors
 * so the query builders can splice in each FieldName instead of a literal column name.
 * GetCommandText chooses one of three near-identical listings by ranking type. Each listing joins
 * the table to the district table and reports the chosen rank under the Rank column.
 * GetCommandText_ByStat instead totals medals and scores per county straight from the ranking and
 * breaking tables, and Calc and Clear hand an event ID to named commands through the inherited
 * Execute. The descriptors are assigned only in DoCreate, so every query builder depends on it
 * having run first.
 */
using Synelix.Database;
using static Synelix.Database.Provider;

namespace Province.CYSAVEX.Stat.Database
{
	/// <summary>
	/// The descriptor fields are assigned only in DoCreate and the properties return them
	/// unchanged, so reading a property before DoCreate yields null, and any query builder that
	/// touches it throws a NullReferenceException.
	/// </summary>
	public class CountyEventRKIntf: Synelix.Database.TableIntf, Province.CYSAVEX.Stat.Database.ICountyEventRK
	{
		/// <summary>
		/// Key columns for the event and the county, plus the name columns shown beside them.
		/// </summary>
		private Synelix.Database.FieldParam FEventID;
		private Synelix.Database.FieldParam FEventName;
		private Synelix.Database.FieldParam FCountyID;
		private Synelix.Database.FieldParam FCountyName;

		/// <summary>
		/// Each rank has a matching order field. The listings sort by rank first and then by its
		/// order field, so rows that share a rank still come out in a fixed sequence.
		/// </summary>
		private Synelix.Database.FieldParam FGoldRank;
		private Synelix.Database.FieldParam FGoldOrder;
		private Synelix.Database.FieldParam FMedalRank;
		private Synelix.Database.FieldParam FMedalOrder;
		private Synelix.Database.FieldParam FScoreRank;
		private Synelix.Database.FieldParam FScoreOrder;

		/// <summary>
		/// The medal counts are declared as float rather than int, so totals built from them may be
		/// fractional.
		/// </summary>
		private Synelix.Database.FieldParam FGold;
		private Synelix.Database.FieldParam FSilver;
		private Synelix.Database.FieldParam FBronze;
		private Synelix.Database.FieldParam FMedal;

		/// <summary>
		/// FRank is the column name under which every listing reports the rank it was sorted by, so
		/// consumers read a single column whatever the ranking type.
		/// </summary>
		private Synelix.Database.FieldParam FScore;
		private Synelix.Database.FieldParam FRank;

		#region GetFields
		/// <summary>
		/// Each property hands out the descriptor that the query builders read FieldName from, so
		/// renaming a column in DoCreate changes all the generated SQL together.
		/// </summary>
		public Synelix.Database.FieldParam EventID{get{return this.FEventID;}}
		public Synelix.Database.FieldParam EventName{get{return this.FEventName;}}
		public Synelix.Database.FieldParam CountyID{get{return this.FCountyID;}}
		public Synelix.Database.FieldParam CountyName{get{return this.FCountyName;}}
		public Synelix.Database.FieldParam GoldRank{get{return this.FGoldRank;}}
		public Synelix.Database.FieldParam GoldOrder{get{return this.FGoldOrder;}}
		public Synelix.Database.FieldParam MedalRank{get{return this.FMedalRank;}}
		public Synelix.Database.FieldParam MedalOrder{get{return this.FMedalOrder;}}
		public Synelix.Database.FieldParam ScoreRank{get{return this.FScoreRank;}}
		public Synelix.Database.FieldParam ScoreOrder{get{return this.FScoreOrder;}}

		public Synelix.Database.FieldParam Gold{get{return this.FGold;}}
		public Synelix.Database.FieldParam Silver{get{return this.FSilver;}}
		public Synelix.Database.FieldParam Bronze{get{return this.FBronze;}}
		public Synelix.Database.FieldParam Medal{get{return this.FMedal;}}
		public Synelix.Database.FieldParam Score{get{return this.FScore;}}
		public Synelix.Database.FieldParam Rank{get{return this.FRank;}}
		#endregion

		/// <summary>
		/// Runs the base creation first and then adds every column to FieldParams, keeping the
		/// descriptor each Add returns. The text and numeric arguments on some calls are passed
		/// through as given, and their meaning rests with FieldParams.Add.
		/// </summary>
		protected override void DoCreate() 		{
			base.DoCreate();
			this.FEventID = this.FieldParams.Add("F_EventID", typeof(int));
			this.FEventName = this.FieldParams.Add("F_EventName", typeof(string), 0, "项目", 40);
			this.FCountyID = this.FieldParams.Add("F_CountyID", typeof(int));
			this.FCountyName = this.FieldParams.Add("F_CountyName", typeof(string), 0, "代表团", 40);
			this.FRank = this.FieldParams.Add("F_Rank", typeof(int), 3, "名次", 3);
			this.FGoldRank = this.FieldParams.Add("F_GoldRank", typeof(int), 3, "金牌名次", 3);
			this.FGoldOrder = this.FieldParams.Add("F_GoldOrder", typeof(int));
			this.FMedalRank = this.FieldParams.Add("F_MedalRank", typeof(int), 3, "奖牌名次", 3);
			this.FMedalOrder = this.FieldParams.Add("F_MedalOrder", typeof(int));
			this.FScoreRank = this.FieldParams.Add("F_ScoreRank", typeof(int), 3, "积分名次", 3);
			this.FScoreOrder = this.FieldParams.Add("F_ScoreOrder", typeof(int));

			this.FGold = this.FieldParams.Add("F_Gold", typeof(float), 0, "金牌", 4, "0.00");
			this.FSilver = this.FieldParams.Add("F_Silver", typeof(float), 0, "银牌", 4, "0.00");
			this.FBronze = this.FieldParams.Add("F_Bronze", typeof(float), 0, "铜牌", 4, "0.00");
			this.FMedal = this.FieldParams.Add("F_Medal", typeof(float), 0, "奖牌", 4, "0.00");
			this.FScore = this.FieldParams.Add("F_Score", typeof(float), 0, "积分", 4, "0.00");
            // Table name, display caption and grant code are set after the columns, as the last
            // steps of creation.
            this.TableProps.TableName = "T_CountyEventRK";
			this.TableProps.DisplayName = "代表区县单项排行榜";
			this.TableProps.GrantCode = GameStatIntf.GrantCode.CountyEventRK;
		}

		/// <summary>
		/// Routes Medal and Score to their own builders. Gold and any other value, including one
		/// added to the enum later, fall through to the gold listing. For example, passing Score
		/// with event 12 returns the score listing filtered on event 12.
		/// </summary>
		public string GetCommandText(Synelix.Database.Provider.DataType pt, int AEventID, Game.Foundation.Database.MedalRKType.DataType mt)
		{
			switch(mt)
			{
				case Game.Foundation.Database.MedalRKType.DataType.Medal: return this.GetCommandText_Medal(pt, AEventID);
				case Game.Foundation.Database.MedalRKType.DataType.Score: return this.GetCommandText_Score(pt, AEventID);
				case Game.Foundation.Database.MedalRKType.DataType.Gold:
				default: return this.GetCommandText_Gold(pt, AEventID);
			}
		}

		/// <summary>
		/// Lists one event's counties ordered by gold rank. The provider type pt is accepted but
		/// does not change the text produced.
		/// </summary>
		public string GetCommandText_Gold(Synelix.Database.Provider.DataType pt, int AEventID)
		{
			// Inner-joins the table to the district table on county ID, so a row whose county has
			// no district entry is dropped. The short district name is reported as CountyName.
			// Medal is computed in the query as gold plus silver plus bronze rather than read from
			// storage: 2 gold, 1.5 silver and 0 bronze give 3.5. The event ID is written into the
			// text as a decimal integer.
			return @" select  a."+this.CountyID.FieldName+@"
       , b."+Synelix.Database.SecurityIntf.District.ShortName.FieldName+" as "+this.CountyName.FieldName+@"
       , a."+this.GoldRank.FieldName+" as "+this.Rank.FieldName+@"
       , a."+this.Gold.FieldName+@"
       , a."+this.Silver.FieldName+@"
       , a."+this.Bronze.FieldName+@"
       , (a."+this.Gold.FieldName+" + a."+this.Silver.FieldName+" + a."+this.Bronze.FieldName+") as "+this.Medal.FieldName+@"
       , a."+this.Score.FieldName+@"
       , a."+this.MedalRank.FieldName+@"
       , a."+this.ScoreRank.FieldName+@"
 from      "+this.TableName+" a          , "+Synelix.Database.SecurityIntf.District.TableName+@" b 
 where   a."+this.CountyID.FieldName+@" = b."+Synelix.Database.SecurityIntf.District.ID.FieldName+@"
      and a."+this.EventID.FieldName+" = "+AEventID.ToString()+@"
 order by a."+this.GoldRank.FieldName+@"
        , a."+this.GoldOrder.FieldName;
		}

		/// <summary>
		/// Identical in shape to the gold listing, except that MedalRank is reported as Rank and
		/// drives the sort, with MedalOrder as the tiebreak. GoldRank and ScoreRank are still
		/// returned as ordinary columns.
		/// </summary>
		public string GetCommandText_Medal(Synelix.Database.Provider.DataType pt, int AEventID)
		{
			// The select list matches the gold version except for which rank is aliased and which
			// two ranks are returned alongside it. Callers that read columns by name therefore
			// handle all three listings the same way.
			return @" select  a."+this.CountyID.FieldName+@"
       , b."+Synelix.Database.SecurityIntf.District.ShortName.FieldName+" as "+this.CountyName.FieldName+@"
       , a."+this.MedalRank.FieldName+" as "+this.Rank.FieldName+@"
       , a."+this.Gold.FieldName+@"
       , a."+this.Silver.FieldName+@"
       , a."+this.Bronze.FieldName+@"
       , (a."+this.Gold.FieldName+" + a."+this.Silver.FieldName+" + a."+this.Bronze.FieldName+") as "+this.Medal.FieldName+@"
       , a."+this.Score.FieldName+@"
       , a."+this.GoldRank.FieldName+@"
       , a."+this.ScoreRank.FieldName+@"
 from      "+this.TableName+" a          , "+Synelix.Database.SecurityIntf.District.TableName+@" b 
 where   a."+this.CountyID.FieldName+@" = b."+Synelix.Database.SecurityIntf.District.ID.FieldName+@"
      and a."+this.EventID.FieldName+" = "+AEventID.ToString()+@"
 order by a."+this.MedalRank.FieldName+@"
        , a."+this.MedalOrder.FieldName;
		}
		/// <summary>
		/// The score variant: ScoreRank becomes Rank and sorting uses ScoreRank and then
		/// ScoreOrder, with GoldRank and MedalRank returned beside it.
		/// </summary>
		public string GetCommandText_Score(Synelix.Database.Provider.DataType pt, int AEventID)
		{
			// Same join and event filter as the other listings, so all three return the same set
			// of counties for a given event and differ only in order and in the rank shown.
			return @" select  a."+this.CountyID.FieldName+@"
       , b."+Synelix.Database.SecurityIntf.District.ShortName.FieldName+" as "+this.CountyName.FieldName+@"
       , a."+this.ScoreRank.FieldName+" as "+this.Rank.FieldName+@"
       , a."+this.Gold.FieldName+@"
       , a."+this.Silver.FieldName+@"
       , a."+this.Bronze.FieldName+@"
       , (a."+this.Gold.FieldName+" + a."+this.Silver.FieldName+" + a."+this.Bronze.FieldName+") as "+this.Medal.FieldName+@"
       , a."+this.Score.FieldName+@"
       , a."+this.GoldRank.FieldName+@"
       , a."+this.MedalRank.FieldName+@"
 from      "+this.TableName+" a          , "+Synelix.Database.SecurityIntf.District.TableName+@" b 
 where   a."+this.CountyID.FieldName+@" = b."+Synelix.Database.SecurityIntf.District.ID.FieldName+@"
      and a."+this.EventID.FieldName+" = "+AEventID.ToString()+@"
 order by a."+this.ScoreRank.FieldName+@"
        , a."+this.ScoreOrder.FieldName;
		}

		/// <summary>
		/// Builds a read-only statistics query that does not touch this table. It recomputes
		/// per-county totals for one event straight from the county ranking and county breaking
		/// sources, so its figures can be compared against the stored rankings.
		/// </summary>
		public string GetCommandText_ByStat(int AEventID)
		{
			// Returns one row for each county-level district whose grandparent district carries
			// the Local flag, following a to its parent b and then b to its parent c, ordered by
			// district code. Each correlated subquery sums one measure for the county over every
			// event item whose age group belongs to AEventID. The aliases append 1 for the ranking
			// source and 2 for the breaking source, as in the gold name followed by 1. Under
			// standard SQL a county with no matching rows gets NULL in that column rather than 0.
			return @" select a."+Synelix.Database.SecurityIntf.District.ID.FieldName+" as "+this.CountyID.FieldName+@"
       , (select sum(x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Gold.FieldName+@") 
          from "+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName+@" x 
             , "+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName+@" x1 
             , "+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName+@" x2 
          where x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName+" =  a."+Synelix.Database.SecurityIntf.District.ID.FieldName+@"
            and x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.EventItemID.FieldName+" = x1."+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName+@"
            and x1."+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName+" = x2."+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName+@"
            and x2."+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName+" = "+AEventID.ToString()+@"
          ) as "+this.Gold.FieldName+@"1
       , (select sum(x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Gold.FieldName+@") 
          from "+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName+@" x 
             , "+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName+@" x1 
             , "+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName+@" x2 
          where x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName+@" =  a."+Synelix.Database.SecurityIntf.District.ID.FieldName+@"
            and x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.EventItemID.FieldName+@" = x1."+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName+@"
            and x1."+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName+@" = x2."+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName+@"
            and x2."+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName+@" = "+AEventID.ToString()+@"
          ) as "+this.Gold.FieldName+@"2
       , (select sum(x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Silver.FieldName+@") 
          from "+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName+@" x 
             , "+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName+@" x1 
             , "+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName+@" x2 
          where x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName+" =  a."+Synelix.Database.SecurityIntf.District.ID.FieldName+@"
            and x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.EventItemID.FieldName+" = x1."+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName+@"
            and x1."+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName+" = x2."+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName+@"
            and x2."+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName+" = "+AEventID.ToString()+@"
          ) as "+this.Silver.FieldName+@"1
       , (select sum(x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Silver.FieldName+@") 
          from "+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName+@" x 
             , "+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName+@" x1 
             , "+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName+@" x2 
          where x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName+@" =  a."+Synelix.Database.SecurityIntf.District.ID.FieldName+@"
            and x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.EventItemID.FieldName+@" = x1."+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName+@"
            and x1."+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName+@" = x2."+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName+@"
            and x2."+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName+@" = "+AEventID.ToString()+@"
          ) as "+this.Silver.FieldName+@"2
       , (select sum(x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Bronze.FieldName+@") 
          from "+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName+@" x 
             , "+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName+@" x1 
             , "+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName+@" x2 
          where x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName+" =  a."+Synelix.Database.SecurityIntf.District.ID.FieldName+@"
            and x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.EventItemID.FieldName+" = x1."+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName+@"
            and x1."+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName+" = x2."+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName+@"
            and x2."+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName+" = "+AEventID.ToString()+@"
          ) as "+this.Bronze.FieldName+@"1
       , (select sum(x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Bronze.FieldName+@") 
          from "+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName+@" x 
             , "+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName+@" x1 
             , "+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName+@" x2 
          where x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName+@" =  a."+Synelix.Database.SecurityIntf.District.ID.FieldName+@"
            and x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.EventItemID.FieldName+@" = x1."+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName+@"
            and x1."+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName+@" = x2."+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName+@"
            and x2."+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName+@" = "+AEventID.ToString()+@"
          ) as "+this.Bronze.FieldName+@"2
       , (select sum(x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Score.FieldName+@") 
          from "+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName+@" x 
             , "+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName+@" x1 
             , "+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName+@" x2 
          where x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName+" =  a."+Synelix.Database.SecurityIntf.District.ID.FieldName+@"
            and x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.EventItemID.FieldName+" = x1."+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName+@"
            and x1."+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName+" = x2."+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName+@"
            and x2."+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName+" = "+AEventID.ToString()+@"
          ) as "+this.Score.FieldName+@"1
       , (select sum(x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Score.FieldName+@") 
          from "+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName+@" x 
             , "+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName+@" x1 
             , "+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName+@" x2 
          where x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName+@" =  a."+Synelix.Database.SecurityIntf.District.ID.FieldName+@"
            and x."+Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.EventItemID.FieldName+@" = x1."+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName+@"
            and x1."+Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName+@" = x2."+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName+@"
            and x2."+Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName+" = "+AEventID.ToString()+@"
          ) as "+this.Score.FieldName+@"2
 from "+Synelix.Database.SecurityIntf.District.TableName+@" a 
        , "+Synelix.Database.SecurityIntf.District.TableName+@" b 
        , "+Synelix.Database.SecurityIntf.District.TableName+@" c 
 where a."+Synelix.Database.SecurityIntf.District.ParentID.FieldName+" = b."+Synelix.Database.SecurityIntf.District.ID.FieldName+@"
   and a."+Synelix.Database.SecurityIntf.District.Level.FieldName+" = "+((int)Synelix.Database.DistrictLevel.DataType.County).ToString()+@"
   and b."+Synelix.Database.SecurityIntf.District.ParentID.FieldName+" = c."+Synelix.Database.SecurityIntf.District.ID.FieldName+@"
   and c."+Synelix.Database.SecurityIntf.District.Flag.FieldName+" = "+((int)Synelix.Database.DistrictFlag.DataType.Local).ToString()+@"
 order by a."+Synelix.Database.SecurityIntf.District.Code.FieldName;
		}

		/// <summary>
		/// Passes the command name, this table's grant code and the event ID to the inherited
		/// Execute. The calculation itself happens behind that command, not in this class.
		/// </summary>
		public void Calc(Synelix.Database.WSConnection Connection, int AEventID)
		{
			// The event ID is passed as a separate argument rather than spliced into text, unlike
			// the query builders above.
			this.Execute(Connection, "CountyEventRK_CalcByEventID", this.GrantCode, AEventID);
		}

		/// <summary>
		/// Mirrors Calc: it uses the same inherited Execute path and the same grant code, but a
		/// different command name, scoped to one event.
		/// </summary>
		public void Clear(Synelix.Database.WSConnection Connection, int AEventID)
		{
			// Only the command name differs from Calc, so the event ID and the grant code must
			// match what Calc was given for the same event.
			this.Execute(Connection, "CountyEventRK_ClearByEventID", this.GrantCode, AEventID);
		}
	}
}
