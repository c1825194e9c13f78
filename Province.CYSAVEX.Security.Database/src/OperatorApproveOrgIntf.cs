/*
 * Describes the T_OperatorApproveOrg table, which links operators to approve-org records, and
 * builds the SQL text that reads it. DoCreate registers each column as a FieldParam and sets the
 * table name, grant code and insert/delete event names. Every query builder reads FieldName from
 * those FieldParams, so the builders only work once DoCreate has filled the fields. The queries
 * join this table to the operator, approve-org and org tables to add codes and names. The two-int
 * Insert hands both IDs to the inherited insert.
 */
using System;
using System.Data.OleDb;

using Synelix.Database;

namespace Province.CYSAVEX.Security.Database
{
  public class OperatorApproveOrgIntf : TableIntf, IOperatorApproveOrg
  {
    private FieldParam FOperatorID;
    public FieldParam OperatorID
    {
      get { return FOperatorID; }
    }

    /// <summary>
    /// The code, name and grant-org fields only appear in the query builders, as aliases over
    /// columns taken from joined tables.
    /// </summary>
    private FieldParam FOperatorCode;
    public FieldParam OperatorCode
    {
      get { return FOperatorCode; }
    }

    private FieldParam FOperatorName;
    public FieldParam OperatorName
    {
      get { return FOperatorName;}
    }

    private FieldParam FRelationOrgID;
    public FieldParam RelationOrgID
    {
      get { return FRelationOrgID;}
    }

    private FieldParam FGrantOrgID;
    public FieldParam GrantOrgID
    {
      get { return FGrantOrgID; }
    }

    private FieldParam FGrantOrgCode;
    public FieldParam GrantOrgCode
    {
      get { return FGrantOrgCode;}
    }

    private FieldParam FGrantOrgName;
    public FieldParam GrantOrgName
    {
      get { return FGrantOrgName;}
    }


    protected override void DoCreate()
    {
      // Runs the base setup first. The ID field used in every query is not added here, so it comes
      // from the base class.
      base.DoCreate();
      this.FOperatorID = FieldParams.Add("F_OperatorID", typeof(Int32));
      this.FOperatorCode = this.FieldParams.Add("F_OperatorCode", typeof(string), 0, "操作员代码", 10);
      this.FOperatorName = this.FieldParams.Add("F_OperatorName", typeof(string), 0, "操作员姓名", 20);
      this.FRelationOrgID = FieldParams.Add("F_RelationOrgID", typeof(Int32));
      this.FGrantOrgID = FieldParams.Add("F_GrantOrgID", typeof(Int32));
      this.FGrantOrgCode = this.FieldParams.Add("F_GrantOrgCode", typeof(string), 0, "机构代码", 10);
      this.FGrantOrgName = this.FieldParams.Add("F_GrantOrgName", typeof(string), 0, "机构名称", 20);

      // The grant code and the insert and delete event names are only handed to the base through
      // TableProps; nothing in this class reads them again.
      TableProps.TableName =  "T_OperatorApproveOrg";
      TableProps.DisplayName =  "审批机构权限";
      TableProps.GrantCode = CYSAVEXSecurityIntf.GrantCode.OperatorApproveOrg;
      TableProps.InsertEvent = "OperatorApproveOrg_Insert";
      TableProps.DeleteEvent = "OperatorApproveOrg_Delete";
    }

    /// <summary>
    /// Lists every grant with its operator's code and name and the granted org. The granted org is
    /// reached through the approve-org row's OrgID and then the org table. All joins are comma
    /// joins with where conditions, so a grant whose operator, approve-org or org row is missing
    /// drops out. Rows are ordered by operator code, then by org code.
    /// </summary>
    public string GetCommandText()
    {
      return " select a." + ID.FieldName +
              "\n      , a." + OperatorID.FieldName +
              "\n      , a." + RelationOrgID.FieldName +
              "\n      , b." + SecurityIntf.Operator.Code.FieldName + " as " + OperatorCode.FieldName +
              "\n      , b." + SecurityIntf.Operator.Name.FieldName + " as " + OperatorName.FieldName +
              "\n      , c." + Registration.Database.RegistrationIntf.ApproveOrg.OrgID.FieldName + " as " + GrantOrgID.FieldName +
              "\n      , d." + SecurityIntf.Org.Code.FieldName + " as " + GrantOrgCode.FieldName +
              "\n      , d." + SecurityIntf.Org.Name.FieldName + " as " + GrantOrgName.FieldName +
              "\n from " + TableName + 
              " a \n    , " + SecurityIntf.Operator.TableName + " b" +
              " \n    , " + Registration.Database.RegistrationIntf.ApproveOrg.TableName + " c" +
              " \n    , " + SecurityIntf.Org.TableName + " d" +
              " \n where a." + OperatorID.FieldName + " = b." + SecurityIntf.Operator.ID.FieldName +
              "\n   and a." + RelationOrgID.FieldName + " = c." + Registration.Database.RegistrationIntf.ApproveOrg.ID.FieldName +
              "\n   and c." + Registration.Database.RegistrationIntf.ApproveOrg.OrgID.FieldName + " = d." + SecurityIntf.Org.ID.FieldName +
              "\n order by b." + SecurityIntf.Operator.Code.FieldName +
              "\n        , d." + SecurityIntf.Org.Code.FieldName;
    }

    /// <summary>
    /// Builds the same grant listing for a single operator, without the operator columns.
    /// AOperatorID is written into the text as a literal, so passing 7 produces "and a.F_OperatorID
    /// = 7". Results are ordered by org code.
    /// </summary>
    public string GetCommandText_ByGrant(int AOperatorID)
    {
      return " select a." + ID.FieldName + 
              "\n      , a." + RelationOrgID.FieldName +
              "\n      , b." + Registration.Database.RegistrationIntf.ApproveOrg.OrgID.FieldName + " as " + GrantOrgID.FieldName +
              "\n      , c." + SecurityIntf.Org.Code.FieldName + " as " + GrantOrgCode.FieldName +
              "\n      , c." + SecurityIntf.Org.Name.FieldName + " as " + GrantOrgName.FieldName +
              "\n from " + TableName + 
              " a \n    , " + Registration.Database.RegistrationIntf.ApproveOrg.TableName + " b" +
              " \n    , " + SecurityIntf.Org.TableName + " c" +
              " \n where a." + RelationOrgID.FieldName + " = b." + Registration.Database.RegistrationIntf.ApproveOrg.ID.FieldName +
              "\n   and b." + Registration.Database.RegistrationIntf.ApproveOrg.OrgID.FieldName + " = c." + SecurityIntf.Org.ID.FieldName + 
              "\n   and a." + OperatorID.FieldName + " = " + AOperatorID +
              "\n order by c." + SecurityIntf.Org.Code.FieldName;
    }

    /// <summary>
    /// Lists the approve-orgs that this operator may be granted but does not hold yet. Operator row
    /// c must have ID AOperatorID, and its OrgID picks the OrgApproveOrg rows d whose RelationOrgID
    /// points at approve-org a. The not-exists clause then removes any a already linked to this
    /// operator in this table. An unknown operator ID matches no c row, so the result is empty.
    /// Duplicate d rows repeat a result. The columns keep their source names, not the GrantOrg
    /// aliases.
    /// </summary>
    public string GetCommandText_ByUnGrant(int AOperatorID)
    {
      return " select a." + Registration.Database.RegistrationIntf.ApproveOrg.ID.FieldName + 
              "\n      , a." + Registration.Database.RegistrationIntf.ApproveOrg.OrgID.FieldName +
              "\n      , b." + SecurityIntf.Org.Code.FieldName + 
              "\n      , b." + SecurityIntf.Org.Name.FieldName +
              "\n from " + Registration.Database.RegistrationIntf.ApproveOrg.TableName + 
              " a \n    , " + SecurityIntf.Org.TableName +
              " b \n    , " + SecurityIntf.Operator.TableName +
              " c \n    , " + CYSAVEXSecurityIntf.OrgApproveOrg.TableName +
              " d " + 
              "\n where a." + Registration.Database.RegistrationIntf.ApproveOrg.OrgID.FieldName + " = b." + SecurityIntf.Org.ID.FieldName +
              "\n   and c." + SecurityIntf.Operator.ID.FieldName + " = " + AOperatorID +
              "\n   and c." + SecurityIntf.Operator.OrgID.FieldName + " = d." + CYSAVEXSecurityIntf.OrgApproveOrg.OrgID.FieldName +
              "\n   and d." + CYSAVEXSecurityIntf.OrgApproveOrg.RelationOrgID.FieldName + " = a." + Registration.Database.RegistrationIntf.ApproveOrg.ID.FieldName +
              "\n   and not exists ( \n" + 
              "                    select x." + ID.FieldName + 
              "\n                    from " + TableName + 
              " x \n                    where x." + RelationOrgID.FieldName + " = a." + Registration.Database.RegistrationIntf.ApproveOrg.ID.FieldName +
              "\n                      and x." + OperatorID.FieldName + " = " + AOperatorID +
              "\n                  ) \n" + 
              " order by b." + SecurityIntf.Org.Code.FieldName;
    }

    /// <summary>
    /// Works like GetCommandText_ByGrant but narrows the result to one org. The filter is on the
    /// approve-org's OrgID, not on RelationOrgID, so AOrgID must be an org ID.
    /// </summary>
    public string GetCommandText_ByOperatorID_ByOrgID(int AOperatorID, int AOrgID)
    {
      return " select a." + ID.FieldName +
              "\n      , a." + RelationOrgID.FieldName +
              "\n      , b." + Registration.Database.RegistrationIntf.ApproveOrg.OrgID.FieldName + " as " + GrantOrgID.FieldName +
              "\n      , c." + SecurityIntf.Org.Code.FieldName + " as " + GrantOrgCode.FieldName +
              "\n      , c." + SecurityIntf.Org.Name.FieldName + " as " + GrantOrgName.FieldName +
              "\n from " + TableName +
              " a \n    , " + Registration.Database.RegistrationIntf.ApproveOrg.TableName +
              " b \n    , " + SecurityIntf.Org.TableName +
              " c " +
              "\n where a." + RelationOrgID.FieldName + " = b." + Registration.Database.RegistrationIntf.ApproveOrg.ID.FieldName +
              "\n   and b." + Registration.Database.RegistrationIntf.ApproveOrg.OrgID.FieldName + " = c." + SecurityIntf.Org.ID.FieldName +
              "\n   and a." + OperatorID.FieldName + " = " + AOperatorID +
              "\n   and b." + Registration.Database.RegistrationIntf.ApproveOrg.OrgID.FieldName + " = " + AOrgID +
              "\n order by c." + SecurityIntf.Org.Code.FieldName;
    }

    /// <summary>
    /// Passes the two IDs to the inherited insert as an object array, with the operator ID first
    /// and the relation-org ID second.
    /// </summary>
    public int Insert(WSConnection Connection, int AOperatorID, int ARelationOrgID)
    {
      return base.Insert(Connection, new object[] { AOperatorID, ARelationOrgID });
    }
  }
}
