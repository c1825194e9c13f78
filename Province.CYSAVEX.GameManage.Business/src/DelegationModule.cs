/*
 * Module for the delegation table without child modules. It holds a game ID that is stored and
 * returned unchanged and defaults to 0 until something sets it.
 */
#region


using Synelix.Framework;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;

#endregion

namespace Province.CYSAVEX.GameManage.Business
{
    public class DelegationModule : BSModule
    {
        private int FGameID;

        public DelegationModule()
        {
            HasChild = false;

            Caption = GameManageIntf.Delegation.DisplayName;
            ModuleName = GameManageIntf.Delegation.TableName;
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
