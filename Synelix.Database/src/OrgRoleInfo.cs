/*
 * Loads one organization-role row by ID into a struct of three integers. Each constructor zeroes
 * the fields, because a struct must have every field assigned before it calls an instance method,
 * and then hands off to the GetInfo overload for its connection kind. GetInfo selects the columns
 * from StructureFields where ID equals AID, copies the first row by position through AssignFrom,
 * and throws when no row is found.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Synelix.Database
{
	/// <summary>
	/// Structure of OrgRole's informations.
	/// </summary>
	public struct OrgRoleInfo
	{
		public int ID;
		public int OrgID;
		public int RoleID;

		public OrgRoleInfo(WSConnection Connection, int AID)
		{
			ID = 0;
			OrgID = 0;
			RoleID = 0;

			GetInfo(Connection, AID);
		}

		public OrgRoleInfo(OleDbConnection Connection, int AID)
		{
			ID = 0;
			OrgID = 0;
			RoleID = 0;

			GetInfo(Connection, AID);
		}

		public OrgRoleInfo(WDOleDbConnection Connection, int AID)
		{
			ID = 0;
			OrgID = 0;
			RoleID = 0;

			GetInfo(Connection, AID);
		}

		/// <summary>
		/// The order of this array sets the positions that AssignFrom reads: 0 for ID, 1 for OrgID,
		/// 2 for RoleID. Reordering one without the other swaps values.
		/// </summary>
		private string[] StructureFields()
		{
			string[] Fields = new string[3] {
                SecurityIntf.OrgRole.ID.FieldName,
                SecurityIntf.OrgRole.OrgID.FieldName,
                SecurityIntf.OrgRole.RoleID.FieldName
			    };
			return Fields;
		}

		private void AssignFrom(System.Data.DataRow Row)
		{
			// Each value goes through ToString and Convert.ToInt32, so a null column, which
			// arrives as DBNull and gives an empty string, throws FormatException.
			ID = System.Convert.ToInt32(Row[0].ToString());
			OrgID = System.Convert.ToInt32(Row[1].ToString());
			RoleID = System.Convert.ToInt32(Row[2].ToString());
		}

		/// <summary>
		/// Match structure fields with corresponding row of data.
		/// </summary>
		/// <param name="Connection">Connection object of database.</param>
		/// <param name="AID">The value of ID column.</param>
		public void GetInfo(WSConnection Connection, int AID)
		{
			// Filters on ID equal to AID and orders by ID; only the first row is read even if more
			// match.
			DataTable Data = Connection.GetData(SecurityIntf.OrgRole.TableName, StructureFields()
                , new string[1]{SecurityIntf.OrgRole.ID.FieldName}
                , new object[1]{AID}
                , SecurityIntf.OrgRole.ID.FieldName
                );
            
			if (Data.Rows.Count > 0)
			{
				AssignFrom(Data.Rows[0]);
			}
			else
            {
				string ErrMessage = string.Format("ID为[{0}]的{1}不存在!", AID, SecurityIntf.OrgRole.DisplayName);
                throw new Exception(ErrMessage);
			}
		}

        /// <summary>
        /// Match structure fields with corresponding row of data.
        /// </summary>
        /// <param name="Connection">Connection object of database.</param>
        /// <param name="AID">The value of ID column.</param>
        public void GetInfo(OleDbConnection Connection, int AID)
        {
            DataTable Data = DatabaseUtils.GetData(Connection, SecurityIntf.OrgRole.TableName, StructureFields()
                , new string[1] { SecurityIntf.OrgRole.ID.FieldName }
                , new object[1] { AID }
                , SecurityIntf.OrgRole.ID.FieldName
                );

            if (Data.Rows.Count > 0)
            {
                AssignFrom(Data.Rows[0]);
            }
            else
            {
				string ErrMessage = string.Format("ID为[{0}]的{1}不存在!", AID, SecurityIntf.OrgRole.DisplayName);
                throw new Exception(ErrMessage);
            }
        }

        /// <summary>
        /// Match structure fields with corresponding row of data.
        /// </summary>
        /// <param name="Connection">Connection object of database.</param>
        /// <param name="AID">The value of ID column.</param>
        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            // Passes the WDOleDbConnection to DatabaseUtils.GetData instead of calling GetData on
            // the connection.
            DataTable Data = DatabaseUtils.GetData(Connection, SecurityIntf.OrgRole.TableName, StructureFields()
                , new string[1] { SecurityIntf.OrgRole.ID.FieldName }
                , new object[1] { AID }
                , SecurityIntf.OrgRole.ID.FieldName
                );

            if (Data.Rows.Count > 0)
            {
                AssignFrom(Data.Rows[0]);
            }
            else
            {
				string ErrMessage = string.Format("ID为[{0}]的{1}不存在!", AID, SecurityIntf.OrgRole.DisplayName);
                throw new Exception(ErrMessage);
            }
        }
	}
}
