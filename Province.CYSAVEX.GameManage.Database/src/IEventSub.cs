/*
 * Declares event-sub writes through a WSConnection.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IEventSub
    {
        #region Methods

        int Insert(Synelix.Database.WSConnection Connection, int AOrder, string AName, int AEventItemID, int ASportItemID);
        /// <summary>
        /// Update changes only order and name, not AEventItemID or ASportItemID.
        /// </summary>
        void Update(Synelix.Database.WSConnection Connection, object KeyValue, int AOrder, string AName);

        #endregion
    }
}
