/*
 * Describes a per-schedule delegation ranking table. It registers the table's columns so that
 * their names can be put into SQL text. Three ranking builders share one query shape: each reads
 * one schedule's rows, joins the delegation short names, takes the chosen ranking's rank as Rank,
 * and subtracts a prior schedule's counts to get the Diff columns. GetCommandText picks which of
 * the three to use. GetCommandText_ByStat builds a separate query that sums medal and score values
 * from two source tables up to a schedule's date, for every delegation. Calc and Clear hand a
 * schedule ID to the inherited Execute under fixed command names, and DoCreate has to run before
 * any builder, since every builder reads the field objects it assigns.
 */
using System;
using Synelix.Database;
using static Synelix.Database.Provider;
using Synelix.Framework;
using Game.Foundation.Database;

using GameManageIntf = Province.CYSAVEX.GameManage.Database.GameManageIntf;
using GameMedalIntf = Province.CYSAVEX.Medal.Database.GameMedalIntf;
using GameScheduleIntf = Province.CYSAVEX.Schedule.Database.GameScheduleIntf;
using Synelix.Enterprise;

namespace Province.CYSAVEX.Stat.Database
{
    /// <summary>
    /// Column objects are kept in private fields and read through getter-only properties. The
    /// builders always go through the properties, so renaming a column in DoCreate changes every
    /// generated query.
    /// </summary>
    public class DelegationDayRKIntf : TableIntf, IDelegationDayRK
    {
        /// <summary>
        /// Key and caption of the schedule a row belongs to. The builders filter on ScheduleID for
        /// both the current schedule and the prior one.
        /// </summary>
        private FieldParam FScheduleID;
        private FieldParam FScheduleName;

        /// <summary>
        /// DelegationID is joined to the delegation table's ID. The builders never read
        /// DelegationName from this table; their DelegationName column is the delegation's short
        /// name, aliased.
        /// </summary>
        private FieldParam FDelegationID;
        private FieldParam FDelegationName;

        /// <summary>
        /// Each ranking has a rank, which becomes the Rank column when that ranking is chosen, and
        /// an order that is used only as the second sort key after that rank.
        /// </summary>
        private FieldParam FGoldRank;
        private FieldParam FGoldOrder;

        /// <summary>
        /// Rank and tie-break pair used by GetCommandText_Medal. The gold and score builders pass
        /// MedalRank through unchanged and never read MedalOrder.
        /// </summary>
        private FieldParam FMedalRank;
        private FieldParam FMedalOrder;

        /// <summary>
        /// Rank and tie-break pair used by GetCommandText_Score. The other two builders pass
        /// ScoreRank through and never read ScoreOrder.
        /// </summary>
        private FieldParam FScoreRank;
        private FieldParam FScoreOrder;

        /// <summary>
        /// Counts are stored as Single and shown with two decimals. The builders read Gold, Silver,
        /// Bronze and Score from the table. The Medal column they return is recomputed as the sum
        /// of the three counts, not read from F_Medal.
        /// </summary>
        private FieldParam FGold;
        private FieldParam FSilver;
        private FieldParam FBronze;
        private FieldParam FMedal;
        private FieldParam FScore;

        /// <summary>
        /// Stored diff columns. The builders use each of these names twice: first for the prior
        /// schedule's raw value in the inner query, then for the current-minus-prior difference in
        /// the outer query.
        /// </summary>
        private FieldParam FDiffGold;
        private FieldParam FDiffSilver;
        private FieldParam FDiffBronze;
        private FieldParam FDiffMedal;
        private FieldParam FDiffScore;

        /// <summary>
        /// The builders never read this column from the table. Their Rank column is GoldRank,
        /// MedalRank or ScoreRank, depending on the ranking chosen.
        /// </summary>
        private FieldParam FRank;

        /// <summary>
        /// Read-only accessors for the column objects created in DoCreate. Each one returns null
        /// until DoCreate has run.
        /// </summary>
        public FieldParam ScheduleID
        {
            get { return FScheduleID; }
        }

        public FieldParam ScheduleName
        {
            get { return FScheduleName; }
        }

        public FieldParam DelegationID
        {
            get { return FDelegationID; }
        }

        public FieldParam DelegationName
        {
            get { return FDelegationName; }
        }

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

        public FieldParam DiffGold
        {
            get { return FDiffGold; }
        }

        public FieldParam DiffSilver
        {
            get { return FDiffSilver; }
        }

        public FieldParam DiffBronze
        {
            get { return FDiffBronze; }
        }

        public FieldParam DiffMedal
        {
            get { return FDiffMedal; }
        }

        public FieldParam DiffScore
        {
            get { return FDiffScore; }
        }

        public FieldParam Rank
        {
            get { return FRank; }
        }

        /// <summary>
        /// Runs the base setup first, then registers every column and keeps each returned
        /// FieldParam so the builders can read its FieldName. Until this has run every field is
        /// null, and any builder would throw a NullReferenceException on its first FieldName read.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();

            // The key columns are registered with a name and a type only. The two text columns add
            // a caption and a width of 40.
            FScheduleID = FieldParams.Add("F_ScheduleID", typeof(int));
            FScheduleName = FieldParams.Add("F_ScheduleName", typeof(string), 0, "日程", 40);

            FDelegationID = FieldParams.Add("F_DelegationID", typeof(int));
            FDelegationName = FieldParams.Add("F_DelegationName", typeof(string), 0, "代表团", 40);

            // F_Rank and the three ranking ranks are int columns registered with the same extra
            // arguments. The three order columns get a name and a type only.
            FRank = FieldParams.Add("F_Rank", typeof(int), 3, "名次", 3);
			
			FGoldRank = FieldParams.Add("F_GoldRank", typeof(int), 3, "金牌名次", 3);
            FGoldOrder = FieldParams.Add("F_GoldOrder", typeof(int));

            FMedalRank = FieldParams.Add("F_MedalRank", typeof(int), 3, "奖牌名次", 3);
            FMedalOrder = FieldParams.Add("F_MedalOrder", typeof(int));

            FScoreRank = FieldParams.Add("F_ScoreRank", typeof(int), 3, "积分名次", 3);
            FScoreOrder = FieldParams.Add("F_ScoreOrder", typeof(int));

            // All five totals and all five Diff columns use Single with the "0.00" display format,
            // so fractional values pass through the subtraction in the builders unchanged.
            FGold = FieldParams.Add("F_Gold", typeof(Single), 0, "金牌", 4, "0.00");
            FSilver = FieldParams.Add("F_Silver", typeof(Single), 0, "银牌", 4, "0.00");
            FBronze = FieldParams.Add("F_Bronze", typeof(Single), 0, "铜牌", 4, "0.00");
            FMedal = FieldParams.Add("F_Medal", typeof(Single), 0, "奖牌", 4, "0.00");
            FScore = FieldParams.Add("F_Score", typeof(Single), 0, "积分", 4, "0.00");
            FDiffGold = FieldParams.Add("F_DiffGold", typeof(Single), 0, "金牌+", 4, "0.00");
            FDiffSilver = FieldParams.Add("F_DiffSilver", typeof(Single), 0, "银牌+", 4, "0.00");
            FDiffBronze = FieldParams.Add("F_DiffBronze", typeof(Single), 0, "铜牌+", 4, "0.00");
            FDiffMedal = FieldParams.Add("F_DiffMedal", typeof(Single), 0, "奖牌+", 4, "0.00");
            FDiffScore = FieldParams.Add("F_DiffScore", typeof(Single), 0, "积分+", 4, "0.00");

            TableProps.TableName = "T_DelegationDayRK";
            TableProps.DisplayName = "代表团日排行榜";

            TableProps.GrantCode = GameStatIntf.GrantCode.DelegationDayRK;
        }
		
		/// <summary>
		/// Picks the builder by ranking type. Medal and Score each have their own builder, and any
		/// other value, Gold included, falls to the gold builder. pt and both schedule IDs are
		/// passed on unchanged.
		/// </summary>
		public string GetCommandText(DataType pt, int AScheduleID, int APriorSchduleiD, MedalRKType.DataType mt)
        {
            switch(mt)
            {
                case MedalRKType.DataType.Medal:
                      return GetCommandText_Medal(pt, AScheduleID, APriorSchduleiD);
                case MedalRKType.DataType.Score:
                   return GetCommandText_Score(pt, AScheduleID, APriorSchduleiD);
                default:
                    return GetCommandText_Gold(pt, AScheduleID, APriorSchduleiD);
            }
        }
        /// <summary>
        /// Gold ranking query. The inner query joins this table to the delegation table for
        /// AScheduleID only and aliases GoldRank as Rank. For each delegation it fetches Gold,
        /// Silver, Bronze and Score at APriorScheduleID through four correlated subqueries. Each
        /// subquery must match at most one row. When the delegation has no row at the prior
        /// schedule, the subquery yields null, and the outer subtraction then yields null as well.
        /// Inner rows are sorted by GoldRank, then GoldOrder.
        /// </summary>
        public string GetCommandText_Gold(DataType pt, int AScheduleID, int APriorScheduleID)
        {
            // Both schedule IDs are ints, concatenated into the text as number literals. Example:
            // current Gold 5, Silver 3, Bronze 2 and prior 4, 3, 1 give Medal 10, DiffGold 1,
            // DiffSilver 0, DiffBronze 1 and DiffMedal 10 - 8 = 2. DiffMedal repeats the sums
            // rather than using the Medal alias, because a select list cannot refer to an alias
            // defined in the same list.
            return 
 " select " + DelegationID.FieldName + @"
      , " + DelegationName.FieldName + @"
      , " + this.Rank.FieldName + @"
      , " + Gold.FieldName + @"
      , " + Silver.FieldName + @"
      , " + Bronze.FieldName + @"
      , (" + Gold.FieldName + " + " + Silver.FieldName + " + " + Bronze.FieldName + ") as " + this.Medal.FieldName+ @"
      , " + Score.FieldName + @"
      , (" + Gold.FieldName + " - " + DiffGold.FieldName + ") as " + DiffGold.FieldName + @"
      , (" + Silver.FieldName + " - " + DiffSilver.FieldName + ") as " + DiffSilver.FieldName + @"
      , (" + Bronze.FieldName + " - " + DiffBronze.FieldName + ") as " + DiffBronze.FieldName + @"
      , (" + Gold.FieldName + " + " + Silver.FieldName + " + " + Bronze.FieldName + @" - 
         " + DiffGold.FieldName + " - " + DiffSilver.FieldName + " - " + DiffBronze.FieldName + ") as " + DiffMedal.FieldName + @"
      , (" + Score.FieldName + " - " + DiffScore.FieldName + ") as " + DiffScore.FieldName + @"
       , " + MedalRank.FieldName + @"
       , " + ScoreRank.FieldName + @"
 from (  select  a." + DelegationID.FieldName + @"
       , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName + @"
       , a." + GoldRank.FieldName + " as " + Rank.FieldName + @"
       , a." + Gold.FieldName + @"
       , a." + Silver.FieldName + @"
       , a." + Bronze.FieldName + @"
       , a." + Score.FieldName + @"
       ,       (select x." + Gold.FieldName + @"
                from " + TableName + @" x 
                where x." + DelegationID.FieldName + " = a." + DelegationID.FieldName + @"
                  and x." + ScheduleID.FieldName + " = " + APriorScheduleID + @"
         ) as " + DiffGold.FieldName + @"
       ,       (select x." + Silver.FieldName + @"
                from " + TableName + @" x 
                where x." + DelegationID.FieldName + " = a." + DelegationID.FieldName + @"
                  and x." + ScheduleID.FieldName + " = " + APriorScheduleID + @"
         ) as " + DiffSilver.FieldName + @"
       ,       (select x." + Bronze.FieldName + @"
                from " + TableName + @" x 
                where x." + DelegationID.FieldName + " = a." + DelegationID.FieldName + @"
                  and x." + ScheduleID.FieldName + " = " + APriorScheduleID + @"
         ) as " + DiffBronze.FieldName + @"
       ,       (select x." + Score.FieldName + @"
                from " + TableName + @" x 
                where x." + DelegationID.FieldName + " = a." + DelegationID.FieldName + @"
                  and x." + ScheduleID.FieldName + " = " + APriorScheduleID + @"
         ) as " + DiffScore.FieldName + @"
       , a." + MedalRank.FieldName + @"
       , a." + ScoreRank.FieldName + @"
 from      " + TableName + @" a          , " + GameManageIntf.Delegation.TableName + @" b 
 where   a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName + @"
     and a." + ScheduleID.FieldName + " = " + AScheduleID + @"
 order by a." + GoldRank.FieldName + @"
        , a." + GoldOrder.FieldName + @"
 ) ";
        }

        /// <summary>
        /// Same shape as GetCommandText_Gold, except that MedalRank becomes Rank, sorting is by
        /// MedalRank then MedalOrder, and GoldRank and ScoreRank are the passthrough columns. Each
        /// builder carries its own copy of the column list and Diff arithmetic, so a change to
        /// either must be made in all three.
        /// </summary>
        public string GetCommandText_Medal(DataType pt, int AScheduleID, int APriorScheduleID)
        {
            // The ordering uses the stored MedalRank and MedalOrder values, not the Medal sum
            // computed in this outer select.
            return 
 " select " + DelegationID.FieldName + @"
      , " + DelegationName.FieldName + @"
      , " + this.Rank.FieldName + @"
      , " + Gold.FieldName + @"
      , " + Silver.FieldName + @"
      , " + Bronze.FieldName + @"
      , (" + Gold.FieldName + " + " + Silver.FieldName + " + " + Bronze.FieldName + ") as " + this.Medal.FieldName + @"
      , " + Score.FieldName + @"
      , (" + Gold.FieldName + " - " + DiffGold.FieldName + ") as " + DiffGold.FieldName + @"
      , (" + Silver.FieldName + " - " + DiffSilver.FieldName + ") as " + DiffSilver.FieldName + @"
      , (" + Bronze.FieldName + " - " + DiffBronze.FieldName + ") as " + DiffBronze.FieldName + @"
      , (" + Gold.FieldName + " + " + Silver.FieldName + " + " + Bronze.FieldName + @" - 
         " + DiffGold.FieldName + " - " + DiffSilver.FieldName + " - " + DiffBronze.FieldName + ") as " + DiffMedal.FieldName + @"
      , (" + Score.FieldName + " - " + DiffScore.FieldName + ") as " + DiffScore.FieldName + @"
       , " + GoldRank.FieldName + @"
       , " + ScoreRank.FieldName + @"
 from (  select  a." + DelegationID.FieldName + @"
       , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName + @"
       , a." + MedalRank.FieldName + " as " + Rank.FieldName + @"
       , a." + Gold.FieldName + @"
       , a." + Silver.FieldName + @"
       , a." + Bronze.FieldName + @"
       , a." + Score.FieldName + @"
       ,       (select x." + Gold.FieldName + @"
                from " + TableName + @" x 
                where x." + DelegationID.FieldName + " = a." + DelegationID.FieldName + @"
                  and x." + ScheduleID.FieldName + " = " + APriorScheduleID + @"
         ) as " + DiffGold.FieldName + @"
       ,       (select x." + Silver.FieldName + @"
                from " + TableName + @" x 
                where x." + DelegationID.FieldName + " = a." + DelegationID.FieldName + @"
                  and x." + ScheduleID.FieldName + " = " + APriorScheduleID + @"
         ) as " + DiffSilver.FieldName + @"
       ,       (select x." + Bronze.FieldName + @"
                from " + TableName + @" x 
                where x." + DelegationID.FieldName + " = a." + DelegationID.FieldName + @"
                  and x." + ScheduleID.FieldName + " = " + APriorScheduleID + @"
         ) as " + DiffBronze.FieldName + @"
       ,       (select x." + Score.FieldName + @"
                from " + TableName + @" x 
                where x." + DelegationID.FieldName + " = a." + DelegationID.FieldName + @"
                  and x." + ScheduleID.FieldName + " = " + APriorScheduleID + @"
         ) as " + DiffScore.FieldName + @"
       , a." + GoldRank.FieldName + @"
       , a." + ScoreRank.FieldName + @"
 from      " + TableName + @" a          , " + GameManageIntf.Delegation.TableName + @" b 
 where   a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName + @"
     and a." + ScheduleID.FieldName + " = " + AScheduleID + @"
 order by a." + MedalRank.FieldName + @"
        , a." + MedalOrder.FieldName + @"
 ) ";
        }

        /// <summary>
        /// Score variant: ScoreRank becomes Rank, sorting is by ScoreRank then ScoreOrder, and
        /// GoldRank and MedalRank are passed through. The Diff columns are the same
        /// current-minus-prior values as in the other two builders.
        /// </summary>
        public string GetCommandText_Score(DataType pt, int AScheduleID, int APriorScheduleID)
        {
 return 
 " select " + DelegationID.FieldName + @"
      , " + DelegationName.FieldName + @"
      , " + this.Rank.FieldName + @"
      , " + Gold.FieldName + @"
      , " + Silver.FieldName + @"
      , " + Bronze.FieldName + @"
      , (" + Gold.FieldName + " + " + Silver.FieldName + " + " + Bronze.FieldName + ") as " + this.Medal.FieldName + @"
      , " + Score.FieldName + @"
      , (" + Gold.FieldName + " - " + DiffGold.FieldName + ") as " + DiffGold.FieldName + @"
      , (" + Silver.FieldName + " - " + DiffSilver.FieldName + ") as " + DiffSilver.FieldName + @"
      , (" + Bronze.FieldName + " - " + DiffBronze.FieldName + ") as " + DiffBronze.FieldName + @"
      , (" + Gold.FieldName + " + " + Silver.FieldName + " + " + Bronze.FieldName + @" - 
         " + DiffGold.FieldName + " - " + DiffSilver.FieldName + " - " + DiffBronze.FieldName + ") as " + DiffMedal.FieldName + @"
      , (" + Score.FieldName + " - " + DiffScore.FieldName + ") as " + DiffScore.FieldName + @"
       , " + GoldRank.FieldName + @"
       , " + MedalRank.FieldName + @"
 from (  select  a." + DelegationID.FieldName + @"
       , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName + @"
       , a." + ScoreRank.FieldName + " as " + Rank.FieldName + @"
       , a." + Gold.FieldName + @"
       , a." + Silver.FieldName + @"
       , a." + Bronze.FieldName + @"
       , a." + Score.FieldName + @"
       ,       (select x." + Gold.FieldName + @"
                from " + TableName + @" x 
                where x." + DelegationID.FieldName + " = a." + DelegationID.FieldName + @"
                  and x." + ScheduleID.FieldName + " = " + APriorScheduleID + @"
         ) as " + DiffGold.FieldName + @"
       ,       (select x." + Silver.FieldName + @"
                from " + TableName + @" x 
                where x." + DelegationID.FieldName + " = a." + DelegationID.FieldName + @"
                  and x." + ScheduleID.FieldName + " = " + APriorScheduleID + @"
         ) as " + DiffSilver.FieldName + @"
       ,       (select x." + Bronze.FieldName + @"
                from " + TableName + @" x 
                where x." + DelegationID.FieldName + " = a." + DelegationID.FieldName + @"
                  and x." + ScheduleID.FieldName + " = " + APriorScheduleID + @"
         ) as " + DiffBronze.FieldName + @"
       ,       (select x." + Score.FieldName + @"
                from " + TableName + @" x 
                where x." + DelegationID.FieldName + " = a." + DelegationID.FieldName + @"
                  and x." + ScheduleID.FieldName + " = " + APriorScheduleID + @"
         ) as " + DiffScore.FieldName + @"
       , a." + GoldRank.FieldName + @"
       , a." + MedalRank.FieldName + @"
 from      " + TableName + @" a          , " + GameManageIntf.Delegation.TableName + @" b 
 where   a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName + @"
     and a." + ScheduleID.FieldName + " = " + AScheduleID + @"
 order by a." + ScoreRank.FieldName + @"
        , a." + ScoreOrder.FieldName + @"
 ) ";
        }

        /// <summary>
        /// Returns one row per delegation, cross-joined with the schedule whose ID is AScheduleID,
        /// so a schedule ID with no match yields no rows at all. For each of Gold, Silver, Bronze
        /// and Score, it sums the delegation's values dated up to the schedule's date. Sums from
        /// DelegationRanking get the field name plus 1, and sums from DelegationBreaking get the
        /// field name plus 2. A delegation with no such records gets null for that sum. Rows follow
        /// the delegation table's Order column.
        /// </summary>
        public string GetCommandText_ByStat(DataType pt, int AScheduleID)
        {
            // Only DataType.Oracle gets the to_char/to_number form; every other value takes the
            // default branch, which compares the date columns directly. The Oracle form turns each
            // date into an integer such as 20240805, so the time of day is dropped and any record
            // on the schedule's calendar day is counted, whatever its hour.
            switch (pt)
            {
                // Each of the eight subqueries is correlated on the outer delegation a and the
                // schedule b, so it is evaluated once per delegation. Both sides of every
                // comparison are formatted with the same 'yyyymmdd' pattern, so they compare as
                // whole days.
                case DataType.Oracle:
                    return
 " select a." + GameManageIntf.Delegation.ID.FieldName + " as " + DelegationID.FieldName + @"
       , (select sum(x." + GameMedalIntf.DelegationRanking.Gold.FieldName + @") 
          from " + GameMedalIntf.DelegationRanking.TableName + @" x 
          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + @"
            and to_number(to_char(x." + GameMedalIntf.DelegationRanking.Date.FieldName + @", 'yyyymmdd')) <=                 to_number(to_char(b." + GameScheduleIntf.Schedule.Date.FieldName + @",'yyyymmdd'))
          ) as " + Gold.FieldName + @"1
       , (select sum(x." + GameMedalIntf.DelegationBreaking.Gold.FieldName + @") 
          from " + GameMedalIntf.DelegationBreaking.TableName + @" x 
          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + @"
            and to_number(to_char(x." + GameMedalIntf.DelegationBreaking.Date.FieldName + @", 'yyyymmdd')) <=                 to_number(to_char(b." + GameScheduleIntf.Schedule.Date.FieldName + @",'yyyymmdd'))
          ) as " + Gold.FieldName + @"2
       , (select sum(x." + GameMedalIntf.DelegationRanking.Silver.FieldName + @") 
          from " + GameMedalIntf.DelegationRanking.TableName + @" x 
          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + @"
            and to_number(to_char(x." + GameMedalIntf.DelegationRanking.Date.FieldName + @", 'yyyymmdd')) <=                 to_number(to_char(b." + GameScheduleIntf.Schedule.Date.FieldName + @",'yyyymmdd'))
          ) as " + Silver.FieldName + @"1
       , (select sum(x." + GameMedalIntf.DelegationBreaking.Silver.FieldName + @") 
          from " + GameMedalIntf.DelegationBreaking.TableName + @" x 
          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + @"
            and to_number(to_char(x." + GameMedalIntf.DelegationRanking.Date.FieldName + @", 'yyyymmdd')) <=                 to_number(to_char(b." + GameScheduleIntf.Schedule.Date.FieldName + @",'yyyymmdd'))
          ) as " + Silver.FieldName + @"2
       , (select sum(x." + GameMedalIntf.DelegationRanking.Bronze.FieldName + @") 
          from " + GameMedalIntf.DelegationRanking.TableName + @" x 
          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + @"
            and to_number(to_char(x." + GameMedalIntf.DelegationRanking.Date.FieldName + @", 'yyyymmdd')) <=                 to_number(to_char(b." + GameScheduleIntf.Schedule.Date.FieldName + @",'yyyymmdd'))
          ) as " + Bronze.FieldName + @"1
       , (select sum(x." + GameMedalIntf.DelegationBreaking.Bronze.FieldName + @") 
          from " + GameMedalIntf.DelegationBreaking.TableName + @" x 
          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + @"
            and to_number(to_char(x." + GameMedalIntf.DelegationRanking.Date.FieldName + @", 'yyyymmdd')) <=                 to_number(to_char(b." + GameScheduleIntf.Schedule.Date.FieldName + @",'yyyymmdd'))
          ) as " + Bronze.FieldName + @"2
       , (select sum(x." + GameMedalIntf.DelegationRanking.Score.FieldName + @") 
          from " + GameMedalIntf.DelegationRanking.TableName + @" x 
          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + @"
            and to_number(to_char(x." + GameMedalIntf.DelegationRanking.Date.FieldName + @", 'yyyymmdd')) <=                 to_number(to_char(b." + GameScheduleIntf.Schedule.Date.FieldName + @",'yyyymmdd'))
          ) as " + Score.FieldName + @"1
       , (select sum(x." + GameMedalIntf.DelegationBreaking.Score.FieldName + @") 
          from " + GameMedalIntf.DelegationBreaking.TableName + @" x 
          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + @"
            and to_number(to_char(x." + GameMedalIntf.DelegationBreaking.Date.FieldName + @", 'yyyymmdd')) <=                 to_number(to_char(b." + GameScheduleIntf.Schedule.Date.FieldName + @",'yyyymmdd'))
          ) as " + Score.FieldName + @"2
 from " + GameManageIntf.Delegation.TableName + @" a 
    , " + GameScheduleIntf.Schedule.TableName + @" b 
 where b." + GameScheduleIntf.Schedule.ID.FieldName + " = " + AScheduleID + @"
 order by a." + GameManageIntf.Delegation.Order.FieldName;
                default:
                    // Same columns, suffixes and ordering as the Oracle branch, but the comparison
                    // is on raw date values. A record on the schedule's day with a time later than
                    // the schedule's stored time is left out here.
                    return
  " select a." + GameManageIntf.Delegation.ID.FieldName + " as " + DelegationID.FieldName + @"
       , (select sum(x." + GameMedalIntf.DelegationRanking.Gold.FieldName + @") 
          from " + GameMedalIntf.DelegationRanking.TableName + @" x 
          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + @"
            and x." + GameMedalIntf.DelegationRanking.Date.FieldName + " <=                 b." + GameScheduleIntf.Schedule.Date.FieldName + @"
          ) as " + Gold.FieldName + @"1
       , (select sum(x." + GameMedalIntf.DelegationBreaking.Gold.FieldName + @") 
          from " + GameMedalIntf.DelegationBreaking.TableName + @" x 
          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + @"
            and x." + GameMedalIntf.DelegationBreaking.Date.FieldName + " <=                 b." + GameScheduleIntf.Schedule.Date.FieldName + @"
          ) as " + Gold.FieldName + @"2
       , (select sum(x." + GameMedalIntf.DelegationRanking.Silver.FieldName + @") 
          from " + GameMedalIntf.DelegationRanking.TableName + @" x 
          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + @"
            and x." + GameMedalIntf.DelegationRanking.Date.FieldName + " <=                 b." + GameScheduleIntf.Schedule.Date.FieldName + @"
          ) as " + Silver.FieldName + @"1
       , (select sum(x." + GameMedalIntf.DelegationBreaking.Silver.FieldName + @") 
          from " + GameMedalIntf.DelegationBreaking.TableName + @" x 
          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + @"
            and x." + GameMedalIntf.DelegationRanking.Date.FieldName + " <=                 b." + GameScheduleIntf.Schedule.Date.FieldName + @"
          ) as " + Silver.FieldName + @"2
       , (select sum(x." + GameMedalIntf.DelegationRanking.Bronze.FieldName + @") 
          from " + GameMedalIntf.DelegationRanking.TableName + @" x 
          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + @"
            and x." + GameMedalIntf.DelegationRanking.Date.FieldName + " <=                 b." + GameScheduleIntf.Schedule.Date.FieldName + @"
          ) as " + Bronze.FieldName + @"1
       , (select sum(x." + GameMedalIntf.DelegationBreaking.Bronze.FieldName + @") 
          from " + GameMedalIntf.DelegationBreaking.TableName + @" x 
          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + @"
            and x." + GameMedalIntf.DelegationRanking.Date.FieldName + " <=                 b." + GameScheduleIntf.Schedule.Date.FieldName + @"
          ) as " + Bronze.FieldName + @"2
       , (select sum(x." + GameMedalIntf.DelegationRanking.Score.FieldName + @") 
          from " + GameMedalIntf.DelegationRanking.TableName + @" x 
          where x." + GameMedalIntf.DelegationRanking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + @"
            and x." + GameMedalIntf.DelegationRanking.Date.FieldName + " <=                 b." + GameScheduleIntf.Schedule.Date.FieldName + @"
          ) as " + Score.FieldName + @"1
       , (select sum(x." + GameMedalIntf.DelegationBreaking.Score.FieldName + @") 
          from " + GameMedalIntf.DelegationBreaking.TableName + @" x 
          where x." + GameMedalIntf.DelegationBreaking.DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + @"
            and x." + GameMedalIntf.DelegationBreaking.Date.FieldName + " <=                 b." + GameScheduleIntf.Schedule.Date.FieldName + @"
          ) as " + Score.FieldName + @"2
 from " + GameManageIntf.Delegation.TableName + @" a 
    , " + GameScheduleIntf.Schedule.TableName + @" b 
 where b." + GameScheduleIntf.Schedule.ID.FieldName + " = " + AScheduleID + @"
 order by a." + GameManageIntf.Delegation.Order.FieldName;
                
            }
        }

        /// <summary>
        /// Runs the command named DelegationDayRK_CalcByScheduleID through the inherited Execute,
        /// passing the grant code and the schedule ID. What it computes is defined by that command,
        /// not in this class.
        /// </summary>
        public void Calc(WSConnection Connection, int AScheduleID)
        {
            Execute(Connection, "DelegationDayRK_CalcByScheduleID", GrantCode, AScheduleID);
        }

        /// <summary>
        /// Counterpart to Calc: runs DelegationDayRK_ClearByScheduleID through Execute with the
        /// same grant code and schedule ID arguments.
        /// </summary>
        public void Clear(WSConnection Connection, int AScheduleID)
        {
            Execute(Connection, "DelegationDayRK_ClearByScheduleID", GrantCode, AScheduleID);
        }
    }
}
