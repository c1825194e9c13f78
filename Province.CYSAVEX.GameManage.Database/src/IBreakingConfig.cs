/*
 * Declares how a breaking-config row tied to an event is written through a caller-supplied
 * WSConnection, with an Insert that returns an int and an Update keyed by an untyped KeyValue.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IBreakingConfig
    {
        #region Methods

        /// <summary>
        /// Fields are a base group (AGold, ASilver, ABronze, AScore) and then three repeated groups
        /// suffixed 1 to 3, each holding an int AProp, four floats and an int AMulti.
        /// </summary>
        int Insert(Synelix.Database.WSConnection Connection, int AEventID, int ARecordTypeID, int AProperty, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3);
        /// <summary>
        /// After KeyValue, this takes exactly the same parameters as Insert, in the same order.
        /// </summary>
        void Update(Synelix.Database.WSConnection Connection, object KeyValue, int AEventID, int ARecordTypeID, int AProperty, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3);

        #endregion
    }
}
