/*
 * Declares connectionless game-config writes.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IGameConfigLocal
    {
        #region Methods

        /// <summary>
        /// Takes no AGameID, unlike IGameConfig.Insert.
        /// </summary>
        void Insert(int AOrder, string AName, string AValue, string ADescription);
        void Update(object KeyValue, int AOrder, string AName, string AValue, string ADescription);

        #endregion
    }
}
