/*
 * Declares connectionless, void-returning writes for an item-level breaking-config row.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IBreakingConfigItemLocal
    {
        #region Methods

        /// <summary>
        /// A string name sits next to each of four IDs (event, age group, event item and record
        /// type), so a caller must pass both the ID and its name; the float and AMulti groups
        /// follow.
        /// </summary>
        void Insert(int AEventID, string AEventName, int AAgeGroupID, string AAgeGroupName, int AEventItemID, string AEventItemName, int ARecordTypeID, string ARecordTypeName, int AProperty, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3);
        /// <summary>
        /// Takes KeyValue as object, followed by the same ID/name pairs and value groups as Insert.
        /// </summary>
        void Update(object KeyValue, int AEventID, string AEventName, int AAgeGroupID, string AAgeGroupName, int AEventItemID, string AEventItemName, int ARecordTypeID, string ARecordTypeName, int AProperty, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3);

        #endregion
    }
}
