/*
 * Loads one OrgRegOrg row by ID into a small value struct holding ID, OrgID and RelationOrgID.
 * There is one constructor per connection type. Each sets the fields to AID, 0 and 0, then calls
 * the matching GetData overload. That overload asks for the StructureFields columns where ID
 * equals AID, ordered by ID, and copies the first row, if there is one, through AssignFrom. When
 * nothing matches, the struct keeps ID equal to AID, and OrgID and RelationOrgID stay at 0.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Province.CYSAVEX.Security.Database
{
  public struct OrgRegOrgInfo
  {
    #region 私有方法
    /// <summary>
    /// All three GetData overloads use this column list. AssignFrom reads the same three names, so
    /// dropping a name here makes the DataRow indexer throw in AssignFrom.
    /// </summary>
    private string[] StructureFields()
    {
      return new string[]{
                              CYSAVEXSecurityIntf.OrgRegOrg.ID.FieldName
                            , CYSAVEXSecurityIntf.OrgRegOrg.RelationOrgID.FieldName
                            , CYSAVEXSecurityIntf.OrgRegOrg.OrgID.FieldName
                            };
    }

    #endregion

    #region 构造
    public OrgRegOrgInfo(Synelix.Database.WSConnection Connection, int AID)
    {
      // A struct constructor must assign every field before it calls an instance method such as
      // GetData, so these assignments have to come first.
      ID = AID;
      OrgID = 0;
      RelationOrgID = 0;

      this.GetData(Connection, AID);
    }

    public OrgRegOrgInfo(Synelix.Database.WDOleDbConnection Connection, int AID)
    {
      ID = AID;
      OrgID = 0;
      RelationOrgID = 0;

      this.GetData(Connection, AID);
    }

    public OrgRegOrgInfo(OleDbConnection Connection, int AID)
    {
      ID = AID;
      OrgID = 0;
      RelationOrgID = 0;

      this.GetData(Connection, AID);
    }

    private void GetData(Synelix.Database.WSConnection Connection, int AID)
    {
      DataTable dtData = Connection.GetData(CYSAVEXSecurityIntf.OrgRegOrg.TableName
                                           , this.StructureFields()
                                           , new string[] { CYSAVEXSecurityIntf.OrgRegOrg.ID.FieldName }
                                           , new object[] { AID }
                                           , CYSAVEXSecurityIntf.OrgRegOrg.ID.FieldName
                                           );
      // With zero rows, the constructor defaults stay in place. With several rows, only the first
      // in ID order is used.
      if (dtData.Rows.Count>0)
        this.AssignFrom(dtData.Rows[0]);
    }

    private void GetData(Synelix.Database.WDOleDbConnection Connection, int AID)
    {
      DataTable dtData = Connection.GetData(CYSAVEXSecurityIntf.OrgRegOrg.TableName
                                           , this.StructureFields()
                                           , new string[] { CYSAVEXSecurityIntf.OrgRegOrg.ID.FieldName }
                                           , new object[] { AID }
                                           , CYSAVEXSecurityIntf.OrgRegOrg.ID.FieldName
                                           );
      if (dtData.Rows.Count>0)
        this.AssignFrom(dtData.Rows[0]);
    }

    /// <summary>
    /// Performs the same lookup as the other overloads, but goes through DatabaseUtils because a
    /// plain OleDbConnection is passed in.
    /// </summary>
    private void GetData(OleDbConnection Connection, int AID)
    {
      DataTable dtData = Synelix.Database.DatabaseUtils.GetData(Connection
                                                          , CYSAVEXSecurityIntf.OrgRegOrg.TableName
                                                          , this.StructureFields()
                                                          , new string[] { CYSAVEXSecurityIntf.OrgRegOrg.ID.FieldName }
                                                          , new object[] { AID }
                                                          , CYSAVEXSecurityIntf.OrgRegOrg.ID.FieldName
                                          
                                                         );
      if (dtData.Rows.Count>0)
        this.AssignFrom(dtData.Rows[0]);
    }

    private void AssignFrom(DataRow Row)
    {
      // Each value is turned into a string and then converted with Convert.ToInt32. A DBNull
      // becomes an empty string, which throws FormatException instead of giving 0.
      this.ID = Convert.ToInt32(Row[CYSAVEXSecurityIntf.OrgRegOrg.ID.FieldName].ToString());
      this.RelationOrgID = Convert.ToInt32(Row[CYSAVEXSecurityIntf.OrgRegOrg.RelationOrgID.FieldName].ToString());
      this.OrgID = Convert.ToInt32(Row[CYSAVEXSecurityIntf.OrgRegOrg.OrgID.FieldName].ToString());
    }

    #endregion

    public int ID;
    public int OrgID;
    public int RelationOrgID;


  }
}
