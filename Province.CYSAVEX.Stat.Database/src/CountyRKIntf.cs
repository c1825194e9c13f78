/*
 * Describes the county ranking table and builds the SQL that reads it. DoCreate registers the
 * table's fifteen columns and its table settings. GetCommandText picks a gold, medal or score
 * ranking query by the MedalRKType value. Each of these queries joins the ranking rows to the
 * district table for county names and sorts by the chosen rank column, then by its matching order
 * column. GetCommandText_ByStat builds a per-county totals query that sums gold, silver, bronze
 * and score from four medal source tables. Every query reads the FieldParam fields, so DoCreate
 * must run first, and each builder, Calc and Clear has an overload that limits the work to one
 * game ID.
 */
namespace Province.CYSAVEX.Stat.Database {
    using System;
    using Synelix.Framework;
    using Synelix.Database;
    using Game.Foundation.Database;

    /// <summary>
    /// 代表区县综合排行榜
    /// </summary>
    public class CountyRKIntf : TableIntf, ICountyRK
    {
        /// <summary>
        /// 代表团综合排行榜表字段：赛事ID
        /// </summary>
        private FieldParam FGameID;

        /// <summary>
        /// 代表团综合排行榜表字段：地区ID
        /// </summary>
        private FieldParam FCountyID;

        /// <summary>
        /// 代表团综合排行榜表字段：地区名称
        /// </summary>
        private FieldParam FCountyName;

        /// <summary>
        /// 代表团综合排行榜表字段：金牌名次
        /// </summary>
        private FieldParam FGoldRank;

        /// <summary>
        /// 代表团综合排行榜表字段：金牌次序
        /// </summary>
        private FieldParam FGoldOrder;

        /// <summary>
        /// 代表团综合排行榜表字段：奖牌名次
        /// </summary>
        private FieldParam FMedalRank;

        /// <summary>
        /// 代表团综合排行榜表字段：奖牌次序
        /// </summary>
        private FieldParam FMedalOrder;

        /// <summary>
        /// 代表团综合排行榜表字段：积分名次
        /// </summary>
        private FieldParam FScoreRank;

        /// <summary>
        /// 代表团综合排行榜表字段：积分次序
        /// </summary>
        private FieldParam FScoreOrder;

        /// <summary>
        /// 代表团综合排行榜表字段：金牌
        /// </summary>
        private FieldParam FGold;

        /// <summary>
        /// 代表团综合排行榜表字段：银牌
        /// </summary>
        private FieldParam FSilver;

        /// <summary>
        /// 代表团综合排行榜表字段：铜牌
        /// </summary>
        private FieldParam FBronze;

        /// <summary>
        /// 代表团综合排行榜表字段：奖牌
        /// </summary>
        private FieldParam FMedal;

        /// <summary>
        /// 代表团综合排行榜表字段：积分
        /// </summary>
        private FieldParam FScore;

        /// <summary>
        /// 代表团综合排行榜表字段：排名
        /// </summary>
        private FieldParam FRank;

        /// <summary>
        /// 代表团综合排行榜表字段：赛事ID
        /// </summary>
        public FieldParam GameID
        {
            get
            {
                // This returns null until DoCreate has assigned the field. Every query builder
                // reads FieldName through these getters, so a query built before DoCreate runs
                // would fail when it dereferences the null.
                return FGameID;
            }
        }

        /// <summary>
        /// 代表团综合排行榜表字段：地区ID
        /// </summary>
        public FieldParam CountyID
        {
            get
            {
                // County ID is the join key in every ranking query: a ranking row is matched to
                // the district row whose ID equals it. The totals queries also return the district
                // ID under this column name.
                return FCountyID;
            }
        }

        /// <summary>
        /// 代表团综合排行榜表字段：地区名称
        /// </summary>
        public FieldParam CountyName
        {
            get
            {
                // The ranking queries never select this table's own county name column. They take
                // the district table's short name and label it with this field's name, so a
                // county's displayed name follows the district table.
                return FCountyName;
            }
        }

        /// <summary>
        /// 代表团综合排行榜表字段：金牌名次
        /// </summary>
        public FieldParam GoldRank
        {
            get
            {
                // Gold rank becomes the Rank column in the gold query and is returned under its
                // own name in the medal and score queries.
                return FGoldRank;
            }
        }

        /// <summary>
        /// 代表团综合排行榜表字段：金牌次序
        /// </summary>
        public FieldParam GoldOrder
        {
            get
            {
                // The gold order column is never selected. It is read only as the second ORDER BY
                // key after GoldRank, so counties sharing a gold rank come out in this order.
                return FGoldOrder;
            }
        }

        /// <summary>
        /// 代表团综合排行榜表字段：奖牌名次
        /// </summary>
        public FieldParam MedalRank
        {
            get
            {
                return FMedalRank;
            }
        }

        /// <summary>
        /// 代表团综合排行榜表字段：奖牌次序
        /// </summary>
        public FieldParam MedalOrder
        {
            get
            {
                // Like GoldOrder, the medal order column appears only in the ORDER BY of the two
                // medal queries, as the tie-break after MedalRank.
                return FMedalOrder;
            }
        }

        /// <summary>
        /// 代表团综合排行榜表字段：积分名次
        /// </summary>
        public FieldParam ScoreRank
        {
            get
            {
                return FScoreRank;
            }
        }

        /// <summary>
        /// 代表团综合排行榜表字段：积分次序
        /// </summary>
        public FieldParam ScoreOrder
        {
            get
            {
                // The score order column is read only as the tie-break after ScoreRank in the two
                // score queries.
                return FScoreOrder;
            }
        }

        /// <summary>
        /// 代表团综合排行榜表字段：金牌
        /// </summary>
        public FieldParam Gold
        {
            get
            {
                // Gold, Silver, Bronze and Score also name the sixteen columns of the totals
                // queries. Each name there is followed by a digit from 1 to 4 that identifies the
                // source table.
                return FGold;
            }
        }

        /// <summary>
        /// 代表团综合排行榜表字段：银牌
        /// </summary>
        public FieldParam Silver
        {
            get
            {
                return FSilver;
            }
        }

        /// <summary>
        /// 代表团综合排行榜表字段：铜牌
        /// </summary>
        public FieldParam Bronze
        {
            get
            {
                return FBronze;
            }
        }

        /// <summary>
        /// 代表团综合排行榜表字段：奖牌
        /// </summary>
        public FieldParam Medal
        {
            get
            {
                // The ranking queries never read the stored column behind this field. They compute
                // gold plus silver plus bronze in SQL and return that sum under this name, so the
                // stored value is not what callers of those queries see.
                return FMedal;
            }
        }

        /// <summary>
        /// 代表团综合排行榜表字段：积分
        /// </summary>
        public FieldParam Score
        {
            get
            {
                // Unlike Medal, the score is returned as stored in the table. No ranking query
                // recomputes it.
                return FScore;
            }
        }

        /// <summary>
        /// 代表团综合排行榜表字段：排名
        /// </summary>
        public FieldParam Rank
        {
            get
            {
                // In the ranking queries this name labels whichever rank column drives the sort:
                // GoldRank, MedalRank or ScoreRank. The rank column used this way is not also
                // returned under its own name.
                return FRank;
            }
        }

        /// <summary>
        /// 创建类对象.该方法是在构造方法中调用.
        /// </summary>
        protected override void DoCreate()
        {
            // Base set-up runs before any column is added here. Columns are added in the order of
            // these calls, not the order of the field declarations: F_Rank follows F_CountyName
            // directly.
            base.DoCreate();
            // The ID columns and the three order columns are added with only a name and a type.
            // The other columns also pass a caption and further arguments to Add.
            FGameID = this.FieldParams.Add("F_GameID", typeof(System.Int32));
            FCountyID = this.FieldParams.Add("F_CountyID", typeof(System.Int32));
            FCountyName = this.FieldParams.Add("F_CountyName", typeof(System.String), 0, "代表团", 40);
            // F_Rank is registered as a real column, yet the ranking queries fill a column of this
            // name only by aliasing one of the three rank columns.
            FRank = this.FieldParams.Add("F_Rank", typeof(System.Int32), 3, "名次", 3);
            // The three rank columns use the same argument pattern as F_Rank and differ only in
            // name and caption.
            FGoldRank = this.FieldParams.Add("F_GoldRank", typeof(System.Int32), 3, "金牌名次", 3);
            // Each order column is paired with the rank column added just before it and serves as
            // that rank's tie-break key when the matching query sorts.
            FGoldOrder = this.FieldParams.Add("F_GoldOrder", typeof(System.Int32));
            FMedalRank = this.FieldParams.Add("F_MedalRank", typeof(System.Int32), 3, "奖牌名次", 3);
            FMedalOrder = this.FieldParams.Add("F_MedalOrder", typeof(System.Int32));
            FScoreRank = this.FieldParams.Add("F_ScoreRank", typeof(System.Int32), 3, "积分名次", 3);
            FScoreOrder = this.FieldParams.Add("F_ScoreOrder", typeof(System.Int32));
            // The medal counts and the score are single-precision floats, so they can hold
            // fractional values. Each carries a two-decimal format string, "0.00".
            FGold = this.FieldParams.Add("F_Gold", typeof(System.Single), 0, "金牌", 4, "0.00");
            FSilver = this.FieldParams.Add("F_Silver", typeof(System.Single), 0, "银牌", 4, "0.00");
            FBronze = this.FieldParams.Add("F_Bronze", typeof(System.Single), 0, "铜牌", 4, "0.00");
            // F_Medal is registered like the other counts, although the ranking queries produce
            // their Medal output from the computed sum.
            FMedal = this.FieldParams.Add("F_Medal", typeof(System.Single), 0, "奖牌", 4, "0.00");
            FScore = this.FieldParams.Add("F_Score", typeof(System.Single), 0, "积分", 4, "0.00");
            // The queries below take column names from these FieldParam objects' FieldName values
            // rather than literal text. Renaming a column at its Add call therefore carries into
            // the generated SQL.
            this.TableProps.TableName = "T_CountyRK";
            this.TableProps.DisplayName = "代表区县综合排行榜";
            this.TableProps.GrantCode = GameStatIntf.GrantCode.CountyRK;
        }

        /// <summary>
        /// 获取SQL命令.
        /// </summary>
        public string GetCommandText(Synelix.Database.Provider.DataType pt, MedalRKType.DataType mt)
        {
            // Only Medal and Score are matched explicitly. Gold, and any other value of the enum,
            // falls to the default branch and gets the gold ranking.
            switch(mt)
            {
                case MedalRKType.DataType.Medal:
                    //按奖牌排行
                    return GetCommandText_Medal(pt);
                case MedalRKType.DataType.Score:
                    //按积分排行
                    return GetCommandText_Score(pt);
                default:
                    //按金牌排行
                    return GetCommandText_Gold(pt);
            }
        }

        /// <summary>
        /// 获取SQL命令.
        /// </summary>
        public string GetCommandText(Synelix.Database.Provider.DataType pt, MedalRKType.DataType mt, int AGameID)
        {
            // This uses the same dispatch as the overload without a game ID. Each branch passes
            // AGameID on, so the chosen query returns only rows whose GameID equals it.
            switch(mt)
            {
                case MedalRKType.DataType.Medal:
                    //按奖牌排行
                    return GetCommandText_Medal(pt, AGameID);
                case MedalRKType.DataType.Score:
                    //按积分排行
                    return GetCommandText_Score(pt, AGameID);
                default:
                    //按金牌排行
                    return GetCommandText_Gold(pt, AGameID);
            }
        }

        /// <summary>
        /// 获取SQL命令.
        /// 按金牌排行
        /// </summary>
        public string GetCommandText_Gold(Synelix.Database.Provider.DataType pt)
        {
            // Each ranking row is joined to the district row whose ID equals its county ID; a row
            // with no matching district drops out, since the join is an inner join written in
            // WHERE. GoldRank is labelled Rank, and MedalRank and ScoreRank are returned beside
            // it. The medal total is recomputed, so gold 3, silver 2 and bronze 1.5 give a Medal
            // of 6.5. Rows sort by GoldRank, then GoldOrder. With no game condition, rows of every
            // game ID come back together.
            return @" select  a." + CountyID.FieldName +
                   @"
       , b." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + @" as " + CountyName.FieldName +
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
       , a." + ScoreRank.FieldName +
                   @"
 from      " + TableName + @" a          , " + Synelix.Database.SecurityIntf.District.TableName + @" b 
 where   a." + CountyID.FieldName + @" = b." + Synelix.Database.SecurityIntf.District.ID.FieldName +
                   @"
 order by a." + GoldRank.FieldName +
                   @"
        , a." + GoldOrder.FieldName;
        }

        /// <summary>
        /// 获取SQL命令.
        /// 按金牌排行
        /// </summary>
        public string GetCommandText_Gold(Synelix.Database.Provider.DataType pt, int AGameID)
        {
            // This is the gold query with one extra WHERE condition on GameID. The int is
            // concatenated as decimal text, so AGameID 12 yields "= 12" in the SQL. A game ID with
            // no ranking rows returns an empty result.
            return @" select  a." + CountyID.FieldName +
                   @"
       , b." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + @" as " + CountyName.FieldName +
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
       , a." + ScoreRank.FieldName +
                   @"
 from      " + TableName + @" a          , " + Synelix.Database.SecurityIntf.District.TableName + @" b 
 where   a." + CountyID.FieldName + @" = b." + Synelix.Database.SecurityIntf.District.ID.FieldName +
                   @"
     and a." + GameID.FieldName + " = " + AGameID +
                   @"
 order by a." + GoldRank.FieldName +
                   @"
        , a." + GoldOrder.FieldName;
        }

        /// <summary>
        /// 获取SQL命令.
        /// 按奖牌排行
        /// </summary>
        public string GetCommandText_Medal(Synelix.Database.Provider.DataType pt)
        {
            // This uses the same join and computed Medal total as the gold query. MedalRank is
            // labelled Rank, and GoldRank takes its place beside ScoreRank among the extra
            // columns. Rows sort by MedalRank, then MedalOrder, across all games.
            return @" select  a." + CountyID.FieldName +
                   @"
       , b." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + @" as " + CountyName.FieldName +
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
       , a." + ScoreRank.FieldName +
                   @"
 from      " + TableName + @" a          , " + Synelix.Database.SecurityIntf.District.TableName + @" b 
 where   a." + CountyID.FieldName + @" = b." + Synelix.Database.SecurityIntf.District.ID.FieldName +
                   @"
 order by a." + MedalRank.FieldName +
                   @"
        , a." + MedalOrder.FieldName;
        }

        /// <summary>
        /// 获取SQL命令.
        /// 按奖牌排行
        /// </summary>
        public string GetCommandText_Medal(Synelix.Database.Provider.DataType pt, int AGameID)
        {
            // This is the medal ranking restricted to one game by the added GameID condition. The
            // column list and sort keys match the overload without a game ID.
            return @" select  a." + CountyID.FieldName +
                   @"
       , b." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + @" as " + CountyName.FieldName +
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
       , a." + ScoreRank.FieldName +
                   @"
 from      " + TableName + @" a          , " + Synelix.Database.SecurityIntf.District.TableName + @" b 
 where   a." + CountyID.FieldName + @" = b." + Synelix.Database.SecurityIntf.District.ID.FieldName +
                   @"
     and a." + GameID.FieldName + " = " + AGameID +
                   @"
 order by a." + MedalRank.FieldName +
                   @"
        , a." + MedalOrder.FieldName;
        }

        /// <summary>
        /// 获取SQL命令.
        /// 按积分排行
        /// </summary>
        public string GetCommandText_Score(Synelix.Database.Provider.DataType pt)
        {
            // ScoreRank is labelled Rank, and GoldRank and MedalRank are returned beside it. The
            // order is ScoreRank, then ScoreOrder. Medal is still computed from the three counts,
            // and Score comes straight from the table.
            return @" select  a." + CountyID.FieldName +
                   @"
       , b." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + @" as " + CountyName.FieldName +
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
       , a." + MedalRank.FieldName +
                   @"
 from      " + TableName + @" a          , " + Synelix.Database.SecurityIntf.District.TableName + @" b 
 where   a." + CountyID.FieldName + @" = b." + Synelix.Database.SecurityIntf.District.ID.FieldName +
                   @"
 order by a." + ScoreRank.FieldName +
                   @"
        , a." + ScoreOrder.FieldName;
        }

        /// <summary>
        /// 获取SQL命令.
        /// 按积分排行
        /// </summary>
        public string GetCommandText_Score(Synelix.Database.Provider.DataType pt, int AGameID)
        {
            // This is the score ranking restricted to one game. AGameID is added as a literal
            // WHERE condition in the same way as in the other game-limited ranking queries.
            return @" select  a." + CountyID.FieldName +
                   @"
       , b." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + @" as " + CountyName.FieldName +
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
       , a." + MedalRank.FieldName +
                   @"
 from      " + TableName + @" a          , " + Synelix.Database.SecurityIntf.District.TableName + @" b 
 where   a." + CountyID.FieldName + @" = b." + Synelix.Database.SecurityIntf.District.ID.FieldName +
                   @"
     and a." + GameID.FieldName + " = " + AGameID +
                   @"
 order by a." + ScoreRank.FieldName +
                   @"
        , a." + ScoreOrder.FieldName;
        }

        /// <summary>
        /// This builds one row per county-level district, with the district ID under the CountyID
        /// name followed by sixteen summed columns. It returns no names, ranks or combined totals,
        /// so the caller must combine the four sources itself. No game condition is applied: each
        /// sum covers every row of its source for that county.
        /// </summary>
        public string GetCommandText_ByStat()
        {
            // Each column is a correlated subquery that sums one value over the source rows whose
            // county ID equals the outer district ID. The suffix names the source: 1 is
            // CountyRanking, 2 CountyBreaking, 3 CountyGame and 4 CountyBefore. For example, the
            // CountyGame gold sum is Gold.FieldName followed by 3. A county with no rows in a
            // source gets NULL there, not zero, because SQL SUM over no rows yields NULL.
            return @" select a." + Synelix.Database.SecurityIntf.District.ID.FieldName + " as " + CountyID.FieldName +
@"
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Gold.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
          ) as " + Gold.FieldName + @"1
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Gold.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
          ) as " + Gold.FieldName + @"2
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.Gold.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
          ) as " + Gold.FieldName + @"3
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.Gold.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
          ) as " + Gold.FieldName + @"4
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Silver.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
          ) as " + Silver.FieldName + @"1
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Silver.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
          ) as " + Silver.FieldName + @"2
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.Silver.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
          ) as " + Silver.FieldName + @"3
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.Silver.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
          ) as " + Silver.FieldName + @"4
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Bronze.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
          ) as " + Bronze.FieldName + @"1
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Bronze.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
          ) as " + Bronze.FieldName + @"2
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.Bronze.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
          ) as " + Bronze.FieldName + @"3
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.Bronze.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
          ) as " + Bronze.FieldName + @"4
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Score.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
          ) as " + Score.FieldName + @"1
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Score.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
          ) as " + Score.FieldName + @"2
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.Score.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
          ) as " + Score.FieldName + @"3
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.Score.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
          ) as " + Score.FieldName + @"4
 from " + Synelix.Database.SecurityIntf.District.TableName + @" a 
        , " + Synelix.Database.SecurityIntf.District.TableName + @" b 
        , " + Synelix.Database.SecurityIntf.District.TableName + @" c 
 where a." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = b." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
   and a." + Synelix.Database.SecurityIntf.District.Level.FieldName + " = " + (int)Synelix.Database.DistrictLevel.DataType.County +
@"
   and b." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = c." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
   and c." + Synelix.Database.SecurityIntf.District.Flag.FieldName + " = " + (int)Synelix.Database.DistrictFlag.DataType.Local +
@"
 order by a." + Synelix.Database.SecurityIntf.District.Code.FieldName;
        }

        /// <summary>
        /// This is the game-limited form of the totals query. The outer district selection, the
        /// column names, the suffix meaning and the ordering by district code are unchanged; only
        /// the WHERE clauses inside the subqueries change.
        /// </summary>
        public string GetCommandText_ByStat(int AGameID)
        {
            // CountyRanking and CountyBreaking reach a game only through EventItem, AgeGroup and
            // Event, so their subqueries join those three tables and compare Event.GameID with
            // AGameID. A row whose chain of links breaks is left out of the sum. CountyGame and
            // CountyBefore compare their own GameID column directly. The outer FROM lists the
            // district table three times: a is the county, b its parent and c its grandparent.
            // Only counties whose grandparent carries the Local flag are kept.
            return @" select a." + Synelix.Database.SecurityIntf.District.ID.FieldName + " as " + CountyID.FieldName +
@"
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Gold.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName + @" x 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + @" x1 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + @" x2 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + @" x3 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName +
@"
            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName +
@"
            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName +
@"
            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID +
@"
          ) as " + Gold.FieldName + @"1
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Gold.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName + @" x 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + @" x1 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + @" x2 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + @" x3 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName +
@"
            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName +
@"
            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName +
@"
            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID +
@"
          ) as " + Gold.FieldName + @"2
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.Gold.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.GameID.FieldName + " = "+ AGameID+@"
          ) as " + Gold.FieldName + @"3
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.Gold.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.GameID.FieldName + " = "+ AGameID+@"
          ) as " + Gold.FieldName + @"4
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Silver.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName + @" x 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + @" x1 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + @" x2 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + @" x3 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName +
@"
            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName +
@"
            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName +
@"
            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID +
@"
          ) as " + Silver.FieldName + @"1
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Silver.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName + @" x 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + @" x1 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + @" x2 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + @" x3 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName +
@"
            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName +
@"
            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName +
@"
            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID +
@"
          ) as " + Silver.FieldName + @"2
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.Silver.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.GameID.FieldName + " = "+ AGameID+@"
          ) as " + Silver.FieldName + @"3
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.Silver.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.GameID.FieldName + " = "+ AGameID+@"
          ) as " + Silver.FieldName + @"4
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Bronze.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName + @" x 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + @" x1 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + @" x2 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + @" x3 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName +
@"
            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName +
@"
            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName +
@"
            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID +
@"
          ) as " + Bronze.FieldName + @"1
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Bronze.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName + @" x 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + @" x1 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + @" x2 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + @" x3 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName +
@"
            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName +
@"
            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName +
@"
            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID +
@"
          ) as " + Bronze.FieldName + @"2
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.Bronze.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.GameID.FieldName + " = "+ AGameID+@"
          ) as " + Bronze.FieldName + @"3
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.Bronze.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.GameID.FieldName + " = "+ AGameID+@"
          ) as " + Bronze.FieldName + @"4
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.Score.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.TableName + @" x 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + @" x1 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + @" x2 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + @" x3 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyRanking.EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName +
@"
            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName +
@"
            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName +
@"
            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID +
@"
          ) as " + Score.FieldName + @"1
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.Score.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.TableName + @" x 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + @" x1 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + @" x2 
             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + @" x3 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBreaking.EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName +
@"
            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName +
@"
            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName +
@"
            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID +
@"
          ) as " + Score.FieldName + @"2
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.Score.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyGame.GameID.FieldName + " = "+ AGameID+@"
          ) as " + Score.FieldName + @"3
       , (select sum(x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.Score.FieldName +
@") 
          from " + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.TableName + @" x 
          where x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
            and x." + Province.CYSAVEX.Medal.Database.GameMedalIntf.CountyBefore.GameID.FieldName + " = "+ AGameID+@"
          ) as " + Score.FieldName + @"4
 from " + Synelix.Database.SecurityIntf.District.TableName + @" a 
        , " + Synelix.Database.SecurityIntf.District.TableName + @" b 
        , " + Synelix.Database.SecurityIntf.District.TableName + @" c 
 where a." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = b." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
   and a." + Synelix.Database.SecurityIntf.District.Level.FieldName + " = " + (int)Synelix.Database.DistrictLevel.DataType.County +
@"
   and b." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = c." + Synelix.Database.SecurityIntf.District.ID.FieldName +
@"
   and c." + Synelix.Database.SecurityIntf.District.Flag.FieldName + " = " + (int)Synelix.Database.DistrictFlag.DataType.Local +
@"
 order by a." + Synelix.Database.SecurityIntf.District.Code.FieldName;
        }


        /// <summary>
        /// 计算统计
        /// </summary>
        public void Calc(Synelix.Database.WSConnection Connection)
        {
            // This runs the command named CountyRK_Calc with this object's grant code and a null
            // argument array. What it computes is defined by that command, not by code in this
            // class.
            this.Execute(Connection, "CountyRK_Calc", this.GrantCode, null);
        }

        /// <summary>
        /// 计算统计
        /// </summary>
        public void Calc(Synelix.Database.WSConnection Connection, int AGameID)
        {
            // AGameID is the only element of the argument array, so the command receives one
            // integer. Game 5, for example, is passed as new object[]{5}.
            this.Execute(Connection, "CountyRK_Calc", this.GrantCode, new object[]{AGameID});
        }

        /// <summary>
        /// 清除统计数据
        /// </summary>
        public void Clear(Synelix.Database.WSConnection Connection)
        {
            // This runs CountyRK_Clear through the same Execute call shape as Calc, with no
            // arguments. Nothing here enforces whether Clear must come before Calc, so callers
            // that rebuild rankings set that order themselves.
            this.Execute(Connection, "CountyRK_Clear", this.GrantCode, null);
        }

        /// <summary>
        /// 清除统计数据
        /// </summary>
        public void Clear(Synelix.Database.WSConnection Connection, int AGameID)
        {
            // This is the clear command with AGameID as its single argument, mirroring the
            // game-limited Calc overload.
            this.Execute(Connection, "CountyRK_Clear", this.GrantCode, new object[]{AGameID});
        }
    }
}
