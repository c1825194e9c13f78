/*
 * Game child module with HasChild set false. Its caption and module name come from the display
 * name and table name of GameEntryIntf.Protocol, and it sets nothing else.
 */
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameEntry.Business;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Report;
using Province.CYSAVEX.GameManage.Business;

namespace Province.CYSAVEX.GameEntry.Business
{
    /// <summary>
    /// 比赛子模块-比赛规程
    /// </summary>
    public class ProtocolModule : GameChildModule
    {
        #region 实体
        /// <summary>
        /// 实体
        /// </summary>
        public ProtocolModule()
            : base()
        {
            HasChild = false;

            Caption = GameEntryIntf.Protocol.DisplayName;

            ModuleName = GameEntryIntf.Protocol.TableName;
        }

        #endregion
    }
}
