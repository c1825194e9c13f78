/*
 * Module for the age-group table, titled and named after that table and marked as having children;
 * AgeGroupFrame reads the event ID and code from its parameters.
 */
using System;
using Synelix.Framework;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameManage.Business
{
    /// <summary>
    /// 项目组别模块。
    /// </summary>
    [Serializable()]
    public class AgeGroupModule : BSModule
    {
        public AgeGroupModule()
            : base()
        {
            this.HasChild = true;
            this.Caption = GameManageIntf.AgeGroup.DisplayName;
            this.ModuleName = GameManageIntf.AgeGroup.TableName;
        }
    }
}
