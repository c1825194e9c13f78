/*
 * Defines the county daily ranking table and builds the SQL text that reads it, and calls stored
 * procedures that fill or empty it for one schedule. DoCreate registers every column and sets the
 * table name, display name and grant code, so the fields must exist before any query builder reads
 * their FieldName values. GetCommandText chooses one of three ranking queries by ranking kind.
 * Each query joins this table to the district table, keeps one schedule, and sorts by the chosen
 * rank and its tie-break column. GetCommandText_ByStat builds a separate query that totals medals
 * and score per county up to a schedule's date.
 */
using Province.CYSAVEX.Medal.Database;
using Synelix.Framework;
using Synelix.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.Schedule.Database;
using static Synelix.Database.Provider;

namespace Province.CYSAVEX.Stat.Database
{
    /// <summary>
    /// One row per county per schedule, holding medal counts, score, three rankings and their
    /// tie-break orders.
    /// </summary>
    public class CountyDayRKIntf : TableIntf, ICountyDayRK
    {
        private FieldParam FScheduleID;
        public FieldParam ScheduleID { get { return FScheduleID; } }
        private FieldParam FScheduleName;
        public FieldParam ScheduleName { get { return FScheduleName; } }
        private FieldParam FCountyID;
        public FieldParam CountyID { get { return FCountyID; } }
        private FieldParam FCountyName;
        public FieldParam CountyName { get { return FCountyName; } }
        /// <summary>
        /// Each *Rank field pairs with an *Order field: the rank can be shared by several counties,
        /// and the order column gives a fixed sequence among them.
        /// </summary>
        private FieldParam FGoldRank;
        public FieldParam GoldRank { get { return FGoldRank; } }
        private FieldParam FGoldOrder;
        public FieldParam GoldOrder { get { return FGoldOrder; } }
        private FieldParam FMedalRank;
        public FieldParam MedalRank { get { return FMedalRank; } }
        private FieldParam FMedalOrder;
        public FieldParam MedalOrder { get { return FMedalOrder; } }
        private FieldParam FScoreRank;
        public FieldParam ScoreRank { get { return FScoreRank; } }
        private FieldParam FScoreOrder;
        public FieldParam ScoreOrder { get { return FScoreOrder; } }
        private FieldParam FGold;
        public FieldParam Gold { get { return FGold; } }
        private FieldParam FSilver;
        public FieldParam Silver { get { return FSilver; } }
        private FieldParam FBronze;
        public FieldParam Bronze { get { return FBronze; } }
        /// <summary>
        /// A stored medal column exists, but the ranking queries below return a fresh Gold + Silver
        /// + Bronze sum under this column's name instead of reading it.
        /// </summary>
        private FieldParam FMedal;
        public FieldParam Medal { get { return FMedal; } }
        private FieldParam FScore;
        public FieldParam Score { get { return FScore; } }
        /// <summary>
        /// Not filled by any single ranking; each ranking query aliases its own rank column to this
        /// name so callers read one rank column whatever the ranking kind.
        /// </summary>
        private FieldParam FRank;
        public FieldParam Rank { get { return FRank; } }

        /// <summary>
        /// The base setup runs first, then each Add call creates a column descriptor and keeps it
        /// in the matching private field, so the public properties return null until this has run.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            FScheduleID = FieldParams.Add("F_ScheduleID", typeof(int));
            FScheduleName = FieldParams.Add("F_ScheduleName", typeof(string), 0, "日程", 40);
            FCountyID = FieldParams.Add("F_CountyID", typeof(int));
            FCountyName = FieldParams.Add("F_CountyName", typeof(string), 0, "代表团", 40);
            // Registered with the same extra arguments as the three specific rank columns, so it
            // is set up for display like them.
            FRank = FieldParams.Add("F_Rank", typeof(int), 3, "名次", 3);
            FGoldRank = FieldParams.Add("F_GoldRank", typeof(int), 3, "金牌名次", 3);
            FGoldOrder = FieldParams.Add("F_GoldOrder", typeof(int));
            FMedalRank = FieldParams.Add("F_MedalRank", typeof(int), 3, "奖牌名次", 3);
            FMedalOrder = FieldParams.Add("F_MedalOrder", typeof(int));
            FScoreRank = FieldParams.Add("F_ScoreRank", typeof(int), 3, "积分名次", 3);
            FScoreOrder = FieldParams.Add("F_ScoreOrder", typeof(int));
            // Medal counts and score are floats with a two-decimal format rather than integers, so
            // fractional values can be stored and shown.
            FGold = FieldParams.Add("F_Gold", typeof(float), 0, "金牌", 4, "0.00");
            FSilver = FieldParams.Add("F_Silver", typeof(float), 0, "银牌", 4, "0.00");
            FBronze = FieldParams.Add("F_Bronze", typeof(float), 0, "铜牌", 4, "0.00");
            FMedal = FieldParams.Add("F_Medal", typeof(float), 0, "奖牌", 4, "0.00");
            FScore = FieldParams.Add("F_Score", typeof(float), 0, "积分", 4, "0.00");

            // Sets the physical table name used in the FROM clauses below and the grant code
            // passed to the stored procedures in Calc and Clear.
            TableProps.TableName = "T_CountyDayRK";
            TableProps.DisplayName = "代表区县日排行榜";
            TableProps.GrantCode = GameStatIntf.GrantCode.CountyDayRK;
        }

        /// <summary>
        /// Maps a ranking kind to its query builder; the database kind is passed through unchanged.
        /// </summary>
        public string GetCommandText(DataType pt, int AScheduleID, MedalRKType.DataType mt)
        {
            switch (mt)
            {
                case MedalRKType.DataType.Medal:
                    return GetCommandText_Medal(pt, AScheduleID);

                case MedalRKType.DataType.Score:
                    return GetCommandText_Score(pt, AScheduleID);

                // Gold and any other unlisted kind share this branch, so an unknown value silently
                // yields the gold ranking instead of failing.
                case MedalRKType.DataType.Gold:
                default:
                    return GetCommandText_Gold(pt, AScheduleID);
            }
        }

        /// <summary>
        /// Returns the gold ranking for one schedule, with GoldRank renamed to the common rank
        /// column and the other two ranks listed under their own names.
        /// </summary>
        public string GetCommandText_Gold(DataType pt, int AScheduleID)
        {
            // The comma join acts as an inner join, so a county row with no matching district is
            // dropped. The district short name replaces the stored county name. The schedule ID is
            // written into the text as a number literal. Sorting by GoldOrder after GoldRank keeps
            // tied counties in a fixed sequence: two counties both at rank 2 come out in GoldOrder
            // sequence. The computed medal column for counts 3, 2 and 1.5 is 6.5.
            return
            @" select  a." + CountyID.FieldName + @"
       , b." + SecurityIntf.District.ShortName.FieldName + " as " + CountyName.FieldName + @"
       , a." + GoldRank.FieldName + " as " + Rank.FieldName + @"
       , a." + Gold.FieldName + @"
       , a." + Silver.FieldName + @"
       , a." + Bronze.FieldName + @"
       , (a." + Gold.FieldName + " + a." + Silver.FieldName + " + a." + Bronze.FieldName + ") as " + this.Medal.FieldName + @"
       , a." + Score.FieldName + @"
       , a." + MedalRank.FieldName + @"
       , a." + ScoreRank.FieldName + @"
 from      " + TableName + @" a          , " + SecurityIntf.District.TableName + @" b 
 where   a." + CountyID.FieldName + " = b." + SecurityIntf.District.ID.FieldName +
"\n      and a." + ScheduleID.FieldName + " = " + AScheduleID + @"
 order by a." + GoldRank.FieldName + @"
        , a." + GoldOrder.FieldName;
        }

        /// <summary>
        /// Same shape as the gold query, but MedalRank becomes the common rank column, GoldRank and
        /// ScoreRank are returned as extra columns, and sorting is by MedalRank then MedalOrder.
        /// </summary>
        public string GetCommandText_Medal(DataType pt, int AScheduleID)
        {
            return
             @" select  a." + CountyID.FieldName + @"
       , b." + SecurityIntf.District.ShortName.FieldName + " as " + CountyName.FieldName + @"
       , a." + MedalRank.FieldName + " as " + Rank.FieldName + @"
       , a." + Gold.FieldName + @"
       , a." + Silver.FieldName + @"
       , a." + Bronze.FieldName + @"
       , (a." + Gold.FieldName + " + a." + Silver.FieldName + " + a." + Bronze.FieldName + ") as " + this.Medal.FieldName + @"
       , a." + Score.FieldName + @"
       , a." + GoldRank.FieldName + @"
       , a." + ScoreRank.FieldName + @"
 from      " + TableName + @" a          , " + SecurityIntf.District.TableName + @" b 
 where   a." + CountyID.FieldName + " = b." + SecurityIntf.District.ID.FieldName +
"\n      and a." + ScheduleID.FieldName + " = " + AScheduleID + @"
 order by a." + MedalRank.FieldName + @"
        , a." + MedalOrder.FieldName;
        }

        /// <summary>
        /// Same shape again, with ScoreRank as the common rank column, GoldRank and MedalRank as
        /// extra columns, and sorting by ScoreRank then ScoreOrder.
        /// </summary>
        public string GetCommandText_Score(DataType pt, int AScheduleID)
        {
            return
             @" select  a." + CountyID.FieldName + @"
       , b." + SecurityIntf.District.ShortName.FieldName + " as " + CountyName.FieldName + @"
       , a." + ScoreRank.FieldName + " as " + Rank.FieldName + @"
       , a." + Gold.FieldName + @"
       , a." + Silver.FieldName + @"
       , a." + Bronze.FieldName + @"
       , (a." + Gold.FieldName + " + a." + Silver.FieldName + " + a." + Bronze.FieldName + ") as " + this.Medal.FieldName + @"
       , a." + Score.FieldName + @"
       , a." + GoldRank.FieldName + @"
       , a." + MedalRank.FieldName + @"
 from      " + TableName + @" a          , " + SecurityIntf.District.TableName + @" b 
 where   a." + CountyID.FieldName + " = b." + SecurityIntf.District.ID.FieldName +
"\n      and a." + ScheduleID.FieldName + " = " + AScheduleID + @"
 order by a." + ScoreRank.FieldName + @"
        , a." + ScoreOrder.FieldName;
        }

        /// <summary>
        /// Builds a per-county total up to the date of schedule AScheduleID from two medal tables,
        /// CountyRanking and CountyBreaking. Each total comes from its own correlated subquery:
        /// columns ending in 1 come from CountyRanking, columns ending in 2 from CountyBreaking,
        /// such as F_Gold1 and F_Gold2. Counties are district rows at level 3 whose grandparent has
        /// flag 1. A county with no qualifying medal rows still appears, but its SQL SUM is NULL
        /// rather than zero. If no schedule has that ID, the join to d gives no rows at all.
        /// </summary>
        public string GetCommandText_ByStat(DataType pt, int AScheduleID)
        {
            switch (pt)
            {
                // Each date is turned into a yyyymmdd number before comparing, so only the
                // calendar day counts. A medal record later in the day than the schedule's date
                // value still compares equal and is included.
                case DataType.Oracle:
                    return
                        @" select a." + SecurityIntf.District.ID.FieldName + " as " + CountyID.FieldName + @"
       , (select sum(x." + GameMedalIntf.CountyRanking.Gold.FieldName + @") 
          from " + GameMedalIntf.CountyRanking.TableName + @" x 
          where x." + GameMedalIntf.CountyRanking.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and to_number(to_char(x." + GameMedalIntf.CountyRanking.Date.FieldName + @", 'yyyymmdd')) <=                 to_number(to_char(d." + GameScheduleIntf.Schedule.Date.FieldName + @",'yyyymmdd'))
          ) as " + Gold.FieldName + @"1
       , (select sum(x." + GameMedalIntf.CountyBreaking.Gold.FieldName + @") 
          from " + GameMedalIntf.CountyBreaking.TableName + @" x 
          where x." + GameMedalIntf.CountyBreaking.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and to_number(to_char(x." + GameMedalIntf.CountyBreaking.Date.FieldName + @", 'yyyymmdd')) <=                 to_number(to_char(d." + GameScheduleIntf.Schedule.Date.FieldName + @",'yyyymmdd'))
          ) as " + Gold.FieldName + @"2
       , (select sum(x." + GameMedalIntf.CountyRanking.Silver.FieldName + @") 
          from " + GameMedalIntf.CountyRanking.TableName + @" x 
          where x." + GameMedalIntf.CountyRanking.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and to_number(to_char(x." + GameMedalIntf.CountyRanking.Date.FieldName + @", 'yyyymmdd')) <=                 to_number(to_char(d." + GameScheduleIntf.Schedule.Date.FieldName + @",'yyyymmdd'))
          ) as " + Silver.FieldName + @"1
       , (select sum(x." + GameMedalIntf.CountyBreaking.Silver.FieldName + @") 
          from " + GameMedalIntf.CountyBreaking.TableName + @" x 
          where x." + GameMedalIntf.CountyBreaking.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and to_number(to_char(x." + GameMedalIntf.CountyBreaking.Date.FieldName + @", 'yyyymmdd')) <=                 to_number(to_char(d." + GameScheduleIntf.Schedule.Date.FieldName + @",'yyyymmdd'))
          ) as " + Silver.FieldName + @"2
       , (select sum(x." + GameMedalIntf.CountyRanking.Bronze.FieldName + @") 
          from " + GameMedalIntf.CountyRanking.TableName + @" x 
          where x." + GameMedalIntf.CountyRanking.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and to_number(to_char(x." + GameMedalIntf.CountyRanking.Date.FieldName + @", 'yyyymmdd')) <=                 to_number(to_char(d." + GameScheduleIntf.Schedule.Date.FieldName + @",'yyyymmdd'))
          ) as " + Bronze.FieldName + @"1
       , (select sum(x." + GameMedalIntf.CountyBreaking.Bronze.FieldName + @") 
          from " + GameMedalIntf.CountyBreaking.TableName + @" x 
          where x." + GameMedalIntf.CountyBreaking.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and to_number(to_char(x." + GameMedalIntf.CountyBreaking.Date.FieldName + @", 'yyyymmdd')) <=                 to_number(to_char(d." + GameScheduleIntf.Schedule.Date.FieldName + @",'yyyymmdd'))
          ) as " + Bronze.FieldName + @"2
       , (select sum(x." + GameMedalIntf.CountyRanking.Score.FieldName + @") 
          from " + GameMedalIntf.CountyRanking.TableName + @" x 
          where x." + GameMedalIntf.CountyRanking.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and to_number(to_char(x." + GameMedalIntf.CountyRanking.Date.FieldName + @", 'yyyymmdd')) <=                 to_number(to_char(d." + GameScheduleIntf.Schedule.Date.FieldName + @",'yyyymmdd'))
          ) as " + Score.FieldName + @"1
       , (select sum(x." + GameMedalIntf.CountyBreaking.Score.FieldName + @") 
          from " + GameMedalIntf.CountyBreaking.TableName + @" x 
          where x." + GameMedalIntf.CountyBreaking.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and to_number(to_char(x." + GameMedalIntf.CountyBreaking.Date.FieldName + @", 'yyyymmdd')) <=                 to_number(to_char(d." + GameScheduleIntf.Schedule.Date.FieldName + @",'yyyymmdd'))
          ) as " + Score.FieldName + @"2
 from " + SecurityIntf.District.TableName + @" a 
        , " + SecurityIntf.District.TableName + @" b 
        , " + SecurityIntf.District.TableName + @" c 
        , " + GameScheduleIntf.Schedule.TableName + @" d 
 where a." + SecurityIntf.District.ParentID.FieldName + @" = b." + SecurityIntf.District.ID.FieldName + @"
   and a." + SecurityIntf.District.Level.FieldName + @" = " + 3.ToString() + @"
   and b." + SecurityIntf.District.ParentID.FieldName + @" = c." + SecurityIntf.District.ID.FieldName + @"
   and c." + SecurityIntf.District.Flag.FieldName + @" = " + 1.ToString() + @"
   and d." + GameScheduleIntf.Schedule.ID.FieldName + @" = " + AScheduleID + @"
 order by a." + SecurityIntf.District.Code.FieldName;

                // Compares the raw date values, so any time-of-day part takes part in the
                // comparison. Apart from that, the selected columns, joins and ordering match the
                // Oracle branch.
                case DataType.Access:
                case DataType.Other:
                default:
                    return
                        @" select a." + SecurityIntf.District.ID.FieldName + " as " + CountyID.FieldName + @"
       , (select sum(x." + GameMedalIntf.CountyRanking.Gold.FieldName + @") 
          from " + GameMedalIntf.CountyRanking.TableName + @" x 
          where x." + GameMedalIntf.CountyRanking.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and x." + GameMedalIntf.CountyRanking.Date.FieldName + @" <=                 d." + GameScheduleIntf.Schedule.Date.FieldName + @"
          ) as " + Gold.FieldName + @"1
       , (select sum(x." + GameMedalIntf.CountyBreaking.Gold.FieldName + @") 
          from " + GameMedalIntf.CountyBreaking.TableName + @" x 
          where x." + GameMedalIntf.CountyBreaking.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and x." + GameMedalIntf.CountyBreaking.Date.FieldName + @" <=                 d." + GameScheduleIntf.Schedule.Date.FieldName + @"
          ) as " + Gold.FieldName + @"2
       , (select sum(x." + GameMedalIntf.CountyRanking.Silver.FieldName + @") 
          from " + GameMedalIntf.CountyRanking.TableName + @" x 
          where x." + GameMedalIntf.CountyRanking.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and x." + GameMedalIntf.CountyRanking.Date.FieldName + @" <=                 d." + GameScheduleIntf.Schedule.Date.FieldName + @"
          ) as " + Silver.FieldName + @"1
       , (select sum(x." + GameMedalIntf.CountyBreaking.Silver.FieldName + @") 
          from " + GameMedalIntf.CountyBreaking.TableName + @" x 
          where x." + GameMedalIntf.CountyBreaking.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and x." + GameMedalIntf.CountyBreaking.Date.FieldName + @" <=                 d." + GameScheduleIntf.Schedule.Date.FieldName + @"
          ) as " + Silver.FieldName + @"2
       , (select sum(x." + GameMedalIntf.CountyRanking.Bronze.FieldName + @") 
          from " + GameMedalIntf.CountyRanking.TableName + @" x 
          where x." + GameMedalIntf.CountyRanking.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and x." + GameMedalIntf.CountyRanking.Date.FieldName + @" <=                 d." + GameScheduleIntf.Schedule.Date.FieldName + @"
          ) as " + Bronze.FieldName + @"1
       , (select sum(x." + GameMedalIntf.CountyBreaking.Bronze.FieldName + @") 
          from " + GameMedalIntf.CountyBreaking.TableName + @" x 
          where x." + GameMedalIntf.CountyBreaking.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and x." + GameMedalIntf.CountyBreaking.Date.FieldName + @" <=                 d." + GameScheduleIntf.Schedule.Date.FieldName + @"
          ) as " + Bronze.FieldName + @"2
       , (select sum(x." + GameMedalIntf.CountyRanking.Score.FieldName + @") 
          from " + GameMedalIntf.CountyRanking.TableName + @" x 
          where x." + GameMedalIntf.CountyRanking.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and x." + GameMedalIntf.CountyRanking.Date.FieldName + @" <=                 d." + GameScheduleIntf.Schedule.Date.FieldName + @"
          ) as " + Score.FieldName + @"1
       , (select sum(x." + GameMedalIntf.CountyBreaking.Score.FieldName + @") 
          from " + GameMedalIntf.CountyBreaking.TableName + @" x 
          where x." + GameMedalIntf.CountyBreaking.CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and x." + GameMedalIntf.CountyBreaking.Date.FieldName + @" <=                 d." + GameScheduleIntf.Schedule.Date.FieldName + @"
          ) as " + Score.FieldName + @"2
 from " + SecurityIntf.District.TableName + @" a 
        , " + SecurityIntf.District.TableName + @" b 
        , " + SecurityIntf.District.TableName + @" c 
        , " + GameScheduleIntf.Schedule.TableName + @" d 
 where a." + SecurityIntf.District.ParentID.FieldName + @" = b." + SecurityIntf.District.ID.FieldName + @"
   and a." + SecurityIntf.District.Level.FieldName + @" = " + 3.ToString() + @"
   and b." + SecurityIntf.District.ParentID.FieldName + @" = c." + SecurityIntf.District.ID.FieldName + @"
   and c." + SecurityIntf.District.Flag.FieldName + @" = " + 1.ToString() + @"
   and d." + GameScheduleIntf.Schedule.ID.FieldName + @" = " + AScheduleID + @"
 order by a." + SecurityIntf.District.Code.FieldName;

            }
        }

        /// <summary>
        /// Recalculates this table for one schedule through a named stored procedure, passing the
        /// table's grant code and the schedule ID; the SQL builders above only read the rows it
        /// writes.
        /// </summary>
        public void Calc(WSConnection Connection, int AScheduleID)
        {

            Execute(Connection, "CountyDayRK_CalcByScheduleID", GrantCode, AScheduleID);

        }

        /// <summary>
        /// Removes this table's rows for one schedule through a named stored procedure, using the
        /// same grant code and schedule ID arguments as Calc.
        /// </summary>
        public void Clear(WSConnection Connection, int AScheduleID)
        {

            Execute(Connection, "CountyDayRK_ClearByScheduleID", GrantCode, AScheduleID);

        }
    }
}
