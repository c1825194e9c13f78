/*
 * Describes the T_DelegationRanking table, where each row holds a delegation's medal amounts and
 * score for one event item and rank, and builds SQL text over it. DoCreate must run before any
 * query method, because those methods build their text from the FieldName of the FieldParam fields
 * it assigns. The GameManage, GameEntry and GameResult table descriptors supply the names of the
 * joined tables and columns. The list queries join ranking rows to event item, age group, event
 * and delegation for display, and the stat queries total medals per delegation. The GetGameIDByID
 * overloads find a row's game through its delegation.
 */
using System;
using Synelix.Database;
using static Synelix.Database.Provider;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameResult.Database;

namespace Province.CYSAVEX.Medal.Database
{
    /// <summary>
    /// Implements IDelegationRanking; its only state of its own is the FieldParam references
    /// assigned in DoCreate.
    /// </summary>
    public class DelegationRankingIntf : TableIntf, IDelegationRanking
    {
        #region 字段
        /// <summary>
        /// EventID, AgeGroupID and the four name fields are not read from this table by the list
        /// queries; they are filled from the joined age group, event, event item and delegation
        /// rows.
        /// </summary>
        private FieldParam FEventID;
        public FieldParam EventID
        {
            get { return FEventID; }
        }

        private FieldParam FEventName;
        public FieldParam EventName
        {
            get { return FEventName; }
        }

        private FieldParam FAgeGroupID;
        public FieldParam AgeGroupID
        {
            get { return FAgeGroupID; }
        }

        private FieldParam FAgeGroupName;
        public FieldParam AgeGroupName
        {
            get { return FAgeGroupName; }
        }

        private FieldParam FEventItemID;
        public FieldParam EventItemID
        {
            get { return FEventItemID; }
        }

        private FieldParam FEventItemName;
        public FieldParam EventItemName
        {
            get { return FEventItemName; }
        }

        private FieldParam FDelegationID;
        public FieldParam DelegationID
        {
            get { return FDelegationID; }
        }

        private FieldParam FDelegationName;
        public FieldParam DelegationName
        {
            get { return FDelegationName; }
        }

        private FieldParam FName;
        /// <summary>
        /// 运动员名
        /// </summary>
        public FieldParam Name
        {
            get { return FName; }
        }

        private FieldParam FRank;
        /// <summary>
        /// 名次
        /// </summary>
        public FieldParam Rank
        {
            get { return FRank; }
        }

        /// <summary>
        /// Stored as an int; GetCommandText turns it into the PropertyName text column through
        /// ScoreSourceType, so PropertyName exists only in query results.
        /// </summary>
        private FieldParam FProperty;
        /// <summary>
        /// 记牌类型
        /// </summary>
        public FieldParam Property
        {
            get { return FProperty; }
        }

        private FieldParam FPropertyName;
        public FieldParam PropertyName
        {
            get { return FPropertyName; }
        }

        private FieldParam FDate;
        /// <summary>
        /// 录入时间
        /// </summary>
        public FieldParam Date
        {
            get { return FDate; }
        }

        /// <summary>
        /// Gold, Silver, Bronze and Score are float, so a fractional amount such as 0.5 can be
        /// held; the stat queries sum each of them per delegation.
        /// </summary>
        private FieldParam FGold;
        /// <summary>
        /// 金牌
        /// </summary>
        public FieldParam Gold
        {
            get { return FGold; }
        }

        private FieldParam FSilver;
        /// <summary>
        /// 银牌
        /// </summary>
        public FieldParam Silver
        {
            get { return FSilver; }
        }

        private FieldParam FBronze;
        /// <summary>
        /// 铜牌
        /// </summary>
        public FieldParam Bronze
        {
            get { return FBronze; }
        }

        private FieldParam FScore;
        /// <summary>
        /// 积分
        /// </summary>
        public FieldParam Score
        {
            get { return FScore; }
        }

        /// <summary>
        /// Only GetCommandText_ByID reads this column; none of the joined list queries select it.
        /// </summary>
        private FieldParam FRankingID;
        public FieldParam RankingID
        {
            get { return FRankingID; }
        }

        /// <summary>
        /// base.DoCreate runs first and ID is not registered here, so ID is used as inherited. Key
        /// fields get only a name and a type, while displayed fields also get a caption and further
        /// arguments, with a "0.00" pattern for the medal and score fields.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();

            FEventID = FieldParams.Add("F_EventID", typeof(int));
            FEventName = FieldParams.Add("F_EventName", typeof(string), 0, "项目", 8);
            FAgeGroupID = FieldParams.Add("F_AgeGroupID", typeof(int));
            FAgeGroupName = FieldParams.Add("F_AgeGroupName", typeof(string), 0, "年龄组", 8);
            FEventItemID = FieldParams.Add("F_EventItemID", typeof(int));
            FEventItemName = FieldParams.Add("F_EventItemName", typeof(string), 0, "小项", 40);
            FDelegationID = FieldParams.Add("F_DelegationID", typeof(int));
            FDelegationName = FieldParams.Add("F_DelegationName", typeof(string), 0, "代表团", 6);
            FName = FieldParams.Add("F_Name", typeof(string), 0, "参赛者", 6);
            FRank = FieldParams.Add("F_Rank", typeof(int), 0, "名次", 4, System.Drawing.ContentAlignment.MiddleCenter);
            FProperty = FieldParams.Add("F_Property", typeof(int));
            FPropertyName = FieldParams.Add("F_PropertyName", typeof(string), 0, "来源", 4);
            FDate = FieldParams.Add("F_Date", typeof(DateTime), 0, "日期", 4);
            FGold = FieldParams.Add("F_Gold", typeof(float), 0, "金牌", 4, "0.00");
            FSilver = FieldParams.Add("F_Silver", typeof(float), 0, "银牌", 4, "0.00");
            FBronze = FieldParams.Add("F_Bronze", typeof(float), 0, "铜牌", 4, "0.00");
            FScore = FieldParams.Add("F_Score", typeof(float), 0, "积分", 4, "0.00");
            FRankingID = FieldParams.Add("F_RankingID", typeof(int));
            TableProps.TableName = "T_DelegationRanking";
            TableProps.DisplayName = "代表团名次牌分";
            // This is the same grant code that Calc_ByEventItemID passes to Execute.
            TableProps.GrantCode = GameMedalIntf.GrantCode.DelegationRanking;
        }
        #endregion

        /// <summary>
        /// Builds the list query over all games. The comma joins with WHERE equalities act as inner
        /// joins, so a ranking row whose event item, age group, event or delegation is missing is
        /// left out. Joined names come back aliased to this table's name fields, e.g. the
        /// delegation's short name as F_DelegationName. Rows sort by event order, then age group
        /// order, event item order, rank and property, so rows with equal rank are split by
        /// property. pt is used only to build the Property-to-text expression.
        /// </summary>
        public string GetCommandText(DataType pt)
        {
            // EventID and AgeGroupID come from the age group and event item rows, not from this
            // table, and keep their source column names.
            return " select  a." + ID.FieldName + "\n" +
                   "       , c." + GameManageIntf.AgeGroup.EventID.FieldName + "\n" +
                   "       , d." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName + "\n" +
                   "       , b." + GameManageIntf.EventItem.AgeGroupID.FieldName + "\n" +
                   "       , c." + GameManageIntf.AgeGroup.Name.FieldName + " as " + AgeGroupName.FieldName + "\n" +
                   "       , a." + EventItemID.FieldName + "\n" +
                   "       , b." + GameManageIntf.EventItem.Name.FieldName + " as " + EventItemName.FieldName + "\n" +
                   "       , a." + DelegationID.FieldName + "\n" +
                   "       , e." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName + "\n" +
                   "       , a." + Name.FieldName + "\n" +
                   "       , a." + Rank.FieldName + "\n" +
                   "       , a." + Gold.FieldName + "\n" +
                   "       , a." + Silver.FieldName + "\n" +
                   "       , a." + Bronze.FieldName + "\n" +
                   "       , a." + Score.FieldName + "\n" +
                   "       , a." + Property.FieldName + "\n" +
                   "       ,   " + ScoreSourceType.GetEnumCommandText(pt, "a." + Property.FieldName, PropertyName.FieldName) + "\n" +
                   "       , a." + Date.FieldName + "\n" +
                   " from      " + TableName + " a\n" +
                   "         , " + GameManageIntf.EventItem.TableName + " b \n" +
                   "         , " + GameManageIntf.AgeGroup.TableName + " c \n" +
                   "         , " + GameManageIntf.Event.TableName + " d \n" +
                   "         , " + GameManageIntf.Delegation.TableName + " e" + "\n" +
                   " where a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName + "\n" +
                   "   and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + GameManageIntf.AgeGroup.ID.FieldName + "\n" +
                   "   and c." + GameManageIntf.AgeGroup.EventID.FieldName + " = d." + GameManageIntf.Event.ID.FieldName + "\n" +
                   "   and a." + DelegationID.FieldName + " = e." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                   " order by d." + GameManageIntf.Event.Order.FieldName + "\n" +
                   "        , c." + GameManageIntf.AgeGroup.Order.FieldName + "\n" +
                   "        , b." + GameManageIntf.EventItem.Order.FieldName + "\n" +
                   "        , a." + Rank.FieldName + "\n" +
                   "        , a." + Property.FieldName;
        }

        /// <summary>
        /// Same query as the one-argument overload plus two filters: both the event and the
        /// delegation must belong to AGameID. The int is written into the text as a literal, so an
        /// AGameID of 7 yields "= 7". Column changes have to be made in both overloads.
        /// </summary>
        public string GetCommandText(DataType pt, int AGameID)
        {
            return " select  a." + ID.FieldName + "\n" +
                   "       , c." + GameManageIntf.AgeGroup.EventID.FieldName + "\n" +
                   "       , d." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName + "\n" +
                   "       , b." + GameManageIntf.EventItem.AgeGroupID.FieldName + "\n" +
                   "       , c." + GameManageIntf.AgeGroup.Name.FieldName + " as " + AgeGroupName.FieldName + "\n" +
                   "       , a." + EventItemID.FieldName + "\n" +
                   "       , b." + GameManageIntf.EventItem.Name.FieldName + " as " + EventItemName.FieldName + "\n" +
                   "       , a." + DelegationID.FieldName + "\n" +
                   "       , e." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName + "\n" +
                   "       , a." + Name.FieldName + "\n" +
                   "       , a." + Rank.FieldName + "\n" +
                   "       , a." + Gold.FieldName + "\n" +
                   "       , a." + Silver.FieldName + "\n" +
                   "       , a." + Bronze.FieldName + "\n" +
                   "       , a." + Score.FieldName + "\n" +
                   "       , a." + Property.FieldName + "\n" +
                   "       ,   " + ScoreSourceType.GetEnumCommandText(pt, "a." + Property.FieldName, PropertyName.FieldName) + "\n" +
                   "       , a." + Date.FieldName + "\n" +
                   " from      " + TableName + " a\n" +
                   "         , " + GameManageIntf.EventItem.TableName + " b \n" +
                   "         , " + GameManageIntf.AgeGroup.TableName + " c \n" +
                   "         , " + GameManageIntf.Event.TableName + " d \n" +
                   "         , " + GameManageIntf.Delegation.TableName + " e" + "\n" +
                   " where a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName + "\n" +
                   "   and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + GameManageIntf.AgeGroup.ID.FieldName + "\n" +
                   "   and c." + GameManageIntf.AgeGroup.EventID.FieldName + " = d." + GameManageIntf.Event.ID.FieldName + "\n" +
                   "   and a." + DelegationID.FieldName + " = e." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                   "   and d." + GameManageIntf.Event.GameID.FieldName + " = " + AGameID + "\n" +
                   "   and e." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID + "\n" +
                   " order by d." + GameManageIntf.Event.Order.FieldName + "\n" +
                   "        , c." + GameManageIntf.AgeGroup.Order.FieldName + "\n" +
                   "        , b." + GameManageIntf.EventItem.Order.FieldName + "\n" +
                   "        , a." + Rank.FieldName + "\n" +
                   "        , a." + Property.FieldName;
        }

        /// <summary>
        /// Returns Property and OtherDelegationID from entry protocols for ranking ARankID.
        /// Protocol rows are joined to athletes, and athletes to the ranking row through the
        /// delegation. The EXISTS subquery keeps only athletes listed as members of that ranking,
        /// and the results sort by OtherDelegationID. The fragments are joined without line breaks,
        /// so each piece needs its own leading space.
        /// </summary>
        public string GetCommandText_ByProtocol(int ARankID)
        {
            return " Select a." + GameEntryIntf.Protocol.Property.FieldName + "\n" +
                   "      , a." + GameEntryIntf.Protocol.OtherDelegationID.FieldName + " from " + GameEntryIntf.Protocol.TableName + " a" +
                   "     , " + GameEntryIntf.Athlete.TableName + " b" +
                   "     , " + Province.CYSAVEX.GameResult.Database.GameResultIntf.Ranking.TableName + " c" +
                   "  where a." + GameEntryIntf.Protocol.AthleteID.FieldName + " = b." + GameEntryIntf.Athlete.ID.FieldName +
                   "   and b." + GameEntryIntf.Protocol.DelegationID.FieldName + " = c." + GameResultIntf.Ranking.DelegationID.FieldName +
                   "   and c." + Province.CYSAVEX.GameResult.Database.GameResultIntf.Ranking.ID.FieldName + " = " + ARankID +
                   "   and exists (" +
                   "        select x." + GameResultIntf.RankingMember.ID.FieldName +
                   "       from " + GameResultIntf.RankingMember.TableName + " x" +
                   "        where x." + GameResultIntf.RankingMember.RankingID.FieldName + " = " + ARankID +
                   "         and x." + GameResultIntf.RankingMember.AthleteID.FieldName + " = a." + GameEntryIntf.Protocol.AthleteID.FieldName +
                   "   )" +
                   "  order by a." + GameEntryIntf.Protocol.OtherDelegationID.FieldName;
        }

        /// <summary>
        /// Returns one row per delegation, taken from the delegation table in its Order, with Gold,
        /// Silver, Bronze and Score each summed by its own correlated subquery over this table.
        /// Because the outer query starts from delegations, a delegation with no ranking rows still
        /// appears, and under standard SQL its sums are NULL rather than 0.
        /// </summary>
        public string GetCommandText_ByStat()
        {
            return " select a." + GameManageIntf.Delegation.ID.FieldName + " as " + DelegationID.FieldName + "\n" +
                   "       , (select sum(x." + Gold.FieldName + ") \n" +
                   "          from " + TableName + " x \n" +
                   "          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                   "          ) as " + Gold.FieldName + "\n" +
                   "       , (select sum(x." + Silver.FieldName + ") \n" +
                   "          from " + TableName + " x \n" +
                   "          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                   "          ) as " + Silver.FieldName + "\n" +
                   "       , (select sum(x." + Bronze.FieldName + ") \n" +
                   "          from " + TableName + " x \n" +
                   "          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                   "          ) as " + Bronze.FieldName + "\n" +
                   "       , (select sum(x." + Score.FieldName + ") \n" +
                   "          from " + TableName + " x \n" +
                   "          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                   "          ) as " + Score.FieldName + "\n" +
                   " from " + GameManageIntf.Delegation.TableName + " a \n" +
                   " order by a." + GameManageIntf.Delegation.Order.FieldName;
        }

        /// <summary>
        /// Only the delegations are limited to AGameID; each sum is tied to one of those
        /// delegations, so the sums need no game filter of their own.
        /// </summary>
        public string GetCommandText_ByStat(int AGameID)
        {
            return " select a." + GameManageIntf.Delegation.ID.FieldName + " as " + DelegationID.FieldName + "\n" +
                   "       , (select sum(x." + Gold.FieldName + ") \n" +
                   "          from " + TableName + " x \n" +
                   "          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                   "          ) as " + Gold.FieldName + "\n" +
                   "       , (select sum(x." + Silver.FieldName + ") \n" +
                   "          from " + TableName + " x \n" +
                   "          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                   "          ) as " + Silver.FieldName + "\n" +
                   "       , (select sum(x." + Bronze.FieldName + ") \n" +
                   "          from " + TableName + " x \n" +
                   "          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                   "          ) as " + Bronze.FieldName + "\n" +
                   "       , (select sum(x." + Score.FieldName + ") \n" +
                   "          from " + TableName + " x \n" +
                   "          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                   "          ) as " + Score.FieldName + "\n" +
                   " from " + GameManageIntf.Delegation.TableName + " a \n" +
                   " where a." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID + "\n" +
                   " order by a." + GameManageIntf.Delegation.Order.FieldName;
        }

        /// <summary>
        /// Reads one stored row by ID using only this table's own columns, with no joins; an AID
        /// that matches nothing returns no rows.
        /// </summary>
        public string GetCommandText_ByID(int AID)
        {
            return " select " + ID.FieldName +
                   "      , " + EventItemID.FieldName +
                   "      , " + DelegationID.FieldName +
                   "      , " + Name.FieldName +
                   "      , " + Rank.FieldName +
                   "      , " + Property.FieldName +
                   "      , " + Date.FieldName +
                   "      , " + Gold.FieldName +
                   "      , " + Silver.FieldName +
                   "      , " + Bronze.FieldName +
                   "      , " + Score.FieldName +
                   "      , " + RankingID.FieldName +
                   " from " + TableName + " where " + ID.FieldName + " = " + AID;
        }

        #region IDelegationRanking 成员
        /// <summary>
        /// Passes the recalculation for one event item to the inherited Execute under the name
        /// DelegationRanking_CalcByEventItemID, with this table's grant code and AEventItemID as
        /// its only argument.
        /// </summary>
        public void Calc_ByEventItemID(WSConnection Connection, int AEventItemID)
        {
            Execute(Connection, "DelegationRanking_CalcByEventItemID", GameMedalIntf.GrantCode.DelegationRanking,
                AEventItemID);
        }
        #endregion

        /// <summary>
        /// Reads the row's DelegationID and then asks the delegation table for that delegation's
        /// game, so a ranking row takes its game from its delegation. A null lookup throws with
        /// this table's display name. A DBNull would pass that check, and Convert.ToInt32 on its
        /// empty string would then throw FormatException.
        /// </summary>
        public int GetGameIDByID(WDOleDbConnection Connection, int AID)
        {
            object _v = (Connection as WDOleDbConnection).GetFieldValue(TableName, FDelegationID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(_v, null))
                throw new Exception(string.Format("未找到指定的{0}!", TableProps.DisplayName));
            // The value goes through ToString before conversion, so both a boxed number and a
            // numeric string are accepted.
            return GameManageIntf.Delegation.GetGameIDByID(Connection, Convert.ToInt32(_v.ToString()));
        }

        /// <summary>
        /// Same two-step lookup as the WDOleDbConnection overload, done through WSConnection.
        /// </summary>
        public int GetGameIDByID(WSConnection Connection, int AID)
        {
            object _v = (Connection as WSConnection).GetFieldValue(TableName, FDelegationID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(_v, null))
                throw new Exception(string.Format("未找到指定的{0}!", TableProps.DisplayName));
            return GameManageIntf.Delegation.GetGameIDByID(Connection, Convert.ToInt32(_v.ToString()));
        }

        /// <summary>
        /// Same lookup for a plain OleDbConnection, reading the field through DatabaseUtils instead
        /// of through a connection method.
        /// </summary>
        public int GetGameIDByID(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            object _v = Synelix.Database.DatabaseUtils.GetFieldValue(Connection, TableName, FDelegationID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(_v, null))
                throw new Exception(string.Format("未找到指定的{0}!", TableProps.DisplayName));
            return GameManageIntf.Delegation.GetGameIDByID(Connection, Convert.ToInt32(_v.ToString()));
        }
    }
}
