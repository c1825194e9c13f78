/*
 * Describes the software-version table and uses it to check client versions at login. DoCreate
 * registers order, code, name and version-number fields and sets the table name, display name,
 * grant code and change events; the field properties return null until it runs. The SQL builders
 * list all versions or select one by code or name. CheckVersion runs the by-code query and
 * compares the stored number with the client's to give a UserLogin.DataType. The remaining methods
 * pack values for the base Insert and Update, or look up a code, ID or version number by ID or
 * code over three connection kinds.
 */
#region 引用

using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Enterprise;
using UserLogin = Synelix.Database.UserLogin;

#endregion

namespace Synelix.Database
{
    public class VersionIntf : TableIntf, IVersion
    {
        /// <summary>
        /// Descriptors created in DoCreate and read through the properties below; the builders and
        /// lookups use only their FieldName.
        /// </summary>
        private FieldParam FOrder;
        private FieldParam FCode;
        private FieldParam FName;
        private FieldParam FVersion;

        protected override void DoCreate()
        {
            base.DoCreate();
            // The fields are added in the order order, code, name, version, which is the order
            // Insert and Update use when they pack their values. Each call passes a column name, a
            // .NET type, a display label and two numeric settings.
            FOrder           = FieldParams.Add("F_Order", typeof(Int32), 0, "次序", 4);
            FCode            = FieldParams.Add("F_Code", typeof(String), 20, "代码", 20);
            FName            = FieldParams.Add("F_Name", typeof(String), 40, "名称", 40);
            FVersion         = FieldParams.Add("F_Version", typeof(Int32), 0, "版本号", 6);

            // TableName feeds every query and lookup below, and DisplayName appears in the
            // not-found messages. The grant code and events link this table to SecurityIntf
            // entries.
            TableProps.TableName      = "T_Version";
            TableProps.DisplayName    = "软件版本";
            TableProps.GrantCode      = SecurityIntf.GrantCode.Version;
            TableProps.InsertEvent    = SecurityIntf.Events.Version_Insert;
            TableProps.UpdateEvent    = SecurityIntf.Events.Version_Update;
            TableProps.DeleteEvent    = SecurityIntf.Events.Version_Delete;
        }

        /// <summary>
        /// 序号
        /// </summary>
        public FieldParam Order
        {
            get { return FOrder; }
        }

        /// <summary>
        /// 代码
        /// </summary>
        public FieldParam Code
        {
            get { return FCode; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public FieldParam Name
        {
            get { return FName; }
        }

        /// <summary>
        /// 版本号
        /// </summary>
        public FieldParam Version
        {
            get { return FVersion; }
        }

        #region 接口方法

        public virtual String GetCommandText()
        {
            // This builder uses no line breaks, so each fragment starts with spaces to keep the
            // joined words apart; dropping them would fuse keywords and column names. Rows come
            // back sorted by the order column, ascending by SQL default.
            return
                " select   " + ID.FieldName +
                "        , " + Order.FieldName +
                "        , " + Code.FieldName +
                "        , " + Name.FieldName +
                "        , " + Version.FieldName +
                " from     " + TableProps.TableName +
                " order by " + Order.FieldName;
        }

        public virtual String GetCommandText_ByCode(
            String ACode)
        {
            // Selects ID, order, name and version but not the code itself; CheckVersion relies on
            // the version column being in this list. A null code is treated as empty and single
            // quotes are doubled, so v'1 becomes 'v''1'.
            return
                " select   " + ID.FieldName         +
                "        , " + Order.FieldName       +
                "        , " + Name.FieldName        +
                "        , " + Version.FieldName     +
                " from     " + TableProps.TableName +
                " where    " + Code.FieldName        +
                " = '"       + (ACode ?? "").Replace("'", "''") + "'";
        }

        public virtual String GetCommandText_ByName(
            String AName)
        {
            // Same column list as the by-code builder, filtered on the name column instead; null
            // and quote handling are the same.
            return
                " select   " + ID.FieldName         +
                "        , " + Order.FieldName       +
                "        , " + Name.FieldName        +
                "        , " + Version.FieldName     +
                " from     " + TableProps.TableName +
                " where    " + Name.FieldName        +
                " = '"       + (AName ?? "").Replace("'", "''") + "'";
        }

        #region 检查版本

        /// <summary>
        /// Compares the number stored for VersionCode with the client's VersionNumber. No row gives
        /// UnknownVersion, a stored number greater than the client's gives VersionAntiquated, and
        /// an equal or lower one gives OK. For example, with 5 stored, client 4 is antiquated while
        /// 5 or 6 pass.
        /// </summary>
        public virtual UserLogin.DataType CheckVersion(
            OleDbConnection Connection,
            String VersionCode,
            int VersionNumber)
        {
            // Only a Closed connection is opened here, and it is not closed again afterwards, so
            // closing it stays with the caller.
            if (Connection.State == ConnectionState.Closed)
            {
                Connection.Open();
            }
            
            // A new adapter and command are built around the caller's connection on each call, and
            // Fill loads the rows of the by-code query into VersionTable.
            OleDbDataAdapter DataAdapter = new OleDbDataAdapter();
            DataTable VersionTable       = new DataTable();
            DataAdapter.SelectCommand            = new OleDbCommand();
            DataAdapter.SelectCommand.Connection = Connection;
            DataAdapter.SelectCommand.CommandText = this.GetCommandText_ByCode(VersionCode);
            DataAdapter.Fill(VersionTable);

            UserLogin.DataType Result;
            // When the code matches several rows, only the first one is compared.
            if (VersionTable.Rows.Count == 0)
            {
                Result = UserLogin.DataType.UnknownVersion;
            }
            else
            {
                // Convert.ToInt32 takes the boxed cell value directly; a DBNull cell makes it
                // throw InvalidCastException instead of producing a result.
                int VersionNumberDB = Convert.ToInt32(VersionTable.Rows[0][Version.FieldName]);
                if (VersionNumberDB > VersionNumber)
                {
                    Result = UserLogin.DataType.VersionAntiquated;
                }
                else
                {
                    Result = UserLogin.DataType.OK;
                }
            }
            
            // Result already holds the outcome, so the command, adapter and table are released and
            // their references cleared before a garbage collection is forced.
            DataAdapter.SelectCommand.Dispose();
            DataAdapter.Dispose();
            VersionTable.Dispose();
            DataAdapter.SelectCommand = null;
            DataAdapter = null;
            VersionTable = null;
            GC.Collect();

            return Result;
        }

        /// <summary>
        /// Same check through WDOleDbConnection.GetData, which returns the query result as a
        /// DataTable. This overload neither opens the connection nor disposes the table.
        /// </summary>
        public virtual UserLogin.DataType CheckVersion(
            WDOleDbConnection Connection,
            String VersionCode,
            int VersionNumber)
        {
            DataTable VersionTable = Connection.GetData(this.GetCommandText_ByCode(VersionCode));

            UserLogin.DataType Result;
            if (VersionTable.Rows.Count == 0)
            {
                Result = UserLogin.DataType.UnknownVersion;
            }
            else
            {
                // The rule matches the OleDbConnection overload: only a stored number strictly
                // above the client's number rejects the client.
                int VersionNumberDB = Convert.ToInt32(VersionTable.Rows[0][Version.FieldName]);
                if (VersionNumberDB > VersionNumber)
                {
                    Result = UserLogin.DataType.VersionAntiquated;
                }
                else
                {
                    Result = UserLogin.DataType.OK;
                }
            }

            return Result;
        }

        #endregion

        #region 新增

        public int Insert(
            WSConnection Connection,
            int AOrder,
            String ACode,
            String AName,
            int AVersion)
        {
            // Packs order, code, name and version in the order they were added in DoCreate; the
            // int comes straight from the base Insert.
            return Insert(
                Connection,
                new Object[] {
                    AOrder,
                    ACode,
                    AName,
                    AVersion});
        }

        #endregion

        #region 修改

        public void Update(
            WSConnection Connection,
            Object KeyValue,
            int AOrder,
            String ACode,
            String AName,
            int AVersion)
        {
            // Puts the key value first, followed by the same four values as Insert, for the base
            // Update.
            Update(
                Connection,
                new Object[] {
                    KeyValue,
                    AOrder,
                    ACode,
                    AName,
                    AVersion});
        }

        #endregion

        #region 获取代码

        public String GetCodeByID(
            WSConnection Connection,
            int AID,
            String Default)
        {
            // Reads the code of the row with ID AID. Only a null reference counts as missing and
            // returns Default; any other value is returned as its ToString text.
            Object ResultObject = Connection.GetFieldValue(
                    TableName,
                    Code.FieldName,
                    ID.FieldName,
                    AID);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                return Default;
            }

            return ResultObject.ToString();
        }

        public String GetCodeByID(
            OleDbConnection Connection,
            int AID,
            String Default)
        {
            // OleDbConnection variant: the same read goes through DatabaseUtils, with the same
            // missing-row rule.
            Object ResultObject = DatabaseUtils.GetFieldValue(
                    Connection,
                    TableName,
                    Code.FieldName,
                    ID.FieldName,
                    AID);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                return Default;
            }

            return ResultObject.ToString();
        }

        public String GetCodeByID(
            WDOleDbConnection Connection,
            int AID,
            String Default)
        {
            // WDOleDbConnection variant of the defaulting code lookup.
            Object ResultObject = DatabaseUtils.GetFieldValue(
                    Connection,
                    TableName,
                    Code.FieldName,
                    ID.FieldName,
                    AID);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                return Default;
            }

            return ResultObject.ToString();
        }

        public String GetCodeByID(
            WSConnection Connection,
            int AID)
        {
            // Strict form: when no row is found, it throws with AID and the display name in the
            // message instead of returning a default.
            Object ResultObject = Connection.GetFieldValue(
                    TableName,
                    Code.FieldName,
                    ID.FieldName,
                    AID);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                throw new Exception(String.Format(
                    "ID为[{0}]的{1}不存在!",
                    AID,
                    TableProps.DisplayName));
            }

            return ResultObject.ToString();
        }

        public String GetCodeByID(
            OleDbConnection Connection,
            int AID)
        {
            // Strict OleDbConnection variant with the same message.
            Object ResultObject = DatabaseUtils.GetFieldValue(
                    Connection,
                    TableName,
                    Code.FieldName,
                    ID.FieldName,
                    AID);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                throw new Exception(String.Format(
                    "ID为[{0}]的{1}不存在!",
                    AID,
                    TableProps.DisplayName));
            }

            return ResultObject.ToString();
        }

        public String GetCodeByID(
            WDOleDbConnection Connection,
            int AID)
        {
            // Strict WDOleDbConnection variant; a found value is still returned through ToString.
            Object ResultObject = DatabaseUtils.GetFieldValue(
                    Connection,
                    TableName,
                    Code.FieldName,
                    ID.FieldName,
                    AID);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                throw new Exception(String.Format(
                    "ID为[{0}]的{1}不存在!",
                    AID,
                    TableProps.DisplayName));
            }

            return ResultObject.ToString();
        }

        #endregion

        #region 获取标识

        public int GetIDByCode(
            WSConnection Connection,
            String ACode,
            int Default)
        {
            // Reads the ID where the code column equals ACode and returns Default on a null
            // reference. Otherwise the value goes through text, so a stored 8 becomes "8" and then
            // 8; non-numeric text throws instead of returning Default.
            Object ResultObject = Connection.GetFieldValue(
                    TableName,
                    ID.FieldName,
                    Code.FieldName,
                    ACode);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                return Default;
            }

            return Convert.ToInt32(ResultObject.ToString());
        }

        public int GetIDByCode(
            OleDbConnection Connection,
            String ACode,
            int Default)
        {
            // OleDbConnection variant of the defaulting ID lookup.
            Object ResultObject = DatabaseUtils.GetFieldValue(
                    Connection,
                    TableName,
                    ID.FieldName,
                    Code.FieldName,
                    ACode);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                return Default;
            }

            return Convert.ToInt32(ResultObject.ToString());
        }

        public int GetIDByCode(
            WDOleDbConnection Connection,
            String ACode,
            int Default)
        {
            // WDOleDbConnection variant; it converts and falls back to Default the same way.
            Object ResultObject = DatabaseUtils.GetFieldValue(
                    Connection,
                    TableName,
                    ID.FieldName,
                    Code.FieldName,
                    ACode);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                return Default;
            }

            return Convert.ToInt32(ResultObject.ToString());
        }
        
        public int GetIDByCode(
            WSConnection Connection,
            String ACode)
        {
            // Strict ID lookup. The message names ACode and the display name, and a null ACode
            // shows as empty text.
            Object ResultObject = Connection.GetFieldValue(
                    TableName,
                    ID.FieldName,
                    Code.FieldName,
                    ACode);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                throw new Exception(String.Format(
                    "代码为[{0}]的{1}不存在!",
                    ACode,
                    TableProps.DisplayName));
            }

            return Convert.ToInt32(ResultObject.ToString());
        }

        public int GetIDByCode(
            OleDbConnection Connection,
            String ACode)
        {
            // Strict OleDbConnection variant of the code-to-ID lookup.
            Object ResultObject = DatabaseUtils.GetFieldValue(
                    Connection,
                    TableName,
                    ID.FieldName,
                    Code.FieldName,
                    ACode);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                throw new Exception(String.Format(
                    "代码为[{0}]的{1}不存在!",
                    ACode,
                    TableProps.DisplayName));
            }

            return Convert.ToInt32(ResultObject.ToString());
        }

        public int GetIDByCode(
            WDOleDbConnection Connection,
            String ACode)
        {
            // Strict WDOleDbConnection variant of the code-to-ID lookup.
            Object ResultObject = DatabaseUtils.GetFieldValue(
                    Connection,
                    TableName,
                    ID.FieldName,
                    Code.FieldName,
                    ACode);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                throw new Exception(String.Format(
                    "代码为[{0}]的{1}不存在!",
                    ACode,
                    TableProps.DisplayName));
            }

            return Convert.ToInt32(ResultObject.ToString());
        }
        
        #endregion

        #region 获取版本号

        public int GetVersionByID(
            WSConnection Connection,
            int AID,
            int Default)
        {
            // Reads the version-number column for the row with ID AID. A null reference returns
            // Default; otherwise the value is converted through its text, so 7 becomes "7" and
            // then 7.
            Object ResultObject = Connection.GetFieldValue(
                    TableName,
                    Version.FieldName,
                    ID.FieldName,
                    AID);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                return Default;
            }

            return Convert.ToInt32(ResultObject.ToString());
        }

        public int GetVersionByID(
            OleDbConnection Connection,
            int AID,
            int Default)
        {
            // OleDbConnection variant through DatabaseUtils, with the same default rule.
            Object ResultObject = DatabaseUtils.GetFieldValue(
                    Connection,
                    TableName,
                    Version.FieldName,
                    ID.FieldName,
                    AID);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                return Default;
            }

            return Convert.ToInt32(ResultObject.ToString());
        }

        public int GetVersionByID(
            WDOleDbConnection Connection,
            int AID,
            int Default)
        {
            // WDOleDbConnection variant of the defaulting version-by-ID lookup.
            Object ResultObject = DatabaseUtils.GetFieldValue(
                    Connection,
                    TableName,
                    Version.FieldName,
                    ID.FieldName,
                    AID);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                return Default;
            }

            return Convert.ToInt32(ResultObject.ToString());
        }

        public int GetVersionByID(
            WSConnection Connection,
            int AID)
        {
            // Strict form: a missing ID throws with AID and the display name in the message.
            Object ResultObject = Connection.GetFieldValue(
                    TableName,
                    Version.FieldName,
                    ID.FieldName,
                    AID);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                throw new Exception(String.Format(
                    "ID为[{0}]的{1}不存在!",
                    AID,
                    TableProps.DisplayName));
            }

            return Convert.ToInt32(ResultObject.ToString());
        }

        public int GetVersionByID(
            OleDbConnection Connection,
            int AID)
        {
            // Strict OleDbConnection variant of the version-by-ID lookup.
            Object ResultObject = DatabaseUtils.GetFieldValue(
                    Connection,
                    TableName,
                    Version.FieldName,
                    ID.FieldName,
                    AID);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                throw new Exception(String.Format(
                    "ID为[{0}]的{1}不存在!",
                    AID,
                    TableProps.DisplayName));
            }

            return Convert.ToInt32(ResultObject.ToString());
        }

        public int GetVersionByID(
            WDOleDbConnection Connection,
            int AID)
        {
            // Strict WDOleDbConnection variant; a non-numeric stored value fails in
            // Convert.ToInt32 rather than in the null check.
            Object ResultObject = DatabaseUtils.GetFieldValue(
                    Connection,
                    TableName,
                    Version.FieldName,
                    ID.FieldName,
                    AID);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                throw new Exception(String.Format(
                    "ID为[{0}]的{1}不存在!",
                    AID,
                    TableProps.DisplayName));
            }

            return Convert.ToInt32(ResultObject.ToString());
        }

        public int GetVersionByCode(
            WSConnection Connection,
            String ACode,
            int Default)
        {
            // Fetches the same number CheckVersion compares, but as a single field matched by
            // code, without comparing it with anything. A null reference returns Default.
            Object ResultObject = Connection.GetFieldValue(
                    TableName,
                    Version.FieldName,
                    Code.FieldName,
                    ACode);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                return Default;
            }

            return Convert.ToInt32(ResultObject.ToString());
        }

        public int GetVersionByCode(
            OleDbConnection Connection,
            String ACode,
            int Default)
        {
            // OleDbConnection variant of the defaulting version-by-code lookup.
            Object ResultObject = DatabaseUtils.GetFieldValue(
                    Connection,
                    TableName,
                    Version.FieldName,
                    Code.FieldName,
                    ACode);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                return Default;
            }

            return Convert.ToInt32(ResultObject.ToString());
        }

        public int GetVersionByCode(
            WDOleDbConnection Connection,
            String ACode,
            int Default)
        {
            // WDOleDbConnection variant; it converts through text the same way.
            Object ResultObject = DatabaseUtils.GetFieldValue(
                    Connection,
                    TableName,
                    Version.FieldName,
                    Code.FieldName,
                    ACode);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                return Default;
            }

            return Convert.ToInt32(ResultObject.ToString());
        }
        
        public int GetVersionByCode(
            WSConnection Connection,
            String ACode)
        {
            // Strict form: a code with no row throws, with ACode and the display name in the
            // message.
            Object ResultObject = Connection.GetFieldValue(
                    TableName,
                    Version.FieldName,
                    Code.FieldName,
                    ACode);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                throw new Exception(String.Format(
                    "代码为[{0}]的{1}不存在!",
                    ACode,
                    TableProps.DisplayName));
            }

            return Convert.ToInt32(ResultObject.ToString());
        }

        public int GetVersionByCode(
            OleDbConnection Connection,
            String ACode)
        {
            // Strict OleDbConnection variant of the version-by-code lookup.
            Object ResultObject = DatabaseUtils.GetFieldValue(
                    Connection,
                    TableName,
                    Version.FieldName,
                    Code.FieldName,
                    ACode);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                throw new Exception(String.Format(
                    "代码为[{0}]的{1}不存在!",
                    ACode,
                    TableProps.DisplayName));
            }

            return Convert.ToInt32(ResultObject.ToString());
        }

        public int GetVersionByCode(
            WDOleDbConnection Connection,
            String ACode)
        {
            // Strict WDOleDbConnection variant, the last of the three connection kinds for this
            // lookup.
            Object ResultObject = DatabaseUtils.GetFieldValue(
                    Connection,
                    TableName,
                    Version.FieldName,
                    Code.FieldName,
                    ACode);
            if (Object.ReferenceEquals(ResultObject, null))
            {
                throw new Exception(String.Format(
                    "代码为[{0}]的{1}不存在!",
                    ACode,
                    TableProps.DisplayName));
            }

            return Convert.ToInt32(ResultObject.ToString());
        }

        #endregion

        #endregion
    }
}
