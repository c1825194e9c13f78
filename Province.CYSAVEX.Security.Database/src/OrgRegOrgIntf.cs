/*
 * Builds SQL text and inserts rows for T_OrgRegOrg, which grants an organisation access to
 * registered organisations; it mirrors the operator-level grant class, with an organisation as the
 * holder. DoCreate defines the fields and table properties that every query builder reads, so it
 * must run before any of them. The list queries join the grant row's RelationOrgID to a
 * registered-organisation row, and that row's OrgID to the organisation table for code and name.
 * GetCommandText_UnGrant offers candidates, limited to a parent organisation's grants when a
 * parent is given, and Insert writes the chosen pair. The builders only return strings for the
 * caller to execute.
 */
using System; 
using Synelix.Database;


namespace Province.CYSAVEX.Security.Database
{
	/// <summary>
    /// 注册机构权限
    /// </summary>
    public class OrgRegOrgIntf : TableIntf, IOrgRegOrg
    {
        /// <summary>
        /// Backing fields, null until DoCreate assigns them. OrgID is the holding organisation, and
        /// RelationOrgID is a registered-organisation row ID.
        /// </summary>
        private FieldParam FOrgID;
        private FieldParam FOrgCode;
        private FieldParam FOrgName;
        private FieldParam FRelationOrgID;
        private FieldParam FGrantOrgID;
        private FieldParam FGrantOrgCode;
        private FieldParam FGrantOrgName;
        
        /// <summary>
        /// Read-only field parameters whose FieldName values the queries use as column names and
        /// output aliases.
        /// </summary>
        public FieldParam OrgID
        {
	        get {  return FOrgID;  }
        }
        
        public FieldParam OrgCode
        {
	        get {  return FOrgCode;  }
        }
        
        public FieldParam OrgName
        {
	        get {  return FOrgName;  }
        }
        
        public FieldParam RelationOrgID
        {
	        get {  return FRelationOrgID;  }
        }
        
        public FieldParam GrantOrgID
        {
	        get {  return FGrantOrgID;  }
        }
        
        public FieldParam GrantOrgCode
        {
	        get {  return FGrantOrgCode;  }
        }
        
        public FieldParam GrantOrgName
        {
	        get {  return FGrantOrgName;  }
        }
    

        /// <summary>
        /// Insert passes its values by position to the fields that OrgRegOrg_Insert names (OrgID,
        /// RelationOrgID), not in the order of these Add calls.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            // OrgID and RelationOrgID are the two columns Insert writes. OrgID joins to the
            // organisation table's ID, and RelationOrgID to a registered-organisation row's ID.
            FOrgID = FieldParams.Add( "F_OrgID", typeof( System.Int32 ) );
            // OrgCode, OrgName and the three Grant fields appear in the queries only as aliases,
            // for the holding organisation and the granted one.
            FOrgCode = FieldParams.Add( "F_OrgCode", typeof( System.String ), 0, "操作员代码", 10 );
            FOrgName = FieldParams.Add( "F_OrgName", typeof( System.String ), 0, "操作员姓名", 20 );
            FRelationOrgID = FieldParams.Add( "F_RelationOrgID", typeof( System.Int32 ) );
            FGrantOrgID = FieldParams.Add( "F_GrantOrgID", typeof( System.Int32 ) );
            FGrantOrgCode = FieldParams.Add( "F_GrantOrgCode", typeof( System.String ), 0, "机构代码", 10 );
            FGrantOrgName = FieldParams.Add( "F_GrantOrgName", typeof( System.String ), 0, "机构名称", 20 );
            // The queries alias this table as a, b or x; the parent-limit branch of
            // GetCommandText_UnGrant joins it to itself.
            TableProps.TableName = "T_OrgRegOrg";
            TableProps.DisplayName = "注册机构权限";
            TableProps.GrantCode = CYSAVEXSecurityIntf.GrantCode.OrgRegOrg;
            TableProps.InsertEvent = "OrgRegOrg_Insert";
            TableProps.DeleteEvent = "OrgRegOrg_Delete";
        }

		/// <summary>
		/// Table b and table d are both the organisation table, aliased twice: b is the holder and
		/// d is the granted one.
		/// </summary>
		public string GetCommandText()
        {
			// Example: a grant row has OrgID 2 and RelationOrgID 3, and registered organisation 3
			// has OrgID 12. It returns organisation 2's code and name as OrgCode and OrgName, and
			// organisation 12's as GrantOrgCode and GrantOrgName. Inner joins drop rows whose
			// organisation or registered organisation is missing, and sorting by holder code
			// groups each organisation's grants.
			string cmd =
                 " select a." + ID.FieldName
               + "\n      , a." + OrgID.FieldName
               + "\n      , a." + RelationOrgID.FieldName
               + "\n      , b." + Synelix.Database.SecurityIntf.Org.Code.FieldName        + " as " + OrgCode.FieldName
               + "\n      , b." + Synelix.Database.SecurityIntf.Org.Name.FieldName        + " as " + OrgName.FieldName
               + "\n      , c." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.OrgID.FieldName      + " as " + GrantOrgID.FieldName
               + "\n      , d." + Synelix.Database.SecurityIntf.Org.Code.FieldName             + " as " + GrantOrgCode.FieldName
               + "\n      , d." + Synelix.Database.SecurityIntf.Org.Name.FieldName             + " as " + GrantOrgName.FieldName
               + "\n from " + TableName + " a "
               + "\n    , " + Synelix.Database.SecurityIntf.Org.TableName + " b "
               + "\n    , " + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.TableName + " c "
               + "\n    , " + Synelix.Database.SecurityIntf.Org.TableName + " d "
               + "\n where a." + OrgID.FieldName        + " = b." + Synelix.Database.SecurityIntf.Org.ID.FieldName
               + "\n   and a." + RelationOrgID.FieldName           + " = c." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.ID.FieldName
               + "\n   and c." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.OrgID.FieldName         + " = d." + Synelix.Database.SecurityIntf.Org.ID.FieldName
			   + "\n order by b." + Synelix.Database.SecurityIntf.Org.Code.FieldName
			   + "\n        , d." + Synelix.Database.SecurityIntf.Org.Code.FieldName
				;
			return cmd;
        }

		/// <summary>
		/// Lists the registered organisations held by AOrgID with their underlying organisation's
		/// ID, code and name, sorted by code; the holder's own code and name are not selected.
		/// Example: AOrgID 2 holding registered organisation 3, whose OrgID is 12, gives one row
		/// with RelationOrgID 3 and GrantOrgID 12. An organisation with no grants gives an empty
		/// result.
		/// </summary>
		public string GetCommandText_ByGrant( int AOrgID )
        {
			string cmd =
                 " select a." + ID.FieldName
               + "\n      , a." + RelationOrgID.FieldName
               + "\n      , b." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.OrgID.FieldName         + " as " + GrantOrgID.FieldName
               + "\n      , c." + Synelix.Database.SecurityIntf.Org.Code.FieldName              + " as " + GrantOrgCode.FieldName
               + "\n      , c." + Synelix.Database.SecurityIntf.Org.Name.FieldName              + " as " + GrantOrgName.FieldName
               + "\n from " + TableName + " a "
               + "\n    , " + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.TableName + " b "
               + "\n    , " + Synelix.Database.SecurityIntf.Org.TableName + " c "
               + "\n where a." + RelationOrgID.FieldName                      + " = b." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.ID.FieldName
               + "\n   and b." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.OrgID.FieldName           + " = c." + Synelix.Database.SecurityIntf.Org.ID.FieldName
               + "\n   and a." + OrgID.FieldName                             + " = " + AOrgID
			   + "\n order by c." + Synelix.Database.SecurityIntf.Org.Code.FieldName
				;
			return cmd;
        }

		/// <summary>
		/// AParentOrgID 0 means there is no parent limit: every registered organisation the org
		/// does not yet hold is offered.
		/// </summary>
		public string GetCommandText_UnGrant( int AOrgID, int AParentOrgID )
        {
			// Any nonzero AParentOrgID, negative values included, takes the child branch. A parent
			// that holds no grants then yields no candidates at all.
			if( AParentOrgID == 0 )
			{
				// Top-level branch: candidates come from all registered organisations.
				string cmd =
					" select a." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.ID.FieldName
                  + "\n      , a." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.OrgID.FieldName
                  + "\n      , b." + Synelix.Database.SecurityIntf.Org.Code.FieldName
				  + "\n      , b." + Synelix.Database.SecurityIntf.Org.Name.FieldName
                  + "\n from     " + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.TableName + " a "
                  + "\n        , " + Synelix.Database.SecurityIntf.Org.TableName + " b "
                  + "\n where  a." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.OrgID.FieldName           + " = b." + Synelix.Database.SecurityIntf.Org.ID.FieldName
                  + "\n   and not exists ( "
                  + "\n                    select x." + ID.FieldName
                  + "\n                    from " + TableName + " x "
                  + "\n                    where x." + RelationOrgID.FieldName + " = a."  + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.ID.FieldName
                  + "\n                      and x." + OrgID.FieldName      + " = " + AOrgID
                  + "\n                  ) "
				  + "\n order by b." + Synelix.Database.SecurityIntf.Org.Code.FieldName
					;
				// Both branches return the same four unaliased columns: registered-organisation ID
				// and OrgID, then organisation code and name. Callers can therefore read either
				// result the same way.
				return cmd;
			}
			else
			{
				// Child branch: candidates are limited to what the parent org already holds in
				// this same table, so a child can never be offered beyond its parent.
				string cmd =
					" select a." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.ID.FieldName
                  + "\n      , a." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.OrgID.FieldName
                  + "\n      , a1." + Synelix.Database.SecurityIntf.Org.Code.FieldName
				  + "\n      , a1." + Synelix.Database.SecurityIntf.Org.Name.FieldName
                  + "\n from     " + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.TableName + " a "
                  + "\n        , " + Synelix.Database.SecurityIntf.Org.TableName + " a1 "
                  + "\n        , " + TableName + " b "
                  + "\n where  a." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.OrgID.FieldName           + " = a1." + Synelix.Database.SecurityIntf.Org.ID.FieldName
                  + "\n   and b." + RelationOrgID.FieldName    + " = a." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.ID.FieldName
                  + "\n   and b." + OrgID.FieldName      + " = " + AParentOrgID
                  + "\n   and not exists ( "
                  + "\n                    select x." + ID.FieldName
                  + "\n                    from " + TableName + " x "
                  + "\n                    where x." + RelationOrgID.FieldName + " = a."  + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.ID.FieldName
                  + "\n                      and x." + OrgID.FieldName      + " = " + AOrgID
                  + "\n                  ) "
				  + "\n order by a1." + Synelix.Database.SecurityIntf.Org.Code.FieldName
					;
				// Example: parent 2 holds registered organisations 3 and 4, and child AOrgID 8
				// already holds 3, so only 4 is returned. The not-exists subquery is the same as
				// in the top-level branch.
				return cmd;
			}
        }

        /// <summary>
        /// Insert performs no duplicate or parent-limit check; those rules are enforced only by the
        /// candidate queries above.
        /// </summary>
        public int Insert( WSConnection Connection, int AOrgID, int ARelationOrgID)
        {
            // ARelationOrgID must be a registered-organisation row ID, which is the first column
            // the candidate queries return, not the organisation ID they return second. The
            // returned int is whatever base.Insert gives back.
            return base.Insert( Connection, new object[] { AOrgID, ARelationOrgID } );
        }

    } // OrgRegOrgIntf
} // namespace Province.CYSAVEX.Security.Database
