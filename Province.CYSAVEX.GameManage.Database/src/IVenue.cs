/*
 * Declares venue writes through a WSConnection, plus GetCommandText, which returns a string.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IVenue
    {
        #region Methods

        string GetCommandText();
        /// <summary>
        /// Overload that takes AGameID.
        /// </summary>
        int Insert(Synelix.Database.WSConnection Connection, int AGameID, string ACode, string AName);
        /// <summary>
        /// Overload without AGameID.
        /// </summary>
        int Insert(Synelix.Database.WSConnection Connection, string ACode, string AName);
        void Update(Synelix.Database.WSConnection Connection, object KeyValue, string ACode, string AName);

        #endregion
    }
}
