/*
 * Builds SQL text and inserts rows for T_OperatorRegOrg, the table that grants an operator access
 * to registered organisations. DoCreate defines the field parameters and table properties. Every
 * query builder reads their FieldName values, so DoCreate must have run before any GetCommandText
 * method is called. Three of the queries join the grant row's RelationOrgID to a
 * registered-organisation row, and that row's OrgID to the organisation table for code and name.
 * The builders only return strings; the caller runs them and reads columns by the alias names,
 * while Insert writes the two stored IDs through the base class.
 */
using System; 
using Synelix.Database;

namespace Province.CYSAVEX.Security.Database
{
	/// <summary>
    /// 注册机构权限
    /// </summary>
    public class OperatorRegOrgIntf : TableIntf, IOperatorRegOrg
    {
        /// <summary>
        /// Backing fields for the properties below. They stay null until DoCreate assigns them, so
        /// reading a property's FieldName before then throws.
        /// </summary>
        private FieldParam FOperatorID;
        private FieldParam FOperatorCode;
        private FieldParam FOperatorName;
        private FieldParam FRelationOrgID;
        private FieldParam FGrantOrgID;
        private FieldParam FGrantOrgCode;
        private FieldParam FGrantOrgName;
        
        /// <summary>
        /// Read-only access to the field parameters. The query builders use these FieldName values
        /// both as real column names of this table and as output aliases.
        /// </summary>
        public FieldParam OperatorID
        {
	        get {  return FOperatorID;  }
        }
        
        public FieldParam OperatorCode
        {
	        get {  return FOperatorCode;  }
        }
        
        public FieldParam OperatorName
        {
	        get {  return FOperatorName;  }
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
        /// Insert passes its values by position to the fields that OperatorRegOrg_Insert names
        /// (OperatorID, RelationOrgID), not in the order of these Add calls.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            // OperatorID and RelationOrgID are the keys every query filters or joins on:
            // OperatorID against the operator table's ID, and RelationOrgID against a
            // registered-organisation row's ID, not an organisation ID.
            FOperatorID = FieldParams.Add( "F_OperatorID", typeof( System.Int32 ) );
            // The code and name fields are not stored columns; they are aliases filled only by the
            // joins in the GetCommandText methods.
            FOperatorCode = FieldParams.Add( "F_OperatorCode", typeof( System.String ), 0, "操作员代码", 10 );
            FOperatorName = FieldParams.Add( "F_OperatorName", typeof( System.String ), 0, "操作员姓名", 20 );
            FRelationOrgID = FieldParams.Add( "F_RelationOrgID", typeof( System.Int32 ) );
            // GrantOrgID, like the code and name fields, is only ever produced in the queries
            // below, as an alias of the registered organisation's OrgID.
            FGrantOrgID = FieldParams.Add( "F_GrantOrgID", typeof( System.Int32 ) );
            FGrantOrgCode = FieldParams.Add( "F_GrantOrgCode", typeof( System.String ), 0, "机构代码", 10 );
            FGrantOrgName = FieldParams.Add( "F_GrantOrgName", typeof( System.String ), 0, "机构名称", 20 );
            TableProps.TableName = "T_OperatorRegOrg";
            TableProps.DisplayName = "注册机构权限";
            TableProps.GrantCode = CYSAVEXSecurityIntf.GrantCode.OperatorRegOrg;
            TableProps.InsertEvent = "OperatorRegOrg_Insert";
            TableProps.DeleteEvent = "OperatorRegOrg_Delete";
        }

		/// <summary>
		/// Inner joins across operator, registered organisation and organisation, so a grant row
		/// whose operator or organisation is missing drops out of the list.
		/// </summary>
		public string GetCommandText()
        {
			// Example: a grant row has OperatorID 5 and RelationOrgID 3, and registered
			// organisation 3 has OrgID 12. That row comes back with operator 5's code and name,
			// GrantOrgID 12, and organisation 12's code and name as GrantOrgCode and GrantOrgName.
			// Sorting by operator code, then organisation code, keeps each operator's grants
			// together.
			string cmd =
                 " select a." + ID.FieldName
               + "\n      , a." + OperatorID.FieldName
               + "\n      , a." + RelationOrgID.FieldName
               + "\n      , b." + Synelix.Database.SecurityIntf.Operator.Code.FieldName        + " as " + OperatorCode.FieldName
               + "\n      , b." + Synelix.Database.SecurityIntf.Operator.Name.FieldName        + " as " + OperatorName.FieldName
               + "\n      , c." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.OrgID.FieldName      + " as " + GrantOrgID.FieldName
               + "\n      , d." + Synelix.Database.SecurityIntf.Org.Code.FieldName             + " as " + GrantOrgCode.FieldName
               + "\n      , d." + Synelix.Database.SecurityIntf.Org.Name.FieldName             + " as " + GrantOrgName.FieldName
               + "\n from " + TableName + " a "
               + "\n    , " + Synelix.Database.SecurityIntf.Operator.TableName + " b "
               + "\n    , " + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.TableName + " c "
               + "\n    , " + Synelix.Database.SecurityIntf.Org.TableName + " d "
               + "\n where a." + OperatorID.FieldName        + " = b." + Synelix.Database.SecurityIntf.Operator.ID.FieldName
               + "\n   and a." + RelationOrgID.FieldName           + " = c." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.ID.FieldName
               + "\n   and c." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.OrgID.FieldName         + " = d." + Synelix.Database.SecurityIntf.Org.ID.FieldName
			   + "\n order by b." + Synelix.Database.SecurityIntf.Operator.Code.FieldName
			   + "\n        , d." + Synelix.Database.SecurityIntf.Org.Code.FieldName
				;
			// Only the text is returned and nothing is executed; the caller reads columns by the
			// alias names above.
			return cmd;
        }

		/// <summary>
		/// AOperatorID is concatenated into the SQL as text; being an int, it can only add digits
		/// and a sign.
		/// </summary>
		public string GetCommandText_ByGrant( int AOperatorID )
        {
			// No operator table is joined, so the result has no operator code, name or OperatorID
			// column. With AOperatorID 5 the filter requires the operator column to equal 5, so
			// only that operator's grants remain, sorted by organisation code. An unknown ID gives
			// an empty result rather than an error.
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
               + "\n   and a." + OperatorID.FieldName                             + " = " + AOperatorID
			   + "\n order by c." + Synelix.Database.SecurityIntf.Org.Code.FieldName
				;
			return cmd;
        }

		/// <summary>
		/// Lists registered organisations the operator's own organisation may handle (through the
		/// org-level grant table) that the operator does not hold yet.
		/// </summary>
		public string GetCommandText_ByUnGrant( int AOperatorID )
        {
			// The path runs from operator c (ID = AOperatorID) to its OrgID, then to the org grant
			// rows d for that organisation, then to registered organisations a and their
			// organisations b. Example: operator 5 belongs to organisation 2, which holds
			// registered organisations 3 and 4; if operator 5 already holds 3, only 4 is returned.
			// The select list has no aliases, so columns carry the registered-organisation and
			// organisation column names, unlike the other queries here.
			string cmd =
                 " select a." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.ID.FieldName
               + "\n      , a." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.OrgID.FieldName
               + "\n      , b." + Synelix.Database.SecurityIntf.Org.Code.FieldName
               + "\n      , b." + Synelix.Database.SecurityIntf.Org.Name.FieldName
               + "\n from " + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.TableName + " a "
               + "\n    , " + Synelix.Database.SecurityIntf.Org.TableName + " b "
               + "\n    , " + Synelix.Database.SecurityIntf.Operator.TableName + " c "
               + "\n    , " + CYSAVEXSecurityIntf.OrgRegOrg.TableName + " d "
               + "\n where a." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.OrgID.FieldName         + " = b." + Synelix.Database.SecurityIntf.Org.ID.FieldName
               + "\n   and c." + Synelix.Database.SecurityIntf.Operator.ID.FieldName            + " = " + AOperatorID
               + "\n   and c." + Synelix.Database.SecurityIntf.Operator.OrgID.FieldName         + " = d." + CYSAVEXSecurityIntf.OrgRegOrg.OrgID.FieldName
               + "\n   and d." + CYSAVEXSecurityIntf.OrgRegOrg.RelationOrgID.FieldName + " = a." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.ID.FieldName
               + "\n   and not exists ( "
               + "\n                    select x." + ID.FieldName
               + "\n                    from " + TableName + " x "
               + "\n                    where x." + RelationOrgID.FieldName + " = a."  + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.ID.FieldName
               + "\n                      and x." + OperatorID.FieldName      + " = " + AOperatorID
               + "\n                  ) "
			   + "\n order by b." + Synelix.Database.SecurityIntf.Org.Code.FieldName
				;
			// If the operator does not exist, or its organisation holds no org-level grants, the
			// joins leave nothing and the result is empty.
			return cmd;
        }

		/// <summary>
		/// Same shape as GetCommandText_ByGrant plus a filter on the underlying organisation ID, so
		/// an empty result means the operator lacks that grant.
		/// </summary>
		public string GetCommandText_ByOperatorID_ByOrgID( int AOperatorID, int AOrgID )
        {
			// AOrgID is compared with the registered organisation's OrgID, which is an
			// organisation ID, not with RelationOrgID. Example: operator 5 holds RelationOrgID 3,
			// whose OrgID is 12; AOrgID 12 returns that row, while AOrgID 3 returns none.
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
               + "\n   and a." + OperatorID.FieldName                             + " = " + AOperatorID
			   + "\n   and b." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegOrg.OrgID.FieldName           + " = " + AOrgID
			   + "\n order by c." + Synelix.Database.SecurityIntf.Org.Code.FieldName
				;
			// Both integers enter the text as digits, so the string is complete and needs no
			// parameters bound before it is run.
			return cmd;
        }

        /// <summary>
        /// Values are positional: operator first, registered organisation second, matching the
        /// field list of OperatorRegOrg_Insert. No duplicate check happens here.
        /// </summary>
        public int Insert( WSConnection Connection, int AOperatorID, int ARelationOrgID)
        {
            // The array order, not the argument names, decides which column gets which value.
            // Swapping AOperatorID and ARelationOrgID would store a grant for the wrong operator
            // with no error raised here. The returned int is whatever base.Insert returns.
            return base.Insert( Connection, new object[] { AOperatorID, ARelationOrgID } );
        }

    } // OperatorRegOrgIntf
} // namespace Province.CYSAVEX.Security.Database
