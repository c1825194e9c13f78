/*
 * Statistics child module with HasChild set false. Its caption and module name come from the same
 * GameEntryIntf.EntryStat_Athlete_Delegation_Gender definition that the matching frame uses, so
 * renaming that definition changes both together.
 */
using Province.CYSAVEX.GameEntry.Database;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Report;

namespace Province.CYSAVEX.GameEntry.Business
{
    /// <summary>
    /// 运动会-统计子模块-参赛人数按性别统计模块
    /// </summary>
    public class EntryStat_Athlete_Delegation_GenderModule : EntryStatChildModule
    {
        #region 实体
        /// <summary>
        /// 实体
        /// </summary>
        public EntryStat_Athlete_Delegation_GenderModule()
            : base()
        {
            HasChild = false;

            Caption = GameEntryIntf.EntryStat_Athlete_Delegation_Gender.DisplayName;

            ModuleName = GameEntryIntf.EntryStat_Athlete_Delegation_Gender.TableName;
        }

        #endregion
    }
}
