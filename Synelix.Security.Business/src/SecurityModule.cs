/*
 * Registers the security module under its caption and name, marked as having child modules.
 */
using Synelix.Framework;
using Synelix.Database ;

namespace Synelix.Security.Business
{
    public class SecurityModule : BSModule 
    {
        public SecurityModule()
        {
            HasChild = true;
            Caption = SecurityIntf.Caption;
            ModuleName =SecurityIntf.ModuleName;
        }
    }
}
