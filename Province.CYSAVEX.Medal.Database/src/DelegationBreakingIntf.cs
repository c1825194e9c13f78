/*
 * Describes a table of delegation record-breaking medal scores and builds the SQL text used to
 * read and total it. DoCreate registers each column as a FieldParam and sets the table's name,
 * display name and grant code. The read-only properties expose those FieldParams, so the query
 * builders can take column names from FieldName rather than hard-coding them. The GetCommandText
 * pair joins breaking rows to lookup tables to add display names, and one overload narrows the
 * result to a game. The ByStat pair sums the four score columns per delegation. DoCreate must run
 * before any builder, because each builder reads the fields that DoCreate assigns.
 */
using System;
using System.Drawing;
using Synelix.Database;
using static Synelix.Database.Provider;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameResult.Database;
using Province.CYSAVEX.GameManage.Database;
using Game.Foundation.Database;

namespace Province.CYSAVEX.Medal.Database
{
    // 代表团破纪录表
    public class DelegationBreakingIntf : TableIntf, IDelegationBreaking
    {
        /// <summary>
        /// The name fields here (EventName, AgeGroupName, DelegationName, RecordTypeName,
        /// BreakingTypeName, PropertyName) get their values from joins or enum expressions in
        /// GetCommandText. GetCommandText_ByID selects none of them.
        /// </summary>
        private FieldParam FEventID;            //项目代码
        private FieldParam FEventName;          //项目名称
        private FieldParam FAgeGroupID;         //年龄组代码
        private FieldParam FAgeGroupName;       //年龄组名称
        private FieldParam FEventItemID;        //小项代码
        private FieldParam FEventItemName;      //小项名称
        private FieldParam FDelegationID;       //代表团代码
        private FieldParam FDelegationName;     //代表团名称
        private FieldParam FName;               //参赛者
        private FieldParam FRecordTypeID;       //纪录类型
        private FieldParam FRecordTypeName;     //纪录类型名称       
        private FieldParam FBreakingType;       //纪录(破纪录,超纪录)
        private FieldParam FBreakingTypeName;   //纪录(破纪录,超纪录)名称
        private FieldParam FRecordName;         //纪录名称
        private FieldParam FProperty;           //当前纪录来源
        private FieldParam FPropertyName;       //当前纪录来源名称
        private FieldParam FDate;               //成绩日期
 
        /// <summary>
        /// These four Single columns are the values that both GetCommandText_ByStat overloads sum
        /// per delegation.
        /// </summary>
        private FieldParam FGold;               //破纪录牌分：金牌
        private FieldParam FSilver;             //破纪录牌分：银牌
        private FieldParam FBronze;             //破纪录牌分：铜牌
        private FieldParam FScore;              //破纪录牌分：积分
 
        /// <summary>
        /// BreakingID is selected only by GetCommandText_ByID. The GetCommandText listings do not
        /// return it.
        /// </summary>
        private FieldParam FBreakingID;         //成绩代码

        /// <summary>
        /// Each getter returns the FieldParam that DoCreate assigns, so it returns null until
        /// DoCreate has run.
        /// </summary>
        public FieldParam EventID { get { return FEventID; } }
        public FieldParam EventName { get { return FEventName; } }
        public FieldParam AgeGroupID { get { return FAgeGroupID; } }
        public FieldParam AgeGroupName { get { return FAgeGroupName; } }
        public FieldParam EventItemID { get { return FEventItemID; } }
        public FieldParam EventItemName { get { return FEventItemName; } }
        public FieldParam DelegationID { get { return FDelegationID; } }
        public FieldParam DelegationName { get { return FDelegationName; } }
        public FieldParam Name { get { return FName; } }
        public FieldParam RecordTypeID { get { return FRecordTypeID; } }
        public FieldParam RecordTypeName { get { return FRecordTypeName; } }
        public FieldParam BreakingType { get { return FBreakingType; } }
        public FieldParam BreakingTypeName { get { return FBreakingTypeName; } }
        public FieldParam RecordName { get { return FRecordName; } }
        public FieldParam Property { get { return FProperty; } }
        public FieldParam PropertyName { get { return FPropertyName; } }
        public FieldParam Date { get { return FDate; } }
        public FieldParam Gold { get { return FGold; } }
        public FieldParam Silver { get { return FSilver; } }
        public FieldParam Bronze { get { return FBronze; } }
        public FieldParam Score { get { return FScore; } }
        public FieldParam BreakingID { get { return FBreakingID; } }

        protected override void DoCreate()
        {
            // The base setup runs first, and the Add calls and TableProps settings below come
            // after it.
            base.DoCreate();

            // ID columns are added with only a name and a type. Each display column also gets a
            // caption and further arguments. The Add calls run in the order shown, which is the
            // order the columns are registered.
            FEventID       = FieldParams.Add("F_EventID"      , typeof(Int32));
            FEventName     = FieldParams.Add("F_EventName"    , typeof(String),     0, "项目"    ,8);
            FAgeGroupID    = FieldParams.Add("F_AgeGroupID"   , typeof(Int32));
            FAgeGroupName  = FieldParams.Add("F_AgeGroupName" , typeof(String),     0, "年龄组"  ,8);
            FEventItemID   = FieldParams.Add("F_EventItemID"  , typeof(Int32));
            FEventItemName = FieldParams.Add("F_EventItemName", typeof(String),     0, "小项"    ,40);
            FDelegationID  = FieldParams.Add("F_DelegationID" , typeof(Int32));
            FDelegationName= FieldParams.Add("F_DelegationName",typeof(String),     0, "代表团"  ,6);
            FName          = FieldParams.Add("F_Name"         , typeof(String),     0, "参赛者"  ,6);
            FRecordTypeID  = FieldParams.Add("F_RecordTypeID" , typeof(Int32));
            // The record type name and the breaking type name also pass
            // ContentAlignment.MiddleCenter, a System.Drawing alignment. The other captioned
            // columns do not pass an alignment.
            FRecordTypeName= FieldParams.Add("F_RecordTypeName",typeof(String)
                                               , 0, "纪录", 4, ContentAlignment.MiddleCenter);
            FBreakingType  = FieldParams.Add("F_BreakingType" , typeof(Int32));
            FBreakingTypeName = FieldParams.Add("F_BreakingTypeName", typeof(String)
                                               , 0, "类型", 4, ContentAlignment.MiddleCenter);
            // RecordName passes 20 in the slot where the other captioned columns pass 0.
            FRecordName    = FieldParams.Add("F_RecordName"   , typeof(String)
                                               , 20, "纪录名称", 4, ContentAlignment.MiddleCenter);
            FProperty      = FieldParams.Add("F_Property"     , typeof(Int32));
            FPropertyName  = FieldParams.Add("F_PropertyName" , typeof(String),     0, "来源"    ,4);
            FDate          = FieldParams.Add("F_Date"         , typeof(DateTime),   0, "日期"    ,4);

            // "0.00" is a .NET numeric format string, so these scores show two decimals: 1.5
            // appears as 1.50.
            FGold          = FieldParams.Add("F_Gold"         , typeof(Single),     0, "金牌"    ,4, "0.00");
            FSilver        = FieldParams.Add("F_Silver"       , typeof(Single),     0, "银牌"    ,4, "0.00");
            FBronze        = FieldParams.Add("F_Bronze"       , typeof(Single),     0, "铜牌"    ,4, "0.00");
            FScore         = FieldParams.Add("F_Score"        , typeof(Single),     0, "积分"    ,4, "0.00");

            // BreakingID is added with only a name and a type, like the other ID columns.
            FBreakingID    = FieldParams.Add("F_BreakingID" , typeof(Int32));

            TableProps.TableName        = "T_DelegationBreaking";
            TableProps.DisplayName      = "代表团破纪录牌分";
            // Calc_ByEventItemID passes this same grant code to Execute.
            TableProps.GrantCode        = GameMedalIntf.GrantCode.DelegationBreaking;
        }

        /// <summary>
        /// Builds the listing across all games. This table (a) is joined through the where clause
        /// to event item (b), age group (c), event (d), delegation (e) and record type (f). Because
        /// these are inner joins, a breaking row with no match in any one of them is left out.
        /// Looked-up names are aliased to this table's field names; for example, d's event name
        /// comes back under EventName's column. Rows sort by event, age group, item and record-type
        /// order, then by breaking type and property.
        /// </summary>
        public String GetCommandText(DataType pt)
        {
            // pt goes only to the two enum helpers that produce the BreakingTypeName and
            // PropertyName columns. The EventID and AgeGroupID columns are taken from c and b
            // without an alias.
            return
            " select  a." + ID.FieldName
            + "\n       , c." + GameManageIntf.AgeGroup.EventID.FieldName
            + "\n       , d." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName
            + "\n       , b." + GameManageIntf.EventItem.AgeGroupID.FieldName
            + "\n       , c." + GameManageIntf.AgeGroup.Name.FieldName + " as " + AgeGroupName.FieldName
            + "\n       , a." + EventItemID.FieldName
            + "\n       , b." + GameManageIntf.EventItem.Name.FieldName + " as " + EventItemName.FieldName
            + "\n       , a." + DelegationID.FieldName
            + "\n       , e." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName
            + "\n       , a." + Name.FieldName
            + "\n       , a." + RecordTypeID.FieldName
            + "\n       , f." + FoundationIntf.RecordType.Name.FieldName + " as " + RecordTypeName.FieldName
            + "\n       , a." + RecordName.FieldName
            + "\n       , a." + BreakingType.FieldName
            + "\n       ,   " + RecordBreakingType.GetEnumCommandText(pt, "a." + BreakingType.FieldName, BreakingTypeName.FieldName)
            + "\n       , a." + Gold.FieldName
            + "\n       , a." + Silver.FieldName
            + "\n       , a." + Bronze.FieldName
            + "\n       , a." + Score.FieldName
            + "\n       , a." + Property.FieldName
            + "\n       ,   " + ScoreSourceType.GetEnumCommandText(pt, "a." + Property.FieldName, PropertyName.FieldName)
            + "\n       , a." + Date.FieldName
            + "\n from      " + TableName
            + " a\n         , " + GameManageIntf.EventItem.TableName
            + " b \n         , " + GameManageIntf.AgeGroup.TableName
            + " c \n         , " + GameManageIntf.Event.TableName
            + " d \n         , " + GameManageIntf.Delegation.TableName
            + " e \n         , " + FoundationIntf.RecordType.TableName
            + " f \n where a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName
            + "\n   and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + GameManageIntf.AgeGroup.ID.FieldName
            + "\n   and c." + GameManageIntf.AgeGroup.EventID.FieldName + " = d." + GameManageIntf.Event.ID.FieldName
            + "\n   and a." + DelegationID.FieldName + " = e." + GameManageIntf.Delegation.ID.FieldName
            + "\n   and a." + RecordTypeID.FieldName + " = f." + FoundationIntf.RecordType.ID.FieldName
            + "\n order by d." + GameManageIntf.Event.Order.FieldName
            + "\n        , c." + GameManageIntf.AgeGroup.Order.FieldName
            + "\n        , b." + GameManageIntf.EventItem.Order.FieldName
            + "\n        , f." + FoundationIntf.RecordType.Order.FieldName
            + "\n        , a." + BreakingType.FieldName
            + "\n        , a." + Property.FieldName;
        }


        /// <summary>
        /// Builds the same query as the one-argument overload, with two extra conditions: the
        /// event's GameID and the delegation's GameID must both equal AGameID. AGameID is written
        /// in as a literal number, so AGameID 7 yields "= 7" on both lines. A row is kept only if
        /// both its event and its delegation belong to that game.
        /// </summary>
        public String GetCommandText(DataType pt, int AGameID)
        {
            return
            " select  a." + ID.FieldName
            + "\n       , c." + GameManageIntf.AgeGroup.EventID.FieldName
            + "\n       , d." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName
            + "\n       , b." + GameManageIntf.EventItem.AgeGroupID.FieldName
            + "\n       , c." + GameManageIntf.AgeGroup.Name.FieldName + " as " + AgeGroupName.FieldName
            + "\n       , a." + EventItemID.FieldName
            + "\n       , b." + GameManageIntf.EventItem.Name.FieldName + " as " + EventItemName.FieldName
            + "\n       , a." + DelegationID.FieldName
            + "\n       , e." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName
            + "\n       , a." + Name.FieldName
            + "\n       , a." + RecordTypeID.FieldName
            + "\n       , f." + FoundationIntf.RecordType.Name.FieldName + " as " + RecordTypeName.FieldName
            + "\n       , a." + RecordName.FieldName
            + "\n       , a." + BreakingType.FieldName
            + "\n       ,   " + RecordBreakingType.GetEnumCommandText(pt, "a." + BreakingType.FieldName, BreakingTypeName.FieldName)
            + "\n       , a." + Gold.FieldName
            + "\n       , a." + Silver.FieldName
            + "\n       , a." + Bronze.FieldName
            + "\n       , a." + Score.FieldName
            + "\n       , a." + Property.FieldName
            + "\n       ,   " + ScoreSourceType.GetEnumCommandText(pt, "a." + Property.FieldName, PropertyName.FieldName)
            + "\n       , a." + Date.FieldName
            + "\n from      " + TableName
            + " a\n         , " + GameManageIntf.EventItem.TableName
            + " b \n         , " + GameManageIntf.AgeGroup.TableName
            + " c \n         , " + GameManageIntf.Event.TableName
            + " d \n         , " + GameManageIntf.Delegation.TableName
            + " e \n         , " + FoundationIntf.RecordType.TableName
            + " f \n where a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName
            + "\n   and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + GameManageIntf.AgeGroup.ID.FieldName
            + "\n   and c." + GameManageIntf.AgeGroup.EventID.FieldName + " = d." + GameManageIntf.Event.ID.FieldName
            + "\n   and a." + DelegationID.FieldName + " = e." + GameManageIntf.Delegation.ID.FieldName
            + "\n   and a." + RecordTypeID.FieldName + " = f." + FoundationIntf.RecordType.ID.FieldName
            + "\n   and d." + GameManageIntf.Event.GameID.FieldName + " = " + AGameID
            + "\n   and e." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID
            + "\n order by d." + GameManageIntf.Event.Order.FieldName
            + "\n        , c." + GameManageIntf.AgeGroup.Order.FieldName
            + "\n        , b." + GameManageIntf.EventItem.Order.FieldName
            + "\n        , f." + FoundationIntf.RecordType.Order.FieldName
            + "\n        , a." + BreakingType.FieldName
            + "\n        , a." + Property.FieldName;
        }

        //得到成绩破纪录运动员信息
        public String GetCommandText_ByProtocol(int ABreakingID)
        {
            // For one breaking ID, returns Property and OtherDelegationID from protocol rows
            // joined to the athlete and breaking tables. The exists subquery keeps only protocol
            // rows whose athlete appears among the BreakingMember rows of that breaking. Results
            // are ordered by OtherDelegationID. ABreakingID is written into the text twice as a
            // literal.
            return
            " Select a." + GameEntryIntf.Protocol.Property.FieldName
            + "\n      , a." + GameEntryIntf.Protocol.OtherDelegationID.FieldName
            + " from " + GameEntryIntf.Protocol.TableName + " a"
            + "     , " + GameEntryIntf.Athlete.TableName + " b"
            + "     , " + GameResultIntf.Breaking.TableName + " c"
            + "  where a." + GameEntryIntf.Protocol.AthleteID.FieldName + " = b." + GameEntryIntf.Athlete.ID.FieldName
            + "   and b." + GameEntryIntf.Protocol.DelegationID.FieldName + " = c." + GameResultIntf.Breaking.DelegationID.FieldName
            + "   and c." + GameResultIntf.Breaking.ID.FieldName + " = " + ABreakingID
            + "   and exists ("
            + "        select x." + GameResultIntf.BreakingMember.ID.FieldName
            + "       from " + GameResultIntf.BreakingMember.TableName + " x"
            + "        where x." + GameResultIntf.BreakingMember.BreakingID.FieldName + " = " + ABreakingID
            + "         and x." + GameResultIntf.BreakingMember.AthleteID.FieldName + " = a." + GameEntryIntf.Protocol.AthleteID.FieldName + "   )"
            + "  order by a." + GameEntryIntf.Protocol.OtherDelegationID.FieldName;
        }

        //得到经统计后的代表团牌分
        public String GetCommandText_ByStat()
        {
            // Lists every delegation in the delegation table, across all games, sorted by the
            // delegation table's Order column. Each row carries four correlated subqueries that
            // sum Gold, Silver, Bronze and Score over this table's rows for that delegation. A
            // delegation with no rows here still appears, but under SQL sum rules its totals come
            // back as NULL rather than 0.
            return
            " select a." + GameManageIntf.Delegation.ID.FieldName + " as " + DelegationID.FieldName
            + "\n       , (select sum(x." + Gold.FieldName + ") "
            + "\n          from " + this.TableName + " x "
            + "\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + "\n          ) as " + Gold.FieldName
            + "\n       , (select sum(x." + Silver.FieldName + ") "
            + "\n          from " + this.TableName + " x "
            + "\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + "\n          ) as " + Silver.FieldName
            + "\n       , (select sum(x." + Bronze.FieldName + ") "
            + "\n          from " + this.TableName + " x "
            + "\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + "\n          ) as " + Bronze.FieldName
            + "\n       , (select sum(x." + Score.FieldName + ") "
            + "\n          from " + this.TableName + " x "
            + "\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + "\n          ) as " + Score.FieldName
            + "\n from " + GameManageIntf.Delegation.TableName + " a "
            + "\n order by a." + GameManageIntf.Delegation.Order.FieldName;
        }

        //得到经统计后的代表团牌分
        public String GetCommandText_ByStat(int AGameID)
        {
            // The game filter applies only to the outer delegation list. The sums stay keyed on
            // delegation ID alone, so each sum covers every row in this table for that delegation.
            return 
            " select a." + GameManageIntf.Delegation.ID.FieldName + " as " + DelegationID.FieldName
            + "\n       , (select sum(x." + Gold.FieldName + ") "
            + "\n          from " + this.TableName + " x "
            + "\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + "\n          ) as " + Gold.FieldName
            + "\n       , (select sum(x." + Silver.FieldName + ") "
            + "\n          from " + this.TableName + " x "
            + "\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + "\n          ) as " + Silver.FieldName
            + "\n       , (select sum(x." + Bronze.FieldName + ") "
            + "\n          from " + this.TableName + " x "
            + "\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + "\n          ) as " + Bronze.FieldName
            + "\n       , (select sum(x." + Score.FieldName + ") "
            + "\n          from " + this.TableName + " x "
            + "\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName
            + "\n          ) as " + Score.FieldName
            + "\n from " + GameManageIntf.Delegation.TableName + " a "
            + "\n where a." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID
            + "\n order by a." + GameManageIntf.Delegation.Order.FieldName;
        }

        //根据记录代码得到运动员成绩
        public String GetCommandText_ByID(int AID)
        {
            // Reads the stored columns of the row whose ID equals AID, with no joins, so no name
            // columns are returned. The column names are joined by a comma padded with spaces,
            // with no line breaks. BreakingID is included in this list.
            return
            " select " + EventItemID.FieldName + "      , "
            + DelegationID.FieldName + "      , "
            + Name.FieldName + "      , "
            + RecordTypeID.FieldName + "      , "
            + BreakingType.FieldName + "      , "
            + RecordName.FieldName + "      , "
            + Property.FieldName + "      , "
            + Date.FieldName + "      , "
            + Gold.FieldName + "      , "
            + Silver.FieldName + "      , "
            + Bronze.FieldName + "      , "
            + Score.FieldName + "      , "
            + BreakingID.FieldName + " from "
            + this.TableName + " where "
            + this.ID.FieldName + " = " + AID;
        }        

        /// <summary>
        /// Runs the command named DelegationBreaking_CalcByEventItemID through Execute on the given
        /// connection. It passes the table's grant code and the event item ID as the command's
        /// single argument. No query text is built in this method.
        /// </summary>
        public void Calc_ByEventItemID(WSConnection Connection, int AEventItemID)
        {
            this.Execute(Connection, "DelegationBreaking_CalcByEventItemID", GameMedalIntf.GrantCode.DelegationBreaking
               , AEventItemID);
        }
    }
}
