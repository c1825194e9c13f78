/*
 * Describes one row per county delegation for a games event in the T_CountyBeforeRK table, with
 * gold, silver, bronze, medal and score values plus a rank and a tie-break order number for each
 * of three rankings. DoCreate registers every column as a FieldParam, and the SQL builders then
 * read the column names back through the read-only properties. The GetCommandText methods build
 * ranked SELECT statements joined to the district table. The GetCommandText_ByStat methods build a
 * per-county aggregation over the medal table. Calc and Clear pass named commands to the inherited
 * Execute, with or without a games-event filter.
 */
using System;
using System.Linq;

using Synelix.Database;
using static Synelix.Database.Provider;

using Game.Foundation.Database;

using Province.CYSAVEX.Medal.Database;

namespace Province.CYSAVEX.Stat.Database
{     
    /// <summary>
    /// Table definition plus SQL text builders; every builder depends on the FieldParam fields that
    /// DoCreate fills, so none of them gives usable column names before creation has run.
    /// </summary>
    public class CountyBeforeRKIntf
        : Synelix.Database.TableIntf
        , ICountyBeforeRK
    {
        #region //字段成员       
        /// <summary>
        /// Key columns: the games event, the county (joined to the district table's ID) and a
        /// display name that the queries fill from the district short name.
        /// </summary>
        private Synelix.Database.FieldParam FGameID;
        private Synelix.Database.FieldParam FCountyID;
        private Synelix.Database.FieldParam FCountyName;

        /// <summary>
        /// Each ranking keeps a Rank and an Order pair; queries sort by the Rank first and use the
        /// Order to settle equal ranks.
        /// </summary>
        private Synelix.Database.FieldParam FGoldRank;
        private Synelix.Database.FieldParam FGoldOrder;
        private Synelix.Database.FieldParam FMedalRank;
        private Synelix.Database.FieldParam FMedalOrder;
        private Synelix.Database.FieldParam FScoreRank;
        private Synelix.Database.FieldParam FScoreOrder;

        /// <summary>
        /// Medal tallies are stored as Single, so fractional values such as 1.5 are allowed and are
        /// summed as floating point.
        /// </summary>
        private Synelix.Database.FieldParam FGold;
        private Synelix.Database.FieldParam FSilver;
        private Synelix.Database.FieldParam FBronze;
        private Synelix.Database.FieldParam FMedal;
        private Synelix.Database.FieldParam FScore;
        #endregion

        /// <summary>
        /// Holds the shared alias under which every ranked query returns whichever rank column that
        /// query sorts by.
        /// </summary>
        private Synelix.Database.FieldParam FRank; //虚拟字段

        /// <summary>
        /// These getters return null until DoCreate has assigned the fields.
        /// </summary>
        public Synelix.Database.FieldParam GameID 
        {
            get
            { return FGameID; }
        }
        public Synelix.Database.FieldParam CountyID 
        {
            get
            { return FCountyID; }
        }
        public Synelix.Database.FieldParam CountyName 
        {
            get
            { return FCountyName; }
        }

        public Synelix.Database.FieldParam GoldRank 
        {
            get
            { return FGoldRank; }
        }
        public Synelix.Database.FieldParam GoldOrder 
        {
            get
            { return FGoldOrder; }
        }
        public Synelix.Database.FieldParam MedalRank
        {
            get
            { return FMedalRank; }
        }
        public Synelix.Database.FieldParam MedalOrder
        {
            get
            { return FMedalOrder; }
        }
        public Synelix.Database.FieldParam ScoreRank
        {
            get
            { return FScoreRank; }
        }
        public Synelix.Database.FieldParam ScoreOrder
        {
            get
            { return FScoreOrder; }
        }

        public Synelix.Database.FieldParam Gold 
        {
            get
            { return FGold; }
        }
        public Synelix.Database.FieldParam Silver
        {
            get
            { return FSilver; }
        }
        public Synelix.Database.FieldParam Bronze
        {
            get
            { return FBronze; }
        }
        public Synelix.Database.FieldParam Medal
        {
            get
            { return FMedal; }
        }
        public Synelix.Database.FieldParam Score
        {
            get
            { return FScore; }
        }


        public Synelix.Database.FieldParam Rank //虚拟字段
        {
            get
            { return FRank; }
        }      


        /// <summary>
        /// Registers the columns and table properties; each field property above depends on this
        /// having run first.
        /// </summary>
        protected override void DoCreate()
        {
            // The base creation runs first, so FieldParams exists before Add is called on it.
            base.DoCreate();

            #region //创建字段参数
            FGameID = FieldParams.Add("F_GameID", typeof(System.Int32)); //运动会编号        
            FCountyID = FieldParams.Add("F_CountyID", typeof(System.Int32)); //区县代表团编号
            FCountyName = FieldParams.Add("F_CountyName", typeof(System.String), 0, "代表团", 40);

            // Registered like the stored columns, so it has a FieldName; it is only ever used as
            // an output alias.
            FRank = FieldParams.Add("F_Rank", typeof(System.Int32), 3, "名次", 3);
            FGoldRank = FieldParams.Add("F_GoldRank", typeof(System.Int32), 3, "金牌名次", 3);
            FGoldOrder = FieldParams.Add("F_GoldOrder", typeof(System.Int32)); //按金牌排序的次序号
            FMedalRank = FieldParams.Add("F_MedalRank", typeof(System.Int32), 3, "奖牌名次", 3);
            FMedalOrder = FieldParams.Add("F_MedalOrder", typeof(System.Int32)); //按奖牌排序的次序号
            FScoreRank = FieldParams.Add("F_ScoreRank", typeof(System.Int32), 3, "积分名次", 3);
            FScoreOrder = FieldParams.Add("F_ScoreOrder", typeof(System.Int32)); //按积分排序的次序号

            // The stored F_Medal column is defined here, but the ranked queries below do not read
            // it; they compute Gold + Silver + Bronze at query time.
            FGold = FieldParams.Add("F_Gold", typeof(System.Single), 0, "金牌", 4, "0.00");
            FSilver = FieldParams.Add("F_Silver", typeof(System.Single), 0, "银牌", 4, "0.00");
            FBronze = FieldParams.Add("F_Bronze", typeof(System.Single), 0, "铜牌", 4, "0.00");
            FMedal = FieldParams.Add("F_Medal", typeof(System.Single), 0, "奖牌", 4, "0.00");

            FScore = FieldParams.Add("F_Score", typeof(System.Single), 0, "积分", 4, "0.00");
            #endregion

            // The table name set here is what TableName returns when the query builders put it in
            // their FROM clauses.
            TableProps.TableName = "T_CountyBeforeRK";
            TableProps.DisplayName = "代表区县赛前排行榜";
            TableProps.GrantCode = GameStatIntf.GrantCode.CountyBeforeRK;
        }

        /// <summary>
        /// Chooses the query by ranking type: Medal and Score have their own builders, and Gold or
        /// any other value falls through to the gold query.
        /// </summary>
        public string GetCommandText(Synelix.Database.Provider.DataType pt, Game.Foundation.Database.MedalRKType.DataType mt)
        {
            switch (mt)
            {
                case MedalRKType.DataType.Medal:
                    return GetCommandText_Medal(pt);
                case MedalRKType.DataType.Score:
                    return GetCommandText_Score(pt);
                default:
                    return GetCommandText_Gold(pt);
            }
        }

        /// <summary>
        /// Same dispatch as the overload above, but each branch also restricts rows to the given
        /// games event.
        /// </summary>
        public string GetCommandText(Synelix.Database.Provider.DataType pt, Game.Foundation.Database.MedalRKType.DataType mt, int AGameID)
        {
            switch (mt)
            {
                case MedalRKType.DataType.Medal:
                    return GetCommandText_Medal(pt, AGameID);
                case MedalRKType.DataType.Score:
                    return GetCommandText_Score(pt, AGameID);
                default:
                    return GetCommandText_Gold(pt, AGameID);
            }
        }

        /// <summary>
        /// Builds the gold ranking across all games events, so a county with rows in several events
        /// appears once per event.
        /// </summary>
        public string GetCommandText_Gold(Synelix.Database.Provider.DataType pt)
        {
            // The comma join with an equality in WHERE is an inner join, so a county row with no
            // matching district ID is dropped; Medal is recomputed, for example 2 + 1.5 + 0.5 = 4,
            // and rows with equal gold rank, such as two at rank 2, are ordered by GoldOrder.
            return " select  a." + CountyID.FieldName //编号
                + "\n       , b." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + " as " + CountyName.FieldName //名称
                + "\n       , a." + GoldRank.FieldName + " as " + Rank.FieldName //名次
                + "\n       , a." + Gold.FieldName //金牌
                + "\n       , a." + Silver.FieldName //银牌
                + "\n       , a." + Bronze.FieldName //铜牌
                + "\n       , (a." + Gold.FieldName + " + a." + Silver.FieldName + " + a." + Bronze.FieldName + ") as " + this.Medal.FieldName //奖牌
                + "\n       , a." + Score.FieldName //积分 
                + "\n       , a." + MedalRank.FieldName //奖牌名次
                + "\n       , a." + ScoreRank.FieldName //积分名次
                + "\n from      " + TableName + " a          , " + Synelix.Database.SecurityIntf.District.TableName + " b " + "\n where   a." + CountyID.FieldName + " = b." + Synelix.Database.SecurityIntf.District.ID.FieldName          
                + "\n order by a." + GoldRank.FieldName + "\n        , a." + GoldOrder.FieldName;
        }
        /// <summary>
        /// Same as the unfiltered gold query with one extra condition; AGameID is an int, so it is
        /// concatenated as a plain numeric literal.
        /// </summary>
        public string GetCommandText_Gold(Synelix.Database.Provider.DataType pt, int AGameID)
        {
            // Returns GoldRank aliased as Rank and the other two ranks under their own names, so
            // callers always find the sort rank in the Rank column.
            return " select  a." + CountyID.FieldName //编号
                + "\n       , b." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + " as " + CountyName.FieldName //名称
                + "\n       , a." + GoldRank.FieldName + " as " + Rank.FieldName //名次
                + "\n       , a." + Gold.FieldName //金牌
                + "\n       , a." + Silver.FieldName //银牌
                + "\n       , a." + Bronze.FieldName //铜牌
                + "\n       , (a." + Gold.FieldName + " + a." + Silver.FieldName + " + a." + Bronze.FieldName + ") as " + this.Medal.FieldName //奖牌
                + "\n       , a." + Score.FieldName //积分 
                + "\n       , a." + MedalRank.FieldName //奖牌名次
                + "\n       , a." + ScoreRank.FieldName //积分名次
                + "\n from      " + TableName + " a          , " + Synelix.Database.SecurityIntf.District.TableName + " b " + "\n where   a." + CountyID.FieldName + " = b." + Synelix.Database.SecurityIntf.District.ID.FieldName
                + "\n     and a." + GameID.FieldName + " = " + AGameID
                + "\n order by a." + GoldRank.FieldName + "\n        , a." + GoldOrder.FieldName;
        }

        /// <summary>
        /// Medal ranking across all events: MedalRank becomes Rank, GoldRank and ScoreRank are
        /// listed as extra columns, and ties on MedalRank are settled by MedalOrder.
        /// </summary>
        public string GetCommandText_Medal(Synelix.Database.Provider.DataType pt)
        {
            // The output columns are the same as in the gold query apart from which rank is
            // aliased, so one result layout can display any of the three rankings.
            return " select  a." + CountyID.FieldName //编号
                + "\n       , b." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + " as " + CountyName.FieldName //名称
                + "\n       , a." + MedalRank.FieldName + " as " + Rank.FieldName //名次
                + "\n       , a." + Gold.FieldName //金牌
                + "\n       , a." + Silver.FieldName //银牌
                + "\n       , a." + Bronze.FieldName //铜牌
                + "\n       , (a." + Gold.FieldName + " + a." + Silver.FieldName + " + a." + Bronze.FieldName + ") as " + this.Medal.FieldName //奖牌
                + "\n       , a." + Score.FieldName //积分  
                + "\n       , a." + GoldRank.FieldName //金牌名次
                + "\n       , a." + ScoreRank.FieldName //积分名次
                + "\n from      " + TableName + " a          , " + Synelix.Database.SecurityIntf.District.TableName + " b " + "\n where   a." + CountyID.FieldName + " = b." + Synelix.Database.SecurityIntf.District.ID.FieldName      
                + "\n order by a." + MedalRank.FieldName + "\n        , a." + MedalOrder.FieldName;
        }
        /// <summary>
        /// Medal ranking for a single games event; the only difference from the unfiltered version
        /// is the GameID equality added to the WHERE clause.
        /// </summary>
        public string GetCommandText_Medal(Synelix.Database.Provider.DataType pt, int AGameID)
        {
            return " select  a." + CountyID.FieldName //编号
                + "\n       , b." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + " as " + CountyName.FieldName //名称
                + "\n       , a." + MedalRank.FieldName + " as " + Rank.FieldName //名次
                + "\n       , a." + Gold.FieldName //金牌
                + "\n       , a." + Silver.FieldName //银牌
                + "\n       , a." + Bronze.FieldName //铜牌
                + "\n       , (a." + Gold.FieldName + " + a." + Silver.FieldName + " + a." + Bronze.FieldName + ") as " + this.Medal.FieldName //奖牌
                + "\n       , a." + Score.FieldName //积分  
                + "\n       , a." + GoldRank.FieldName //金牌名次
                + "\n       , a." + ScoreRank.FieldName //积分名次
                + "\n from      " + TableName + " a          , " + Synelix.Database.SecurityIntf.District.TableName + " b " + "\n where   a." + CountyID.FieldName + " = b." + Synelix.Database.SecurityIntf.District.ID.FieldName
                + "\n     and a." + GameID.FieldName + " = " + AGameID
                + "\n order by a." + MedalRank.FieldName + "\n        , a." + MedalOrder.FieldName;
        }

        /// <summary>
        /// Score ranking across all events: ScoreRank is aliased as Rank, the gold and medal ranks
        /// come along as extra columns, and ScoreOrder settles equal scores.
        /// </summary>
        public string GetCommandText_Score(Synelix.Database.Provider.DataType pt)
        {
            return " select  a." + CountyID.FieldName //编号
                + "\n       , b." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + " as " + CountyName.FieldName //名称
                + "\n       , a." + ScoreRank.FieldName + " as " + Rank.FieldName //名次
                + "\n       , a." + Gold.FieldName //金牌
                + "\n       , a." + Silver.FieldName //银牌
                + "\n       , a." + Bronze.FieldName //铜牌
                + "\n       , (a." + Gold.FieldName + " + a." + Silver.FieldName + " + a." + Bronze.FieldName + ") as " + this.Medal.FieldName //奖牌
                + "\n       , a." + Score.FieldName //积分  
                + "\n       , a." + GoldRank.FieldName //金牌名次
                + "\n       , a." + MedalRank.FieldName //奖牌名次
                + "\n from      " + TableName + " a          , " + Synelix.Database.SecurityIntf.District.TableName + " b " + "\n where   a." + CountyID.FieldName + " = b." + Synelix.Database.SecurityIntf.District.ID.FieldName               
                + "\n order by a." + ScoreRank.FieldName + "\n        , a." + ScoreOrder.FieldName;
        }
        /// <summary>
        /// Score ranking restricted to one games event through the appended GameID condition.
        /// </summary>
        public string GetCommandText_Score(Synelix.Database.Provider.DataType pt, int AGameID)
        {
            return " select  a." + CountyID.FieldName //编号
                + "\n       , b." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + " as " + CountyName.FieldName //名称
                + "\n       , a." + ScoreRank.FieldName + " as " + Rank.FieldName //名次
                + "\n       , a." + Gold.FieldName //金牌
                + "\n       , a." + Silver.FieldName //银牌
                + "\n       , a." + Bronze.FieldName //铜牌
                + "\n       , (a." + Gold.FieldName + " + a." + Silver.FieldName + " + a." + Bronze.FieldName + ") as " + this.Medal.FieldName //奖牌
                + "\n       , a." + Score.FieldName //积分  
                + "\n       , a." + GoldRank.FieldName //金牌名次
                + "\n       , a." + MedalRank.FieldName //奖牌名次
                + "\n from      " + TableName + " a          , " + Synelix.Database.SecurityIntf.District.TableName + " b " + "\n where   a." + CountyID.FieldName + " = b." + Synelix.Database.SecurityIntf.District.ID.FieldName
                + "\n     and a." + GameID.FieldName + " = " + AGameID
                + "\n order by a." + ScoreRank.FieldName + "\n        , a." + ScoreOrder.FieldName;
        }

        //按省-市-区统计
        public string GetCommandText_ByStat()
        {
            // Lists districts whose Level equals 3, whose parent row exists, and whose grandparent
            // has Flag equal to 1. Each correlated subquery sums one tally from the county medal
            // table for that district. A county with no medal rows still appears, because SQL SUM
            // over no rows yields NULL rather than removing the row. No ranks are computed here,
            // and the output is ordered by district Code.
            return @" select a." + Synelix.Database.SecurityIntf.District.ID.FieldName + " as " + CountyID.FieldName
                        + @"
       , (select sum(x." + GameMedalIntf.CountyBefore.Gold.FieldName + @") 
          from " + GameMedalIntf.CountyBefore.TableName + @" x 
          where x." + GameMedalIntf.CountyBefore.CountyID.FieldName + @" =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + @"
          ) as " + Gold.FieldName + @"
       , (select sum(x." + GameMedalIntf.CountyBefore.Silver.FieldName + @") 
          from " + GameMedalIntf.CountyBefore.TableName + @" x 
          where x." + GameMedalIntf.CountyBefore.CountyID.FieldName + @" =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + @"
          ) as " + Silver.FieldName + @"
       , (select sum(x." + GameMedalIntf.CountyBefore.Bronze.FieldName + @") 
          from " + GameMedalIntf.CountyBefore.TableName + @" x 
          where x." + GameMedalIntf.CountyBefore.CountyID.FieldName + @" =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + @"
          ) as " + Bronze.FieldName + @"
       , (select sum(x." + GameMedalIntf.CountyBefore.Score.FieldName + @") 
          from " + GameMedalIntf.CountyBefore.TableName + @" x 
          where x." + GameMedalIntf.CountyBefore.CountyID.FieldName + @" =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + @"
          ) as " + Score.FieldName + @"
 from " + Synelix.Database.SecurityIntf.District.TableName + " a " 
+ @"
        , " + Synelix.Database.SecurityIntf.District.TableName + " b " + @"
        , " + Synelix.Database.SecurityIntf.District.TableName + " c " + @"
 where a." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = b." + Synelix.Database.SecurityIntf.District.ID.FieldName + @"
   and a." + Synelix.Database.SecurityIntf.District.Level.FieldName + " = " + 3.ToString() + @"
   and b." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = c." + Synelix.Database.SecurityIntf.District.ID.FieldName + @"
   and c." + Synelix.Database.SecurityIntf.District.Flag.FieldName + " = " + 1.ToString() 
   + @"
 order by a." + Synelix.Database.SecurityIntf.District.Code.FieldName;
        }

        /// <summary>
        /// Same district selection and ordering as the unfiltered version, but every one of the
        /// four subqueries carries its own GameID condition.
        /// </summary>
        public string GetCommandText_ByStat(int AGameID)
        {
            // The filter goes inside the subqueries, not the outer WHERE, so every qualifying
            // county is still listed; a county with no rows for this event gets NULL tallies.
            return @" select a." + Synelix.Database.SecurityIntf.District.ID.FieldName + " as " + CountyID.FieldName
                        + @"
       , (select sum(x." + GameMedalIntf.CountyBefore.Gold.FieldName + @") 
          from " + GameMedalIntf.CountyBefore.TableName + @" x 
          where x." + GameMedalIntf.CountyBefore.CountyID.FieldName + @" =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + @"
            and x." + GameMedalIntf.CountyBefore.GameID.FieldName + " = " + AGameID + @"
          ) as " + Gold.FieldName + @"
       , (select sum(x." + GameMedalIntf.CountyBefore.Silver.FieldName + @") 
          from " + GameMedalIntf.CountyBefore.TableName + @" x 
          where x." + GameMedalIntf.CountyBefore.CountyID.FieldName + @" =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + @"
            and x." + GameMedalIntf.CountyBefore.GameID.FieldName + " = " + AGameID + @"
          ) as " + Silver.FieldName + @"
       , (select sum(x." + GameMedalIntf.CountyBefore.Bronze.FieldName + @") 
          from " + GameMedalIntf.CountyBefore.TableName + @" x 
          where x." + GameMedalIntf.CountyBefore.CountyID.FieldName + @" =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + @"
            and x." + GameMedalIntf.CountyBefore.GameID.FieldName + " = " + AGameID + @"
          ) as " + Bronze.FieldName + @"
       , (select sum(x." + GameMedalIntf.CountyBefore.Score.FieldName + @") 
          from " + GameMedalIntf.CountyBefore.TableName + @" x 
          where x." + GameMedalIntf.CountyBefore.CountyID.FieldName + @" =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName + @"
            and x." + GameMedalIntf.CountyBefore.GameID.FieldName + " = " + AGameID + @"
          ) as " + Score.FieldName + @"
 from " + Synelix.Database.SecurityIntf.District.TableName + " a " 
+ @"
        , " + Synelix.Database.SecurityIntf.District.TableName + " b " + @"
        , " + Synelix.Database.SecurityIntf.District.TableName + " c " + @"
 where a." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = b." + Synelix.Database.SecurityIntf.District.ID.FieldName + @"
   and a." + Synelix.Database.SecurityIntf.District.Level.FieldName + " = " + 3.ToString() + @"
   and b." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = c." + Synelix.Database.SecurityIntf.District.ID.FieldName + @"
   and c." + Synelix.Database.SecurityIntf.District.Flag.FieldName + " = " + 1.ToString() 
   + @"
 order by a." + Synelix.Database.SecurityIntf.District.Code.FieldName;
        }


        //计算
        public void Calc(WSConnection Connection)
        {
            // Passes the command name and the grant code to the inherited Execute with no event
            // argument; what the command computes is defined outside this class.
            Execute(Connection, "CountyBeforeRK_Calc", GrantCode);
        }
        /// <summary>
        /// Same command as the overload above, with AGameID passed as an extra argument to Execute.
        /// </summary>
        public void Calc(WSConnection Connection, int AGameID)
        {
            // Any of the ranked queries above will read whatever rank and order values are stored
            // in the table at that moment.
            Execute(Connection, "CountyBeforeRK_Calc", GrantCode, AGameID);
        }

        //清除
        public void Clear(WSConnection Connection)
        {
            // Passes the clear command name and the grant code to Execute with no event argument.
            Execute(Connection, "CountyBeforeRK_Clear", GrantCode);
        }
        /// <summary>
        /// Clear overload that forwards AGameID to Execute along with the command name and grant
        /// code.
        /// </summary>
        public void Clear(WSConnection Connection, int AGameID)
        {
            // The same grant code is used here as for Calc, so one permission check covers both
            // commands.
            Execute(Connection, "CountyBeforeRK_Clear", GrantCode, AGameID);
        }

    }
}
