/*
 * Declares the entry module as a leaf BSModule whose caption and name come from the entry table
 * interface, the same source the entry frame uses.
 */
using Synelix.Framework;
using Synelix.Enterprise;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    /// <summary>
    /// 报名子模块
    /// </summary>
    public class EntryModule : BSModule
    {
        /// <summary>
        /// 报名子模块构造函数
        /// </summary>
        public EntryModule()
            : base()
        {
            HasChild = false;
            Caption = GameEntryIntf.Entry.DisplayName;
            ModuleName = GameEntryIntf.Entry.TableName;
        }

    }
}
