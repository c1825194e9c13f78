/*
 * Describes the work-authority table for the shared TableIntf machinery. DoCreate registers five
 * field descriptors and sets the table name, display name, grant code and insert, update and
 * delete events; until it runs, every field property returns null and the query builders cannot
 * work. The builders assemble SQL text from those field names, joining each authority to its
 * authority-type row for the list query. Insert and Update pack typed arguments into object arrays
 * for the base class. The lookup methods translate between ID and code over three connection
 * kinds, either returning a caller-supplied default or throwing when no row matches.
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
    public class AuthorityIntf : TableIntf, IAuthority
    {
        /// <summary>
        /// Field descriptors filled in by DoCreate and exposed read-only through the matching
        /// properties below; the SQL builders and lookups only ever use their FieldName.
        /// </summary>
        private FieldParam FCode;
        private FieldParam FName;
        private FieldParam FAuthorityTypeID;
        /// <summary>
        /// The type code and type name are registered like the other columns, but GetCommandText
        /// produces the type name only as an alias of the type table's name column, and neither of
        /// these two fields is passed by Insert or Update.
        /// </summary>
        private FieldParam FAuthorityTypeCode;
        private FieldParam FAuthorityTypeName;

        protected override void DoCreate()
        {
            base.DoCreate();
            // Each call passes a column name, a .NET type, a display label and two numeric
            // settings. The returned descriptor is kept so the rest of the class can refer to the
            // column by FieldName.
            FCode                = FieldParams.Add("F_Code", typeof(String), 5, "代码", 6);
            FName                = FieldParams.Add("F_Name", typeof(String), 40, "名称", 40);
            FAuthorityTypeID     = FieldParams.Add("F_AuthorityTypeID", typeof(Int32), 0, "类别ID", 0);
            FAuthorityTypeCode   = FieldParams.Add("F_AuthorityTypeCode", typeof(String), 0, "类别代码", 0);
            FAuthorityTypeName   = FieldParams.Add("F_AuthorityTypeName", typeof(String), 40, "所属类别", 20);

            // These properties are read back elsewhere in this class: TableName by the SQL
            // builders and lookups, and DisplayName in the not-found messages. The grant code and
            // the three events tie this table to entries in SecurityIntf.
            TableProps.TableName      = "T_Authority";
            TableProps.DisplayName    = "工作权限";
            TableProps.GrantCode      = SecurityIntf.GrantCode.Authority;
            TableProps.InsertEvent    = SecurityIntf.Events.Authority_Insert;
            TableProps.UpdateEvent    = SecurityIntf.Events.Authority_Update;
            TableProps.DeleteEvent    = SecurityIntf.Events.Authority_Delete;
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
        /// 类别ID
        /// </summary>
        public FieldParam AuthorityTypeID
        {
            get { return FAuthorityTypeID; }
        }

        /// <summary>
        /// 类别代码
        /// </summary>
        public FieldParam AuthorityTypeCode
        {
            get { return FAuthorityTypeCode; }
        }

        /// <summary>
        /// 所属类别
        /// </summary>
        public FieldParam AuthorityTypeName
        {
            get { return FAuthorityTypeName; }
        }

        #region 接口方法

        public String GetCommandText()
        {
            // Lists every authority with its type name. The where clause acts as an inner join on
            // the type ID, so an authority whose type ID has no row in the type table is left out.
            // The type table's name column is renamed to F_AuthorityTypeName, so readers can fetch
            // it with AuthorityTypeName.FieldName. Rows are ordered by code.
            return
                " select   a." + ID.FieldName +
                "\n        , a." + Code.FieldName +
                "\n        , a." + Name.FieldName +
                "\n        , a." + AuthorityTypeID.FieldName +
                "\n        , b." + SecurityIntf.AuthorityType.Name.FieldName + " as " + AuthorityTypeName.FieldName +
                "\n from     " + TableProps.TableName + " a " +
                "\n        , " + SecurityIntf.AuthorityType.TableName + " b " +
                "\n where  a." + AuthorityTypeID.FieldName + " = b." + SecurityIntf.AuthorityType.ID.FieldName +
                "\n order by a." + Code.FieldName;
        }

        public String GetCommandTextByAuthorityTypeID(
            int AAuthorityTypeID)
        {
            String Result = GetCommandText();

            // Only a positive type ID filters; 0 or a negative value returns the full list
            // unchanged. With 3, the full query becomes a derived table followed by "where
            // F_AuthorityTypeID = 3". The outer filter names the column without the inner "a."
            // prefix because that prefix does not exist outside the subquery.
            if (AAuthorityTypeID > 0)
            {
                Result =
                    " select * from ( " +
                    GetCommandText() +
                    " ) where " + AuthorityTypeID.FieldName + " = " + AAuthorityTypeID.ToString();
            }

            return Result;
        }

        public String GetCommandTextByCode(
            String ACode)
        {
            // Reads the authority table alone, so no type name is returned here. A null code is
            // treated as an empty string, and each single quote is doubled before the value is
            // wrapped in quotes; for example, A'B becomes 'A''B'.
            return
                " select   " + ID.FieldName +
                "\n        , " + Code.FieldName +
                "\n        , " + Name.FieldName +
                "\n        , " + AuthorityTypeID.FieldName +
                "\n from     " + TableProps.TableName +
                "\n where    " + Code.FieldName + " = '" + (ACode ?? "").Replace("'", "''") + "'";
        }

        public String GetCommandTextByID(
            int AID)
        {
            // The ID is written as its decimal text, so 42 ends the query with "= 42"; a negative
            // ID is written with its minus sign.
            return
                " select   " + ID.FieldName +
                "\n        , " + Code.FieldName +
                "\n        , " + Name.FieldName +
                "\n        , " + AuthorityTypeID.FieldName +
                "\n from     " + TableProps.TableName +
                "\n where    " + ID.FieldName + " = " + AID.ToString();
        }
            
        #region 新增

        public virtual int Insert(
            WSConnection Connection,
            String ACode,
            String AName,
            int AAuthorityTypeID)
        {
            // Values reach the base Insert in the order code, name, type ID, which is the order
            // those fields were added in DoCreate. The int returned comes straight from the base
            // call.
            return Insert(
                Connection,
                new Object[] {
                    ACode,
                    AName,
                    AAuthorityTypeID});
        }

        #endregion

        #region 修改

        public virtual void Update(
            WSConnection Connection,
            Object KeyValue,
            String ACode,
            String AName,
            int AAuthorityTypeID)
        {
            // Packs values the same way as Insert, but with the key value placed first, so the
            // base Update receives four values.
            Update(
                Connection,
                new Object[] {
                    KeyValue,
                    ACode,
                    AName,
                    AAuthorityTypeID});
        }

        #endregion

        #region 获取代码

        public virtual String GetCodeByID(
            WSConnection Connection,
            int AID,
            String Default)
        {
            // Asks the connection for the code column of the row whose ID equals AID. Only a null
            // reference counts as missing and yields Default; any other object, whatever its type,
            // is returned as its ToString text.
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

        public virtual String GetCodeByID(
            OleDbConnection Connection,
            int AID,
            String Default)
        {
            // Same lookup as the WSConnection overload, but the read goes through DatabaseUtils
            // with the OleDbConnection passed in.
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

        public virtual String GetCodeByID(
            WDOleDbConnection Connection,
            int AID,
            String Default)
        {
            // DatabaseUtils is given the WDOleDbConnection here; the missing-row rule and text
            // conversion match the two overloads above.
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

        #endregion
        
        #region 获取代码

        public virtual String GetCodeByID(
            WSConnection Connection,
            int AID)
        {
            // Strict form: instead of returning a default, a missing row raises an Exception whose
            // message carries AID and the table's display name.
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

        public virtual String GetCodeByID(
            OleDbConnection Connection,
            int AID)
        {
            // Strict OleDbConnection variant; the message format matches the WSConnection
            // overload.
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

        public virtual String GetCodeByID(
            WDOleDbConnection Connection,
            int AID)
        {
            // Strict WDOleDbConnection variant of the same lookup.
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

        public virtual int GetIDByCode(
            WSConnection Connection,
            String ACode,
            int Default)
        {
            // Reverse lookup: reads the ID column where the code column equals ACode. The value is
            // turned into text and parsed back, so a stored 12 becomes "12" and then 12. Text that
            // is not a whole number in int range makes Convert.ToInt32 throw rather than return
            // Default.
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

        public virtual int GetIDByCode(
            OleDbConnection Connection,
            String ACode,
            int Default)
        {
            // Same reverse lookup through DatabaseUtils for an OleDbConnection; only a null
            // reference selects Default.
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

        public virtual int GetIDByCode(
            WDOleDbConnection Connection,
            String ACode,
            int Default)
        {
            // WDOleDbConnection variant; it parses the same way and falls back to Default the same
            // way.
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
        
        public virtual int GetIDByCode(
            WSConnection Connection,
            String ACode)
        {
            // Strict reverse lookup. When nothing is found, the message names ACode and the
            // display name; a null ACode appears as empty text, because String.Format writes null
            // arguments that way.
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

        public virtual int GetIDByCode(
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

        public virtual int GetIDByCode(
            WDOleDbConnection Connection,
            String ACode)
        {
            // Strict WDOleDbConnection variant; a found value still passes through text before it
            // is parsed as an int.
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

        #endregion
    }
}
