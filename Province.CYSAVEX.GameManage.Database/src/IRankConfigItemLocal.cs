/*
 * Declares connectionless, void-returning writes for an item-level rank-config row.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IRankConfigItemLocal
    {
        #region Methods

        /// <summary>
        /// A name string sits next to each of three IDs (event, age group and event item), followed
        /// by ARank and the value groups.
        /// </summary>
        void Insert(int AEventID, string AEventName, int AAgeGroupID, string AAgeGroupName, int AEventItemID, string AEventItemName, int ARank, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3);
        /// <summary>
        /// After KeyValue, this matches Insert's ID/name pairs and value groups.
        /// </summary>
        void Update(object KeyValue, int AEventID, string AEventName, int AAgeGroupID, string AAgeGroupName, int AEventItemID, string AEventItemName, int ARank, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3);

        #endregion
    }
}
