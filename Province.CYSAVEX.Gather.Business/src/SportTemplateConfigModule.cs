/*
 * Module entry for sport template configuration. It takes its caption and name from the
 * SportTemplateConfig descriptor, has no child items, and keeps its own SportVenueConfigID value.
 */
using Synelix.Framework;
using Synelix.Database;
using Province.CYSAVEX.Gather.Database;

namespace Province.CYSAVEX.Gather.Business
{
    /// <summary>
    /// 比赛项目配置
    /// </summary>
    public class SportTemplateConfigModule : BSModule
    {
        public SportTemplateConfigModule()
            : base()
        {
            this.Caption = GameGatherIntf.SportTemplateConfig.DisplayName;
            this.ModuleName = GameGatherIntf.SportTemplateConfig.TableName;
            HasChild = false;
        }

        /// <summary>
        /// A plain stored value. Nothing in this class reads it.
        /// </summary>
        private int FSportVenueConfigID;
        public int SportVenueConfigID
        {
            get
            {
                return FSportVenueConfigID;
            }
            set
            {
                FSportVenueConfigID = value;
            }
        }
    }
}
