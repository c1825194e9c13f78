/*
 * Declares connectionless delegation writes that return nothing.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IDelegationLocal
    {
        #region Methods

        /// <summary>
        /// Adds AOrgName after AOrgID.
        /// </summary>
        void Insert(int AOrder, string ACode, string AName, string AShortName, int AOrgID, string AOrgName, int AProperty, int AFlag);
        /// <summary>
        /// After KeyValue, the parameters match Insert.
        /// </summary>
        void Update(object KeyValue, int AOrder, string ACode, string AName, string AShortName, int AOrgID, string AOrgName, int AProperty, int AFlag);

        #endregion
    }
}
