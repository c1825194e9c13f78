/*
 * Module entry for sport venue configuration. It takes its caption and name from the
 * SportVenueConfig descriptor and is marked as having child items.
 */
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Database;
using Province.CYSAVEX.Gather.Database;

namespace Province.CYSAVEX.Gather.Business
{
    /// <summary>
    /// 比赛项目配置
    /// </summary>
    public class SportVenueConfigModule : BSModule
    {
        public SportVenueConfigModule()
            : base()
        {
            this.Caption = GameGatherIntf.SportVenueConfig.DisplayName;
            this.ModuleName = GameGatherIntf.SportVenueConfig.TableName;
            HasChild = true;
        }
    }
}
