/*
 * Describes a record-breaking table to a generic table base class and builds SQL query text over
 * it. DoCreate registers every column's metadata and fills the private FieldParam fields, and it
 * sets the table name, display name, grant code and insert, update and delete event names. The
 * public properties expose those FieldParams, and the query builders read their FieldName values,
 * so DoCreate must run before any property or query builder is used. The four GetCommandText
 * overloads join the table to event item, age group, event, delegation and (in two of them) record
 * type tables. Insert, Update and Calc_ByBreakingID pass argument arrays to base-class calls.
 */
using System;
using System.Drawing;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;
using Game.Foundation.Database;

namespace Province.CYSAVEX.GameResult.Database
{
    /// <summary>
    /// Extends TableIntf for the column and table bookkeeping and implements IBreaking. All members
    /// below either describe columns or produce command text and argument arrays from that
    /// description.
    /// </summary>
    public class BreakingIntf : TableIntf, IBreaking
    {
        /// <summary>
        /// Holds the event column descriptor. This is not a stored column of the breaking table:
        /// every query takes the event id from the age group table (alias c).
        /// </summary>
        private FieldParam FEventID;

        private FieldParam FEventName;

        private FieldParam FAgeGroupID;

        private FieldParam FAgeGroupName;

        private FieldParam FEventItemID;

        private FieldParam FEventItemName;

        /// <summary>
        /// The delegation key. Every query inner-joins on it, so a row whose delegation is missing
        /// from the delegation table never appears in results.
        /// </summary>
        private FieldParam FDelegationID;

        private FieldParam FDelegationName;

        private FieldParam FName;

        private FieldParam FDate;

        private FieldParam FResult;

        private FieldParam FOrder;

        private FieldParam FRecordTypeID;

        private FieldParam FRecordTypeName;

        private FieldParam FProperty;

        private FieldParam FPropertyName;

        private FieldParam FOldResult;

        private FieldParam FKeeper;

        private FieldParam FRecordName;

        private FieldParam FScore;

        private FieldParam FGold;

        private FieldParam FSilver;

        private FieldParam FBronze;

        private FieldParam FFlag;

        private FieldParam FFlagName;

        private FieldParam FRemark;

        /// <summary>
        /// Runs the base creation first, then registers columns. Each private field stays null
        /// until its Add call here has run.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            
            // Key columns are registered with only a name and type. Columns meant for display also
            // get a caption and two numeric arguments, and some get an alignment or a format
            // string.
            FAgeGroupID = FieldParams.Add("F_AgeGroupID", typeof(int));
            FAgeGroupName = FieldParams.Add("F_AgeGroupName", typeof(string), 0, "年龄组", 20);
            FEventID = FieldParams.Add("F_EventID", typeof(int));
            FEventName = FieldParams.Add("F_EventName", typeof(string), 0, "项目", 20);
            FEventItemID = FieldParams.Add("F_EventItemID", typeof(string));
            FEventItemName = FieldParams.Add("F_EventItemName", typeof(string), 40, "比赛小项", 40);
            FDelegationID = FieldParams.Add("F_DelegationID", typeof(int));
            FDelegationName = FieldParams.Add("F_DelegationName", typeof(string), 40, "代表团", 40);
            FName = FieldParams.Add("F_Name", typeof(string), 100, "参赛者", 100);
            FDate = FieldParams.Add("F_Date", typeof(DateTime), 0, "日期", 20);
            // The result and old-result columns are stored as strings and aligned middle-right, so
            // values keep whatever text form the caller supplied.
            FResult = FieldParams.Add("F_Result", typeof(string), 20, "成绩", 20, ContentAlignment.MiddleRight);
            FOrder = FieldParams.Add("F_Order", typeof(string), 0, "次序", 10);
            FRecordTypeID = FieldParams.Add("F_RecordTypeID", typeof(int));
            FRecordTypeName = FieldParams.Add("F_RecordTypeName", typeof(string), 0, "记录类别", 20);
            FProperty = FieldParams.Add("F_Property", typeof(int));
            FPropertyName = FieldParams.Add("F_PropertyName", typeof(string), 0, "属性", 20);
            FOldResult = FieldParams.Add("F_OldResult", typeof(string), 20, "原成绩", 20, ContentAlignment.MiddleRight);
            FKeeper = FieldParams.Add("F_Keeper", typeof(string), 60, "保持者", 60);
            FRecordName = FieldParams.Add("F_RecordName", typeof(string), 20, "记录名称", 20);
            // The medal counts and the score are floats registered with the "0.00" format string,
            // so a value such as 1 is formatted with two decimals.
            FGold = FieldParams.Add("F_Gold", typeof(float), 0, "金牌", 4, "0.00");
            FSilver = FieldParams.Add("F_Silver", typeof(float), 0, "银牌", 4, "0.00");
            FBronze = FieldParams.Add("F_Bronze", typeof(float), 0, "铜牌", 4, "0.00");
            FScore = FieldParams.Add("F_Score", typeof(float), 0, "积分", 4, "0.00");
            // The flag is stored raw. FlagName holds its display form, which the full queries
            // compute through YesOrNo.
            FFlag = FieldParams.Add("F_Flag", typeof(string));
            FFlagName = FieldParams.Add("F_FlagName", typeof(string), 0, "记分", 10);
            FRemark = FieldParams.Add("F_Remark", typeof(string), 40, "备注", 40);

            // These table-level properties (physical table name, display caption, grant code and
            // the three event names) are handed to the base class alongside the column list.
            TableProps.TableName = "T_Breaking";
            TableProps.DisplayName = "破纪录";
            TableProps.GrantCode = GameResultIntf.GrantCode.Breaking;
            TableProps.InsertEvent = "Breaking_Insert";
            TableProps.UpdateEvent = "Breaking_Update";
            TableProps.DeleteEvent = "Breaking_Delete";
        }

        /// <summary>
        /// Builds the full display query across all games. Each row carries the ids plus the
        /// looked-up names of the event, age group, event item, record type and delegation. The
        /// joins are implicit inner joins in the where clause, so a row is kept only when all five
        /// lookups match. pt selects the provider-specific form of the enum-to-name expressions.
        /// Sorting goes by event, age group, event item and record type order, then by the row's
        /// own order.
        /// </summary>
        public string GetCommandText(Synelix.Database.Provider.DataType pt)
        {
            // Aliases: a is this table, b the event item, c the age group, d the event, e the
            // delegation and f the record type. Lookup names are renamed to this class's name
            // fields so readers can locate them by those FieldNames.
            return " select  a." + ID.FieldName
                + "\n       , c." + GameManageIntf.AgeGroup.EventID.FieldName
                + "\n       , d." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName
                + "\n       , b." + GameManageIntf.EventItem.AgeGroupID.FieldName
                + "\n       , c." + GameManageIntf.AgeGroup.Name.FieldName + " as " + AgeGroupName.FieldName
                + "\n       , a." + EventItemID.FieldName
                + "\n       , b." + GameManageIntf.EventItem.Name.FieldName + " as " + EventItemName.FieldName
                + "\n       , a." + RecordTypeID.FieldName
                + "\n       , f." + Game.Foundation.Database.FoundationIntf.RecordType.Name.FieldName + " as " + RecordTypeName.FieldName
                + "\n       , a." + RecordName.FieldName
                + "\n       , a." + Property.FieldName
                + "\n       ,  " + RecordBreakingType.GetEnumCommandText(pt, "a." + Property.FieldName, PropertyName.FieldName)
                + "\n       , a." + Order.FieldName
                + "\n       , a." + DelegationID.FieldName
                + "\n       , e." + GameManageIntf.Delegation.Name.FieldName + " as " + DelegationName.FieldName
                + "\n       , a." + Name.FieldName
                + "\n       , a." + Result.FieldName
                + "\n       , a." + Date.FieldName
                + "\n       , a." + Score.FieldName
                + "\n       , a." + Gold.FieldName
                + "\n       , a." + Silver.FieldName
                + "\n       , a." + Bronze.FieldName
                + "\n       , a." + Remark.FieldName
                + "\n       , a." + Flag.FieldName
                + "\n       ,   " + YesOrNo.GetEnumCommandText(pt, "a." + Flag.FieldName, FlagName.FieldName)
                + "\n       , a." + OldResult.FieldName
                + "\n       , a." + Keeper.FieldName
                + "\n  from    " + TableName + " a "
                + "\n        , " + GameManageIntf.EventItem.TableName + " b "
                + "\n        , " + GameManageIntf.AgeGroup.TableName + " c "
                + "\n        , " + GameManageIntf.Event.TableName + " d "
                + "\n        , " + GameManageIntf.Delegation.TableName + " e "
                + "\n        , " + Game.Foundation.Database.FoundationIntf.RecordType.TableName + " f"
                + "\n where  a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName
                + "\n    and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + GameManageIntf.AgeGroup.ID.FieldName
                + "\n    and c." + GameManageIntf.AgeGroup.EventID.FieldName + " = d." + GameManageIntf.Event.ID.FieldName
                + "\n    and a." + DelegationID.FieldName + " = e." + GameManageIntf.Delegation.ID.FieldName
                + "\n    and a." + RecordTypeID.FieldName + " = f." + Game.Foundation.Database.FoundationIntf.RecordType.ID.FieldName
                + "\n order by d." + GameManageIntf.Event.Order.FieldName
                + "\n        , c." + GameManageIntf.AgeGroup.Order.FieldName
                + "\n        , b." + GameManageIntf.EventItem.Order.FieldName
                + "\n        , f." + Game.Foundation.Database.FoundationIntf.RecordType.Order.FieldName
                + "\n        , a." + Order.FieldName;
        }

        /// <summary>
        /// Builds an id-only query with no lookup names and no provider argument. The record type
        /// table is not joined, so rows with a missing record type still appear, unlike in the
        /// provider overloads. The delegation and event tables are joined only to require a match
        /// and to sort. The record type does not take part in ordering. Both by-id filters below
        /// wrap this text.
        /// </summary>
        public string GetCommandText()
        {
            // The event id and age group id come from c and b without an alias, so their result
            // column names are those tables' own field names.
            return " select  a." + ID.FieldName
                + "\n       , c." + GameManageIntf.AgeGroup.EventID.FieldName
                + "\n       , b." + GameManageIntf.EventItem.AgeGroupID.FieldName
                + "\n       , a." + EventItemID.FieldName
                + "\n       , a." + RecordTypeID.FieldName
                + "\n       , a." + RecordName.FieldName
                + "\n       , a." + Property.FieldName
                + "\n       , a." + Order.FieldName
                + "\n       , a." + DelegationID.FieldName
                + "\n       , a." + Name.FieldName
                + "\n       , a." + Result.FieldName
                + "\n       , a." + Date.FieldName
                + "\n       , a." + Score.FieldName
                + "\n       , a." + Gold.FieldName
                + "\n       , a." + Silver.FieldName
                + "\n       , a." + Bronze.FieldName
                + "\n       , a." + Remark.FieldName
                + "\n       , a." + Flag.FieldName
                + "\n       , a." + OldResult.FieldName
                + "\n       , a." + Keeper.FieldName
                + "\n  from    " + TableName + " a "
                + "\n        , " + GameManageIntf.EventItem.TableName + " b "
                + "\n        , " + GameManageIntf.AgeGroup.TableName + " c "
                + "\n        , " + GameManageIntf.Event.TableName + " d "
                + "\n        , " + GameManageIntf.Delegation.TableName + " e "
                + "\n where  a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName
                + "\n    and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + GameManageIntf.AgeGroup.ID.FieldName
                + "\n    and c." + GameManageIntf.AgeGroup.EventID.FieldName + " = d." + GameManageIntf.Event.ID.FieldName
                + "\n    and a." + DelegationID.FieldName + " = e." + GameManageIntf.Delegation.ID.FieldName
                + "\n order by d." + GameManageIntf.Event.Order.FieldName
                + "\n        , c." + GameManageIntf.AgeGroup.Order.FieldName
                + "\n        , b." + GameManageIntf.EventItem.Order.FieldName
                + "\n        , a." + Order.FieldName;
        }

        /// <summary>
        /// Same columns, joins and ordering as the single-argument provider overload, with two
        /// added conditions restricting rows to one game. AGameID is concatenated as an integer
        /// literal, e.g. 7 produces "and d.&lt;GameID field&gt; = 7".
        /// </summary>
        public string GetCommandText(Synelix.Database.Provider.DataType pt, int AGameID)
        {
            return " select  a." + ID.FieldName
                + "\n       , c." + GameManageIntf.AgeGroup.EventID.FieldName
                + "\n       , d." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName
                + "\n       , b." + GameManageIntf.EventItem.AgeGroupID.FieldName
                + "\n       , c." + GameManageIntf.AgeGroup.Name.FieldName + " as " + AgeGroupName.FieldName
                + "\n       , a." + EventItemID.FieldName
                + "\n       , b." + GameManageIntf.EventItem.Name.FieldName + " as " + EventItemName.FieldName
                + "\n       , a." + RecordTypeID.FieldName
                + "\n       , f." + Game.Foundation.Database.FoundationIntf.RecordType.Name.FieldName + " as " + RecordTypeName.FieldName
                + "\n       , a." + RecordName.FieldName
                + "\n       , a." + Property.FieldName
                + "\n       ,  " + RecordBreakingType.GetEnumCommandText(pt, "a." + Property.FieldName, PropertyName.FieldName)
                + "\n       , a." + Order.FieldName
                + "\n       , a." + DelegationID.FieldName
                + "\n       , e." + GameManageIntf.Delegation.Name.FieldName + " as " + DelegationName.FieldName
                + "\n       , a." + Name.FieldName
                + "\n       , a." + Result.FieldName
                + "\n       , a." + Date.FieldName
                + "\n       , a." + Score.FieldName
                + "\n       , a." + Gold.FieldName
                + "\n       , a." + Silver.FieldName
                + "\n       , a." + Bronze.FieldName
                + "\n       , a." + Remark.FieldName
                + "\n       , a." + Flag.FieldName
                + "\n       ,   " + YesOrNo.GetEnumCommandText(pt, "a." + Flag.FieldName, FlagName.FieldName)
                + "\n       , a." + OldResult.FieldName
                + "\n       , a." + Keeper.FieldName
                + "\n  from    " + TableName + " a "
                + "\n        , " + GameManageIntf.EventItem.TableName + " b "
                + "\n        , " + GameManageIntf.AgeGroup.TableName + " c "
                + "\n        , " + GameManageIntf.Event.TableName + " d "
                + "\n        , " + GameManageIntf.Delegation.TableName + " e "
                + "\n        , " + Game.Foundation.Database.FoundationIntf.RecordType.TableName + " f"
                + "\n where  a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName
                + "\n    and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + GameManageIntf.AgeGroup.ID.FieldName
                + "\n    and c." + GameManageIntf.AgeGroup.EventID.FieldName + " = d." + GameManageIntf.Event.ID.FieldName
                + "\n    and a." + DelegationID.FieldName + " = e." + GameManageIntf.Delegation.ID.FieldName
                + "\n    and a." + RecordTypeID.FieldName + " = f." + Game.Foundation.Database.FoundationIntf.RecordType.ID.FieldName
                + "\n    and d." + GameManageIntf.Event.GameID.FieldName + " = " + AGameID
                + "\n    and e." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID
                + "\n order by d." + GameManageIntf.Event.Order.FieldName
                + "\n        , c." + GameManageIntf.AgeGroup.Order.FieldName
                + "\n        , b." + GameManageIntf.EventItem.Order.FieldName
                + "\n        , f." + Game.Foundation.Database.FoundationIntf.RecordType.Order.FieldName
                + "\n        , a." + Order.FieldName;
        }

        /// <summary>
        /// Id-only query for one game, with no lookup names and no record type join. The columns
        /// are ordered differently from the parameterless overload: all table columns come first,
        /// and the age group id and event id come last. Callers that read columns by position must
        /// account for this.
        /// </summary>
        public string GetCommandText(int AGameID)
        {
            return " select  a." + ID.FieldName
                + "\n       , a." + EventItemID.FieldName
                + "\n       , a." + RecordTypeID.FieldName
                + "\n       , a." + RecordName.FieldName
                + "\n       , a." + Property.FieldName
                + "\n       , a." + Order.FieldName
                + "\n       , a." + DelegationID.FieldName
                + "\n       , a." + Name.FieldName
                + "\n       , a." + Result.FieldName
                + "\n       , a." + Date.FieldName
                + "\n       , a." + Score.FieldName
                + "\n       , a." + Gold.FieldName
                + "\n       , a." + Silver.FieldName
                + "\n       , a." + Bronze.FieldName
                + "\n       , a." + Remark.FieldName
                + "\n       , a." + Flag.FieldName
                + "\n       , a." + OldResult.FieldName
                + "\n       , a." + Keeper.FieldName
                + "\n       , b." + GameManageIntf.EventItem.AgeGroupID.FieldName
                + "\n       , c." + GameManageIntf.AgeGroup.EventID.FieldName
                + "\n  from    " + TableName + " a "
                + "\n        , " + GameManageIntf.EventItem.TableName + " b "
                + "\n        , " + GameManageIntf.AgeGroup.TableName + " c "
                + "\n        , " + GameManageIntf.Event.TableName + " d "
                + "\n        , " + GameManageIntf.Delegation.TableName + " e "
                + "\n where  a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName
                + "\n    and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + GameManageIntf.AgeGroup.ID.FieldName
                + "\n    and c." + GameManageIntf.AgeGroup.EventID.FieldName + " = d." + GameManageIntf.Event.ID.FieldName
                + "\n    and a." + DelegationID.FieldName + " = e." + GameManageIntf.Delegation.ID.FieldName
                + "\n    and d." + GameManageIntf.Event.GameID.FieldName + " = " + AGameID
                + "\n    and e." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID
                + "\n order by d." + GameManageIntf.Event.Order.FieldName
                + "\n        , c." + GameManageIntf.AgeGroup.Order.FieldName
                + "\n        , b." + GameManageIntf.EventItem.Order.FieldName
                + "\n        , a." + Order.FieldName;
        }

        /// <summary>
        /// Wraps the parameterless query as a derived table and filters its rows by event. For
        /// example, 12 yields "select * from ( ... ) where F_EventID = 12". The filter names this
        /// class's event field, so it only matches when the age group table's event id column has
        /// that same name. There is no game restriction.
        /// </summary>
        public string GetCommandText_ByEventID(int AEventID)
        {
            return " select * from ( "
                + GetCommandText()
                + " ) where "
                + EventID.FieldName + " = " + AEventID;
        }

        /// <summary>
        /// Same wrapping, filtered by event item. Here the inner query selects a's own event item
        /// column, so the outer name matches it directly. For example, 30 yields "where
        /// F_EventItemID = 30".
        /// </summary>
        public string GetCommandText_ByEventItemID(int AEventItemID)
        {
            return " select * from ( "
                + GetCommandText()
                + " ) where "
                + EventItemID.FieldName + " = " + AEventItemID;
        }

        /// <summary>
        /// Each property returns the descriptor created in DoCreate and gives null if called before
        /// it. The query builders use them for column names.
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

        public FieldParam DelegationID
        {
            get { return FDelegationID; }
        }

        public FieldParam DelegationName
        {
            get { return FDelegationName; }
        }

        public FieldParam Name
        {
            get { return FName; }
        }

        public FieldParam Date
        {
            get { return FDate; }
        }

        public FieldParam Result
        {
            get { return FResult; }
        }

        public FieldParam Order
        {
            get { return FOrder; }
        }

        public FieldParam RecordTypeID
        {
            get { return FRecordTypeID; }
        }

        public FieldParam RecordTypeName
        {
            get { return FRecordTypeName; }
        }

        /// <summary>
        /// The raw property code. The full queries turn it into PropertyName through
        /// RecordBreakingType.
        /// </summary>
        public FieldParam Property
        {
            get { return FProperty; }
        }

        public FieldParam PropertyName
        {
            get { return FPropertyName; }
        }

        public FieldParam OldResult
        {
            get { return FOldResult; }
        }

        public FieldParam Keeper
        {
            get { return FKeeper; }
        }

        public FieldParam RecordName
        {
            get { return FRecordName; }
        }

        public FieldParam Score
        {
            get { return FScore; }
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

        public FieldParam Flag
        {
            get { return FFlag; }
        }

        public FieldParam FlagName
        {
            get { return FFlagName; }
        }

        public FieldParam Remark
        {
            get { return FRemark; }
        }
        
        /// <summary>
        /// Packs the values into one array in this order: event item, delegation, name, date,
        /// result, order, record type, record name, property, old result, keeper, score, gold,
        /// silver, bronze, flag, remark, member. The base call receives them by position, so
        /// reordering the array or the parameters changes which value it gets. It returns the int
        /// that base.Insert returns.
        /// </summary>
        public int Insert(WSConnection Connection, int AEventItemID, int ADelegationID, string AName,
            DateTime ADate, string AResult, int AOrder, int ARecordTypeID, string ARecordName, int AProperty,
            string AOldResult, string AKeeper, float AScore, float AGold, float ASilver, float ABronze,
            int AFlag, string ARemark, object AMember)
        {
            return base.Insert(Connection, new object[] { AEventItemID, ADelegationID, AName,
            ADate, AResult, AOrder, ARecordTypeID, ARecordName, AProperty,
            AOldResult, AKeeper, AScore, AGold, ASilver, ABronze,
            AFlag, ARemark, AMember });
        }

        /// <summary>
        /// Uses the same positional array as Insert with the key value placed first, so the base
        /// update receives the key followed by the eighteen values in Insert's order. Nothing is
        /// returned.
        /// </summary>
        public void Update(WSConnection Connection, object KeyValue, int AEventItemID, int ADelegationID, string AName,
            DateTime ADate, string AResult, int AOrder, int ARecordTypeID, string ARecordName, int AProperty,
            string AOldResult, string AKeeper, float AScore, float AGold, float ASilver, float ABronze,
            int AFlag, string ARemark, object AMember)
        {
            base.Update(Connection, new object[] { KeyValue, AEventItemID, ADelegationID, AName,
            ADate, AResult, AOrder, ARecordTypeID, ARecordName, AProperty,
            AOldResult, AKeeper, AScore, AGold, ASilver, ABronze,
            AFlag, ARemark, AMember });
        }

        /// <summary>
        /// Runs the named command "Breaking_CalcByBreakingID" under the breaking grant code,
        /// passing the row key as its only argument. What the command computes is defined wherever
        /// that name is resolved.
        /// </summary>
        public void Calc_ByBreakingID(WSConnection Connection, object KeyValue)
        {
            Execute(Connection, "Breaking_CalcByBreakingID", Province.CYSAVEX.GameResult.Database.GameResultIntf.GrantCode.Breaking,
                new object[] { KeyValue });
        }
    }
}
