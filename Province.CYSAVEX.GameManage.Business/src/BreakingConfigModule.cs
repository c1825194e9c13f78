/*
 * Owner module for breaking-config frames, marked as having child modules. Its GameID is plain
 * storage with no checks, and BreakingConfigFrame copies it the first time its own GameID is read
 * while still 0.
 */
#region


using Synelix.Framework;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;

#endregion

namespace Province.CYSAVEX.GameManage.Business
{
    public class BreakingConfigModule : BSModule
    {
        private int FGameID;

        public BreakingConfigModule()
        {
            HasChild = true;

            Caption = GameManageIntf.BreakingConfig.DisplayName;
            ModuleName = GameManageIntf.BreakingConfig.TableName;
        }

        public int GameID
        {
            get
            {
                return FGameID;
            }
            set
            {
                FGameID = value;
            }
        }
    }
}
