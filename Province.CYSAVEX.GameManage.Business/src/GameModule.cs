/*
 * Declares the game module, named and captioned from the Game table. It reports children only when
 * FrameworkGlobal.BusinessType is BusinessType1, a check made once at construction.
 */
using Synelix.Framework;
using Synelix.Enterprise;
using Province.CYSAVEX;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;
using Game.Foundation.Database;


namespace Province.CYSAVEX.GameManage.Business
{
    public class GameModule : BSModule
    {
        public GameModule()
        {
            this.HasChild = FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1;
            this.Caption = GameManageIntf.Game.DisplayName;
            this.ModuleName = GameManageIntf.Game.TableName;
        }
    }
}
