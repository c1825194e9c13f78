/*
 * Module for the breaking configuration item table, marked as having children and holding a GameID
 * that is only stored and returned here.
 */
using System;

using Synelix.Framework;
using Synelix.Enterprise;
using Province.CYSAVEX.GameManage.Database;


namespace Province.CYSAVEX.GameManage.Business
{
    /// <summary>
    /// 创破纪录设置项模块。
    /// </summary>
    [Serializable()]
    public class BreakingConfigItemModule : BSModule
    {
        private int FGameID;

        public BreakingConfigItemModule()
            : base()
        {
            this.HasChild = true;
            this.Caption = GameManageIntf.BreakingConfigItem.DisplayName;
            this.ModuleName = GameManageIntf.BreakingConfigItem.TableName;
        }

        /// <summary>
        /// Stays zero until assigned; nothing in this class loads it.
        /// </summary>
        public int GameID
        {
            get
            {
                return FGameID;
            }
            set
            {
                this.FGameID = value;
            }
        }
    }
}
