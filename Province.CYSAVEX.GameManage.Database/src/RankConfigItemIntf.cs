/*
 * Defines the rank-scoring configuration table, T_RankConfigItem, whose rows are keyed by an event
 * item and a rank. Each row holds a base gold, silver, bronze and score set, plus three numbered
 * sets that each carry their own algorithm value and accumulation value. DoCreate registers every
 * column as a FieldParam in the inherited FieldParams collection and sets the table's name, grant
 * code and change-event names. GetCommandText builds a SELECT that joins each row up through event
 * item, age group and event to fill in the name and parent-ID columns. Insert and Update pack
 * their arguments into object arrays for the base TableIntf methods, and DoCreate must run before
 * any property or GetCommandText is used, because every field reference stays null until then.
 */
using System;
using System.Data.Common;
using System.ComponentModel;

using Synelix.Enterprise;
using Synelix.Database;
using static Synelix.Database.Provider;

using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Security.Database;
using Game.Foundation.Database;

namespace Province.CYSAVEX.GameManage.Database
{
    // 小项名次配分
    public class RankConfigItemIntf : TableIntf, IRankConfigItem
    {
        #region 字段声明

        // 项目ID
        private FieldParam FEventID;
        // 项目
        private FieldParam FEventName;
        // 年龄组ID
        private FieldParam FAgeGroupID;
        // 年龄组
        private FieldParam FAgeGroupName;
        // 小项ID
        private FieldParam FEventItemID;
        // 小项
        private FieldParam FEventItemName;
        // 名次
        private FieldParam FRank;
        // 金牌
        private FieldParam FGold;
        // 银牌
        private FieldParam FSilver;
        // 铜牌
        private FieldParam FBronze;
        // 得分
        private FieldParam FScore;
        // 一号协议算法值
        private FieldParam FProp1;
        // 一号协议算法值名称
        private FieldParam FProp1Name;
        // 一号金牌
        private FieldParam FGold1;
        // 一号银牌
        private FieldParam FSilver1;
        // 一号铜牌
        private FieldParam FBronze1;
        // 一号得分
        private FieldParam FScore1;
        // 一号协议累计值
        private FieldParam FMulti1;
        // 一号协议累计值名称
        private FieldParam FMulti1Name;
        // 二号双计算法值
        private FieldParam FProp2;
        // 二号双计算法值名称
        private FieldParam FProp2Name;
        // 二号金牌
        private FieldParam FGold2;
        // 二号银牌
        private FieldParam FSilver2;
        // 二号铜牌
        private FieldParam FBronze2;
        // 二号得分
        private FieldParam FScore2;
        // 二号双计累计值
        private FieldParam FMulti2;
        // 二号双计累计值名称
        private FieldParam FMulti2Name;
        // 三区县算法值
        private FieldParam FProp3;
        // 三区县算法值名称
        private FieldParam FProp3Name;
        // 三号金牌
        private FieldParam FGold3;
        // 三号银牌
        private FieldParam FSilver3;
        // 三号铜牌
        private FieldParam FBronze3;
        // 三号得分
        private FieldParam FScore3;
        // 三区县累计值
        private FieldParam FMulti3;
        // 三区县累计值名称
        private FieldParam FMulti3Name;

        #endregion

        #region 属性 EventID
        /// <summary>
        /// Insert and Update take no value for this field. The query takes the event ID from the
        /// age-group row (c) linked to the event item and does not alias it, so the result column
        /// keeps the age-group table's own column name.
        /// </summary>
        public FieldParam EventID 
        {
            get { return this.FEventID; }
        }
        #endregion

        #region 属性 EventName
        /// <summary>
        /// Filled only by the query, from the event table (d), and aliased to this field's name so
        /// that the result column matches F_EventName; Insert and Update pass nothing for it.
        /// </summary>
        public FieldParam EventName 
        {
            get { return this.FEventName; }
        }
        #endregion

        #region 属性 AgeGroupID
        /// <summary>
        /// The query reads this from the event item's age-group column (b), again without an alias,
        /// and Insert and Update never write it.
        /// </summary>
        public FieldParam AgeGroupID 
        {
            get { return this.FAgeGroupID; }
        }
        #endregion

        #region 属性 AgeGroupName
        /// <summary>
        /// Read from the age-group table (c) and aliased to this field's name; Insert and Update
        /// pass no value for it.
        /// </summary>
        public FieldParam AgeGroupName 
        {
            get { return this.FAgeGroupName; }
        }
        #endregion

        #region 属性 EventItemID
        /// <summary>
        /// This is the only parent link that Insert and Update write. Both queries join it to the
        /// event item's ID as inner joins, so a row whose event item, age group or event is missing
        /// drops out of the results.
        /// </summary>
        public FieldParam EventItemID 
        {
            get { return this.FEventItemID; }
        }
        #endregion

        #region 属性 EventItemName
        /// <summary>
        /// Event item name taken from table b and aliased to this field's name, so readers find it
        /// under F_EventItemName.
        /// </summary>
        public FieldParam EventItemName 
        {
            get { return this.FEventItemName; }
        }
        #endregion

        #region 属性 Rank
        /// <summary>
        /// Last sort key in both queries, so within one event item the rows come back in rank
        /// order; stored ranks 3, 1, 2 are returned as 1, 2, 3.
        /// </summary>
        public FieldParam Rank 
        {
            get { return this.FRank; }
        }
        #endregion

        #region 属性 Gold
        /// <summary>
        /// First of the four unnumbered base values (Gold, Silver, Bronze, Score), which Insert and
        /// Update place right after ARank.
        /// </summary>
        public FieldParam Gold 
        {
            get { return this.FGold; }
        }
        #endregion

        #region 属性 Silver
        public FieldParam Silver 
        {
            get { return this.FSilver; }
        }
        #endregion

        #region 属性 Bronze
        public FieldParam Bronze 
        {
            get { return this.FBronze; }
        }
        #endregion

        #region 属性 Score
        public FieldParam Score 
        {
            get { return this.FScore; }
        }
        #endregion

        #region 属性 Prop1
        /// <summary>
        /// Numeric code that the query turns into an extra display column named after Prop1Name,
        /// using ScoreMemberType.GetEnumCommandText with the DataType passed to GetCommandText;
        /// Prop2 and Prop3 are rendered the same way.
        /// </summary>
        public FieldParam Prop1 
        {
            get { return this.FProp1; }
        }
        #endregion

        #region 属性 Prop1Name
        /// <summary>
        /// Only the query gives this column a value: its field name is the alias handed to
        /// GetEnumCommandText, and Insert and Update pass nothing for it.
        /// </summary>
        public FieldParam Prop1Name 
        {
            get { return this.FProp1Name; }
        }
        #endregion

        #region 属性 Gold1
        /// <summary>
        /// Gold1 through Score1 form set 1; in the Insert and Update arguments and in the SELECT
        /// list they sit between Prop1 and Multi1, in the same order.
        /// </summary>
        public FieldParam Gold1 
        {
            get { return this.FGold1; }
        }
        #endregion

        #region 属性 Silver1
        public FieldParam Silver1 
        {
            get { return this.FSilver1; }
        }
        #endregion

        #region 属性 Bronze1
        public FieldParam Bronze1 
        {
            get { return this.FBronze1; }
        }
        #endregion

        #region 属性 Score1
        public FieldParam Score1 
        {
            get { return this.FScore1; }
        }
        #endregion

        #region 属性 Multi1
        /// <summary>
        /// Rendered like Prop1 but through ScoreLimitType, into the Multi1Name column; Multi2 and
        /// Multi3 follow the same pattern.
        /// </summary>
        public FieldParam Multi1 
        {
            get { return this.FMulti1; }
        }
        #endregion

        #region 属性 Multi1Name
        public FieldParam Multi1Name 
        {
            get { return this.FMulti1Name; }
        }
        #endregion

        #region 属性 Prop2
        /// <summary>
        /// Heads set 2, which repeats the layout of set 1 (value, four medal and score columns,
        /// accumulation value) in every list of this class.
        /// </summary>
        public FieldParam Prop2 
        {
            get { return this.FProp2; }
        }
        #endregion

        #region 属性 Prop2Name
        public FieldParam Prop2Name 
        {
            get { return this.FProp2Name; }
        }
        #endregion

        #region 属性 Gold2
        public FieldParam Gold2 
        {
            get { return this.FGold2; }
        }
        #endregion

        #region 属性 Silver2
        public FieldParam Silver2 
        {
            get { return this.FSilver2; }
        }
        #endregion

        #region 属性 Bronze2
        public FieldParam Bronze2 
        {
            get { return this.FBronze2; }
        }
        #endregion

        #region 属性 Score2
        public FieldParam Score2 
        {
            get { return this.FScore2; }
        }
        #endregion

        #region 属性 Multi2
        public FieldParam Multi2 
        {
            get { return this.FMulti2; }
        }
        #endregion

        #region 属性 Multi2Name
        public FieldParam Multi2Name 
        {
            get { return this.FMulti2Name; }
        }
        #endregion

        #region 属性 Prop3
        /// <summary>
        /// Heads set 3, laid out exactly like sets 1 and 2.
        /// </summary>
        public FieldParam Prop3 
        {
            get { return this.FProp3; }
        }
        #endregion

        #region 属性 Prop3Name
        public FieldParam Prop3Name 
        {
            get { return this.FProp3Name; }
        }
        #endregion

        #region 属性 Gold3
        public FieldParam Gold3 
        {
            get { return this.FGold3; }
        }
        #endregion

        #region 属性 Silver3
        public FieldParam Silver3 
        {
            get { return this.FSilver3; }
        }
        #endregion

        #region 属性 Bronze3
        public FieldParam Bronze3 
        {
            get { return this.FBronze3; }
        }
        #endregion

        #region 属性 Score3
        public FieldParam Score3 
        {
            get { return this.FScore3; }
        }
        #endregion

        #region 属性 Multi3
        public FieldParam Multi3 
        {
            get { return this.FMulti3; }
        }
        #endregion

        #region 属性 Multi3Name
        public FieldParam Multi3Name 
        {
            get { return this.FMulti3Name; }
        }
        #endregion

        /// <summary>
        /// Registers all columns and table settings; every property getter and both GetCommandText
        /// overloads read the FieldParams assigned here.
        /// </summary>
        protected override void DoCreate()
        {
            // Runs first because the fields below are added to the inherited FieldParams
            // collection, and ID, which both queries use, is not assigned in this class.
            base.DoCreate();

            // 字段
            this.FEventID = this.FieldParams.Add("F_EventID", typeof(int),0,"项目ID",0);
            
            // Name columns are registered with a string type and a larger last argument (20, 40 or
            // 10) than the ID columns, which pass 0.
            this.FEventName = this.FieldParams.Add("F_EventName", typeof(string),0,"项目",20);
            
            this.FAgeGroupID = this.FieldParams.Add("F_AgeGroupID", typeof(int),0,"年龄组ID",0);
            
            this.FAgeGroupName = this.FieldParams.Add("F_AgeGroupName", typeof(string),0,"年龄组",20);
            
            this.FEventItemID = this.FieldParams.Add("F_EventItemID", typeof(int),0,"小项ID",0);
            
            this.FEventItemName = this.FieldParams.Add("F_EventItemName", typeof(string),0,"小项",40);
            
            this.FRank = this.FieldParams.Add("F_Rank", typeof(int),0,"名次",4);
            
            this.FGold = this.FieldParams.Add("F_Gold", typeof(int),0,"金牌",6);
            
            this.FSilver = this.FieldParams.Add("F_Silver", typeof(int),0,"银牌",6);
            
            this.FBronze = this.FieldParams.Add("F_Bronze", typeof(int),0,"铜牌",6);
            
            this.FScore = this.FieldParams.Add("F_Score", typeof(int),0,"得分",6);
            
            this.FProp1 = this.FieldParams.Add("F_Prop1", typeof(int),0,"协议算法值",0);
            
            this.FGold1 = this.FieldParams.Add("F_Gold1", typeof(int),0,"金牌",6);
            
            this.FSilver1 = this.FieldParams.Add("F_Silver1", typeof(int),0,"银牌",6);
            
            this.FBronze1 = this.FieldParams.Add("F_Bronze1", typeof(int),0,"铜牌",6);
            
            this.FScore1 = this.FieldParams.Add("F_Score1", typeof(int),0,"得分",6);
            
            this.FMulti1 = this.FieldParams.Add("F_Multi1", typeof(int),0,"协议累计值",0);
            
            this.FProp2 = this.FieldParams.Add("F_Prop2", typeof(int),0,"双计算法值",0);
            
            this.FGold2 = this.FieldParams.Add("F_Gold2", typeof(int),0,"金牌",6);
            
            this.FSilver2 = this.FieldParams.Add("F_Silver2", typeof(int),0,"银牌",6);
            
            this.FBronze2 = this.FieldParams.Add("F_Bronze2", typeof(int),0,"铜牌",6);
            
            this.FScore2 = this.FieldParams.Add("F_Score2", typeof(int),0,"得分",6);
            
            this.FMulti2 = this.FieldParams.Add("F_Multi2", typeof(int),0,"双计累计值",0);
            
            this.FProp3 = this.FieldParams.Add("F_Prop3", typeof(int),0,"区县算法值",0);
            
            this.FGold3 = this.FieldParams.Add("F_Gold3", typeof(int),0,"金牌",6);
            
            this.FSilver3 = this.FieldParams.Add("F_Silver3", typeof(int),0,"银牌",6);
            
            this.FBronze3 = this.FieldParams.Add("F_Bronze3", typeof(int),0,"铜牌",6);
            
            this.FScore3 = this.FieldParams.Add("F_Score3", typeof(int),0,"得分",6);
            
            this.FMulti3 = this.FieldParams.Add("F_Multi3", typeof(int),0,"区县累计值",0);
            
            // The six Prop/Multi name fields are registered after every numeric field rather than
            // next to their value fields, so their position in FieldParams differs from their
            // position in the SELECT list.
            this.FProp1Name = this.FieldParams.Add("F_Prop1Name", typeof(string),0,"协议算法",10);
            
            this.FMulti1Name = this.FieldParams.Add("F_Multi1Name", typeof(string),0,"协议累计",10);
            
            this.FProp2Name = this.FieldParams.Add("F_Prop2Name", typeof(string),0,"双计算法",10);
            
            this.FMulti2Name = this.FieldParams.Add("F_Multi2Name", typeof(string),0,"双计累计",10);
            
            this.FProp3Name = this.FieldParams.Add("F_Prop3Name", typeof(string),0,"区县算法",10);
            
            this.FMulti3Name = this.FieldParams.Add("F_Multi3Name", typeof(string),0,"区县累计",10);
            
            // Both queries use TableName as the FROM target for alias a, so this name must match
            // the stored table.
            this.TableProps.TableName = "T_RankConfigItem";
            this.TableProps.DisplayName = "小项名次配分";
            // Ties the table to the RankConfigItem grant code defined on GameManageIntf.
            this.TableProps.GrantCode = GameManageIntf.GrantCode.RankConfigItem;
            // Names of the insert, update and delete events for this table, kept as plain strings.
            this.TableProps.InsertEvent = "RankConfigItem_Insert";
            this.TableProps.UpdateEvent = "RankConfigItem_Update";
            this.TableProps.DeleteEvent = "RankConfigItem_Delete";
        }

        /// <summary>
        /// Returns the SELECT for every configured rank across all games, with parent names and
        /// enum display columns filled in.
        /// </summary>
        public string GetCommandText(DataType pt)
        {
            // The four tables are listed in FROM and linked in WHERE: a.EventItemID to b.ID,
            // b.AgeGroupID to c.ID, and c.EventID to d.ID. Rows are sorted by event order, then
            // age-group order, then event-item order, then rank. Each Prop and Multi column
            // appears twice, once as the raw value from a and once as the expression from
            // GetEnumCommandText under its Name alias.
            return " select a." + ID.FieldName + "      , c." + GameManageIntf.AgeGroup.EventID.FieldName + "      , d." + GameManageIntf.Event.Name.FieldName + " as  "+EventName.FieldName+"      , b." + GameManageIntf.EventItem.AgeGroupID.FieldName + "      , c." + GameManageIntf.AgeGroup.Name.FieldName + " as "+AgeGroupName.FieldName+"      , a." + EventItemID.FieldName + "      , b." + GameManageIntf.EventItem.Name.FieldName + " as "+EventItemName.FieldName+"      , a." + Rank.FieldName + "      , a." + Gold.FieldName + "      , a." + Silver.FieldName + "      , a." + Bronze.FieldName + "      , a." + Score.FieldName + "      , a." + Prop1.FieldName + "      ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop1.FieldName, Prop1Name.FieldName) + "      , a." + Gold1.FieldName + "      , a." + Silver1.FieldName + "      , a." + Bronze1.FieldName + "      , a." + Score1.FieldName + "      , a." + Multi1.FieldName + "      ,   " + ScoreLimitType.GetEnumCommandText(pt, "a." + Multi1.FieldName, Multi1Name.FieldName) + "      , a." + Prop2.FieldName + "      ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop2.FieldName, Prop2Name.FieldName) + "      , a." + Gold2.FieldName + "      , a." + Silver2.FieldName + "      , a." + Bronze2.FieldName + "      , a." + Score2.FieldName + "      , a." + Multi2.FieldName + "      ,   " + ScoreLimitType.GetEnumCommandText(pt, "a." + Multi2.FieldName, Multi2Name.FieldName) + "      , a." + Prop3.FieldName + "      ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop3.FieldName, Prop3Name.FieldName) + "      , a." + Gold3.FieldName + "      , a." + Silver3.FieldName + "      , a." + Bronze3.FieldName + "      , a." + Score3.FieldName + "      , a." + Multi3.FieldName + "      ,   " + ScoreLimitType.GetEnumCommandText(pt, "a." + Multi3.FieldName, Multi3Name.FieldName) + " from " + TableName + " a  , " + GameManageIntf.EventItem.TableName + " b  , " + GameManageIntf.AgeGroup.TableName + " c  , " + GameManageIntf.Event.TableName + " d  where a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName + "   and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + GameManageIntf.AgeGroup.ID.FieldName + "   and c." + GameManageIntf.AgeGroup.EventID.FieldName + " = d." + GameManageIntf.Event.ID.FieldName + " order by d." + GameManageIntf.Event.Order.FieldName + "        , c." + GameManageIntf.AgeGroup.Order.FieldName + "        , b." + GameManageIntf.EventItem.Order.FieldName + "        , a." + Rank.FieldName + "";
        }

        /// <summary>
        /// Same query as the single-argument overload, narrowed to one game through the event
        /// table.
        /// </summary>
        public string GetCommandText(DataType pt, Int32 AGameID)
        {
            // Differs from the other overload only by the extra condition on d's GameID. The
            // integer is appended as its decimal text, so AGameID 5 adds "and d.<GameID column> =
            // 5" just before the ORDER BY.
            return " select a." + ID.FieldName + "      , c." + GameManageIntf.AgeGroup.EventID.FieldName + "      , d." + GameManageIntf.Event.Name.FieldName + " as  "+EventName.FieldName+"      , b." + GameManageIntf.EventItem.AgeGroupID.FieldName + "      , c." + GameManageIntf.AgeGroup.Name.FieldName + " as "+AgeGroupName.FieldName+"      , a." + EventItemID.FieldName + "      , b." + GameManageIntf.EventItem.Name.FieldName + " as "+EventItemName.FieldName+"      , a." + Rank.FieldName + "      , a." + Gold.FieldName + "      , a." + Silver.FieldName + "      , a." + Bronze.FieldName + "      , a." + Score.FieldName + "      , a." + Prop1.FieldName + "      ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop1.FieldName, Prop1Name.FieldName) + "      , a." + Gold1.FieldName + "      , a." + Silver1.FieldName + "      , a." + Bronze1.FieldName + "      , a." + Score1.FieldName + "      , a." + Multi1.FieldName + "      ,   " + ScoreLimitType.GetEnumCommandText(pt, "a." + Multi1.FieldName, Multi1Name.FieldName) + "      , a." + Prop2.FieldName + "      ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop2.FieldName, Prop2Name.FieldName) + "      , a." + Gold2.FieldName + "      , a." + Silver2.FieldName + "      , a." + Bronze2.FieldName + "      , a." + Score2.FieldName + "      , a." + Multi2.FieldName + "      ,   " + ScoreLimitType.GetEnumCommandText(pt, "a." + Multi2.FieldName, Multi2Name.FieldName) + "      , a." + Prop3.FieldName + "      ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop3.FieldName, Prop3Name.FieldName) + "      , a." + Gold3.FieldName + "      , a." + Silver3.FieldName + "      , a." + Bronze3.FieldName + "      , a." + Score3.FieldName + "      , a." + Multi3.FieldName + "      ,   " + ScoreLimitType.GetEnumCommandText(pt, "a." + Multi3.FieldName, Multi3Name.FieldName) + " from " + TableName + " a  , " + GameManageIntf.EventItem.TableName + " b  , " + GameManageIntf.AgeGroup.TableName + " c  , " + GameManageIntf.Event.TableName + " d  where a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName + "   and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + GameManageIntf.AgeGroup.ID.FieldName + "   and c." + GameManageIntf.AgeGroup.EventID.FieldName + " = d." + GameManageIntf.Event.ID.FieldName + "   and d." + GameManageIntf.Event.GameID.FieldName + " = " + AGameID + " order by d." + GameManageIntf.Event.Order.FieldName + "        , c." + GameManageIntf.AgeGroup.Order.FieldName + "        , b." + GameManageIntf.EventItem.Order.FieldName + "        , a." + Rank.FieldName + "";
        }

        /// <summary>
        /// Adds one row and returns the Int32 that base.Insert returns. No event, age-group or name
        /// value is taken, because those columns come from joins.
        /// </summary>
        public Int32 Insert(Synelix.Database.WSConnection Connection, Int32 AEventItemID, Int32 ARank, Single AGold, Single ASilver, Single ABronze, Single AScore, Int32 AProp1, Single AGold1, Single ASilver1, Single ABronze1, Single AScore1, Int32 AMulti1, Int32 AProp2, Single AGold2, Single ASilver2, Single ABronze2, Single AScore2, Int32 AMulti2, Int32 AProp3, Single AGold3, Single ASilver3, Single ABronze3, Single AScore3, Int32 AMulti3)
        {
            // The array order is EventItemID, Rank, the four base values, then for each of sets 1
            // to 3 its Prop, four values and Multi. Reordering the parameters or the array changes
            // what base.Insert receives at each position.
            return base.Insert(Connection, new object[] { AEventItemID, ARank, AGold, ASilver, ABronze, AScore, AProp1, AGold1, ASilver1, ABronze1, AScore1, AMulti1, AProp2, AGold2, ASilver2, ABronze2, AScore2, AMulti2, AProp3, AGold3, ASilver3, ABronze3, AScore3, AMulti3 });
        }

        /// <summary>
        /// Overwrites the row identified by KeyValue with the same values that Insert accepts.
        /// </summary>
        public void Update(Synelix.Database.WSConnection Connection, Object KeyValue, Int32 AEventItemID, Int32 ARank, Single AGold, Single ASilver, Single ABronze, Single AScore, Int32 AProp1, Single AGold1, Single ASilver1, Single ABronze1, Single AScore1, Int32 AMulti1, Int32 AProp2, Single AGold2, Single ASilver2, Single ABronze2, Single AScore2, Int32 AMulti2, Int32 AProp3, Single AGold3, Single ASilver3, Single ABronze3, Single AScore3, Int32 AMulti3)
        {
            // KeyValue goes first in the array, followed by exactly the sequence Insert builds, so
            // both methods must be changed together when a column is added or moved.
            base.Update(Connection, new object[] { KeyValue, AEventItemID, ARank, AGold, ASilver, ABronze, AScore, AProp1, AGold1, ASilver1, ABronze1, AScore1, AMulti1, AProp2, AGold2, ASilver2, ABronze2, AScore2, AMulti2, AProp3, AGold3, ASilver3, ABronze3, AScore3, AMulti3 });
        }
    }

}
