/*
 * Module for rank configuration that may hold child modules; RankConfigFrame reads its GameID.
 */
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameManage.Business
{   public class RankConfigModule : BSModule
  { public RankConfigModule()
    { HasChild = true;
      Caption = GameManageIntf.RankConfig.DisplayName;
      ModuleName = GameManageIntf.RankConfig.TableName;
    }
    #region "Properties"
    private int FGameID;
    /// <summary>
    /// Must be set before RankConfigFrame first reads GameID, or the frame filters with 0.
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
