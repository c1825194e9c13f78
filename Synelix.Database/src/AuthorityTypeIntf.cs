/*
 * Describes the authority-type table and provides typed access to it. DoCreate registers the
 * string code and name columns and fills the table properties: the table name, display name, grant
 * code and insert, update and delete event identifiers. Code and Name return the registered
 * columns, and they stay null until DoCreate has run. Insert and Update pack their typed arguments
 * into object arrays for the inherited methods. The remaining methods look up a code by ID or an
 * ID by code over three connection kinds, each either returning a caller-supplied default or
 * throwing when nothing is found.
 */
#region using

using System;
using System.Data.OleDb;
using System.Drawing;


#endregion

namespace Synelix.Database
{
    /// <summary>
    /// 权限类别表接口
    /// </summary>
    public class AuthorityTypeIntf : TableIntf, IAuthorityType
    {
        /// <summary>
        /// Column description for the code; it is assigned only in DoCreate.
        /// </summary>
        private FieldParam FCode;

        private FieldParam FName;

        protected override void DoCreate()
        {
            // The inherited setup runs before this table's own columns are added.
            base.DoCreate();

            // The code column is added before the name column, and the value arrays in Insert and
            // Update list code before name in the same order.
            FCode = FieldParams.Add("F_Code", typeof(string), 2, "代码", 4, ContentAlignment.MiddleCenter);
            FName = FieldParams.Add("F_Name", typeof(string), 40, "名称", 20);

            // GetCommandText reads this table name directly, and DisplayName appears in the
            // not-found messages of the throwing lookups.
            TableProps.TableName = "T_AuthorityType";
            TableProps.DisplayName = "权限类别";
            // The grant code and the three event identifiers are taken from SecurityIntf
            // constants, so each table operation has its own event name.
            TableProps.GrantCode = SecurityIntf.GrantCode.AuthorityType;
            TableProps.InsertEvent = SecurityIntf.Events.AuthorityType_Insert;
            TableProps.UpdateEvent = SecurityIntf.Events.AuthorityType_Update;
            TableProps.DeleteEvent = SecurityIntf.Events.AuthorityType_Delete;
        }

        /// <summary>
        /// 代码
        /// </summary>
        public FieldParam Code
        {
            get
            {
                return FCode;
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public FieldParam Name
        {
            get
            {
                return FName;
            }
        }

        /// <summary>
        /// Builds a query for ID, code and name sorted by code, for example " select   &lt;ID
        /// column&gt;        , F_Code        , F_Name from     T_AuthorityType order by F_Code";
        /// every fragment starts with a space so the joined tokens stay apart.
        /// </summary>
        public string GetCommandText()
        {
            return
                " select   " +
                ID.FieldName +
                "        , " +
                Code.FieldName +
                "        , " +
                Name.FieldName +
                " from     " +
                TableProps.TableName +
                " order by " +
                Code.FieldName;
        }

        /// <summary>
        /// Passes code and name to the inherited Insert as a two-element array and returns its
        /// integer result.
        /// </summary>
        public int Insert(
            WSConnection Connection,
            string ACode, string AName
            )
        {
            return Insert(
                Connection,
                new object[] { ACode, AName }
                );
        }

        /// <summary>
        /// The key value goes first in the array, ahead of code and name, to pick out the row to
        /// change.
        /// </summary>
        public void Update(
            WSConnection Connection, Object KeyValue,
            string ACode, string AName
            )
        {
            Update(
                Connection,
                new object[] { KeyValue, ACode, AName }
                );
        }

        /// <summary>
        /// Reads the code column of the row whose ID column equals AID. A null result falls back to
        /// Default, and any other value is turned into text with ToString.
        /// </summary>
        public string GetCodeByID(
            WSConnection Connection,
            int AID, string Default
            )
        {
            object obj = Connection.GetFieldValue(
                TableName,
                Code.FieldName, ID.FieldName, AID
                );
            if (obj == null)
            {
                return Default;
            }
            return obj.ToString();
        }

        /// <summary>
        /// Same lookup as above, done through DatabaseUtils on a plain OleDbConnection.
        /// </summary>
        public string GetCodeByID(
            OleDbConnection Connection,
            int AID, string Default
            )
        {
            object obj = DatabaseUtils.GetFieldValue(
                Connection,
                TableName,
                Code.FieldName, ID.FieldName, AID
                );
            if (obj == null)
            {
                return Default;
            }
            return obj.ToString();
        }

        /// <summary>
        /// Same lookup through DatabaseUtils for a WDOleDbConnection.
        /// </summary>
        public string GetCodeByID(
            WDOleDbConnection Connection,
            int AID, string Default
            )
        {
            object obj = DatabaseUtils.GetFieldValue(
                Connection,
                TableName,
                Code.FieldName, ID.FieldName, AID
                );
            if (obj == null)
            {
                return Default;
            }
            return obj.ToString();
        }

        /// <summary>
        /// Strict variant that throws instead of returning a default; for AID 5 the message reads
        /// "ID为[5]的权限类别不存在!".
        /// </summary>
        public string GetCodeByID(
            WSConnection Connection,
            int AID
            )
        {
            object obj = Connection.GetFieldValue(
                TableName,
                Code.FieldName, ID.FieldName, AID
                );
            if (obj == null)
            {
                throw new Exception(String.Format(
                    "ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName
                    ));
            }
            return obj.ToString();
        }

        /// <summary>
        /// Strict OleDbConnection variant with the same message as the WSConnection one.
        /// </summary>
        public string GetCodeByID(
            OleDbConnection Connection,
            int AID
            )
        {
            object obj = DatabaseUtils.GetFieldValue(
                Connection,
                TableName,
                Code.FieldName, ID.FieldName, AID
                );
            if (obj == null)
            {
                throw new Exception(String.Format(
                    "ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName
                    ));
            }
            return obj.ToString();
        }

        /// <summary>
        /// Strict WDOleDbConnection variant with the same message.
        /// </summary>
        public string GetCodeByID(
            WDOleDbConnection Connection,
            int AID
            )
        {
            object obj = DatabaseUtils.GetFieldValue(
                Connection,
                TableName,
                Code.FieldName, ID.FieldName, AID
                );
            if (obj == null)
            {
                throw new Exception(String.Format(
                    "ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName
                    ));
            }
            return obj.ToString();
        }

        /// <summary>
        /// Reverse lookup that reads the ID column where the code column equals ACode. The value
        /// goes through ToString and then Convert.ToInt32, so "12" becomes 12, text that is not a
        /// number raises FormatException, and a number outside the int range raises
        /// OverflowException.
        /// </summary>
        public int GetIDByCode(
            WSConnection Connection,
            string ACode, int Default
            )
        {
            object obj = Connection.GetFieldValue(
                TableName,
                ID.FieldName, Code.FieldName, ACode
                );
            if (obj == null)
            {
                return Default;
            }
            return Convert.ToInt32(obj.ToString());
        }

        /// <summary>
        /// Same reverse lookup through DatabaseUtils on an OleDbConnection.
        /// </summary>
        public int GetIDByCode(
            OleDbConnection Connection,
            string ACode, int Default
            )
        {
            object obj = DatabaseUtils.GetFieldValue(
                Connection,
                TableName,
                ID.FieldName, Code.FieldName, ACode
                );
            if (obj == null)
            {
                return Default;
            }
            return Convert.ToInt32(obj.ToString());
        }

        /// <summary>
        /// Same reverse lookup for a WDOleDbConnection.
        /// </summary>
        public int GetIDByCode(
            WDOleDbConnection Connection,
            string ACode, int Default
            )
        {
            object obj = DatabaseUtils.GetFieldValue(
                Connection,
                TableName,
                ID.FieldName, Code.FieldName, ACode
                );
            if (obj == null)
            {
                return Default;
            }
            return Convert.ToInt32(obj.ToString());
        }

        /// <summary>
        /// Strict reverse lookup; for code "01" it throws with "代码为[01]的权限类别不存在!".
        /// </summary>
        public int GetIDByCode(
            WSConnection Connection,
            string ACode
            )
        {
            object obj = Connection.GetFieldValue(
                TableName,
                ID.FieldName, Code.FieldName, ACode
                );
            if (obj == null)
            {
                throw new Exception(String.Format(
                    "代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName
                    ));
            }
            return Convert.ToInt32(obj.ToString());
        }

        /// <summary>
        /// Strict OleDbConnection variant of the code-to-ID lookup.
        /// </summary>
        public int GetIDByCode(
            OleDbConnection Connection,
            string ACode
            )
        {
            object obj = DatabaseUtils.GetFieldValue(
                Connection,
                TableName,
                ID.FieldName, Code.FieldName, ACode
                );
            if (obj == null)
            {
                throw new Exception(String.Format(
                    "代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName
                    ));
            }
            return Convert.ToInt32(obj.ToString());
        }

        /// <summary>
        /// Strict WDOleDbConnection variant of the code-to-ID lookup.
        /// </summary>
        public int GetIDByCode(
            WDOleDbConnection Connection,
            string ACode
            )
        {
            object obj = DatabaseUtils.GetFieldValue(
                Connection,
                TableName,
                ID.FieldName, Code.FieldName, ACode
                );
            if (obj == null)
            {
                throw new Exception(String.Format(
                    "代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName
                    ));
            }
            return Convert.ToInt32(obj.ToString());
        }
    }
}
