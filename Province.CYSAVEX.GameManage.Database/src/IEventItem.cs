/*
 * Declares event-item writes through a WSConnection.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IEventItem
    {
        #region Methods

        int Insert(Synelix.Database.WSConnection Connection, int AOrder, string ACode, string AName, int AAgeGroupID, int ASportItemID);
        /// <summary>
        /// Update changes only order, code and name, not AAgeGroupID or ASportItemID.
        /// </summary>
        void Update(Synelix.Database.WSConnection Connection, object KeyValue, int AOrder, string ACode, string AName);

        #endregion
    }
}
