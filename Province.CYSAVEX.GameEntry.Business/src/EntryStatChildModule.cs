/*
 * Defines the statistics child module, a GameChildModule from which the statistics frames read
 * their game ID. It also defines the team-member gender statistics module, a leaf module that
 * takes its caption and name from its table interface.
 */
using Synelix.Framework;
using Synelix.Database;
using Synelix.Enterprise;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    /// <summary>
    /// 报名统计子模块
    /// </summary>
    public class EntryStatChildModule : GameChildModule
    {
        /// <summary>
        /// 报名统计子模块构造函数
        /// </summary>
        public EntryStatChildModule()
            : base()
        {
        }

    }

    /// <summary>
    /// 团体赛性别统计子模块
    /// </summary>
    public class EntryStat_TeamMember_Event_Delegation_GenderModule : EntryStatChildModule
    {
        /// <summary>
        /// 团体赛性别统计子模块构造函数
        /// </summary>
        public EntryStat_TeamMember_Event_Delegation_GenderModule()
            : base()
        {
            // This module has no child modules. Its caption and module name come from the same
            // gender statistics table interface that the matching frame uses.
            HasChild = false;
            Caption = GameEntryIntf.EntryStat_TeamMember_Event_Delegation_Gender.DisplayName;
            ModuleName = GameEntryIntf.EntryStat_TeamMember_Event_Delegation_Gender.TableName;
        }

    }
}
