/*
 * Sets up a module with no child modules for the authority table and creates its single
 * AuthorityFrame, with the image column shown.
 */
using Synelix.Database ;
using Synelix.Framework;

namespace Synelix.Security.Business
{
    public class AuthorityModule : BSModule
    {
        public AuthorityModule()
        {
           HasChild = false;
           Caption = SecurityIntf.Authority.DisplayName;
           ModuleName = SecurityIntf.Authority.TableName;
        }
        protected override void DoCreateFrames()
        {
            AuthorityFrame F = new AuthorityFrame();
            F.ShowImageColumn = true;
            AddFrame(F);
        }
    }
}
