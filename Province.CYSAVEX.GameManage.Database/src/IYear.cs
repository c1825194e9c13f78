/*
 * Declares year writes through a WSConnection.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IYear
    {
        #region Methods

        /// <summary>
        /// Takes only AYear and returns an int.
        /// </summary>
        int Insert(Synelix.Database.WSConnection Connection, int AYear);
        void Update(Synelix.Database.WSConnection Connection, object KeyValue, int AYear);

        #endregion
    }
}
