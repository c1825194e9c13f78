/*
 * Declares the team member module as a leaf BSModule, taking its caption and module name from the
 * team member table interface's display and table names.
 */
using Synelix.Framework;
using Synelix.Enterprise;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    /// <summary>
    /// 团体赛子模块
    /// </summary>
    public class TeamMemberModule : BSModule
    {
        /// <summary>
        /// 团体赛子模块构造函数
        /// </summary>
        public TeamMemberModule()
            : base()
        {
            HasChild = false;
            Caption = GameEntryIntf.TeamMember.DisplayName;
            ModuleName = GameEntryIntf.TeamMember.TableName;
        }

    }
}
