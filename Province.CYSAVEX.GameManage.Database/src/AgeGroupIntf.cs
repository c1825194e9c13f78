/*
 * Describes the age-group table to the Synelix table layer and wraps its common queries. DoCreate
 * registers each column as a FieldParam and sets the table name, display name, permission code and
 * insert, update and delete event names. The FieldParam properties expose those column
 * descriptors, so the SQL builders and lookups use each column's FieldName instead of a literal
 * column name. GetCommandText and GetCommandText_ByEventID build select statements as strings,
 * while Insert and Update hand positional value arrays to the TableIntf base. Most lookups come in
 * overloads for WSConnection, OleDbConnection and WDOleDbConnection; each fetches one column for a
 * key and treats a null result as a missing row.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.GameManage.Database
{
    public class AgeGroupIntf : TableIntf, IAgeGroup
    {
        /// <summary>
        /// These column descriptors stay null until DoCreate assigns them, so the properties below
        /// and every method that reads a FieldName depend on DoCreate having run first.
        /// </summary>
        private FieldParam FGameID;
        private FieldParam FOrder;
        private FieldParam FCode;
        private FieldParam FName;
        private FieldParam FEventID;
        private FieldParam FEventName;
        private FieldParam FBeginDate;
        private FieldParam FEndDate;

        protected override void DoCreate()
        {
            base.DoCreate();
            // Each column is registered with its database name, CLR type, two numeric settings and
            // a display label; the ID column is not added here and is read as the inherited ID.
            FGameID = FieldParams.Add("F_GameID", typeof(System.Int32), 0, "赛事ID", 0);
            FOrder = FieldParams.Add("F_Order", typeof(System.Int32), 0, "次序", 4);
            FCode = FieldParams.Add("F_Code", typeof(System.String), 4, "代码", 4);
            FName = FieldParams.Add("F_Name", typeof(System.String), 40, "名称", 20);
            FEventID = FieldParams.Add("F_EventID", typeof(System.Int32), 0, "比赛项目ID", 0);
            // EventName is not written by Insert or Update; GetCommandText fills it by aliasing
            // the event table's name column under this field's name.
            FEventName = FieldParams.Add("F_EventName", typeof(System.String), 0, "项目", 20);
            FBeginDate = FieldParams.Add("F_BeginDate", typeof(System.DateTime), 10, "开始日期", 10);
            FEndDate = FieldParams.Add("F_EndDate", typeof(System.DateTime), 10, "截止日期", 10);

            // TableProps.DisplayName set here is the table label that most of the not-found error
            // messages below insert.
            TableProps.TableName = "T_AgeGroup";
            TableProps.DisplayName = "年龄组";
            TableProps.GrantCode = GameManageIntf.GrantCode.AgeGroup;
            TableProps.InsertEvent = "AgeGroup_Insert";
            TableProps.UpdateEvent = "AgeGroup_Update";
            TableProps.DeleteEvent = "AgeGroup_Delete";
        }

        /// <summary>
        /// Builds the list query as an implicit inner join from age groups (alias a) to the event
        /// table (alias b) on EventID, so age groups whose EventID matches no event row are left
        /// out. The event name is read from b through this table's Name field name, which requires
        /// the event table to use that same column name. Rows are sorted by Order.
        /// </summary>
        public string GetCommandText()
        {
            return " select a." + ID.FieldName + "\n" +
                   "      , a." + Order.FieldName + "\n" +
                   "      , a." + Code.FieldName + "\n" +
                   "      , a." + Name.FieldName + "\n" +
                   "      , a." + EventID.FieldName + "\n" +
                   "      , b." + Name.FieldName + " as " + EventName.FieldName + "\n" +
                   "      , a." + BeginDate.FieldName + "\n" +
                   "      , a." + EndDate.FieldName + "\n" +
                   " from " + TableName + " a " + "\n" +
                   "     ," + GameManageIntf.Event.TableName + " b " + "\n" +
                   " where a." + EventID.FieldName + " = b." + GameManageIntf.Event.ID.FieldName + "\n" +
                   " order by " + Order.FieldName;
        }

        /// <summary>
        /// Builds a single-table query for one event without the join, so its result has no
        /// EventName column. The ID is appended as text: AEventID 7 yields the filter "F_EventID =
        /// 7".
        /// </summary>
        public string GetCommandText_ByEventID(int AEventID)
        {
            return " select " + ID.FieldName + "\n" +
                   "      , " + Order.FieldName + "\n" +
                   "      , " + Code.FieldName + "\n" +
                   "      , " + Name.FieldName + "\n" +
                   "      , " + EventID.FieldName + "\n" +
                   "      , " + BeginDate.FieldName + "\n" +
                   "      , " + EndDate.FieldName + "\n" +
                   " from " + TableName + "\n" +
                   " where " + EventID.FieldName + " = " + AEventID.ToString() + "\n" +
                   " order by " + Order.FieldName;
        }

        public FieldParam GameID
        {
            get { return FGameID; }
        }

        public FieldParam Order
        {
            get { return FOrder; }
        }

        public FieldParam Code
        {
            get { return FCode; }
        }

        public FieldParam Name
        {
            get { return FName; }
        }

        public FieldParam EventID
        {
            get { return FEventID; }
        }

        public FieldParam EventName
        {
            get { return FEventName; }
        }

        public FieldParam BeginDate
        {
            get { return FBeginDate; }
        }

        public FieldParam EndDate
        {
            get { return FEndDate; }
        }

        /// <summary>
        /// Values go to the base Insert positionally in the order Order, Code, Name, EventID,
        /// BeginDate, EndDate; GameID and EventName are not supplied, and the int returned is
        /// whatever the base Insert returns.
        /// </summary>
        public int Insert(WSConnection Connection, int AOrder, string ACode, string AName, int AEventID, DateTime ABeginDate, DateTime AEndDate)
        {
            return base.Insert(Connection, new object[] { AOrder, ACode, AName, AEventID, ABeginDate, AEndDate });
        }

        /// <summary>
        /// The key comes first, followed by the same values as Insert minus EventID, so this method
        /// passes no new event for the row.
        /// </summary>
        public void Update(WSConnection Connection, object KeyValue, int AOrder, string ACode, string AName, DateTime ABeginDate, DateTime AEndDate)
        {
            base.Update(Connection, new object[] { KeyValue, AOrder, ACode, AName, ABeginDate, AEndDate });
        }

        /// <summary>
        /// Reads the Code column of the row whose ID equals AID. A null result counts as a missing
        /// row: with ThrowError true it throws an exception naming the ID and the table's display
        /// name, otherwise it returns an empty string, which callers cannot tell apart from a
        /// stored empty code.
        /// </summary>
        public string GetCodeByID(WSConnection Connection, int AID, bool ThrowError = true)
        {
            object FieldValue = Connection.GetFieldValue(TableName, Code.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(FieldValue, null))
            {
                if (ThrowError)
                {
                    throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return FieldValue.ToString();
            }
        }

        /// <summary>
        /// Same lookup as the WSConnection overload, routed through DatabaseUtils.GetFieldValue for
        /// a plain OleDbConnection.
        /// </summary>
        public string GetCodeByID(System.Data.OleDb.OleDbConnection Connection, int AID, bool ThrowError = true)
        {
            object FieldValue = DatabaseUtils.GetFieldValue(Connection, TableName, Code.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(FieldValue, null))
            {
                if (ThrowError)
                {
                    throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return FieldValue.ToString();
            }
        }

        /// <summary>
        /// Same lookup again for a WDOleDbConnection, also through DatabaseUtils.
        /// </summary>
        public string GetCodeByID(WDOleDbConnection Connection, int AID, bool ThrowError = true)
        {
            object FieldValue = DatabaseUtils.GetFieldValue(Connection, TableName, Code.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(FieldValue, null))
            {
                if (ThrowError)
                {
                    throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return FieldValue.ToString();
            }
        }

        /// <summary>
        /// Reverse lookup from Code to ID. The value is converted through its string form, so a
        /// stored 12 becomes "12" and then 12; with ThrowError false a missing code returns 0,
        /// which then serves as the not-found value.
        /// </summary>
        public int GetIDByCode(WSConnection Connection, string ACode, bool ThrowError = true)
        {
            object FieldValue = Connection.GetFieldValue(TableName, ID.FieldName, Code.FieldName, ACode);
            if (object.ReferenceEquals(FieldValue, null))
            {
                if (ThrowError)
                {
                    throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return Convert.ToInt32(FieldValue.ToString());
            }
        }

        /// <summary>
        /// OleDbConnection variant of the code-to-ID lookup, going through DatabaseUtils.
        /// </summary>
        public int GetIDByCode(System.Data.OleDb.OleDbConnection Connection, string ACode, bool ThrowError = true)
        {
            object FieldValue = DatabaseUtils.GetFieldValue(Connection,TableName, ID.FieldName, Code.FieldName, ACode);
            if (object.ReferenceEquals(FieldValue, null))
            {
                if (ThrowError)
                {
                    throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return Convert.ToInt32(FieldValue.ToString());
            }
        }

        /// <summary>
        /// WDOleDbConnection variant of the code-to-ID lookup, also through DatabaseUtils.
        /// </summary>
        public int GetIDByCode(WDOleDbConnection Connection, string ACode, bool ThrowError = true)
        {
            object FieldValue = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, Code.FieldName, ACode);
            if (object.ReferenceEquals(FieldValue, null))
            {
                if (ThrowError)
                {
                    throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return Convert.ToInt32(FieldValue.ToString());
            }
        }

        /// <summary>
        /// Unlike GetCodeByID there is no ThrowError switch, so a missing ID always raises an
        /// exception.
        /// </summary>
        public string GetNameByID(WSConnection Connection, int AID)
        {
            object FieldValue = Connection.GetFieldValue(TableName, Name.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(FieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            }
            else
            {
                return FieldValue.ToString();
            }
        }

        /// <summary>
        /// OleDbConnection variant of the name lookup through DatabaseUtils; a missing row throws.
        /// </summary>
        public string GetNameByID(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            object FieldValue = DatabaseUtils.GetFieldValue(Connection, TableName, Name.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(FieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            }
            else
            {
                return FieldValue.ToString();
            }
        }

        /// <summary>
        /// WDOleDbConnection variant of the name lookup; a missing row throws.
        /// </summary>
        public string GetNameByID(WDOleDbConnection Connection, int AID)
        {
            object FieldValue = DatabaseUtils.GetFieldValue(Connection, TableName, Name.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(FieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            }
            else
            {
                return FieldValue.ToString();
            }
        }

        /// <summary>
        /// Returns the event an age group belongs to, converting through the string form as
        /// GetIDByCode does; a missing row throws.
        /// </summary>
        public int GetEventIDByID(WSConnection Connection, int AID)
        {
            object FieldValue = Connection.GetFieldValue(TableName, EventID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(FieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            }
            else
            {
                return Convert.ToInt32(FieldValue.ToString());
            }
        }

        /// <summary>
        /// OleDbConnection variant of the event lookup through DatabaseUtils.
        /// </summary>
        public int GetEventIDByID(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            object FieldValue = DatabaseUtils.GetFieldValue(Connection, TableName, EventID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(FieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            }
            else
            {
                return Convert.ToInt32(FieldValue.ToString());
            }
        }

        /// <summary>
        /// WDOleDbConnection variant of the event lookup through DatabaseUtils.
        /// </summary>
        public int GetEventIDByID(WDOleDbConnection Connection, int AID)
        {
            object FieldValue = DatabaseUtils.GetFieldValue(Connection, TableName, EventID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(FieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            }
            else
            {
                return Convert.ToInt32(FieldValue.ToString());
            }
        }

        /// <summary>
        /// Finds an age group by the pair EventID and Name, passing parallel field-name and value
        /// arrays to GetFieldValue, so the same name under another event does not match. Only a
        /// WSConnection overload exists, and its message uses Name.DisplayName and DisplayName
        /// rather than TableProps.DisplayName.
        /// </summary>
        public int GetIDByName(WSConnection Connection, int AEventID, string AName)
        {
            object FieldValue = Connection.GetFieldValue(TableName, ID.FieldName,
                new string[]{EventID.FieldName, Name.FieldName},
                new object[]{AEventID, AName});
            if(object.ReferenceEquals(FieldValue, null))
            {
                throw new Exception(string.Format("未找到比赛项目ID为{0},名称为{1}为{2}的{3}!",
                    AEventID, Name.DisplayName, AName, DisplayName));
            }
            else
            {
                return Convert.ToInt32(FieldValue.ToString());
            }
        }

        /// <summary>
        /// Reads the GameID of an age group. Unlike the other WDOleDbConnection lookups, this
        /// overload calls GetFieldValue on the connection object itself instead of DatabaseUtils,
        /// and its error message leaves out the ID.
        /// </summary>
        public int GetGameIDByID(WDOleDbConnection Connection, int AID)
        {
            object FieldValue = Connection.GetFieldValue(TableName, GameID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(FieldValue, null))
            {
                throw new Exception(string.Format("未找到指定的{0}!", TableProps.DisplayName));
            }
            else
            {
                return Convert.ToInt32(FieldValue.ToString());
            }
        }

        /// <summary>
        /// WSConnection variant of the GameID lookup; a missing row throws.
        /// </summary>
        public int GetGameIDByID(WSConnection Connection, int AID)
        {
            object FieldValue = Connection.GetFieldValue(TableName, GameID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(FieldValue, null))
            {
                throw new Exception(string.Format("未找到指定的{0}!", TableProps.DisplayName));
            }
            else
            {
                return Convert.ToInt32(FieldValue.ToString());
            }
        }

        /// <summary>
        /// OleDbConnection variant of the GameID lookup through DatabaseUtils; a missing row
        /// throws.
        /// </summary>
        public int GetGameIDByID(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            object FieldValue = DatabaseUtils.GetFieldValue(Connection, TableName, GameID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(FieldValue, null))
            {
                throw new Exception(string.Format("未找到指定的{0}!", TableProps.DisplayName));
            }
            else
            {
                return Convert.ToInt32(FieldValue.ToString());
            }
        }
    }
}
