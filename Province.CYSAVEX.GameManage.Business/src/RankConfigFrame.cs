/*
 * Edits rank scoring rules: per event and rank, medal and score amounts plus three prop slots,
 * each with its own amounts and limit setting. The row query is built with or without GameID
 * depending on the business type, and an optional event may append extra SQL filter text. Insert
 * and Update write to the database through RankConfigIntf, then mirror the row locally with
 * display names added for each prop and limit code. GameID comes from the owning RankConfigModule
 * when it is first read.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameManage.Business
{ /// <summary> 积分规则项目
  /// </summary>
  public class RankConfigFrame: StandardFrame, IRankConfigLocal
  { public RankConfigFrame():base()
    { TableIntf = GameManageIntf.RankConfig;
      Caption = (TableIntf as RankConfigIntf).DisplayName;
      FrameName = (TableIntf as RankConfigIntf).TableName;
    }
    #region "Properties"
    /// <summary>
    /// Zero means not yet resolved; see GameID.
    /// </summary>
    private int FGameID;
    #endregion

    public override string GetCommandText()
    { string Result;
      // Under BusinessType2 the query is not filtered by game, so GameID is never read there.
      if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
      { Result = (TableIntf as RankConfigIntf).GetCommandText(Connection.ProviderType);
      }
      else
      { Result = (TableIntf as RankConfigIntf).GetCommandText(Connection.ProviderType, GameID);
      }
      // The event result is appended as raw SQL after "where 1 = 1", so it must begin with a
      // connector; for example " and EventID = 3" gives "select * from ( base ) T where 1 = 1 and
      // EventID = 3".
      if (GetValueEvent != null)
      { string extraCondition = GetValueEvent(this, null).ToString();
        // Wrapping the base query as T lets the extra condition refer to the base query's output
        // columns.
        Result = " select * from ( " + Result + " ) T where 1 = 1 " + extraCondition;
      }
      return Result;
    }
    #region "Insert"
    public void Insert(int AEventID, string AEventName, int ARank, float AGold, float ASilver, float ABronze,
                       float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1,
                       int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2,
                       int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3,
                       int AMulti3)
    { int key = (TableIntf as RankConfigIntf).Insert(Connection, AEventID, ARank, AGold, ASilver, ABronze, AScore,
                                                     AProp1, AGold1, ASilver1, ABronze1, AScore1, AMulti1,
                                                     AProp2, AGold2, ASilver2, ABronze2, AScore2, AMulti2,
                                                     AProp3, AGold3, ASilver3, ABronze3, AScore3, AMulti3);
      // The database insert takes no event name, but the local row needs it, together with names
      // from ScoreMemberType.ToLocal for each prop and ScoreLimitType.ToLocal for each limit; the
      // order follows the field list in Update.
      LocalInsert(key, AEventID, AEventName, ARank, AGold, ASilver, ABronze, AScore,
                  AProp1, ScoreMemberType.ToLocal(AProp1), AGold1, ASilver1, ABronze1, AScore1, AMulti1, ScoreLimitType.ToLocal(AMulti1),
                  AProp2, ScoreMemberType.ToLocal(AProp2), AGold2, ASilver2, ABronze2, AScore2, AMulti2, ScoreLimitType.ToLocal(AMulti2),
                  AProp3, ScoreMemberType.ToLocal(AProp3), AGold3, ASilver3, ABronze3, AScore3, AMulti3, ScoreLimitType.ToLocal(AMulti3));
    }

    #endregion
    #region "Update"
    /// <summary>
    /// AEventName is used only for the local row; the database update receives EventID alone.
    /// </summary>
    public void Update(object KeyValue, int AEventID, string AEventName, int ARank, float AGold, float ASilver, float ABronze,
                       float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1,
                       int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2,
                       int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3)
    { (TableIntf as RankConfigIntf).Update(Connection, KeyValue, AEventID, ARank, AGold, ASilver, ABronze, AScore,
                                           AProp1, AGold1, ASilver1, ABronze1, AScore1, AMulti1,
                                           AProp2, AGold2, ASilver2, ABronze2, AScore2, AMulti2,
                                           AProp3, AGold3, ASilver3, ABronze3, AScore3, AMulti3);
      // The 31 field names and 31 values pair by position: 7 event columns, then for each of the
      // three slots the prop, its name, four amounts, the limit and its name.
      LocalUpdate(TableIntf.ID.FieldName, KeyValue,
                  new string[] { (TableIntf as RankConfigIntf).EventID.FieldName,
                                 (TableIntf as RankConfigIntf).EventName.FieldName,
                                 (TableIntf as RankConfigIntf).Rank.FieldName,
                                 (TableIntf as RankConfigIntf).Gold.FieldName,
                                 (TableIntf as RankConfigIntf).Silver.FieldName,
                                 (TableIntf as RankConfigIntf).Bronze.FieldName,
                                 (TableIntf as RankConfigIntf).Score.FieldName,
                                 (TableIntf as RankConfigIntf).Prop1.FieldName,
                                 (TableIntf as RankConfigIntf).Prop1Name.FieldName,
                                 (TableIntf as RankConfigIntf).Gold1.FieldName,
                                 (TableIntf as RankConfigIntf).Silver1.FieldName,
                                 (TableIntf as RankConfigIntf).Bronze1.FieldName,
                                 (TableIntf as RankConfigIntf).Score1.FieldName,
                                 (TableIntf as RankConfigIntf).Multi1.FieldName,
                                 (TableIntf as RankConfigIntf).Multi1Name.FieldName,
                                 (TableIntf as RankConfigIntf).Prop2.FieldName,
                                 (TableIntf as RankConfigIntf).Prop2Name.FieldName,
                                 (TableIntf as RankConfigIntf).Gold2.FieldName,
                                 (TableIntf as RankConfigIntf).Silver2.FieldName,
                                 (TableIntf as RankConfigIntf).Bronze2.FieldName,
                                 (TableIntf as RankConfigIntf).Score2.FieldName,
                                 (TableIntf as RankConfigIntf).Multi2.FieldName,
                                 (TableIntf as RankConfigIntf).Multi2Name.FieldName,
                                 (TableIntf as RankConfigIntf).Prop3.FieldName,
                                 (TableIntf as RankConfigIntf).Prop3Name.FieldName,
                                 (TableIntf as RankConfigIntf).Gold3.FieldName,
                                 (TableIntf as RankConfigIntf).Silver3.FieldName,
                                 (TableIntf as RankConfigIntf).Bronze3.FieldName,
                                 (TableIntf as RankConfigIntf).Score3.FieldName,
                                 (TableIntf as RankConfigIntf).Multi3.FieldName,
                                 (TableIntf as RankConfigIntf).Multi3Name.FieldName},
                  new object[] { AEventID, AEventName, ARank, AGold, ASilver, ABronze, AScore,
                                 AProp1, ScoreMemberType.ToLocal(AProp1), AGold1, ASilver1, ABronze1, AScore1, AMulti1, ScoreLimitType.ToLocal(AMulti1),
                                 AProp2, ScoreMemberType.ToLocal(AProp2), AGold2, ASilver2, ABronze2, AScore2, AMulti2, ScoreLimitType.ToLocal(AMulti2),
                                 AProp3, ScoreMemberType.ToLocal(AProp3), AGold3, ASilver3, ABronze3, AScore3, AMulti3, ScoreLimitType.ToLocal(AMulti3)
                               });
    }
    #endregion

    #region "Properies"
    /// <summary>
    /// Read with the GameID-filtered query when the business type is not BusinessType2.
    /// </summary>
    public int GameID
    { get
      { if ((FGameID == 0) && (Module is RankConfigModule))
          FGameID = (Module as RankConfigModule).GameID;
        // Stays 0, and is rechecked on each read, when the module is not a RankConfigModule or its
        // GameID is still zero.
        return FGameID;
      }
      set
      { FGameID = value;
      }
    }
    #endregion
  }
}
