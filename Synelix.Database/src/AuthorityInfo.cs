/*
 * Loads one authority record into a value-type snapshot, looked up either by numeric ID or by
 * code. Every constructor zeroes the four fields and then calls the matching GetInfo overload.
 * GetInfo asks the database for the columns named by StructureFields, filtered on a single key,
 * and hands the first returned row to AssignFrom. Three connection kinds are accepted:
 * WSConnection queries through its own GetData, while OleDbConnection and WDOleDbConnection go
 * through DatabaseUtils.GetData. A lookup that finds no row throws, so no instance is produced for
 * a missing ID or code.
 */
using System;
using System.Data;
using System.Security.Cryptography;

namespace Synelix.Database
{
    //权限结构
    public struct AuthorityInfo
    {
        public int ID;
        public string Code;
        public string Name;
        /// <summary>
        /// Filled from the AuthorityTypeID column in AssignFrom; like ID, it is converted through
        /// its text form.
        /// </summary>
        public int AuthorityTypeID;
        
        public AuthorityInfo(WSConnection Connection, int AID)
        {
        	// A struct constructor must assign every field before an instance method such as
        	// GetInfo can be called on this, so these defaults come first; they are overwritten
        	// when a row is found.
        	ID = 0;
        	Code = "";
        	Name = "";
        	AuthorityTypeID = 0;
        	GetInfo(Connection,AID);
        }
        
        /// <summary>
        /// Same flow as the WSConnection overload, but the query runs through DatabaseUtils.GetData
        /// on a raw OLE DB connection.
        /// </summary>
        public AuthorityInfo(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
        	ID = 0;
        	Code = "";
        	Name = "";
        	AuthorityTypeID = 0;
        	GetInfo(Connection,AID);
        }

        public AuthorityInfo(WDOleDbConnection Connection, int AID)
        {
        	ID = 0;
        	Code = "";
        	Name = "";
        	AuthorityTypeID = 0;
        	GetInfo(Connection,AID);
        }
        
        /// <summary>
        /// Looks the authority up by its code instead of its ID; an unknown code throws from
        /// GetInfo, and no instance results.
        /// </summary>
        public AuthorityInfo(WSConnection Connection, string ACode)
        {
        	ID = 0;
        	Code = "";
        	Name = "";
        	AuthorityTypeID = 0;
        	GetInfo(Connection,ACode);
        }        

        public AuthorityInfo(System.Data.OleDb.OleDbConnection Connection, string ACode)
        {
        	ID = 0;
        	Code = "";
        	Name = "";
        	AuthorityTypeID = 0;
        	GetInfo(Connection,ACode);
        }

        public AuthorityInfo(WDOleDbConnection Connection, string ACode)
        {
        	ID = 0;
        	Code = "";
        	Name = "";
        	AuthorityTypeID = 0;
        	GetInfo(Connection,ACode);
        }
        
        /// <summary>
        /// Builds the select list: the ID, Code, Name and AuthorityTypeID columns of the authority
        /// table. AssignFrom reads these same four names, so a column added here is not read unless
        /// AssignFrom is extended too.
        /// </summary>
        private string[] StructureFields()
        {
            string[] sFields = new string[] {
                    SecurityIntf.Authority.ID.FieldName,SecurityIntf.Authority.Code.FieldName,
                    SecurityIntf.Authority.Name.FieldName,SecurityIntf.Authority.AuthorityTypeID.FieldName
            };
            return sFields;
        }
        
        private void AssignFrom(DataRow Row)
        {
            // Numbers go through ToString and Convert.ToInt32; a DBNull value becomes an empty
            // string, which Convert.ToInt32 rejects with a FormatException.
            this.ID = Convert.ToInt32(Row[SecurityIntf.Authority.ID.FieldName].ToString());
            this.Code = Row[SecurityIntf.Authority.Code.FieldName].ToString();
            this.Name = Row[SecurityIntf.Authority.Name.FieldName].ToString();
            this.AuthorityTypeID = Convert.ToInt32(Row[SecurityIntf.Authority.AuthorityTypeID.FieldName].ToString());
        }

        public void GetInfo(WSConnection Connection, int AID)
        {
            // Filters on the ID column alone with AID as its value, and passes the Code column as
            // the last argument; if several rows come back only the first is used.
            DataTable dtTemp = Connection.GetData(SecurityIntf.Authority.TableName, this.StructureFields(),
                               new string[] { SecurityIntf.Authority.ID.FieldName }, new object[] { AID },
                               SecurityIntf.Authority.Code.FieldName);
            if (dtTemp.Rows.Count > 0)
            {
                this.AssignFrom(dtTemp.Rows[0]);
            }
            else
            {
                // With no matching row, the message carries the requested ID and the display name
                // from SecurityIntf.Authority.
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, SecurityIntf.Authority.DisplayName));
            }
        }
        
        public void GetInfo(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            DataTable dtTemp = DatabaseUtils.GetData(Connection, SecurityIntf.Authority.TableName, this.StructureFields(),
                               new string[] { SecurityIntf.Authority.ID.FieldName }, new object[] { AID },
                               SecurityIntf.Authority.Code.FieldName);
            if (dtTemp.Rows.Count > 0)
            {
                this.AssignFrom(dtTemp.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, SecurityIntf.Authority.DisplayName));
            }
        }
        
        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            DataTable dtTemp = DatabaseUtils.GetData(Connection, SecurityIntf.Authority.TableName, this.StructureFields(),
                               new string[] { SecurityIntf.Authority.ID.FieldName }, new object[] { AID },
                               SecurityIntf.Authority.Code.FieldName);
            if (dtTemp.Rows.Count > 0)
            {
                this.AssignFrom(dtTemp.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, SecurityIntf.Authority.DisplayName));
            }
        }        
          
        /// <summary>
        /// Same flow as the ID lookups, but the filter column is Code and the value is the ACode
        /// string exactly as given.
        /// </summary>
        public void GetInfo(WSConnection Connection, string ACode)
        {
            DataTable dtTemp = Connection.GetData(SecurityIntf.Authority.TableName, this.StructureFields(),
                         new string[] { SecurityIntf.Authority.Code.FieldName }, new object[] { ACode },
                               SecurityIntf.Authority.Code.FieldName);
            if (dtTemp.Rows.Count > 0)
            {
                this.AssignFrom(dtTemp.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, SecurityIntf.Authority.DisplayName));
            }
        }
          
        /// <summary>
        /// Raw OLE DB variant of the code lookup, routed through DatabaseUtils.GetData.
        /// </summary>
        public void GetInfo(System.Data.OleDb.OleDbConnection Connection, string ACode)
        {
            DataTable dtTemp = DatabaseUtils.GetData(Connection, SecurityIntf.Authority.TableName, this.StructureFields(),
                         new string[] { SecurityIntf.Authority.Code.FieldName }, new object[] { ACode },
                               SecurityIntf.Authority.Code.FieldName);
            if (dtTemp.Rows.Count > 0)
            {
                this.AssignFrom(dtTemp.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, SecurityIntf.Authority.DisplayName));
            }
        }
        
        public void GetInfo(WDOleDbConnection Connection, string ACode)
        {
            DataTable dtTemp = DatabaseUtils.GetData(Connection, SecurityIntf.Authority.TableName, this.StructureFields(),
                         new string[] { SecurityIntf.Authority.Code.FieldName }, new object[] { ACode },
                               SecurityIntf.Authority.Code.FieldName);
            if (dtTemp.Rows.Count > 0)
            {
                this.AssignFrom(dtTemp.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, SecurityIntf.Authority.DisplayName));
            }
        }        
    }
}
