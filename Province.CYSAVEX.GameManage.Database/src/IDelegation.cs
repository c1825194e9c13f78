/*
 * Declares delegation writes through a WSConnection, with two Insert overloads and one Update.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IDelegation
    {
        #region Methods

        int Insert(Synelix.Database.WSConnection Connection, int AOrder, string ACode, string AName, string AShortName, int AOrgID, int AProperty, int AFlag);
        /// <summary>
        /// Same as the overload above, with a leading AGameID.
        /// </summary>
        int Insert(Synelix.Database.WSConnection Connection, int AGameID, int AOrder, string ACode, string AName, string AShortName, int AOrgID, int AProperty, int AFlag);
        /// <summary>
        /// Update takes no AGameID.
        /// </summary>
        void Update(Synelix.Database.WSConnection Connection, object KeyValue, int AOrder, string ACode, string AName, string AShortName, int AOrgID, int AProperty, int AFlag);

        #endregion
    }
}
