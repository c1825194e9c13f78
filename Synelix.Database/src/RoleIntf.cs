/*
 * Describes the role table T_Role to the table layer. DoCreate registers the code and name fields
 * plus the display name, grant code and insert, update and delete events. GetCommandText, Insert
 * and Update build on those fields, and the lookups translate between a role's ID and its code.
 * Each lookup exists for three connection kinds: WSConnection through its own GetFieldValue, and
 * the two OLE DB kinds through DatabaseUtils.GetFieldValue. Each kind has a default-returning form
 * and a throwing form.
 */
using System;
using System.Data;
using System.Drawing;

namespace Synelix.Database
{
    public class RoleIntf : TableIntf
    {
        /// <summary>
        /// Field descriptors kept from DoCreate; Code and Name return them and every query and
        /// lookup below reads their FieldName.
        /// </summary>
        private FieldParam FCode;
        private FieldParam FName;

        protected override void DoCreate()
        {
            base.DoCreate();
            FCode = FieldParams.Add("F_Code", typeof(string), 2, "代码", 4, ContentAlignment.MiddleCenter);
            FName = FieldParams.Add("F_Name", typeof(string), 40, "名称", 40);

            TableProps.TableName = "T_Role";
            TableProps.DisplayName = "工作角色";

            TableProps.GrantCode = SecurityIntf.GrantCode.Role;
            TableProps.InsertEvent = SecurityIntf.Events.Role_Insert;
            TableProps.UpdateEvent = SecurityIntf.Events.Role_Update;
            TableProps.DeleteEvent = SecurityIntf.Events.Role_Delete;
        }

        public FieldParam Code { get { return FCode; } }
        public FieldParam Name { get { return FName; } }

        public string GetCommandText()
        {
            // Lists the ID, code and name of every role sorted by code, for instance select <ID
            // field>, F_Code, F_Name from T_Role order by F_Code, spread over lines by the
            // embedded newlines.
            return  " select   " + ID.FieldName +
                    "\n        , " + Code.FieldName +
                    "\n        , " + Name.FieldName +
                    "\n from     " + TableProps.TableName +
                    "\n order by " + Code.FieldName;
        }

        public int Insert(WSConnection Connection, string ACode, string AName)
        {
            // The value array follows the field order from DoCreate, code then name; Update puts
            // the key value in front of the same two.
            return Insert(Connection, new object[] { ACode, AName });
        }

        public void Update(WSConnection Connection, object KeyValue, string ACode, string AName)
        {
            Update(Connection, new object[] { KeyValue, ACode, AName });
        }

        public string GetCodeByID(WSConnection Connection, int AID, string Default)
        {
            // Reads the code column where the ID column equals AID; a null result yields Default,
            // any other value is returned as text.
            object V = Connection.GetFieldValue(TableName, Code.FieldName, ID.FieldName, AID);
            if (Object.ReferenceEquals(V, null)) return Default;
            else return V.ToString();
        }

        public string GetCodeByID(System.Data.OleDb.OleDbConnection Connection, int AID, string Default)
        {
            // Same lookup through DatabaseUtils on a plain OleDbConnection.
            object V = DatabaseUtils.GetFieldValue(Connection, TableName, Code.FieldName, ID.FieldName, AID);
            if (Object.ReferenceEquals(V, null)) return Default;
            else return V.ToString();
        }

        public string GetCodeByID(WDOleDbConnection Connection, int AID, string Default)
        {
            object V = DatabaseUtils.GetFieldValue(Connection, TableName, Code.FieldName, ID.FieldName, AID);
            if (Object.ReferenceEquals(V, null)) return Default;
            else return V.ToString();
        }

        public string GetCodeByID(WSConnection Connection, int AID)
        {
            object V = Connection.GetFieldValue(TableName, Code.FieldName, ID.FieldName, AID);
            // Throwing form: a null result raises an Exception naming the ID and the table's
            // display name instead of falling back.
            if (Object.ReferenceEquals(V, null)) throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            else return V.ToString();
        }

        public string GetCodeByID(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            object V = DatabaseUtils.GetFieldValue(Connection, TableName, Code.FieldName, ID.FieldName, AID);
            if (Object.ReferenceEquals(V, null)) throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            else return V.ToString();
        }

        public string GetCodeByID(WDOleDbConnection Connection, int AID)
        {
            object V = DatabaseUtils.GetFieldValue(Connection, TableName, Code.FieldName, ID.FieldName, AID);
            if (Object.ReferenceEquals(V, null)) throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            else return V.ToString();
        }

        public int GetIDByCode(WSConnection Connection, string ACode, int Default)
        {
            // Reverse lookup by code; the value goes through ToString then Convert.ToInt32, so 12
            // becomes "12" and then 12, and text that is not a whole number throws a
            // FormatException.
            object V = Connection.GetFieldValue(TableName, ID.FieldName, Code.FieldName, ACode);
            if (Object.ReferenceEquals(V, null)) return Default;
            else return Convert.ToInt32(V.ToString());
        }

        public int GetIDByCode(System.Data.OleDb.OleDbConnection Connection, string ACode, int Default)
        {
            object V = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, Code.FieldName, ACode);
            if (Object.ReferenceEquals(V, null)) return Default;
            else return Convert.ToInt32(V.ToString());
        }

        /// <summary>
        /// The WDOleDbConnection forms mirror the OleDbConnection ones through DatabaseUtils.
        /// </summary>
        public int GetIDByCode(WDOleDbConnection Connection, string ACode, int Default)
        {
            object V = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, Code.FieldName, ACode);
            if (Object.ReferenceEquals(V, null)) return Default;
            else return Convert.ToInt32(V.ToString());
        }

        public int GetIDByCode(WSConnection Connection, string ACode)
        {
            object V = Connection.GetFieldValue(TableName, ID.FieldName, Code.FieldName, ACode);
            // Without a default, a missing code throws with the code and display name in the
            // message.
            if (Object.ReferenceEquals(V, null)) throw new Exception(String.Format("代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName));
            else return Convert.ToInt32(V.ToString());
        }

        public int GetIDByCode(System.Data.OleDb.OleDbConnection Connection, string ACode)
        {
            object V = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, Code.FieldName, ACode);
            if (Object.ReferenceEquals(V, null)) throw new Exception(String.Format("代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName));
            else return Convert.ToInt32(V.ToString());
        }

        public int GetIDByCode(WDOleDbConnection Connection, string ACode)
        {
            object V = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, Code.FieldName, ACode);
            if (Object.ReferenceEquals(V, null)) throw new Exception(String.Format("代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName));
            else return Convert.ToInt32(V.ToString());
        }
    }
}
