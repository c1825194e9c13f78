/*
 * Two structs each load a single database row into public fields, one for a competitor member and
 * one for a sport item configuration, and they share the same pattern. Every constructor zeroes
 * the fields and then calls a matching GetInfo overload. GetInfo selects the columns from
 * StructureFields, filtered either by ID or by a parent ID plus Order. It works through any of
 * three connection kinds: WSConnection, OleDbConnection via DatabaseUtils, or WDOleDbConnection.
 * An empty result leaves the fields untouched, while a non-empty one is copied from its first row
 * by AssignFrom.
 */
using System.Data;
using System.Data.OleDb;
using Synelix.Database;

namespace Province.CYSAVEX.Gather.Database
{
	#region ---------------CompetitorMemberInfo---------------

	/// <summary>
	/// Value type, so calling GetInfo on a copy (for example an element read out of a collection)
	/// fills only that copy. When no row matches, the constructors leave zeros and an empty
	/// Position.
	/// </summary>
	public struct CompetitorMemberInfo
	{
		public int ID;
		public int Order;
		public string Position;
        public int AthleteID;
        public int CompetitorID;

		/// <summary>
		/// Every field is assigned before GetInfo runs because a struct constructor may not call an
		/// instance method until all fields are definitely assigned.
		/// </summary>
		public CompetitorMemberInfo( WSConnection Connection, int AID )
		{
			ID = 0;
			Order = 0;
			Position = "";
            AthleteID = 0;
            CompetitorID = 0;

			GetInfo( Connection, AID ); 
		}
        
		public CompetitorMemberInfo( OleDbConnection Connection, int AID )
		{
			ID = 0;
			Order = 0;
			Position = "";
            AthleteID = 0;
            CompetitorID = 0;

			GetInfo( Connection, AID ); 
		}

		public CompetitorMemberInfo( WDOleDbConnection Connection, int AID )
		{
			ID = 0;
			Order = 0;
			Position = "";
            AthleteID = 0;
            CompetitorID = 0;

			GetInfo( Connection, AID ); 
		}
    
		/// <summary>
		/// Looks up the member by the pair of competitor ID and Order instead of by its own ID.
		/// </summary>
		public CompetitorMemberInfo( WSConnection Connection, int ACompetitorID, int AOrder )
		{
			ID = 0;
			Order = 0;
			Position = "";
            AthleteID = 0;
            CompetitorID = 0;

			GetInfo( Connection, ACompetitorID, AOrder ); 
		}
        
		public CompetitorMemberInfo( OleDbConnection Connection, int ACompetitorID, int AOrder )
		{
			ID = 0;
			Order = 0;
			Position = "";
            AthleteID = 0;
            CompetitorID = 0;

			GetInfo( Connection, ACompetitorID, AOrder ); 
		}

		public CompetitorMemberInfo( WDOleDbConnection Connection, int ACompetitorID, int AOrder )
		{
			ID = 0;
			Order = 0;
			Position = "";
            AthleteID = 0;
            CompetitorID = 0;

			GetInfo( Connection, ACompetitorID, AOrder ); 
		}
    
		/// <summary>
		/// Columns requested from the table. AssignFrom reads each of these by name, so a field
		/// added to one list must be added to the other. Otherwise the DataRow indexer throws on
		/// the missing column.
		/// </summary>
		private string[] StructureFields()
        {
			return new string[] 
			{
				GameGatherIntf.CompetitorMember.ID.FieldName,
				GameGatherIntf.CompetitorMember.Order.FieldName,
				GameGatherIntf.CompetitorMember.Position.FieldName,
                GameGatherIntf.CompetitorMember.AthleteID.FieldName,
                GameGatherIntf.CompetitorMember.CompetitorID.FieldName
			};
		}

		/// <summary>
		/// Each integer column goes through its string form, so a stored 17 becomes "17" and then
		/// 17. A database null turns into an empty string, which makes Convert.ToInt32 throw a
		/// FormatException. Position has no conversion step, so a null there simply becomes "".
		/// </summary>
		private void AssignFrom( DataRow Row )
        {
			ID = System.Convert.ToInt32( Row[GameGatherIntf.CompetitorMember.ID.FieldName].ToString() );
			Order = System.Convert.ToInt32( Row[GameGatherIntf.CompetitorMember.Order.FieldName].ToString() );
			Position = Row[GameGatherIntf.CompetitorMember.Position.FieldName].ToString();
            AthleteID = System.Convert.ToInt32(Row[GameGatherIntf.CompetitorMember.AthleteID.FieldName].ToString());
            CompetitorID = System.Convert.ToInt32(Row[GameGatherIntf.CompetitorMember.CompetitorID.FieldName].ToString());
		}

		/// <summary>
		/// Filters the member table on ID equal to AID. The column-name array and the value array
		/// are paired by index.
		/// </summary>
		public void GetInfo( WSConnection Connection, int AID )
		{
			DataTable table = Connection.GetData(GameGatherIntf.CompetitorMember.TableName, 
				StructureFields(), new string[]{ GameGatherIntf.CompetitorMember.ID.FieldName }, 
				new object[]{ AID }, GameGatherIntf.CompetitorMember.Name.FieldName );

			// With no match the method returns without touching any field, so a struct that was
			// already filled keeps its previous values.
			if( table.Rows.Count <= 0 ) return;
			
			// If several rows match, only the first one the query returns is used.
			AssignFrom( table.Rows[0] );
		}
        
		/// <summary>
		/// Same query as the other overloads, but a plain OleDbConnection has no GetData of its
		/// own, so the call goes through the static DatabaseUtils helper with the connection as the
		/// first argument.
		/// </summary>
		public void GetInfo( OleDbConnection Connection, int AID )
		{
			DataTable table = DatabaseUtils.GetData(Connection, GameGatherIntf.CompetitorMember.TableName, 
				StructureFields(), new string[]{ GameGatherIntf.CompetitorMember.ID.FieldName }, 
				new object[]{ AID }, GameGatherIntf.CompetitorMember.Name.FieldName );

			if( table.Rows.Count <= 0 ) return;
			
			AssignFrom( table.Rows[0] );
		}

		public void GetInfo( WDOleDbConnection Connection, int AID )
		{
			DataTable table = Connection.GetData(GameGatherIntf.CompetitorMember.TableName, 
				StructureFields(), new string[]{ GameGatherIntf.CompetitorMember.ID.FieldName }, 
				new object[]{ AID }, GameGatherIntf.CompetitorMember.Name.FieldName );

			if( table.Rows.Count <= 0 ) return;
			
			AssignFrom( table.Rows[0] );
		}
    
		/// <summary>
		/// Two filter columns, CompetitorID and Order, are matched against ACompetitorID and AOrder
		/// in the same positions.
		/// </summary>
		public void GetInfo( WSConnection Connection, int ACompetitorID, int AOrder )
		{
			DataTable table = Connection.GetData(GameGatherIntf.CompetitorMember.TableName, 
				StructureFields(), new string[]{ GameGatherIntf.CompetitorMember.CompetitorID.FieldName, GameGatherIntf.CompetitorMember.Order.FieldName }, 
				new object[] { ACompetitorID, AOrder }, GameGatherIntf.CompetitorMember.Name.FieldName );

			if( table.Rows.Count <= 0 ) return;
			
			AssignFrom( table.Rows[0] );
		}
        
		/// <summary>
		/// OleDbConnection variant of the competitor-and-order lookup, routed through
		/// DatabaseUtils.
		/// </summary>
		public void GetInfo( OleDbConnection Connection, int ACompetitorID, int AOrder )
		{
			DataTable table = DatabaseUtils.GetData(Connection, GameGatherIntf.CompetitorMember.TableName, 
				StructureFields(), new string[]{ GameGatherIntf.CompetitorMember.CompetitorID.FieldName, GameGatherIntf.CompetitorMember.Order.FieldName }, 
				new object[] { ACompetitorID, AOrder }, GameGatherIntf.CompetitorMember.Name.FieldName );

			if( table.Rows.Count <= 0 ) return;
			
			AssignFrom( table.Rows[0] );
		}

		/// <summary>
		/// WDOleDbConnection variant of the competitor-and-order lookup. It has the same filter
		/// pairing and the same empty-result handling.
		/// </summary>
		public void GetInfo( WDOleDbConnection Connection, int ACompetitorID, int AOrder )
		{
			DataTable table = Connection.GetData(GameGatherIntf.CompetitorMember.TableName, 
				StructureFields(), new string[]{ GameGatherIntf.CompetitorMember.CompetitorID.FieldName, GameGatherIntf.CompetitorMember.Order.FieldName }, 
				new object[] { ACompetitorID, AOrder }, GameGatherIntf.CompetitorMember.Name.FieldName );

			if( table.Rows.Count <= 0 ) return;
			
			AssignFrom( table.Rows[0] );
		}
    }
	#endregion

	#region ---------------SportItemConfigInfo---------------

	/// <summary>
	/// Same loading pattern as CompetitorMemberInfo, but every field here is an integer.
	/// </summary>
	public struct SportItemConfigInfo
	{
		public int ID;
		public int Order;
		public int SportVenueConfigID;
		public int SportItemID;

		/// <summary>
		/// All four fields are zeroed before GetInfo for the same definite-assignment reason as in
		/// the member struct.
		/// </summary>
		public SportItemConfigInfo( WSConnection Connection, int AID )
		{
			ID = 0;
			Order = 0;
			SportVenueConfigID = 0;
			SportItemID = 0;

			GetInfo( Connection, AID ); 
		}
        
		public SportItemConfigInfo( OleDbConnection Connection, int AID )
		{
			ID = 0;
			Order = 0;
			SportVenueConfigID = 0;
			SportItemID = 0;

			GetInfo( Connection, AID ); 
		}

		public SportItemConfigInfo( WDOleDbConnection Connection, int AID )
		{
			ID = 0;
			Order = 0;
			SportVenueConfigID = 0;
			SportItemID = 0;

			GetInfo( Connection, AID ); 
		}
    
		/// <summary>
		/// Looks up the item by its venue configuration ID together with Order.
		/// </summary>
		public SportItemConfigInfo( WSConnection Connection, int ASportVenueConfigID, int AOrder )
		{
			ID = 0;
			Order = 0;
			SportVenueConfigID = 0;
			SportItemID = 0;

			GetInfo( Connection, ASportVenueConfigID, AOrder ); 
		}
        
		public SportItemConfigInfo( OleDbConnection Connection, int ASportVenueConfigID, int AOrder )
		{
			ID = 0;
			Order = 0;
			SportVenueConfigID = 0;
			SportItemID = 0;

			GetInfo( Connection, ASportVenueConfigID, AOrder ); 
		}

		public SportItemConfigInfo( WDOleDbConnection Connection, int ASportVenueConfigID, int AOrder )
		{
			ID = 0;
			Order = 0;
			SportVenueConfigID = 0;
			SportItemID = 0;

			GetInfo( Connection, ASportVenueConfigID, AOrder ); 
		}
    
		/// <summary>
		/// Four columns, each read back by name in AssignFrom.
		/// </summary>
		private string[] StructureFields()
        {
			return new string[] 
			{
				GameGatherIntf.SportItemConfig.ID.FieldName,
				GameGatherIntf.SportItemConfig.Order.FieldName,
				GameGatherIntf.SportItemConfig.SportVenueConfigID.FieldName,
				GameGatherIntf.SportItemConfig.SportItemID.FieldName
			};
		}

		/// <summary>
		/// Each column is converted from its string form. A null in any of the four columns
		/// therefore throws a FormatException instead of yielding 0.
		/// </summary>
		private void AssignFrom( DataRow Row )
        {
			ID = System.Convert.ToInt32( Row[GameGatherIntf.SportItemConfig.ID.FieldName].ToString() );
			Order = System.Convert.ToInt32( Row[GameGatherIntf.SportItemConfig.Order.FieldName].ToString() );
			SportVenueConfigID = System.Convert.ToInt32( Row[GameGatherIntf.SportItemConfig.SportVenueConfigID.FieldName].ToString() );
			SportItemID = System.Convert.ToInt32( Row[GameGatherIntf.SportItemConfig.SportItemID.FieldName].ToString() );
		}

		/// <summary>
		/// Filters on ID equal to AID. The trailing argument here is the Order column name, whereas
		/// the member struct passes its Name column.
		/// </summary>
		public void GetInfo( WSConnection Connection, int AID )
		{
			DataTable table = Connection.GetData(GameGatherIntf.SportItemConfig.TableName, 
				StructureFields(), new string[]{ GameGatherIntf.SportItemConfig.ID.FieldName }, 
				new object[]{ AID }, GameGatherIntf.SportItemConfig.Order.FieldName );

			// No matching row leaves the current field values as they were.
			if( table.Rows.Count <= 0 ) return;
			
			AssignFrom( table.Rows[0] );
		}
        
		/// <summary>
		/// OleDbConnection path, routed through DatabaseUtils with identical arguments.
		/// </summary>
		public void GetInfo( OleDbConnection Connection, int AID )
		{
			DataTable table = DatabaseUtils.GetData(Connection, GameGatherIntf.SportItemConfig.TableName, 
				StructureFields(), new string[]{ GameGatherIntf.SportItemConfig.ID.FieldName }, 
				new object[]{ AID }, GameGatherIntf.SportItemConfig.Order.FieldName );

			if( table.Rows.Count <= 0 ) return;
			
			AssignFrom( table.Rows[0] );
		}

		public void GetInfo( WDOleDbConnection Connection, int AID )
		{
			DataTable table = Connection.GetData(GameGatherIntf.SportItemConfig.TableName, 
				StructureFields(), new string[]{ GameGatherIntf.SportItemConfig.ID.FieldName }, 
				new object[]{ AID }, GameGatherIntf.SportItemConfig.Order.FieldName );

			if( table.Rows.Count <= 0 ) return;
			
			AssignFrom( table.Rows[0] );
		}
    
		/// <summary>
		/// SportVenueConfigID and Order are paired positionally with ASportVenueConfigID and
		/// AOrder. If several rows share the pair, only the first is copied.
		/// </summary>
		public void GetInfo( WSConnection Connection, int ASportVenueConfigID, int AOrder )
		{
			DataTable table = Connection.GetData(GameGatherIntf.SportItemConfig.TableName, 
				StructureFields(), new string[]{ GameGatherIntf.SportItemConfig.SportVenueConfigID.FieldName, GameGatherIntf.SportItemConfig.Order.FieldName }, 
				new object[] { ASportVenueConfigID, AOrder }, GameGatherIntf.SportItemConfig.Order.FieldName );

			if( table.Rows.Count <= 0 ) return;
			
			AssignFrom( table.Rows[0] );
		}
        
		/// <summary>
		/// OleDbConnection variant of the venue-and-order lookup.
		/// </summary>
		public void GetInfo( OleDbConnection Connection, int ASportVenueConfigID, int AOrder )
		{
			DataTable table = DatabaseUtils.GetData(Connection, GameGatherIntf.SportItemConfig.TableName, 
				StructureFields(), new string[]{ GameGatherIntf.SportItemConfig.SportVenueConfigID.FieldName, GameGatherIntf.SportItemConfig.Order.FieldName }, 
				new object[] { ASportVenueConfigID, AOrder }, GameGatherIntf.SportItemConfig.Order.FieldName );

			if( table.Rows.Count <= 0 ) return;
			
			AssignFrom( table.Rows[0] );
		}

		/// <summary>
		/// WDOleDbConnection variant of the venue-and-order lookup, with the same filter arrays and
		/// first-row rule.
		/// </summary>
		public void GetInfo( WDOleDbConnection Connection, int ASportVenueConfigID, int AOrder )
		{
			DataTable table = Connection.GetData(GameGatherIntf.SportItemConfig.TableName, 
				StructureFields(), new string[]{ GameGatherIntf.SportItemConfig.SportVenueConfigID.FieldName, GameGatherIntf.SportItemConfig.Order.FieldName }, 
				new object[] { ASportVenueConfigID, AOrder }, GameGatherIntf.SportItemConfig.Order.FieldName );

			if( table.Rows.Count <= 0 ) return;
			
			AssignFrom( table.Rows[0] );
		}
    }
	#endregion
}
