/*
 * Declares the same breaking-config writes as IBreakingConfig, but each row is keyed to
 * AEventItemID instead of AEventID and goes through a caller-supplied WSConnection.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IBreakingConfigItem
    {
        #region Methods

        /// <summary>
        /// Returns an int and takes AEventItemID, ARecordTypeID and AProperty, then the base
        /// medal-and-score floats, then three AProp/float/AMulti groups suffixed 1 to 3.
        /// </summary>
        int Insert(Synelix.Database.WSConnection Connection, int AEventItemID, int ARecordTypeID, int AProperty, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3);
        /// <summary>
        /// KeyValue is typed as object, and the rest of the list matches Insert field for field.
        /// </summary>
        void Update(Synelix.Database.WSConnection Connection, object KeyValue, int AEventItemID, int ARecordTypeID, int AProperty, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3);

        #endregion
    }
}
