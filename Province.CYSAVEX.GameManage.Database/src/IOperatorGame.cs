/*
 * Declares one Insert that links AOperatorID to AGameID through a WSConnection and returns an int.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IOperatorGame
    {
        #region Methods

        int Insert(Synelix.Database.WSConnection Connection, int AOperatorID, int AGameID);

        #endregion
    }
}
