/*
 * Reads three delegation-data settings for one game from GameConfigGlobal at construction, over
 * any of three connection types. Each constructor makes the same three calls. The struct holds a
 * snapshot and does not follow later configuration changes.
 */
namespace Province.CYSAVEX.GameEntry.Database
{
    using Province.CYSAVEX.GameManage.Database;
    using System.Data.OleDb;
    using Synelix.Database;

    public struct DelegationMemberParams
    {
        /// <summary>
        /// The integer from configuration is cast straight to the enum. A value with no matching
        /// member is kept as is rather than rejected.
        /// </summary>
        public DelegationMemberSourceType.DataType Delegation_Source;
        public int Delegation_PhotoSize;
        public bool Delegation_AllowNullPhoto;
        
        /// <summary>
        /// AGameID defaults to 0, which is passed unchanged to each of the three configuration
        /// lookups.
        /// </summary>
        public DelegationMemberParams(WSConnection Connection, int AGameID = 0)
        {
            this.Delegation_Source = (DelegationMemberSourceType.DataType) GameConfigGlobal.Get_Switch_DelegationData_Source_Value(Connection, AGameID);
            this.Delegation_PhotoSize = GameConfigGlobal.Get_Switch_DelegationData_PhotoSize_Value(Connection, AGameID);
            this.Delegation_AllowNullPhoto = GameConfigGlobal.Get_Switch_DelegationData_Photo_AllowNull_Value(Connection, AGameID);
        }

        public DelegationMemberParams(OleDbConnection Connection, int AGameID = 0)
        {
            this.Delegation_Source = (DelegationMemberSourceType.DataType)GameConfigGlobal.Get_Switch_DelegationData_Source_Value(Connection, AGameID);
            this.Delegation_PhotoSize = GameConfigGlobal.Get_Switch_DelegationData_PhotoSize_Value(Connection, AGameID);
            this.Delegation_AllowNullPhoto = GameConfigGlobal.Get_Switch_DelegationData_Photo_AllowNull_Value(Connection, AGameID);
        }

        public DelegationMemberParams(WDOleDbConnection Connection, int AGameID = 0)
        {
            this.Delegation_Source = (DelegationMemberSourceType.DataType)GameConfigGlobal.Get_Switch_DelegationData_Source_Value(Connection, AGameID);
            this.Delegation_PhotoSize = GameConfigGlobal.Get_Switch_DelegationData_PhotoSize_Value(Connection, AGameID);
            this.Delegation_AllowNullPhoto = GameConfigGlobal.Get_Switch_DelegationData_Photo_AllowNull_Value(Connection, AGameID);
        }
    }
}
