/*
 * Maps a table keyed by event and record type that holds a base group of Property, Gold, Silver,
 * Bronze and Score, plus three parallel groups of a selector value, Gold, Silver, Bronze, Score
 * and a Multi value. DoCreate builds every column handle in a fixed order and sets the table's
 * name, display name, grant code and insert, update and delete event names. The properties only
 * return the handles DoCreate created. Both GetCommandText overloads join the table to the event
 * and record-type tables and turn the enum-valued columns into text columns; the second overload
 * also restricts the rows to one game. Insert and Update pass their values to the TableIntf base
 * as positional arrays whose order follows the non-name columns in DoCreate.
 */
using Synelix.Database;

using Game.Foundation.Database;

namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// 项目破纪录配分
    /// </summary>
    public class BreakingConfigIntf : TableIntf, IBreakingConfig
    {
        /// <summary>
        /// Every column handle here is assigned only in DoCreate, so until DoCreate has run these
        /// fields, and the properties that return them, are null.
        /// </summary>
        FieldParam FEventID;
        /// <summary>
        /// Registered as a string column, but neither GetCommandText overload reads it from this
        /// table: it is filled from the event table's Name column and aliased to this field's name.
        /// </summary>
        FieldParam FEventName;
        FieldParam FRecordTypeID;
        /// <summary>
        /// Filled the same way as FEventName, from the record-type table's Name column through the
        /// join on FRecordTypeID.
        /// </summary>
        FieldParam FRecordTypeName;
        /// <summary>
        /// Holds an int; the query renders it as text through RecordBreakingType and aliases that
        /// text as FPropertyName.
        /// </summary>
        FieldParam FProperty;
        FieldParam FPropertyName;
        /// <summary>
        /// Declared before the medal fields but registered after them in DoCreate, and Insert and
        /// Update follow the DoCreate order: Gold, Silver, Bronze, then Score.
        /// </summary>
        FieldParam FScore;        
        FieldParam FGold;
        FieldParam FSilver;
        FieldParam FBronze;
        /// <summary>
        /// Starts the first of three parallel groups (selector, its name, Gold, Silver, Bronze,
        /// Score, Multi, its name). DoCreate captions the groups 协议算法/协议累计, 双计算法/双计累计 and
        /// 区县算法/区县累计.
        /// </summary>
        FieldParam FProp1;
        FieldParam FProp1Name;
        FieldParam FGold1;
        FieldParam FSilver1;
        FieldParam FBronze1;
        FieldParam FScore1;
        /// <summary>
        /// Holds an int that the query renders as text through ScoreLimitType into FMulti1Name;
        /// FMulti2 and FMulti3 are handled the same way.
        /// </summary>
        FieldParam FMulti1;
        FieldParam FMulti1Name;
        /// <summary>
        /// Second group, with the same layout and the same enum helpers as the first.
        /// </summary>
        FieldParam FProp2;
        FieldParam FProp2Name;
        FieldParam FGold2;
        FieldParam FSilver2;
        FieldParam FBronze2;
        FieldParam FScore2;
        FieldParam FMulti2;
        FieldParam FMulti2Name;
        /// <summary>
        /// Third group, with the same layout and the same enum helpers as the first.
        /// </summary>
        FieldParam FProp3;
        FieldParam FProp3Name;
        FieldParam FGold3;
        FieldParam FSilver3;
        FieldParam FBronze3;
        FieldParam FScore3;
        FieldParam FMulti3;
        FieldParam FMulti3Name;
        /// <summary>
        /// 项目ID
        /// </summary>
        public FieldParam EventID
        {
            // Both GetCommandText overloads join on this column, matching it to the event table's
            // ID.
            get { return FEventID; }
        }
        /// <summary>
        /// 项目
        /// </summary>
        public FieldParam EventName
        {
            // In the query this name is an alias for the event table's Name column, not a value
            // read from this table.
            get { return FEventName; }
        }
        /// <summary>
        /// 纪录ID
        /// </summary>
        public FieldParam RecordTypeID
        {
            // Join key against the record-type table's ID; rows whose value has no match there
            // drop out of both queries.
            get { return FRecordTypeID; }
        }
        /// <summary>
        /// 纪录
        /// </summary>
        public FieldParam RecordTypeName
        {
            // In the query this name is an alias for the record-type table's Name column.
            get { return FRecordTypeName; }
        }
        /// <summary>
        /// 属性
        /// </summary>
        public FieldParam Property
        {
            // Value that RecordBreakingType.GetEnumCommandText turns into the PropertyName text
            // column.
            get { return FProperty; }
        }
        /// <summary>
        /// 属性
        /// </summary>
        public FieldParam PropertyName
        {
            // Computed in SQL from Property for each row, not stored by Insert or Update.
            get { return FPropertyName; }
        }
        /// <summary>
        /// 得分
        /// </summary>
        public FieldParam Score
        {
            get { return FScore; }
        }
        /// <summary>
        /// 金牌
        /// </summary>
        public FieldParam Gold
        {
            get { return FGold; }
        }
        /// <summary>
        /// 银牌
        /// </summary>
        public FieldParam Silver
        {
            get { return FSilver; }
        }
        /// <summary>
        /// 铜牌
        /// </summary>
        public FieldParam Bronze
        {
            get { return FBronze; }
        }
        /// <summary>
        /// 属性
        /// </summary>
        public FieldParam Prop1
        {
            // Holds a ScoreMemberType value. ScoreMemberType.ToLocal maps 0 (Special) to 指定 and 1
            // (Average) to 平均, and it also returns 平均 for any other value.
            get { return FProp1; }
        }
        /// <summary>
        /// 属性
        /// </summary>
        public FieldParam Prop1Name
        {
            // Alias for the SQL expression that ScoreMemberType.GetEnumCommandText builds from
            // Prop1.
            get { return FProp1Name; }
        }
        /// <summary>
        /// 金牌1
        /// </summary>
        public FieldParam Gold1
        {
            get { return FGold1; }
        }
        /// <summary>
        /// 银牌1
        /// </summary>
        public FieldParam Silver1
        {
            get { return FSilver1; }
        }
        /// <summary>
        /// 铜牌1
        /// </summary>
        public FieldParam Bronze1
        {
            get { return FBronze1; }
        }
        /// <summary>
        /// 得分1
        /// </summary>
        public FieldParam Score1
        {
            get { return FScore1; }
        }
        /// <summary>
        /// 倍值1
        /// </summary>
        public FieldParam Multi1
        {
            // ScoreLimitType value; Multi1Name is its text form, produced in the query.
            get { return FMulti1; }
        }
        /// <summary>
        /// 倍值1
        /// </summary>
        public FieldParam Multi1Name
        {
            get { return FMulti1Name; }
        }
        /// <summary>
        /// 属性
        /// </summary>
        public FieldParam Prop2
        {
            // Second-group selector, rendered through ScoreMemberType into Prop2Name just as Prop1
            // is.
            get { return FProp2; }
        }
        /// <summary>
        /// 属性
        /// </summary>
        public FieldParam Prop2Name
        {
            get { return FProp2Name; }
        }
        /// <summary>
        /// 金牌2
        /// </summary>
        public FieldParam Gold2
        {
            get { return FGold2; }
        }
        /// <summary>
        /// 银牌2
        /// </summary>
        public FieldParam Silver2
        {
            get { return FSilver2; }
        }
        /// <summary>
        /// 铜牌2
        /// </summary>
        public FieldParam Bronze2
        {
            get { return FBronze2; }
        }
        /// <summary>
        /// 得分2
        /// </summary>
        public FieldParam Score2
        {
            get { return FScore2; }
        }
        /// <summary>
        /// 倍值2
        /// </summary>
        public FieldParam Multi2
        {
            get { return FMulti2; }
        }
        /// <summary>
        /// 倍值2
        /// </summary>
        public FieldParam Multi2Name
        {
            get { return FMulti2Name; }
        }
        /// <summary>
        /// 属性
        /// </summary>
        public FieldParam Prop3
        {
            // Third-group selector, rendered through ScoreMemberType into Prop3Name just as Prop1
            // is.
            get { return FProp3; }
        }
        /// <summary>
        /// 属性
        /// </summary>
        public FieldParam Prop3Name
        {
            get { return FProp3Name; }
        }
        /// <summary>
        /// 金牌3
        /// </summary>
        public FieldParam Gold3
        {
            get { return FGold3; }
        }
        /// <summary>
        /// 银牌3
        /// </summary>
        public FieldParam Silver3
        {
            get { return FSilver3; }
        }
        /// <summary>
        /// 铜牌3
        /// </summary>
        public FieldParam Bronze3
        {
            get { return FBronze3; }
        }
        /// <summary>
        /// 得分3
        /// </summary>
        public FieldParam Score3
        {
            get { return FScore3; }
        }
        /// <summary>
        /// 倍值3
        /// </summary>
        public FieldParam Multi3
        {
            get { return FMulti3; }
        }
        /// <summary>
        /// 倍值3
        /// </summary>
        public FieldParam Multi3Name
        {
            get { return FMulti3Name; }
        }

        /// <summary>
        /// 创建
        /// </summary>
        protected override void DoCreate()
        {
            // The base setup runs before any column of this table is added.
            base.DoCreate();
            // The value columns are added in the order that the Insert and Update arrays follow
            // once the *Name columns are skipped, so F_EventID, F_RecordTypeID and F_Property line
            // up with AEventID, ARecordTypeID and AProperty.
            FEventID = FieldParams.Add("F_EventID", typeof(int), 0, "项目ID", 0);
            // The string name columns sit next to their id or value columns, but Insert and Update
            // supply no values for them.
            FEventName = FieldParams.Add("F_EventName", typeof(string), 0, "项目",10);
            FRecordTypeID = FieldParams.Add("F_RecordTypeID", typeof(int), 0, "纪录ID", 0);
            FRecordTypeName = FieldParams.Add("F_RecordTypeName", typeof(string), 0, "纪录", 20);
            FProperty = FieldParams.Add("F_Property", typeof(int), 0, "属性值", 0);
            FPropertyName = FieldParams.Add("F_PropertyName", typeof(string), 0, "属性", 10);
            // The base medal and score columns come in this order; Score is last, so AScore is the
            // seventh value in Insert's array.
            FGold = FieldParams.Add("F_Gold", typeof(int), 0, "金牌", 6);
            FSilver = FieldParams.Add("F_Silver", typeof(int), 0, "银牌", 6);
            FBronze = FieldParams.Add("F_Bronze", typeof(int), 0, "铜牌", 6);
            FScore = FieldParams.Add("F_Score", typeof(int), 0, "得分", 6);
            // From here on, each group adds selector, selector name, Gold, Silver, Bronze, Score,
            // Multi and Multi name. Its six value columns fill six consecutive slots in the
            // arrays: slots 8 to 13, 14 to 19 and 20 to 25.
            FProp1 = FieldParams.Add("F_Prop1", typeof(int), 0, "协议算法值", 0);
            FProp1Name = FieldParams.Add("F_Prop1Name", typeof(string), 0, "协议算法", 10);
            FGold1 = FieldParams.Add("F_Gold1", typeof(int), 0, "金牌", 6);
            FSilver1 = FieldParams.Add("F_Silver1", typeof(int), 0, "银牌", 6);
            FBronze1 = FieldParams.Add("F_Bronze1", typeof(int), 0, "铜牌", 6);
            FScore1 = FieldParams.Add("F_Score1", typeof(int), 0, "得分", 6);
            FMulti1 = FieldParams.Add("F_Multi1", typeof(int), 0, "协议累计值", 0);
            FMulti1Name = FieldParams.Add("F_Multi1Name", typeof(string), 0, "协议累计", 10);
            // Second group, in the same column order as the first.
            FProp2 = FieldParams.Add("F_Prop2", typeof(int), 0, "双计算法值", 0);
            FProp2Name = FieldParams.Add("F_Prop2Name", typeof(string), 0, "双计算法", 10);
            FGold2 = FieldParams.Add("F_Gold2", typeof(int), 0, "金牌", 6);
            FSilver2 = FieldParams.Add("F_Silver2", typeof(int), 0, "银牌", 6);
            FBronze2 = FieldParams.Add("F_Bronze2", typeof(int), 0, "铜牌", 6);
            FScore2 = FieldParams.Add("F_Score2", typeof(int), 0, "得分", 6);
            FMulti2 = FieldParams.Add("F_Multi2", typeof(int), 0, "双计累计值", 0);
            FMulti2Name = FieldParams.Add("F_Multi2Name", typeof(string), 0, "双计累计", 10);
            // Third group, in the same column order as the first.
            FProp3 = FieldParams.Add("F_Prop3", typeof(int), 0, "区县算法值", 0);
            FProp3Name = FieldParams.Add("F_Prop3Name", typeof(string), 0, "区县算法", 10);
            FGold3 = FieldParams.Add("F_Gold3", typeof(int), 0, "金牌", 6);
            FSilver3 = FieldParams.Add("F_Silver3", typeof(int), 0, "银牌", 6);
            FBronze3 = FieldParams.Add("F_Bronze3", typeof(int), 0, "铜牌", 6);
            FScore3 = FieldParams.Add("F_Score3", typeof(int), 0, "得分", 6);
            FMulti3 = FieldParams.Add("F_Multi3", typeof(int), 0, "区县累计值", 0);
            FMulti3Name = FieldParams.Add("F_Multi3Name", typeof(string), 0, "区县累计", 10);
            // Table-level settings are made after all columns are registered. The three event
            // names that follow are set one per operation (insert, update, delete).
            TableProps.TableName = "T_BreakingConfig";
            TableProps.DisplayName = "项目破纪录配分";
            // The grant code for this table is taken from GameManageIntf.GrantCode.BreakingConfig.
            TableProps.GrantCode = GameManageIntf.GrantCode.BreakingConfig;
            TableProps.InsertEvent = "BreakingConfig_Insert";
            TableProps.UpdateEvent = "BreakingConfig_Update";
            TableProps.DeleteEvent = "BreakingConfig_Delete";
        }
        /// <summary>
        /// 获取SQL
        /// </summary>
        /// <param name="pt">数据类型</param>
        /// <returns>字符串</returns>
        public string GetCommandText(Provider.DataType pt)
        {
            // Builds one SELECT over this table (alias a), the event table (b) and the record-type
            // table (c). It joins them with comma-listed tables and WHERE equalities, so only rows
            // with both a matching event and a matching record type come back. The text columns
            // come from b.Name, c.Name and the enum helpers, each aliased to this table's *Name
            // field names, so readers see the same names as the registered columns. Rows are
            // sorted by event Order, then record-type Order. The leading and trailing spaces in
            // each fragment keep names and aliases apart, for example " from " + TableName + " a
            // ".
            return " select a." + ID.FieldName +
                "      , a." + EventID.FieldName +
                "      , b." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName +
                "      , a." + RecordTypeID.FieldName +
                "      , c." + FoundationIntf.RecordType.Name.FieldName + " as " + RecordTypeName.FieldName +
                "      , a." + Property.FieldName +
                "      ,   " + RecordBreakingType.GetEnumCommandText(pt, "a."+Property.FieldName, PropertyName.FieldName) +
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
                "      ,   " + ScoreLimitType.GetEnumCommandText(pt, "a."+Multi1.FieldName, Multi1Name.FieldName) +
                "      , a." + Prop2.FieldName +
                "      ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop2.FieldName, Prop2Name.FieldName) +
                "      , a." + Gold2.FieldName +
                "      , a." + Silver2.FieldName +
                "      , a." + Bronze2.FieldName +
                "      , a." + Score2.FieldName +
                "      , a." + Multi2.FieldName +
                "      ,   " + ScoreLimitType.GetEnumCommandText(pt, "a."+Multi2.FieldName, Multi2Name.FieldName) +
                "      , a." + Prop3.FieldName +
                "      ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop3.FieldName, Prop3Name.FieldName) +
                "      , a." + Gold3.FieldName +
                "      , a." + Silver3.FieldName +
                "      , a." + Bronze3.FieldName +
                "      , a." + Score3.FieldName +
                "      , a." + Multi3.FieldName +
                "      ,   " + ScoreLimitType.GetEnumCommandText(pt, "a."+Multi3.FieldName, Multi3Name.FieldName) +

                " from " + TableName +
                " a " +
                " , " + GameManageIntf.Event.TableName +
                " b " +
                " , " + FoundationIntf.RecordType.TableName +
                " c " +
                " where a." + EventID.FieldName + " = b." + GameManageIntf.Event.ID.FieldName +
                " and a." + RecordTypeID.FieldName + " = c." + FoundationIntf.RecordType.ID.FieldName +
                " order by b." + GameManageIntf.Event.Order.FieldName + " ,c." + FoundationIntf.RecordType.Order.FieldName;
             
        }
        /// <summary>
        /// 获取SQL
        /// </summary>
        /// <param name="pt">数据类型</param>
        /// <param name="AGameID">赛会ID</param>
        /// <returns>字符串</returns>
        public string GetCommandText(Provider.DataType pt, int AGameID)
        {
            // Same text as the first overload, plus one more WHERE condition that keeps only
            // events of the given game. AGameID is appended as an int, so for 12 the added line
            // reads " and b.<GameID field> = 12". The select list here must stay column-for-column
            // identical to the first overload.
            return " select a." + ID.FieldName +
                "      , a." + EventID.FieldName +
                "      , b." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName +
                "      , a." + RecordTypeID.FieldName +
                "      , c." + FoundationIntf.RecordType.Name.FieldName + " as " + RecordTypeName.FieldName +
                "      , a." + Property.FieldName +
                "      ,   " + RecordBreakingType.GetEnumCommandText(pt, "a." + Property.FieldName, PropertyName.FieldName) +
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

                " from " + TableName +
                " a " +
                " , " + GameManageIntf.Event.TableName +
                " b " +
                " , " + FoundationIntf.RecordType.TableName +
                " c " +
                " where a." + EventID.FieldName + " = b." + GameManageIntf.Event.ID.FieldName +
                " and a." + RecordTypeID.FieldName + " = c." + FoundationIntf.RecordType.ID.FieldName +
                " and b." + GameManageIntf.Event.GameID.FieldName + " = " + AGameID +
                " order by b." + GameManageIntf.Event.Order.FieldName + " ,c." + FoundationIntf.RecordType.Order.FieldName;
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="Connection">连接</param>
        /// <param name="AEventID">项目ID</param>
        /// <param name="ARecordTypeID">纪录ID</param>
        /// <param name="AProperty">属性</param>
        /// <param name="AGold">金牌</param>
        /// <param name="ASilver">银牌</param>
        /// <param name="ABronze">铜牌</param>
        /// <param name="AScore">得分</param>
        /// <param name="AProp1">属性1</param>
        /// <param name="AGold1">金牌1</param>
        /// <param name="ASilver1">银牌1</param>
        /// <param name="ABronze1">铜牌1</param>
        /// <param name="AScore1">得分1</param>
        /// <param name="AMulti1">倍值1</param>
        /// <param name="AProp2">属性2</param>
        /// <param name="AGold2">金牌2</param>
        /// <param name="ASilver2">银牌2</param>
        /// <param name="ABronze2">铜牌2</param>
        /// <param name="AScore2">得分2</param>
        /// <param name="AMulti2">倍值2</param>
        /// <param name="AProp3">属性3</param>
        /// <param name="AGold3">金牌3</param>
        /// <param name="ASilver3">银牌3</param>
        /// <param name="ABronze3">铜牌3</param>
        /// <param name="AScore3">得分3</param>
        /// <param name="AMulti3">倍值3</param>
        /// <returns>日志ID</returns>
        public int Insert(WSConnection Connection, int AEventID, int ARecordTypeID, int AProperty, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3)
        {
            // Sends 25 values with no key and no name values, in DoCreate's value-column order:
            // EventID, RecordTypeID, Property, Gold, Silver, Bronze, Score, then six values for
            // each of the three groups. Reordering this array, or adding a column in DoCreate
            // without adding it here, misaligns every value after that point.
            return base.Insert(Connection, new object[] { AEventID, ARecordTypeID, AProperty, AGold, ASilver, ABronze, AScore, AProp1, AGold1, ASilver1, ABronze1, AScore1, AMulti1, AProp2, AGold2, ASilver2, ABronze2, AScore2, AMulti2, AProp3, AGold3, ASilver3, ABronze3, AScore3, AMulti3 });
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="Connection">连接</param>
        /// <param name="KeyValue">键值</param>        
        /// <param name="AEventID">项目ID</param>
        /// <param name="ARecordTypeID">纪录ID</param>
        /// <param name="AProperty">属性</param>
        /// <param name="AGold">金牌</param>
        /// <param name="ASilver">银牌</param>
        /// <param name="ABronze">铜牌</param>
        /// <param name="AScore">得分</param>
        /// <param name="AProp1">属性1</param>
        /// <param name="AGold1">金牌1</param>
        /// <param name="ASilver1">银牌1</param>
        /// <param name="ABronze1">铜牌1</param>
        /// <param name="AScore1">得分1</param>
        /// <param name="AMulti1">倍值1</param>
        /// <param name="AProp2">属性2</param>
        /// <param name="AGold2">金牌2</param>
        /// <param name="ASilver2">银牌2</param>
        /// <param name="ABronze2">铜牌2</param>
        /// <param name="AScore2">得分2</param>
        /// <param name="AMulti2">倍值2</param>
        /// <param name="AProp3">属性3</param>
        /// <param name="AGold3">金牌3</param>
        /// <param name="ASilver3">银牌3</param>
        /// <param name="ABronze3">铜牌3</param>
        /// <param name="AScore3">得分3</param>
        /// <param name="AMulti3">倍值3</param>        
        public void Update(WSConnection Connection, object KeyValue, int AEventID, int ARecordTypeID, int AProperty, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3)
        {
            // Same 25 values in the same order as Insert, with the row key placed first as a 26th
            // element ahead of them.
            base.Update(Connection, new object[] { KeyValue, AEventID, ARecordTypeID, AProperty, AGold, ASilver, ABronze, AScore, AProp1, AGold1, ASilver1, ABronze1, AScore1, AMulti1, AProp2, AGold2, ASilver2, ABronze2, AScore2, AMulti2, AProp3, AGold3, ASilver3, ABronze3, AScore3, AMulti3 });
        }
    }
}
