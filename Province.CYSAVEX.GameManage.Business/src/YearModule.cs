/*
 * Declares the year module, named and captioned from the Year table and marked as having no
 * children.
 */
using Synelix.Framework;
using Synelix.Enterprise;
using Province.CYSAVEX;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;


namespace Province.CYSAVEX.GameManage.Business
{
    public class YearModule : BSModule
    {
        public YearModule()
        {
            this.HasChild = false;
            this.Caption = GameManageIntf.Year.DisplayName;
            this.ModuleName = GameManageIntf.Year.TableName;
        }
    }
}
