/*
 * Loads one row of the ApproveOrg table, by ID, into a three-field struct. Each constructor sets
 * ID to the requested value and the other fields to 0, then GetData queries the table for the
 * columns from StructureFields, filtered on ID and sorted by Order, and copies the first row. If
 * no row matches, ID still holds the requested value while Order and OrgID stay 0, so a non-zero
 * ID alone does not show that a row was found.
 */
using System;
using System.Data;
using System.Data.OleDb;

using Synelix.Database;

using static Province.CYSAVEX.Registration.Database.RegistrationIntf;

namespace Province.CYSAVEX.Registration.Database
{
    public struct ApproveOrgInfo
    {
        public int ID;
        public int Order;
        public int OrgID;

        public ApproveOrgInfo(WSConnection Connection, int AID)
        {
            ID = AID;
            Order = 0;
            OrgID = 0;

            GetData(Connection, AID);
        }

        public ApproveOrgInfo(WDOleDbConnection Connection, int AID)
        {
            ID = AID;
            Order = 0;
            OrgID = 0;

            GetData(Connection, AID);
        }

        public ApproveOrgInfo(OleDbConnection Connection, int AID)
        {
            ID = AID;
            Order = 0;
            OrgID = 0;

            GetData(Connection, AID);
        }

        /// <summary>
        /// Shared column list for all three GetData overloads; it must name every column AssignFrom
        /// reads, or the row indexer there finds no such column.
        /// </summary>
        string[] StructureFields()
        {
            return new string[] { 
                ApproveOrg.ID.FieldName,
                ApproveOrg.Order.FieldName,
                ApproveOrg.OrgID.FieldName
            };
        }

        /// <summary>
        /// Arguments are table name, selected columns, filter column names and filter values paired
        /// by position, then the sort column; only the first row of the sorted result is used.
        /// </summary>
        private void GetData(WSConnection Connection, int AID)
        {
            DataTable dataTable = Connection.GetData(
                ApproveOrg.TableName, 
                StructureFields(),
                new string[] { ApproveOrg.ID.FieldName }, 
                new object[] { AID },
                ApproveOrg.Order.FieldName);
            if (dataTable.Rows.Count > 0)
            {
                AssignFrom(dataTable.Rows[0]);
            }
        }

        private void GetData(WDOleDbConnection Connection, int AID)
        {
            DataTable dataTable = Connection.GetData(
                ApproveOrg.TableName,
                StructureFields(),
                new string[] { ApproveOrg.ID.FieldName },
                new object[] { AID },
                ApproveOrg.Order.FieldName);
            if (dataTable.Rows.Count > 0)
            {
                AssignFrom(dataTable.Rows[0]);
            }
        }

        /// <summary>
        /// Same query as the other overloads, sent through the static DatabaseUtils.GetData helper
        /// with the plain OleDbConnection as first argument.
        /// </summary>
        private void GetData(OleDbConnection Connection, int AID)
        {
            DataTable dataTable = DatabaseUtils.GetData(
                Connection,
                ApproveOrg.TableName,
                StructureFields(),
                new string[] { ApproveOrg.ID.FieldName },
                new object[] { AID },
                ApproveOrg.Order.FieldName);
            if (dataTable.Rows.Count > 0)
            {
                AssignFrom(dataTable.Rows[0]);
            }
        }

        /// <summary>
        /// Overwrites ID with the stored value. Each column is converted through its text form, so
        /// a DBNull in any of the three columns makes Convert.ToInt32 throw FormatException.
        /// </summary>
        private void AssignFrom(DataRow Row)
        {
            ID = Convert.ToInt32(Row[ApproveOrg.ID.FieldName].ToString());
            OrgID = Convert.ToInt32(Row[ApproveOrg.OrgID.FieldName].ToString());
            Order = Convert.ToInt32(Row[ApproveOrg.Order.FieldName].ToString());
        }
    }
}
