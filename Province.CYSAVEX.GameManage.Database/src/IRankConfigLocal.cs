/*
 * Declares connectionless, void-returning rank-config writes keyed by event.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IRankConfigLocal
    {
        #region Methods

        /// <summary>
        /// Adds AEventName after AEventID, with no WSConnection and no return value.
        /// </summary>
        void Insert(int AEventID, string AEventName, int ARank, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3);
        /// <summary>
        /// After KeyValue, this matches Insert.
        /// </summary>
        void Update(object KeyValue, int AEventID, string AEventName, int ARank, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3);

        #endregion
    }
}
