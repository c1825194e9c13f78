/*
 * Declares the event item module, named and captioned from the EventItem table and marked as
 * having children.
 */
using Synelix.Framework;
using Synelix.Enterprise;
using Province.CYSAVEX;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;


namespace Province.CYSAVEX.GameManage.Business
{
    public class EventItemModule : BSModule
    {
        public EventItemModule()
        {
            this.HasChild = true;
            this.Caption = GameManageIntf.EventItem.DisplayName;
            this.ModuleName = GameManageIntf.EventItem.TableName;
        }
    }
}
