/*
 * Declares an Insert that takes a connection, an org ID and a relation-org ID, and returns an int.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Security.Database
{
  public interface IOrgApproveOrg
  {
    int Insert(WSConnection Connection, int AOrgID, int ARelationOrgID);
  }
}
