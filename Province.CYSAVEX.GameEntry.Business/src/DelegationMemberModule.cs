/*
 * Registers the entry-form module with the framework: the constructor marks it as having no child
 * modules and takes its caption and module name from the DelegationMember table interface.
 */
using Province.CYSAVEX.GameEntry.Database;
using Synelix.Framework;
using Synelix.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    /// <summary>
    /// 报名表管理
    /// </summary>
    public class DelegationMemberModule : BSModule
    {
        /// <summary>
        /// 初始化类型的新实例
        /// </summary>
        public DelegationMemberModule()
        {
            HasChild = false;
            Caption = GameEntryIntf.DelegationMember.DisplayName;
            ModuleName = GameEntryIntf.DelegationMember.TableName;
        }
    }
}
