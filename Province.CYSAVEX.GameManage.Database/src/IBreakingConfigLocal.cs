/*
 * Declares connectionless, void-returning breaking-config writes keyed by event, where each ID has
 * a matching name string.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IBreakingConfigLocal
    {
        #region Methods

        /// <summary>
        /// Unlike IBreakingConfig.Insert, this takes no WSConnection, returns nothing, and adds
        /// AEventName and ARecordTypeName after their IDs.
        /// </summary>
        void Insert(int AEventID, string AEventName, int ARecordTypeID, string ARecordTypeName, int AProperty, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3);
        /// <summary>
        /// KeyValue comes first, then exactly Insert's parameters.
        /// </summary>
        void Update(object KeyValue, int AEventID, string AEventName, int ARecordTypeID, string ARecordTypeName, int AProperty, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3);

        #endregion
    }
}
