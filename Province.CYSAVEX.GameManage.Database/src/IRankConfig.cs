/*
 * Declares rank-config writes keyed to an event through a caller-supplied WSConnection, with an
 * Insert that returns an int and an Update keyed by KeyValue.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IRankConfig
    {
        #region Methods

        /// <summary>
        /// Takes ARank in place of IBreakingConfig's record-type and property fields, then the base
        /// floats and three AProp/float/AMulti groups suffixed 1 to 3.
        /// </summary>
        int Insert(Synelix.Database.WSConnection Connection, int AEventID, int ARank, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3);
        /// <summary>
        /// After KeyValue, this matches Insert.
        /// </summary>
        void Update(Synelix.Database.WSConnection Connection, object KeyValue, int AEventID, int ARank, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3);

        #endregion
    }
}
