/*
 * Describes the T_RankConfig table, where each row holds an event, a rank and several groups of
 * medal and score values. DoCreate registers the column handles and table settings. The two
 * GetCommandText overloads build the listing SELECT from those handles, joining the event and
 * sport tables and turning the coded Prop and Multi columns into display text. Insert and Update
 * pack their typed arguments into an object array for the base class. The three GetMaxRank
 * overloads run the same MAX query, one per connection type.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;
using Province.CYSAVEX.GameManage.Database;
using Game.Foundation.Database;
using Synelix.Database;
using Synelix.Enterprise;

namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// All column handles this class exposes come from DoCreate. ID, TableName, Insert and Update
    /// come from TableIntf.
    /// </summary>
    public class RankConfigIntf : TableIntf, IRankConfig
    {
        #region 属性
        /// <summary>
        /// Each F-prefixed field below is private and is assigned only in DoCreate, so every getter
        /// returns null until DoCreate has run.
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
        /// <summary>
        /// Rank is the position a row applies to. GetCommandText sorts by it within each event, and
        /// GetMaxRank reads its maximum.
        /// </summary>
        private FieldParam FRank;
        public FieldParam Rank
        {
            get { return FRank; }
        }
        private FieldParam FGold;
        public FieldParam Gold
        {
            get { return FGold; }
        }
        private FieldParam FSilver;
        public FieldParam Silver
        {
            get { return FSilver; }
        }
        private FieldParam FBronze;
        public FieldParam Bronze
        {
            get { return FBronze; }
        }
        private FieldParam FScore;
        public FieldParam Score
        {
            get { return FScore; }
        }
        /// <summary>
        /// The columns repeat in three numbered groups after the base Gold/Silver/Bronze/Score set.
        /// Each group has a Prop code, four amounts and a Multi code, and Prop and Multi each have
        /// a Name partner.
        /// </summary>
        private FieldParam FProp1;
        public FieldParam Prop1
        {
            get { return FProp1; }
        }
        /// <summary>
        /// The Name columns are not passed to Insert or Update. GetCommandText fills them from
        /// ScoreMemberType or ScoreLimitType text for the matching code column.
        /// </summary>
        private FieldParam FProp1Name;
        public FieldParam Prop1Name
        {
            get { return FProp1Name; }
        }
        private FieldParam FGold1;
        public FieldParam Gold1
        {
            get { return FGold1; }
        }
        private FieldParam FSilver1;
        public FieldParam Silver1
        {
            get { return FSilver1; }
        }
        private FieldParam FBronze1;
        public FieldParam Bronze1
        {
            get { return FBronze1; }
        }
        private FieldParam FScore1;
        public FieldParam Score1
        {
            get { return FScore1; }
        }
        /// <summary>
        /// Multi holds a ScoreLimitType value as an int. For example, 1 (AddUp) is listed under
        /// Multi1Name as ScoreLimitType.ToLocal(1).
        /// </summary>
        private FieldParam FMulti1;
        public FieldParam Multi1
        {
            get { return FMulti1; }
        }
        private FieldParam FMulti1Name;
        public FieldParam Multi1Name
        {
            get { return FMulti1Name; }
        }
        private FieldParam FProp2;
        public FieldParam Prop2
        {
            get { return FProp2; }
        }
        private FieldParam FProp2Name;
        public FieldParam Prop2Name
        {
            get { return FProp2Name; }
        }
        private FieldParam FGold2;
        public FieldParam Gold2
        {
            get { return FGold2; }
        }
        private FieldParam FSilver2;
        public FieldParam Silver2
        {
            get { return FSilver2; }
        }
        private FieldParam FBronze2;
        public FieldParam Bronze2
        {
            get { return FBronze2; }
        }
        private FieldParam FScore2;
        public FieldParam Score2
        {
            get { return FScore2; }
        }
        private FieldParam FMulti2;
        public FieldParam Multi2
        {
            get { return FMulti2; }
        }
        private FieldParam FMulti2Name;
        public FieldParam Multi2Name
        {
            get { return FMulti2Name; }
        }
        private FieldParam FProp3;
        public FieldParam Prop3
        {
            get { return FProp3; }
        }
        private FieldParam FProp3Name;
        public FieldParam Prop3Name
        {
            get { return FProp3Name; }
        }
        private FieldParam FGold3;
        public FieldParam Gold3
        {
            get { return FGold3; }
        }
        private FieldParam FSilver3;
        public FieldParam Silver3
        {
            get { return FSilver3; }
        }
        private FieldParam FBronze3;
        public FieldParam Bronze3
        {
            get { return FBronze3; }
        }
        private FieldParam FScore3;
        public FieldParam Score3
        {
            get { return FScore3; }
        }
        private FieldParam FMulti3;
        public FieldParam Multi3
        {
            get { return FMulti3; }
        }
        private FieldParam FMulti3Name;
        public FieldParam Multi3Name
        {
            get { return FMulti3Name; }
        }
        #endregion

        #region 建构
        /// <summary>
        /// Calls base.DoCreate before adding columns, so these additions and table settings come
        /// after whatever the base sets up. The Add calls follow the same order as the value arrays
        /// in Insert and Update, except for the Name columns, which those arrays leave out.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            string fieldName = "F_EventID";
            FEventID = this.FieldParams.Add(fieldName, typeof(int), 0, "项目ID", 0);
            fieldName = "F_EventName";
            // EventName is registered as a string column, but GetCommandText supplies it as the
            // event table's Name column aliased to this field name.
            FEventName = this.FieldParams.Add(fieldName, typeof(string), 0, "项目", 10);
            fieldName = "F_Rank";
            FRank = this.FieldParams.Add(fieldName, typeof(int), 0, "名次", 4);
            fieldName = "F_Gold";
            FGold = this.FieldParams.Add(fieldName, typeof(int), 0, "金牌", 6);
            fieldName = "F_Silver";
            FSilver = this.FieldParams.Add(fieldName, typeof(int), 0, "银牌", 6);
            fieldName = "F_Bronze";
            FBronze = this.FieldParams.Add(fieldName, typeof(int), 0, "铜牌", 6);
            fieldName = "F_Score";
            FScore = this.FieldParams.Add(fieldName, typeof(int), 0, "得分", 6);
            fieldName = "F_Prop1";
            FProp1 = this.FieldParams.Add(fieldName, typeof(int), 0, "协议算法值", 0);
            fieldName = "F_Prop1Name";
            FProp1Name = this.FieldParams.Add(fieldName, typeof(string), 0, "协议算法", 10);
            fieldName = "F_Gold1";
            FGold1 = this.FieldParams.Add(fieldName, typeof(int), 0, "金牌", 6);
            fieldName = "F_Silver1";
            FSilver1 = this.FieldParams.Add(fieldName, typeof(int), 0, "银牌", 6);
            fieldName = "F_Bronze1";
            FBronze1 = this.FieldParams.Add(fieldName, typeof(int), 0, "铜牌", 6);
            fieldName = "F_Score1";
            FScore1 = this.FieldParams.Add(fieldName, typeof(int), 0, "得分", 6);
            fieldName = "F_Multi1";
            FMulti1 = this.FieldParams.Add(fieldName, typeof(int), 0, "协议累计值", 0);
            fieldName = "F_Multi1Name";
            FMulti1Name = this.FieldParams.Add(fieldName, typeof(string), 0, "协议累计", 10);
            fieldName = "F_Prop2";
            FProp2 = this.FieldParams.Add(fieldName, typeof(int), 0, "双计算法值", 0);
            fieldName = "F_Prop2Name";
            FProp2Name = this.FieldParams.Add(fieldName, typeof(string), 0, "双计算法", 10);
            fieldName = "F_Gold2";
            FGold2 = this.FieldParams.Add(fieldName, typeof(int), 0, "金牌", 6);
            fieldName = "F_Silver2";
            FSilver2 = this.FieldParams.Add(fieldName, typeof(int), 0, "银牌", 6);
            fieldName = "F_Bronze2";
            FBronze2 = this.FieldParams.Add(fieldName, typeof(int), 0, "铜牌", 6);
            fieldName = "F_Score2";
            FScore2 = this.FieldParams.Add(fieldName, typeof(int), 0, "得分", 6);
            fieldName = "F_Multi2";
            FMulti2 = this.FieldParams.Add(fieldName, typeof(int), 0, "双计累计值", 0);
            fieldName = "F_Multi2Name";
            FMulti2Name = this.FieldParams.Add(fieldName, typeof(string), 0, "双计累计", 10);
            fieldName = "F_Prop3";
            FProp3 = this.FieldParams.Add(fieldName, typeof(int), 0, "区县算法值", 0);
            fieldName = "F_Prop3Name";
            FProp3Name = this.FieldParams.Add(fieldName, typeof(string), 0, "区县算法", 10);
            fieldName = "F_Gold3";
            FGold3 = this.FieldParams.Add(fieldName, typeof(int), 0, "金牌", 6);
            fieldName = "F_Silver3";
            FSilver3 = this.FieldParams.Add(fieldName, typeof(int), 0, "银牌", 6);
            fieldName = "F_Bronze3";
            FBronze3 = this.FieldParams.Add(fieldName, typeof(int), 0, "铜牌", 6);
            fieldName = "F_Score3";
            FScore3 = this.FieldParams.Add(fieldName, typeof(int), 0, "得分", 6);
            fieldName = "F_Multi3";
            FMulti3 = this.FieldParams.Add(fieldName, typeof(int), 0, "区县累计值", 0);
            fieldName = "F_Multi3Name";
            FMulti3Name = this.FieldParams.Add(fieldName, typeof(string), 0, "区县累计", 10);
            // The table name and the insert, update and delete event names are fixed strings.
            // Renaming any of them must match the database and every listener of those events.
            TableProps.TableName = "T_RankConfig";
            TableProps.DisplayName = "项目名次配分";
            // Access to this table is tied to the RankConfig code on GameManageIntf.GrantCode.
            TableProps.GrantCode = GameManageIntf.GrantCode.RankConfig;
            TableProps.InsertEvent = "RankConfig_Insert";
            TableProps.UpdateEvent = "RankConfig_Update";
            TableProps.DeleteEvent = "RankConfig_Delete";
        }
        #endregion 建构

        /// <summary>
        /// Builds the listing query for every event across all games, sorted by the event's Order
        /// column and then by Rank. pt is passed to each enum helper call, which emits the column
        /// text for the Prop and Multi names.
        /// </summary>
        public string GetCommandText(Provider.DataType pt)
        {
            // Tables are comma-joined and matched in WHERE, so a config row whose event is
            // missing, or whose event's sport is missing, does not appear. Table c is used only
            // for that filter and contributes no columns.
            return " select a." + ID.FieldName +
                   "      , a." + EventID.FieldName +
                   "      , b." + GameManageIntf.Event.Name.FieldName + " as  " + EventName.FieldName +
                   "      , a." + Rank.FieldName +
                   "      , a." + Gold.FieldName +
                   "      , a." + Silver.FieldName +
                   "      , a." + Bronze.FieldName +
                   "      , a." + Score.FieldName +
                   "      , a." + Prop1.FieldName +
                   "      ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop1.FieldName, Prop1Name.FieldName) +
                   "      , a." + Gold1.FieldName +
                   "      , a." + Silver1.FieldName +
                   "      , a." + Bronze1.FieldName +
                   "      , a." + Score1.FieldName +
                   "      , a." + Multi1.FieldName +
                   "      ,   " + ScoreLimitType.GetEnumCommandText(pt, "a." + Multi1.FieldName, Multi1Name.FieldName) +
                   "      , a." + Prop2.FieldName +
                   "      ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop2.FieldName, Prop2Name.FieldName) +
                   "      , a." + Gold2.FieldName +
                   "      , a." + Silver2.FieldName +
                   "      , a." + Bronze2.FieldName +
                   "      , a." + Score2.FieldName +
                   "      , a." + Multi2.FieldName +
                   "      ,   " + ScoreLimitType.GetEnumCommandText(pt, "a." + Multi2.FieldName, Multi2Name.FieldName) +
                   "      , a." + Prop3.FieldName +
                   "      ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop3.FieldName, Prop3Name.FieldName) +
                   "      , a." + Gold3.FieldName +
                   "      , a." + Silver3.FieldName +
                   "      , a." + Bronze3.FieldName +
                   "      , a." + Score3.FieldName +
                   "      , a." + Multi3.FieldName +
                   "      ,   " + ScoreLimitType.GetEnumCommandText(pt, "a." + Multi3.FieldName, Multi3Name.FieldName) +
                   " from " + TableName + " a " +
                   " , " + GameManageIntf.Event.TableName + " b " +
                   " , " + FoundationIntf.Sport.TableName + " c " +
                   " where a." + EventID.FieldName + " = b." + GameManageIntf.Event.ID.FieldName +
                   " and b." + GameManageIntf.Event.SportID.FieldName + " = c." + FoundationIntf.Sport.ID.FieldName +
                   " order by b." + GameManageIntf.Event.Order.FieldName +
                   " ,a." + Rank.FieldName;
        }
        /// <summary>
        /// Same query as the one-argument overload, plus a filter that keeps only events of the
        /// game AGameID.
        /// </summary>
        public string GetCommandText(Provider.DataType pt, int AGameID)
        {
            // AGameID is appended as an int, so the filter reads, for example, "b.<GameID> = 7"
            // for game 7, with no quoting. Apart from that condition, the text matches the other
            // overload line for line, so any column change must be made in both.
            return " select a." + ID.FieldName +
                   "      , a." + EventID.FieldName +
                   "      , b." + GameManageIntf.Event.Name.FieldName + " as  " + EventName.FieldName +
                   "      , a." + Rank.FieldName +
                   "      , a." + Gold.FieldName +
                   "      , a." + Silver.FieldName +
                   "      , a." + Bronze.FieldName +
                   "      , a." + Score.FieldName +
                   "      , a." + Prop1.FieldName +
                   "      ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop1.FieldName, Prop1Name.FieldName) +
                   "      , a." + Gold1.FieldName +
                   "      , a." + Silver1.FieldName +
                   "      , a." + Bronze1.FieldName +
                   "      , a." + Score1.FieldName +
                   "      , a." + Multi1.FieldName +
                   "      ,   " + ScoreLimitType.GetEnumCommandText(pt, "a." + Multi1.FieldName, Multi1Name.FieldName) +
                   "      , a." + Prop2.FieldName +
                   "      ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop2.FieldName, Prop2Name.FieldName) +
                   "      , a." + Gold2.FieldName +
                   "      , a." + Silver2.FieldName +
                   "      , a." + Bronze2.FieldName +
                   "      , a." + Score2.FieldName +
                   "      , a." + Multi2.FieldName +
                   "      ,   " + ScoreLimitType.GetEnumCommandText(pt, "a." + Multi2.FieldName, Multi2Name.FieldName) +
                   "      , a." + Prop3.FieldName +
                   "      ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop3.FieldName, Prop3Name.FieldName) +
                   "      , a." + Gold3.FieldName +
                   "      , a." + Silver3.FieldName +
                   "      , a." + Bronze3.FieldName +
                   "      , a." + Score3.FieldName +
                   "      , a." + Multi3.FieldName +
                   "      ,   " + ScoreLimitType.GetEnumCommandText(pt, "a." + Multi3.FieldName, Multi3Name.FieldName) +
                   " from " + TableName + " a " +
                   " , " + GameManageIntf.Event.TableName + " b " +
                   " , " + FoundationIntf.Sport.TableName + " c " +
                   " where a." + EventID.FieldName + " = b." + GameManageIntf.Event.ID.FieldName +
                   " and b." + GameManageIntf.Event.SportID.FieldName + " = c." + FoundationIntf.Sport.ID.FieldName +
                   " and b." + GameManageIntf.Event.GameID.FieldName + " = " + AGameID +
                   " order by b." + GameManageIntf.Event.Order.FieldName +
                   " ,a." + Rank.FieldName;
        }

        #region 实现接口
        /// <summary>
        /// Returns whatever base.Insert returns for the new row.
        /// </summary>
        public int Insert(WSConnection Connection, int AEventID, int ARank, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3)
        {
            // The array lists the 24 values in the order their columns were registered, skipping
            // EventName and the six Name columns. Reordering the parameters without reordering
            // this array would put values in the wrong columns.
            return base.Insert(Connection, new object[] { AEventID, ARank, AGold, ASilver, ABronze, AScore, AProp1, AGold1, ASilver1, ABronze1, AScore1, AMulti1, AProp2, AGold2, ASilver2, ABronze2, AScore2, AMulti2, AProp3, AGold3, ASilver3, ABronze3, AScore3, AMulti3 });
        }
        /// <summary>
        /// KeyValue selects the row to change, and the remaining arguments replace its stored
        /// columns.
        /// </summary>
        public void Update(WSConnection Connection, object KeyValue, int AEventID, int ARank, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3)
        {
            // The key goes first in the array, followed by the same 24 values in the same order as
            // Insert.
            base.Update(Connection, new object[] { KeyValue, AEventID, ARank, AGold, ASilver, ABronze, AScore, AProp1, AGold1, ASilver1, ABronze1, AScore1, AMulti1, AProp2, AGold2, ASilver2, ABronze2, AScore2, AMulti2, AProp3, AGold3, ASilver3, ABronze3, AScore3, AMulti3 });
        }
        /// <summary>
        /// Returns the largest Rank in the whole table, not filtered by event or by KeyValue.
        /// </summary>
        public int GetMaxRank(WSConnection Connection, object KeyValue)
        {
            // MAX over Rank returns one value, fetched as a single object through the connection.
            object vObj = Connection.GetFieldValue("select Max(" + Rank.FieldName + ") from " + TableName);
            // A null reference gives 0. Otherwise the value's text is parsed, so a maximum of 5
            // returns 5.
            if (!object.ReferenceEquals(vObj, null))
                return Convert.ToInt32((vObj.ToString()));
            else
                return 0;
        }
        /// <summary>
        /// Same query and result handling as the WSConnection overload, but run through
        /// DatabaseUtils on a plain OleDbConnection.
        /// </summary>
        public int GetMaxRank(OleDbConnection Connection, object KeyValue)
        {
            // The query text is identical in all three overloads; only the way the single value is
            // fetched differs.
            object vObj = DatabaseUtils.GetFieldValue(Connection, "select Max(" + Rank.FieldName + ") from " + TableName);
            if (!object.ReferenceEquals(vObj, null))
                return Convert.ToInt32((vObj.ToString()));
            else
                return 0;
        }

        /// <summary>
        /// Same as the other overloads, for a WDOleDbConnection, which fetches the value itself.
        /// </summary>
        public int GetMaxRank(WDOleDbConnection Connection, object KeyValue)
        {
            object vObj = Connection.GetFieldValue("select Max(" + Rank.FieldName + ") from " + TableName);
            if (!object.ReferenceEquals(vObj, null))
                return Convert.ToInt32((vObj.ToString()));
            else
                return 0;
        }
        #endregion 实现接口
    }

}
