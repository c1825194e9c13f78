/*
 * Loads one operator-to-sport link row by its ID into a value struct, using any of three
 * connection kinds. Each constructor zeroes the fields and keeps the requested ID, then calls the
 * matching GetData overload. That overload queries the OperatorSport table filtered and ordered by
 * ID, and copies the first row through AssignFrom. When no row matches, OperatorID and SportID
 * stay 0.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;

namespace Province.CYSAVEX.Security.Database
{
	/// <summary>
	/// 操作员运动项目关联信息
	/// </summary>
	public struct OperatorSportInfo
	{
		public int ID;
		public int OperatorID;
		public int SportID;

		public OperatorSportInfo( WSConnection Connection, int AID )
		{
			// A struct constructor must assign every field before it can call an instance method
			// such as GetData, so these assignments must come first.
			ID = AID;
			OperatorID = 0;
			SportID = 0;
			GetData( Connection, AID );
		}

		public OperatorSportInfo( WDOleDbConnection Connection, int AID )
		{
			ID = AID;
			OperatorID = 0;
			SportID = 0;
			GetData( Connection, AID );
		}

		public OperatorSportInfo( OleDbConnection Connection, int AID )
		{
			ID = AID;
			OperatorID = 0;
			SportID = 0;
			GetData( Connection, AID );
		}

		private string[] StructureFields()
		{
			return new string[]
			{
				  CYSAVEXSecurityIntf.OperatorSport.ID.FieldName
				, CYSAVEXSecurityIntf.OperatorSport.SportID.FieldName
				, CYSAVEXSecurityIntf.OperatorSport.OperatorID.FieldName
			};
		}

		private void GetData( WSConnection Connection, int AID )
		{
			DataTable tab = Connection.GetData(
				CYSAVEXSecurityIntf.OperatorSport.TableName, 
				StructureFields(),
				new string[] { CYSAVEXSecurityIntf.OperatorSport.ID.FieldName },
				new object[] { AID },
				CYSAVEXSecurityIntf.OperatorSport.ID.FieldName
				);
			// Only the first row is used. An empty result leaves the constructor's values in
			// place.
			if( tab.Rows.Count > 0 )
			{
				AssignFrom( tab.Rows[ 0 ] );
			}
		}

		private void GetData( WDOleDbConnection Connection, int AID )
		{
			DataTable tab = Connection.GetData(
				CYSAVEXSecurityIntf.OperatorSport.TableName, 
				StructureFields(),
				new string[] { CYSAVEXSecurityIntf.OperatorSport.ID.FieldName },
				new object[] { AID },
				CYSAVEXSecurityIntf.OperatorSport.ID.FieldName
				);
			if( tab.Rows.Count > 0 )
			{
				AssignFrom( tab.Rows[ 0 ] );
			}
		}

		private void GetData( OleDbConnection Connection, int AID )
		{
			// Same filter and ordering as the other overloads, but the connection is passed to the
			// DatabaseUtils helper instead of being called directly.
			DataTable tab = DatabaseUtils.GetData(
				Connection,
				CYSAVEXSecurityIntf.OperatorSport.TableName, 
				StructureFields(),
				new string[] { CYSAVEXSecurityIntf.OperatorSport.ID.FieldName },
				new object[] { AID },
				CYSAVEXSecurityIntf.OperatorSport.ID.FieldName
				);
			if( tab.Rows.Count > 0 )
			{
				AssignFrom( tab.Rows[ 0 ] );
			}
		}

		private void AssignFrom( DataRow Row )
		{
			// Each value goes through ToString before Convert.ToInt32, so a DBNull column becomes
			// an empty string and throws FormatException.
			ID = Convert.ToInt32( Row[ CYSAVEXSecurityIntf.OperatorSport.ID.FieldName ].ToString() );
			SportID = Convert.ToInt32( Row[ CYSAVEXSecurityIntf.OperatorSport.SportID.FieldName ].ToString() );
			OperatorID = Convert.ToInt32( Row[ CYSAVEXSecurityIntf.OperatorSport.OperatorID.FieldName ].ToString() );
		}

	} // OperatorSportInfo

} // namespace Province.CYSAVEX.Security.Database
