/*
 * Declares connectionless venue writes.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IVenueLocal
    {
        #region Methods

        void Insert(string ACode, string AName);
        /// <summary>
        /// After KeyValue, this matches Insert.
        /// </summary>
        void Update(object KeyValue, string ACode, string AName);

        #endregion
    }
}
