/*
 * Loads one delegation row into a value type, found either by ID or by code, through one of three
 * connection types. Each constructor zeroes the eight fields and calls the matching public GetInfo
 * overload. That overload queries the Delegation table for the columns listed by StructureFields,
 * filtered on one field, and copies the first row returned with AssignFrom. When no row matches,
 * GetInfo throws an exception naming the ID or code and the delegation display name.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Game.Foundation.Database;
using Province.CYSAVEX.Security.Database;
using Province.CYSAVEX.Registration.Database;
using Synelix.Database;

namespace Province.CYSAVEX.GameManage.Database
{
    public struct DelegationInfo
    {
        public int ID;
        public int Order;
        public string Code;
        public string Name;
        public string ShortName;
        public int OrgID;
        public int Property;
        public int Flag;

        /// <summary>
        /// Lookup by ID. A missing ID raises an exception instead of yielding an empty value;
        /// before the lookup, strings default to "" and integers to 0.
        /// </summary>
        public DelegationInfo(WSConnection Connection, int AID)
        {
            ID = 0;
            Order = 0;
            Code = "";
            Name = "";
            ShortName = "";
            OrgID = 0;
            Property = 0;
            Flag = 0;
            GetInfo(Connection, AID);
        }

        public DelegationInfo(OleDbConnection Connection, int AID)
        {
            ID = 0;
            Order = 0;
            Code = "";
            Name = "";
            ShortName = "";
            OrgID = 0;
            Property = 0;
            Flag = 0;
            GetInfo(Connection, AID);
        }

        public DelegationInfo(WDOleDbConnection Connection, int AID)
        {
            ID = 0;
            Order = 0;
            Code = "";
            Name = "";
            ShortName = "";
            OrgID = 0;
            Property = 0;
            Flag = 0;
            GetInfo(Connection, AID);
        }

        /// <summary>
        /// The code-based constructors mirror the ID-based ones but filter on the Code column.
        /// </summary>
        public DelegationInfo(WSConnection Connection, string ACode)
        {
            ID = 0;
            Order = 0;
            Code = "";
            Name = "";
            ShortName = "";
            OrgID = 0;
            Property = 0;
            Flag = 0;
            GetInfo(Connection, ACode);
        }

        public DelegationInfo(OleDbConnection Connection, string ACode)
        {
            ID = 0;
            Order = 0;
            Code = "";
            Name = "";
            ShortName = "";
            OrgID = 0;
            Property = 0;
            Flag = 0;
            GetInfo(Connection, ACode);
        }

        public DelegationInfo(WDOleDbConnection Connection, string ACode)
        {
            ID = 0;
            Order = 0;
            Code = "";
            Name = "";
            ShortName = "";
            OrgID = 0;
            Property = 0;
            Flag = 0;
            GetInfo(Connection, ACode);
        }

        /// <summary>
        /// Column list shared by every query. Position i here is the position AssignFrom reads, so
        /// inserting a column in the middle shifts every later field.
        /// </summary>
        private string[] StructureFields()
        {
            string[] result = new string[8];

            result[0] = GameManageIntf.Delegation.ID.FieldName;
            result[1] = GameManageIntf.Delegation.Order.FieldName;
            result[2] = GameManageIntf.Delegation.Code.FieldName;
            result[3] = GameManageIntf.Delegation.Name.FieldName;
            result[4] = GameManageIntf.Delegation.ShortName.FieldName;
            result[5] = GameManageIntf.Delegation.OrgID.FieldName;
            result[6] = GameManageIntf.Delegation.Property.FieldName;
            result[7] = GameManageIntf.Delegation.Flag.FieldName;

            return result;
        }

        /// <summary>
        /// Reads by position and converts through ToString. A numeric column holding DBNull
        /// therefore becomes "", and Convert.ToInt32 throws FormatException on it, after the
        /// earlier fields have already been overwritten. A text column holding DBNull becomes "".
        /// </summary>
        private void AssignFrom(DataRow Row)
        {
            ID = Convert.ToInt32(Row[0].ToString());
            Order = Convert.ToInt32(Row[1].ToString());
            Code = Row[2].ToString();
            Name = Row[3].ToString();
            ShortName = Row[4].ToString();
            OrgID = Convert.ToInt32(Row[5].ToString());
            Property = Convert.ToInt32(Row[6].ToString());
            Flag = Convert.ToInt32(Row[7].ToString());
        }

        /// <summary>
        /// Public, so an existing value can be reloaded. When no row matches it throws before
        /// touching any field, so the previous values remain. This overload queries through the
        /// WSConnection itself; the other overloads go through DatabaseUtils.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            DataTable data = Connection.GetData(
                GameManageIntf.Delegation.TableName,
                StructureFields(),
                new string[] { GameManageIntf.Delegation.ID.FieldName },
                new object[] { AID },
                GameManageIntf.Delegation.Code.FieldName);

            // Only the first row is used; any further matching rows are ignored.
            if (data.Rows.Count > 0) AssignFrom(data.Rows[0]);
            else throw new Exception(
                String.Format("ID为[{0}]的{1}不存在!",
                AID,
                GameManageIntf.Delegation.DisplayName));

        }

        public void GetInfo(OleDbConnection Connection, int AID)
        {
            DataTable data = DatabaseUtils.GetData(Connection,
                GameManageIntf.Delegation.TableName,
                StructureFields(),
                new string[] { GameManageIntf.Delegation.ID.FieldName },
                new object[] { AID },
                GameManageIntf.Delegation.Code.FieldName);

            if (data.Rows.Count > 0) AssignFrom(data.Rows[0]);
            else throw new Exception(
                String.Format("ID为[{0}]的{1}不存在!",
                AID,
                GameManageIntf.Delegation.DisplayName));
        }

        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            DataTable data = DatabaseUtils.GetData(Connection,
               GameManageIntf.Delegation.TableName,
               StructureFields(),
               new string[] { GameManageIntf.Delegation.ID.FieldName },
               new object[] { AID },
               GameManageIntf.Delegation.Code.FieldName);

            if (data.Rows.Count > 0) AssignFrom(data.Rows[0]);
            else throw new Exception(
                String.Format("ID为[{0}]的{1}不存在!",
                AID,
                GameManageIntf.Delegation.DisplayName));
        }

        /// <summary>
        /// Lookup by code. Its message wording differs from the ID form, so the two failures can be
        /// told apart by their text.
        /// </summary>
        public void GetInfo(WSConnection Connection, string ACode)
        {
            DataTable data = Connection.GetData(
                GameManageIntf.Delegation.TableName,
                StructureFields(),
                new string[] { GameManageIntf.Delegation.Code.FieldName },
                new object[] { ACode },
                GameManageIntf.Delegation.Code.FieldName);

            if (data.Rows.Count > 0) AssignFrom(data.Rows[0]);
            else throw new Exception(
                    String.Format("代码为[{0}]的{1}不存在!",
                    ACode,
                    GameManageIntf.Delegation.DisplayName));
        }


        public void GetInfo(OleDbConnection Connection, string ACode)
        {
            DataTable data = DatabaseUtils.GetData(Connection,
                GameManageIntf.Delegation.TableName,
                StructureFields(),
                new string[] { GameManageIntf.Delegation.Code.FieldName },
                new object[] { ACode },
                GameManageIntf.Delegation.Code.FieldName);

            if (data.Rows.Count > 0) AssignFrom(data.Rows[0]);
            else throw new Exception(
                    String.Format("代码为[{0}]的{1}不存在!",
                    ACode,
                    GameManageIntf.Delegation.DisplayName));
        }

        public void GetInfo(WDOleDbConnection Connection, string ACode)
        {
            DataTable data = DatabaseUtils.GetData(Connection,
                GameManageIntf.Delegation.TableName,
                StructureFields(),
                new string[] { GameManageIntf.Delegation.Code.FieldName },
                new object[] { ACode },
                GameManageIntf.Delegation.Code.FieldName);

            if (data.Rows.Count > 0) AssignFrom(data.Rows[0]);
            else throw new Exception(
                    String.Format("代码为[{0}]的{1}不存在!",
                    ACode,
                    GameManageIntf.Delegation.DisplayName));
        }

    }
}
