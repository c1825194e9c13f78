/*
 * Declares an Insert that takes a connection, an operator ID and a relation-org ID, and returns an
 * int.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Security.Database
{
  public interface IOperatorRegOrg
  {
    int Insert(WSConnection Connection, int AOperatorID, int ARelationOrgID);
  }
}
