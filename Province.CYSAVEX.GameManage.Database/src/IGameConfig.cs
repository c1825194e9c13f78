/*
 * Declares game-config writes through a WSConnection.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IGameConfig
    {
        #region Methods

        /// <summary>
        /// Returns an int, and both this and Update take AGameID explicitly.
        /// </summary>
        int Insert(Synelix.Database.WSConnection Connection, int AGameID, int AOrder, string AName, string AValue, string ADescription);
        void Update(Synelix.Database.WSConnection Connection, object KeyValue, int AGameID, int AOrder, string AName, string AValue, string ADescription);

        #endregion
    }
}
