/*
 * Registers a module with no child modules for the system configuration table, captioned with its
 * display name.
 */
using Synelix.Database ;

namespace Synelix.Security.Business
{
    public class SysConfigModule : Synelix.Framework.BSModule 
    {
        public SysConfigModule()
        {
            HasChild = false;
            Caption = SecurityIntf.SysConfig.DisplayName;
            ModuleName = SecurityIntf.SysConfig.TableName;
        }
    }
}
