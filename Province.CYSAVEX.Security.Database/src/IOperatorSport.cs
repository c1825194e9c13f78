/*
 * Declares an Insert that takes a connection, an operator ID and a sport ID, and returns an int.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Security.Database
{
  public interface IOperatorSport
  {
    int Insert(WSConnection Connection, int AOperatorID, int ASportID);
  }
}
