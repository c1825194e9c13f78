/*
 * Lists the games linked to one operator in a cross frame. The operator ID comes from the owning
 * OperatorRoleModule's parameters the first time it is read, and the row query is built for that
 * operator.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Database;
using Synelix.Security.Business;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameManage.Business
{ /// <summary> 操作员游戏
  /// </summary>
  public class OperatorGameFrame: CrossFrame
  { public OperatorGameFrame():base()
    { TableIntf = GameManageIntf.OperatorGame;
      FrameName = GameManageIntf.OperatorGame.TableName;
      Caption = GameManageIntf.OperatorGame.DisplayName;
      // Starting at zero makes the first OperatorID read look the ID up from the module.
      FOperatorID = 0;
    }

    public override string GetCommandText()
    { return (TableIntf as OperatorGameIntf).GetCommandText(OperatorID);
    }

    private int FOperatorID;
    public int OperatorID
    { get
      { if ((FOperatorID == 0) && (Module is OperatorRoleModule))
          FOperatorID = (Module as OperatorRoleModule).Params.ItemOfName(SecurityIntf.Operator.ID.FieldName).AsInteger;
        // Stays 0, and is looked up again on the next read, if the module is not an
        // OperatorRoleModule or has no operator ID.
        return FOperatorID;
      }
      set
      { FOperatorID = value;
      }
    }
  }
}
