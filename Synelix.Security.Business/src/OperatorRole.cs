using Synelix.Framework;
using Synelix.Database;

namespace Synelix.Security.Business
{
    /// <summary>
    /// Module for the roles of one operator; it has no child modules. Its parameters carry the
    /// operator's ID from the parent operator row.
    /// </summary>
    public class OperatorRoleModule : BSModule
    {
        public OperatorRoleModule()
        {
            this.HasChild = false;

            this.Caption = SecurityIntf.OperatorRole.DisplayName;
            this.ModuleName = SecurityIntf.OperatorRole.TableName;
        }
    }
}
