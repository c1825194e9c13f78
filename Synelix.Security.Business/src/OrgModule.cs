using Synelix.Framework;
using Synelix.Database;

namespace Synelix.Security.Business
{
    /// <summary>
    /// Module for organisations; each org row opens its child orgs, so its parameters carry the
    /// selected org's ID, code, name, level and district to the OrgFrame below it.
    /// </summary>
    public class OrgModule : BSModule
    {
        public OrgModule()
        {
            this.HasChild = true;

            this.Caption = SecurityIntf.Org.DisplayName;
            this.ModuleName = SecurityIntf.Org.TableName;
        }
    }
}
