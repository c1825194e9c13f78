/*
 * Declares connectionless year writes.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IYearLocal
    {
        #region Methods

        void Insert(int AYear);
        /// <summary>
        /// After KeyValue, this matches Insert.
        /// </summary>
        void Update(object KeyValue, int AYear);

        #endregion
    }
}
