/*
 * Describes a county ranking table of per-item ranks, gold, silver and bronze shares and scores,
 * and builds the SQL text used to read it. DoCreate registers every column as a FieldParam and
 * sets the table identity, and each query method later reads those handles through the read-only
 * properties to get column names. The list queries join each ranking row up through event item,
 * age group and event, and through a three-level district chain. The stat queries return one row
 * of summed medals and score per county. Calc_ByEventItemID hands the recalculation for one event
 * item to the inherited Execute.
 */
using System;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.Medal.Database
{
    /// <summary>
    /// 区县名次牌分
    /// </summary>
    public class CountyRankingIntf : TableIntf, ICountyRanking
    {
        #region fields definition
        /// <summary>
        /// Column handles for the table. None is assigned anywhere in this class except DoCreate,
        /// so they stay null until DoCreate has run, and any query method called earlier would fail
        /// on FieldName.
        /// </summary>
        private FieldParam FEventID;
        private FieldParam FEventName;
        private FieldParam FAgeGroupID;
        private FieldParam FAgeGroupName;
        private FieldParam FEventItemID;
        private FieldParam FEventItemName;
        private FieldParam FCountyID;
        private FieldParam FCountyName;
        /// <summary>
        /// Participant name column, read straight from the ranking row rather than from a joined
        /// table.
        /// </summary>
        private FieldParam FName;
        private FieldParam FRank;
        private FieldParam FDate;
        private FieldParam FGold;
        private FieldParam FSilver;
        private FieldParam FBronze;
        private FieldParam FScore;
        /// <summary>
        /// Only GetCommandText_ByID selects this column; neither the list queries nor the stat
        /// queries return it.
        /// </summary>
        private FieldParam FRankingID;

        /// <summary>
        /// The properties expose the handles read-only, so callers and the query builders can take
        /// FieldName from them but cannot replace a column.
        /// </summary>
        public FieldParam EventID
        {
            get { return FEventID; }
        }

        public FieldParam EventName
        {
            get { return FEventName; }
        }

        public FieldParam AgeGroupID
        {
            get { return FAgeGroupID; }
        }

        public FieldParam AgeGroupName
        {
            get { return FAgeGroupName; }
        }

        public FieldParam EventItemID
        {
            get { return FEventItemID; }
        }

        public FieldParam EventItemName
        {
            get { return FEventItemName; }
        }

        public FieldParam CountyID
        {
            get { return FCountyID; }
        }

        public FieldParam CountyName
        {
            get { return FCountyName; }
        }

        public FieldParam Name
        {
            get { return FName; }
        }

        public FieldParam Rank
        {
            get { return FRank; }
        }

        public FieldParam Date
        {
            get { return FDate; }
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

        public FieldParam Score
        {
            get { return FScore; }
        }

        public FieldParam RankingID
        {
            get { return FRankingID; }
        }


        #endregion

        #region 属性定义

        /// <summary>
        /// Registers the columns in a fixed order and names the table. The ID column used by the
        /// queries is not added here, so it comes from the base class.
        /// </summary>
        protected override void DoCreate()
        {
            // The base setup runs first so that FieldParams and the inherited ID exist before the
            // columns below are added.
            base.DoCreate();

            // The ID columns get only a name and a type. The name, rank, date and score columns
            // also get a Chinese label, a small number and, for the float columns, a "0.00"
            // pattern.
            FEventID = FieldParams.Add(@"F_EventID", typeof(int));
            FEventName = FieldParams.Add(@"F_EventName", typeof(string), 0, @"项目", 8);
            FAgeGroupID = FieldParams.Add(@"F_AgeGroupID", typeof(int));
            FAgeGroupName = FieldParams.Add(@"F_AgeGroupName", typeof(string), 0, @"年龄组", 8);
            FEventItemID = FieldParams.Add(@"F_EventItemID", typeof(int));
            FEventItemName = FieldParams.Add(@"F_EventItemName", typeof(string), 0, @"小项", 40);
            FCountyID = FieldParams.Add(@"F_CountyID", typeof(int));
            FCountyName = FieldParams.Add(@"F_CountyName", typeof(string), 0, @"代表团", 6);
            FName = FieldParams.Add(@"F_Name", typeof(string), 0, @"参赛者", 6);
            FRank = FieldParams.Add(@"F_Rank", typeof(int), 0, @"名次", 4, System.Drawing.ContentAlignment.MiddleCenter);
            FDate = FieldParams.Add(@"F_Date", typeof(DateTime), 0, @"日期", 4);
            // The medals are float, not int, so a medal can be stored as a fraction and summed as
            // one by the stat queries.
            FGold = FieldParams.Add(@"F_Gold", typeof(float), 0, @"金牌", 4, "0.00");
            FSilver = FieldParams.Add(@"F_Silver", typeof(float), 0, @"银牌", 4, "0.00");
            FBronze = FieldParams.Add(@"F_Bronze", typeof(float), 0, @"铜牌", 4, "0.00");
            FScore = FieldParams.Add(@"F_Score", typeof(float), 0, @"积分", 4, "0.00");
            FRankingID = FieldParams.Add(@"F_RankingID", typeof(int));

            // The same grant code is passed again in Calc_ByEventItemID, which ties reads and
            // recalculation to one permission entry.
            TableProps.TableName = @"T_CountyRanking";
            TableProps.DisplayName = @"区县名次牌分";
            TableProps.GrantCode = GameMedalIntf.GrantCode.CountyRanking;
        }

        /// <summary>
        /// Builds the full ranking list across all games. Each row's event item is joined to its
        /// age group (c) and event (d), and its county (e) to the parent (e1) and grandparent (e2)
        /// district. Only counties whose grandparent carries the Local flag are kept. Joined names
        /// are aliased to this table's field names, so result columns line up with the FieldParams.
        /// Rows with a broken item or district link drop out because the joins are inner. The order
        /// is event order, then age group order, then item order, then rank.
        /// </summary>
        public string GetCommandText(Synelix.Database.Provider.DataType pt)
        {
            // EventID is read from the age group (c) and AgeGroupID from the event item (b), not
            // from the ranking row, so they always match the joined chain.
            return
                @" select  a." + this.ID.FieldName + @"
       , c." + GameManageIntf.AgeGroup.EventID.FieldName + @"
       , d." + GameManageIntf.Event.Name.FieldName + @" as " + this.EventName.FieldName + @"
       , b." + GameManageIntf.EventItem.AgeGroupID.FieldName + @"
       , c." + GameManageIntf.AgeGroup.Name.FieldName + @" as " + this.AgeGroupName.FieldName + @"
       , a." + this.EventItemID.FieldName + @"
       , b." + GameManageIntf.EventItem.Name.FieldName + @" as " + this.EventItemName.FieldName + @"
       , a." + this.CountyID.FieldName + @"
       , e." + SecurityIntf.District.ShortName.FieldName + @" as " + this.CountyName.FieldName + @"
       , a." + this.Name.FieldName + @"
       , a." + this.Rank.FieldName + @"
       , a." + this.Gold.FieldName + @"
       , a." + this.Silver.FieldName + @"
       , a." + this.Bronze.FieldName + @"
       , a." + this.Score.FieldName + @"
       , a." + this.Date.FieldName + @"
 from      " + this.TableName + @" a
         , " + GameManageIntf.EventItem.TableName + @" b 
         , " + GameManageIntf.AgeGroup.TableName + @" c 
         , " + GameManageIntf.Event.TableName + @" d 
         , " + SecurityIntf.District.TableName + @" e
         , " + SecurityIntf.District.TableName + @" e1
         , " + SecurityIntf.District.TableName + @" e2
 where a." + this.EventItemID.FieldName + @" = b." + GameManageIntf.EventItem.ID.FieldName + @"
   and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + @" = c." + GameManageIntf.AgeGroup.ID.FieldName + @"
   and c." + GameManageIntf.AgeGroup.EventID.FieldName + @" = d." + GameManageIntf.Event.ID.FieldName + @"
   and a." + this.CountyID.FieldName + @" = e." + SecurityIntf.District.ID.FieldName + @"
   and e." + SecurityIntf.District.ParentID.FieldName + @" = e1." + SecurityIntf.District.ID.FieldName + @"
   and e1." + SecurityIntf.District.ParentID.FieldName + @" = e2." + SecurityIntf.District.ID.FieldName + @"
   and e2." + SecurityIntf.District.Flag.FieldName + @" = " + (int)DistrictFlag.DataType.Local + @"
 order by d." + GameManageIntf.Event.Order.FieldName + @"
        , c." + GameManageIntf.AgeGroup.Order.FieldName + @"
        , b." + GameManageIntf.EventItem.Order.FieldName + @"
        , a." + Rank.FieldName;
        }

        /// <summary>
        /// Same query as the overload above, plus a filter on the event's game. AGameID is an int
        /// concatenated as digits, so AGameID = 3 appends "and d.&lt;GameID&gt; = 3" to the where
        /// clause.
        /// </summary>
        public string GetCommandText(Synelix.Database.Provider.DataType pt, int AGameID)
        {
            // Apart from the game filter line, this text must stay in step with the overload
            // above, or the two lists will differ in columns or order.
            return
                @" select  a." + this.ID.FieldName + @"
       , c." + GameManageIntf.AgeGroup.EventID.FieldName + @"
       , d." + GameManageIntf.Event.Name.FieldName + @" as " + this.EventName.FieldName + @"
       , b." + GameManageIntf.EventItem.AgeGroupID.FieldName + @"
       , c." + GameManageIntf.AgeGroup.Name.FieldName + @" as " + this.AgeGroupName.FieldName + @"
       , a." + this.EventItemID.FieldName + @"
       , b." + GameManageIntf.EventItem.Name.FieldName + @" as " + this.EventItemName.FieldName + @"
       , a." + this.CountyID.FieldName + @"
       , e." + SecurityIntf.District.ShortName.FieldName + @" as " + this.CountyName.FieldName + @"
       , a." + this.Name.FieldName + @"
       , a." + this.Rank.FieldName + @"
       , a." + this.Gold.FieldName + @"
       , a." + this.Silver.FieldName + @"
       , a." + this.Bronze.FieldName + @"
       , a." + this.Score.FieldName + @"
       , a." + this.Date.FieldName + @"
 from      " + this.TableName + @" a
         , " + GameManageIntf.EventItem.TableName + @" b 
         , " + GameManageIntf.AgeGroup.TableName + @" c 
         , " + GameManageIntf.Event.TableName + @" d 
         , " + SecurityIntf.District.TableName + @" e
         , " + SecurityIntf.District.TableName + @" e1
         , " + SecurityIntf.District.TableName + @" e2
 where a." + this.EventItemID.FieldName + @" = b." + GameManageIntf.EventItem.ID.FieldName + @"
   and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + @" = c." + GameManageIntf.AgeGroup.ID.FieldName + @"
   and c." + GameManageIntf.AgeGroup.EventID.FieldName + @" = d." + GameManageIntf.Event.ID.FieldName + @"
   and a." + this.CountyID.FieldName + @" = e." + SecurityIntf.District.ID.FieldName + @"
   and e." + SecurityIntf.District.ParentID.FieldName + @" = e1." + SecurityIntf.District.ID.FieldName + @"
   and e1." + SecurityIntf.District.ParentID.FieldName + @" = e2." + SecurityIntf.District.ID.FieldName + @"
   and e2." + SecurityIntf.District.Flag.FieldName + @" = " + (int)DistrictFlag.DataType.Local + @"
   and d." + GameManageIntf.Event.GameID.FieldName + @" = " + AGameID + @"
 order by d." + GameManageIntf.Event.Order.FieldName + @"
        , c." + GameManageIntf.AgeGroup.Order.FieldName + @"
        , b." + GameManageIntf.EventItem.Order.FieldName + @"
        , a." + Rank.FieldName;
        }

        /// <summary>
        /// Returns one row per county, meaning a district whose parent's parent has the Local flag,
        /// ordered by district code. Each total is a correlated subquery summing that county's
        /// ranking rows over all games. A county with rows gold 1 and 0.5 gets 1.5. A county with
        /// no rows still appears, but SQL sum over no rows yields NULL, not 0.
        /// </summary>
        public string GetCommandText_ByStat()
        {
            // The district ID is aliased as CountyID so callers can read the result with the same
            // field name as in the ranking rows.
            return
                @" select a." + SecurityIntf.District.ID.FieldName + @" as " + this.CountyID.FieldName + @"
       , (select sum(x." + this.Gold.FieldName + @") 
          from " + this.TableName + @" x 
          where x." + this.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
          ) as " + this.Gold.FieldName + @"
       , (select sum(x." + this.Silver.FieldName + @") 
          from " + this.TableName + @" x 
          where x." + this.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
          ) as " + this.Silver.FieldName + @"
       , (select sum(x." + this.Bronze.FieldName + @") 
          from " + this.TableName + @" x 
          where x." + this.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
          ) as " + this.Bronze.FieldName + @"
       , (select sum(x." + this.Score.FieldName + @") 
          from " + this.TableName + @" x 
          where x." + this.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
          ) as " + this.Score.FieldName + @"
 from " + SecurityIntf.District.TableName + @" a 
         , " + SecurityIntf.District.TableName + @" a1
         , " + SecurityIntf.District.TableName + @" a2
 where a." + SecurityIntf.District.ParentID.FieldName + @" = a1." + SecurityIntf.District.ID.FieldName + @"
   and a1." + SecurityIntf.District.ParentID.FieldName + @" = a2." + SecurityIntf.District.ID.FieldName + @"
   and a2." + SecurityIntf.District.Flag.FieldName + @" = " + (int)DistrictFlag.DataType.Local + @"
 order by a." + SecurityIntf.District.Code.FieldName;
        }

        /// <summary>
        /// Same per-county totals, limited to one game. Each subquery reaches the event's GameID
        /// through event item, age group and event. A ranking row whose item chain is incomplete is
        /// left out here, while the overload without a game sums every row of the county.
        /// </summary>
        public string GetCommandText_ByStat(int AGameID)
        {
            // The four subqueries differ only in the summed column. A change to the join or filter
            // must be made in all four, or the medal and score totals will cover different rows.
            return
                @" select a." + SecurityIntf.District.ID.FieldName + @" as " + this.CountyID.FieldName + @"
       , (select sum(x." + this.Gold.FieldName + @") 
          from " + this.TableName + @" x 
             , " + GameManageIntf.EventItem.TableName + @" x1 
             , " + GameManageIntf.AgeGroup.TableName + @" x2 
             , " + GameManageIntf.Event.TableName + @" x3 
          where x." + this.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and x." + this.EventItemID.FieldName + @" = x1." + GameManageIntf.EventItem.ID.FieldName + @"
            and x1." + GameManageIntf.EventItem.AgeGroupID.FieldName + @" = x2." + GameManageIntf.AgeGroup.ID.FieldName + @"
            and x2." + GameManageIntf.AgeGroup.EventID.FieldName + @" = x3." + GameManageIntf.Event.ID.FieldName + @"
            and x3." + GameManageIntf.Event.GameID.FieldName + @" = " + AGameID + @"
          ) as " + this.Gold.FieldName + @"
       , (select sum(x." + this.Silver.FieldName + @") 
          from " + this.TableName + @" x 
             , " + GameManageIntf.EventItem.TableName + @" x1 
             , " + GameManageIntf.AgeGroup.TableName + @" x2 
             , " + GameManageIntf.Event.TableName + @" x3 
          where x." + this.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and x." + this.EventItemID.FieldName + @" = x1." + GameManageIntf.EventItem.ID.FieldName + @"
            and x1." + GameManageIntf.EventItem.AgeGroupID.FieldName + @" = x2." + GameManageIntf.AgeGroup.ID.FieldName + @"
            and x2." + GameManageIntf.AgeGroup.EventID.FieldName + @" = x3." + GameManageIntf.Event.ID.FieldName + @"
            and x3." + GameManageIntf.Event.GameID.FieldName + @" = " + AGameID + @"
          ) as " + this.Silver.FieldName + @"
       , (select sum(x." + this.Bronze.FieldName + @") 
          from " + this.TableName + @" x 
             , " + GameManageIntf.EventItem.TableName + @" x1 
             , " + GameManageIntf.AgeGroup.TableName + @" x2 
             , " + GameManageIntf.Event.TableName + @" x3 
          where x." + this.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and x." + this.EventItemID.FieldName + @" = x1." + GameManageIntf.EventItem.ID.FieldName + @"
            and x1." + GameManageIntf.EventItem.AgeGroupID.FieldName + @" = x2." + GameManageIntf.AgeGroup.ID.FieldName + @"
            and x2." + GameManageIntf.AgeGroup.EventID.FieldName + @" = x3." + GameManageIntf.Event.ID.FieldName + @"
            and x3." + GameManageIntf.Event.GameID.FieldName + @" = " + AGameID + @"
          ) as " + this.Bronze.FieldName + @"
       , (select sum(x." + this.Score.FieldName + @") 
          from " + this.TableName + @" x 
             , " + GameManageIntf.EventItem.TableName + @" x1 
             , " + GameManageIntf.AgeGroup.TableName + @" x2 
             , " + GameManageIntf.Event.TableName + @" x3 
          where x." + this.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and x." + this.EventItemID.FieldName + @" = x1." + GameManageIntf.EventItem.ID.FieldName + @"
            and x1." + GameManageIntf.EventItem.AgeGroupID.FieldName + @" = x2." + GameManageIntf.AgeGroup.ID.FieldName + @"
            and x2." + GameManageIntf.AgeGroup.EventID.FieldName + @" = x3." + GameManageIntf.Event.ID.FieldName + @"
            and x3." + GameManageIntf.Event.GameID.FieldName + @" = " + AGameID + @"
          ) as " + this.Score.FieldName + @"
 from " + SecurityIntf.District.TableName + @" a 
         , " + SecurityIntf.District.TableName + @" a1
         , " + SecurityIntf.District.TableName + @" a2
 where a." + SecurityIntf.District.ParentID.FieldName + @" = a1." + SecurityIntf.District.ID.FieldName + @"
   and a1." + SecurityIntf.District.ParentID.FieldName + @" = a2." + SecurityIntf.District.ID.FieldName + @"
   and a2." + SecurityIntf.District.Flag.FieldName + @" = " + (int)DistrictFlag.DataType.Local + @"
 order by a." + SecurityIntf.District.Code.FieldName;
        }

        /// <summary>
        /// Reads one ranking row by primary key, with AID concatenated as an integer literal. Only
        /// stored columns are selected, with no joins, so the event, age group, item and county
        /// names are absent. RankingID, which the list queries omit, is included. A nonexistent AID
        /// returns an empty result.
        /// </summary>
        public string GetCommandText_ByID(int AID)
        {
            return
                @" select "
 + this.ID.FieldName + @"      , " + EventItemID.FieldName + @"      , " + CountyID.FieldName + @"      , " + Name.FieldName + @"      , "
 + Rank.FieldName + @"      , " + Date.FieldName + @"      , " + Gold.FieldName + @"      , " + Silver.FieldName + @"      , "
 + Bronze.FieldName + @"      , " + Score.FieldName + @"      , " + RankingID.FieldName +
                @" from " + TableName +
                @" where " + ID.FieldName + @" = "  + AID;
        }
        #endregion

        #region Calc
        /// <summary>
        /// 计算区县名次牌分记录
        /// </summary>
        public void Calc_ByEventItemID(Synelix.Database.WSConnection Connection, int AEventItemID)
        {
            // Passes the connection, the command name, this table's grant code and the event item
            // ID as the single argument to the inherited Execute. Whatever runs under that name
            // does the calculation; this method builds no SQL itself.
            base.Execute(Connection, @"CountyRanking_CalcByEventItemID", GameMedalIntf.GrantCode.CountyRanking, new object[] { AEventItemID });
        }
        #endregion
    }
}
