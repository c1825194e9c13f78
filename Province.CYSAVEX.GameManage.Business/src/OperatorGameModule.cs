/*
 * Module for operator games with no child modules; as an OperatorRoleModule it supplies the
 * operator ID that OperatorGameFrame reads.
 */
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Security.Business;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameManage.Business
{   /// <summary> 模快
  /// </summary>
  public class OperatorGameModule: OperatorRoleModule
  { public OperatorGameModule(): base()
    { HasChild = false;
      Caption = GameManageIntf.OperatorGame.DisplayName;
      ModuleName = GameManageIntf.OperatorGame.TableName;
    }
  }
}
