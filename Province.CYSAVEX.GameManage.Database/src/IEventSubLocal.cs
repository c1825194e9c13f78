/*
 * Declares a connectionless Update for an event sub.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IEventSubLocal
    {
        #region Methods

        /// <summary>
        /// Takes the same fields as IEventSub.Update.
        /// </summary>
        void Update(object KeyValue, int AOrder, string AName);

        #endregion
    }
}
