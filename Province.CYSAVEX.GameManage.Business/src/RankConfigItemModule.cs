/*
 * Module for rank configuration items that may hold child modules and carries a game ID set from
 * outside.
 */
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameManage.Business
{ /// <summary> 模块
  /// </summary>
  public class RankConfigItemModule: BSModule
  { public RankConfigItemModule(): base()
    { HasChild = true;
      Caption = GameManageIntf.RankConfigItem.DisplayName;
      ModuleName = GameManageIntf.RankConfigItem.TableName;
    }

    #region "Properties"
    private int FGameID;
    /// <summary>
    /// A plain stored value with no lookup; it is 0 until a caller assigns it.
    /// </summary>
    public int GameID
    { get
      { return FGameID;
      }
      set
      { FGameID = value;
      }
    }
    #endregion
  }
}
