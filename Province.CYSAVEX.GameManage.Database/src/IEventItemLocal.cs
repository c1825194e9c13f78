/*
 * Declares a connectionless Update for an event item.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IEventItemLocal
    {
        #region Methods

        /// <summary>
        /// Takes the same three fields as IEventItem.Update.
        /// </summary>
        void Update(object KeyValue, int AOrder, string ACode, string AName);

        #endregion
    }
}
