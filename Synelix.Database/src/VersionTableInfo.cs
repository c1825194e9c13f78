/*
 * Loads one version record from the security module's version table: its ID, order, code, name and
 * version number. The record is located either by ID or by code, through any of three connection
 * kinds. Each constructor clears every field and then calls GetInfo. GetInfo queries the columns
 * listed by StructureFields, copies the first row by column position through AssignFrom, and
 * throws when no row matches. Because GetInfo is public, it can also reload an existing value
 * under a different key.
 */
namespace Synelix.Database
{
    using System.Data.OleDb;
    public struct VersionTableInfo
    {
        public int ID;

        public int Order;
        public string Code;
        public string Name;
        public int VersoinNumber;

        /// <summary>
        /// A struct constructor has to assign every field before it can call an instance method
        /// such as GetInfo, which is why the five resets come first here and in each constructor
        /// below.
        /// </summary>
        public VersionTableInfo(WSConnection Connection, int AID)
        {
            this.ID = 0;
            this.Order = 0;
            this.Code = "";
            this.Name = "";
            this.VersoinNumber = 0;
            // GetInfo throws when the ID is not found, so a missing record makes construction
            // itself fail rather than returning an empty value.
            this.GetInfo(Connection, AID);
        }

        public VersionTableInfo(OleDbConnection Connection, int AID)
        {
            this.ID = 0;
            this.Order = 0;
            this.Code = "";
            this.Name = "";
            this.VersoinNumber = 0;
            this.GetInfo(Connection, AID);
        }

        public VersionTableInfo(WDOleDbConnection Connection, int AID)
        {
            this.ID = 0;
            this.Order = 0;
            this.Code = "";
            this.Name = "";
            this.VersoinNumber = 0;
            this.GetInfo(Connection, AID);
        }

        public VersionTableInfo(WSConnection Connection, string ACode)
        {
            this.ID = 0;
            this.Order = 0;
            this.Code = "";
            this.Name = "";
            this.VersoinNumber = 0;
            this.GetInfo(Connection, ACode);
        }

        public VersionTableInfo(OleDbConnection Connection, string ACode)
        {
            this.ID = 0;
            this.Order = 0;
            this.Code = "";
            this.Name = "";
            this.VersoinNumber = 0;
            this.GetInfo(Connection, ACode);
        }

        public VersionTableInfo(WDOleDbConnection Connection, string ACode)
        {
            this.ID = 0;
            this.Order = 0;
            this.Code = "";
            this.Name = "";
            this.VersoinNumber = 0;
            this.GetInfo(Connection, ACode);
        }

        /// <summary>
        /// AssignFrom reads the row by position 0 to 4, so this column order and the order in
        /// AssignFrom must change together. The first read of SecurityIntf.Version here can trigger
        /// SecurityIntf.Register.
        /// </summary>
        private string[] StructureFields()
        {
            string[] olist = new string[5];
            olist[0] = SecurityIntf.Version.ID.FieldName;
            olist[1] = SecurityIntf.Version.Order.FieldName;
            olist[2] = SecurityIntf.Version.Code.FieldName;
            olist[3] = SecurityIntf.Version.Name.FieldName;
            olist[4] = SecurityIntf.Version.Version.FieldName;
            return olist;
        }

        /// <summary>
        /// Numeric columns go through ToString and then Convert.ToInt32. A DBNull becomes an empty
        /// string, which throws FormatException, and so does any text that is not a whole number.
        /// </summary>
        private void AssignFrom(System.Data.DataRow Row)
        {
            this.ID = global::System.Convert.ToInt32(Row[0].ToString());
            this.Order = global::System.Convert.ToInt32(Row[1].ToString());
            this.Code = Row[2].ToString();
            this.Name = Row[3].ToString();
            this.VersoinNumber = global::System.Convert.ToInt32(Row[4].ToString());
        }

        /// <summary>
        /// Goes through the WSConnection, which supplies its own user context. The single-element
        /// key arrays match on the ID column, and the rows are sorted by the code column.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            string[] olist2;
            System.Data.DataTable table = Connection.GetData(SecurityIntf.Version.TableName,
                this.StructureFields(),
                olist2 = new string[1] { SecurityIntf.Version.ID.FieldName },
                new object[1] { AID },
                SecurityIntf.Version.Code.FieldName);
            if (table.Rows.Count > 0)
            {
                // Only the first row is used. If several rows share the ID, the one whose code
                // sorts first wins.
                this.AssignFrom(table.Rows[0]);
                return;
            }
            // The message reads "{1} with ID [{0}] does not exist!", with the version module's
            // DisplayName filled in as {1}.
            throw new global::System.Exception(string.Format("ID为[{0}]的{1}不存在!",
                AID, SecurityIntf.Version.DisplayName));
        }

        /// <summary>
        /// The raw OleDbConnection overload calls DatabaseUtils.GetData directly, with the same
        /// table, columns, key and sort but no user code or password. The WDOleDbConnection
        /// overload below does the same.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, int AID)
        {
            string[] olist2;
            System.Data.DataTable table = DatabaseUtils.GetData(Connection,
                SecurityIntf.Version.TableName,
                this.StructureFields(),
                olist2 = new string[1] { SecurityIntf.Version.ID.FieldName },
                new object[1] { AID },
                SecurityIntf.Version.Code.FieldName);
            if (table.Rows.Count > 0)
            {
                this.AssignFrom(table.Rows[0]);
                return;
            }
            throw new global::System.Exception(string.Format("ID为[{0}]的{1}不存在!",
                AID, SecurityIntf.Version.DisplayName));
        }

        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            string[] olist2;
            System.Data.DataTable table = DatabaseUtils.GetData(Connection,
                SecurityIntf.Version.TableName,
                this.StructureFields(),
                olist2 = new string[1] { SecurityIntf.Version.ID.FieldName },
                new object[1] { AID },
                SecurityIntf.Version.Code.FieldName);
            if (table.Rows.Count > 0)
            {
                this.AssignFrom(table.Rows[0]);
                return;
            }
            throw new global::System.Exception(string.Format("ID为[{0}]的{1}不存在!",
                AID, SecurityIntf.Version.DisplayName));
        }

        /// <summary>
        /// The code-based overloads key on the Code column instead of ID, and they still sort by
        /// code.
        /// </summary>
        public void GetInfo(WSConnection Connection, string ACode)
        {
            string[] olist2;
            System.Data.DataTable table = Connection.GetData(SecurityIntf.Version.TableName,
                this.StructureFields(),
                olist2 = new string[1] { SecurityIntf.Version.Code.FieldName },
                new object[1] { ACode },
                SecurityIntf.Version.Code.FieldName);
            if (table.Rows.Count > 0)
            {
                this.AssignFrom(table.Rows[0]);
                return;
            }
            // This message says the version with code [{0}] does not exist, naming the code
            // instead of the ID.
            throw new global::System.Exception(string.Format("代码为[{0}]的{1}不存在!",
                ACode, SecurityIntf.Version.DisplayName));
        }

        public void GetInfo(OleDbConnection Connection, string ACode)
        {
            string[] olist2;
            System.Data.DataTable table = DatabaseUtils.GetData(Connection,
                SecurityIntf.Version.TableName,
                this.StructureFields(),
                olist2 = new string[1] { SecurityIntf.Version.Code.FieldName },
                new object[1] { ACode },
                SecurityIntf.Version.Code.FieldName);
            if (table.Rows.Count > 0)
            {
                this.AssignFrom(table.Rows[0]);
                return;
            }
            throw new global::System.Exception(string.Format("代码为[{0}]的{1}不存在!",
                ACode, SecurityIntf.Version.DisplayName));
        }

        public void GetInfo(WDOleDbConnection Connection, string ACode)
        {
            string[] olist2;
            System.Data.DataTable table = DatabaseUtils.GetData(Connection,
                SecurityIntf.Version.TableName,
                this.StructureFields(),
                olist2 = new string[1] { SecurityIntf.Version.Code.FieldName },
                new object[1] { ACode },
                SecurityIntf.Version.Code.FieldName);
            if (table.Rows.Count > 0)
            {
                this.AssignFrom(table.Rows[0]);
                return;
            }
            throw new global::System.Exception(string.Format("代码为[{0}]的{1}不存在!",
                ACode, SecurityIntf.Version.DisplayName));
        }
    }
}
