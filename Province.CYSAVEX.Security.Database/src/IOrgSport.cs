/*
 * Declares an Insert that takes a connection, an org ID and a sport ID, and returns an int.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Security.Database
{
  public interface IOrgSport
  {
    int Insert(WSConnection Connection, int AOrgID, int ASportID);
  }
}
