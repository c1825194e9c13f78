/*
 * Module entry for sport item configuration. It takes its caption and name from the
 * SportItemConfig table descriptor and is marked as having no child items.
 */
using Synelix.Framework;
using Synelix.Database;
using Province.CYSAVEX.Gather.Database;

namespace Province.CYSAVEX.Gather.Business
{
    /// <summary>
    /// 比赛项目配置
    /// </summary>
    public class SportItemConfigModule : BSModule
    {
        public SportItemConfigModule()
            : base()
        {
            this.Caption = GameGatherIntf.SportItemConfig.DisplayName;
            this.ModuleName = GameGatherIntf.SportItemConfig.TableName;
            HasChild = false;
        }
    }
}
