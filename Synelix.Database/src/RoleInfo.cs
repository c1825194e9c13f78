/*
 * Loads one role's ID, code and name from the role table, found either by ID or by code. Each
 * constructor sets the three fields to defaults and then calls the matching GetInfo, which queries
 * the columns listed by StructureFields, copies the first row through AssignFrom, or throws when
 * nothing matches. The connection overloads differ only in the query path: WSConnection runs its
 * own GetData, while OleDbConnection and WDOleDbConnection go through DatabaseUtils.GetData.
 */
namespace Synelix.Database
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using Synelix.Enterprise;

    public struct RoleInfo
    {
        public int ID;
        public string Code;
        public string Name;

        /// <summary>
        /// 角色数据
        /// </summary>  
        /// <param name="Connection"></param>
        /// <param name="AID"></param>
        public RoleInfo(WSConnection Connection, int AID)
        {
            // Every field is set before GetInfo touches this, as C# definite-assignment rules for
            // struct constructors need; if GetInfo throws, the constructor fails and no RoleInfo
            // reaches the caller.
            ID = 0;
            Code = "";
            Name = "";
            GetInfo(Connection, AID);
        }
        /// <summary>
        /// 角色数据
        /// </summary>  
        /// <param name="Connection"></param>
        /// <param name="AID"></param>
        public RoleInfo(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            ID = 0;
            Code = "";
            Name = "";
            GetInfo(Connection, AID);
        }
        /// <summary>
        /// 角色数据
        /// </summary>  
        /// <param name="Connection"></param>
        /// <param name="AID"></param>
        public RoleInfo(WDOleDbConnection Connection, int AID)
        {
            ID = 0;
            Code = "";
            Name = "";
            GetInfo(Connection, AID);
        }
        /// <summary>
        /// 角色数据
        /// </summary>  
        /// <param name="Connection"></param>
        /// <param name="ACode"></param>
        public RoleInfo(WSConnection Connection, string ACode)
        {
            ID = 0;
            Code = "";
            Name = "";
            GetInfo(Connection, ACode);
        }
        /// <summary>
        /// 角色数据
        /// </summary>  
        /// <param name="Connection"></param>
        /// <param name="ACode"></param>
        public RoleInfo(System.Data.OleDb.OleDbConnection Connection, string ACode)
        {
            ID = 0;
            Code = "";
            Name = "";
            GetInfo(Connection, ACode);
        }
        /// <summary>
        /// 角色数据
        /// </summary>  
        /// <param name="Connection"></param>
        /// <param name="ACode"></param>
        public RoleInfo(WDOleDbConnection Connection, string ACode)
        {
            ID = 0;
            Code = "";
            Name = "";
            GetInfo(Connection, ACode);
        }
        //private method
        private string[] StructureFields()
        {
            // Columns are listed as ID, code, name, but AssignFrom reads them by name, so
            // reordering this list does not change which value lands in which field.
            string[] fields = new string[] {
                SecurityIntf.Role.ID.FieldName,
                SecurityIntf.Role.Code.FieldName,
                SecurityIntf.Role.Name.FieldName,
            };
            return fields;
        }

        private void AssignFrom(System.Data.DataRow Row)
        {
            // The ID goes through ToString before Convert.ToInt32, so a DBNull ID becomes an empty
            // string and raises FormatException; code and name simply become empty strings on
            // DBNull.
            ID = Convert.ToInt32(Row[SecurityIntf.Role.ID.FieldName].ToString());
            Code = Row[SecurityIntf.Role.Code.FieldName].ToString();
            Name = Row[SecurityIntf.Role.Name.FieldName].ToString();
        }

        //public method
        public void GetInfo(WSConnection Connection, int AID)
        {
            // Filters on ID equality and sorts by code; if several rows match, only the first in
            // that order is used.
            DataTable dt = Connection.GetData(SecurityIntf.Role.TableName,
                StructureFields(),
                new string[] { SecurityIntf.Role.ID.FieldName },
                new object[] { AID },
                SecurityIntf.Role.Code.FieldName);

            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
            }
            else
            {
                // Zero matching rows raise a plain Exception whose message names the requested ID
                // and the role table's display name.
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, SecurityIntf.Role.DisplayName));
            }
        }

        public void GetInfo(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            // Same lookup as the WSConnection overload, sent through DatabaseUtils on the raw
            // OleDb connection.
            DataTable dt = DatabaseUtils.GetData(Connection, SecurityIntf.Role.TableName,
                StructureFields(),
                new string[] { SecurityIntf.Role.ID.FieldName },
                new object[] { AID },
                SecurityIntf.Role.Code.FieldName);

            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, SecurityIntf.Role.DisplayName));
            }

        }

        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            DataTable dt = DatabaseUtils.GetData(Connection, SecurityIntf.Role.TableName,
                StructureFields(),
                new string[] { SecurityIntf.Role.ID.FieldName },
                new object[] { AID },
                SecurityIntf.Role.Code.FieldName);

            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, SecurityIntf.Role.DisplayName));
            }
        }

        public void GetInfo(WSConnection Connection, string ACode)
        {
            // Filters on code instead of ID; sorting on that same code column only decides which
            // row wins if codes repeat.
            DataTable dt = Connection.GetData(SecurityIntf.Role.TableName,
                StructureFields(),
                new string[] { SecurityIntf.Role.Code.FieldName },
                new object[] { ACode },
                SecurityIntf.Role.Code.FieldName);

            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
            }
            else
            {
                // The not-found message names the code searched for rather than an ID.
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, SecurityIntf.Role.DisplayName));
            }
        }

        public void GetInfo(System.Data.OleDb.OleDbConnection Connection, string ACode)
        {
            // Code lookup through DatabaseUtils; on zero or several rows it behaves like the
            // WSConnection overload.
            DataTable dt = DatabaseUtils.GetData(Connection, SecurityIntf.Role.TableName,
                StructureFields(),
                new string[] { SecurityIntf.Role.Code.FieldName },
                new object[] { ACode },
                SecurityIntf.Role.Code.FieldName);

            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, SecurityIntf.Role.DisplayName));
            }
        }

        public void GetInfo(WDOleDbConnection Connection, string ACode)
        {
            DataTable dt = DatabaseUtils.GetData(Connection, SecurityIntf.Role.TableName,
                StructureFields(),
                new string[] { SecurityIntf.Role.Code.FieldName },
                new object[] { ACode },
                SecurityIntf.Role.Code.FieldName);

            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, SecurityIntf.Role.DisplayName));
            }
        }

    }
}
