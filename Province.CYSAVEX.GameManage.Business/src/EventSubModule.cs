/*
 * Module for the sub-event table without child modules. EventSubFrame reads the event item ID from
 * its Params.
 */
#region


using Synelix.Framework;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;

#endregion

namespace Province.CYSAVEX.GameManage.Business
{
    public class EventSubModule : BSModule
    {
        public EventSubModule()
        {
            HasChild = false;

            Caption = GameManageIntf.EventSub.DisplayName;
            ModuleName = GameManageIntf.EventSub.TableName;
        }
    }
}
