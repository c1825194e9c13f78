/*
 * Edits one game's configuration rows, each holding an order number, name, value and description.
 * The game is taken from the owning GameChildModule the first time GameID is read. Insert and
 * Update write through GameConfigIntf to the database first, then mirror the change into the
 * loaded dataset under the key the database returned. XML import reuses the export field list set
 * up in the constructor and decides per row whether to insert or update by its Order. An extra
 * verb deletes every loaded row and re-creates the defaults from GameConfigGlobal.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;                           
using System.Xml;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameManage.Business
{                    
  /// <summary> 游戏配置
  /// </summary>
  public class GameConfigFrame: StandardFrame, IGameConfigLocal
  { public GameConfigFrame():base()
    { TableIntf = GameManageIntf.GameConfig;
      Caption = GameManageIntf.GameConfig.DisplayName;
      FrameName = GameManageIntf.GameConfig.TableName;
      // These four fields are both the export columns and the values read back on XML import, so
      // the names here must match those read in DoLoadDataRowFromXMLNode.
      ExpParams.AddRange(GameManageIntf.GameConfig.Order.FieldName,
                         GameManageIntf.GameConfig.Name.FieldName,
                         GameManageIntf.GameConfig.Value.FieldName,
                         GameManageIntf.GameConfig.Description.FieldName);
    }
    #region "Properties"
    /// <summary>
    /// Zero means not yet resolved; a value set directly is kept and stops the module lookup.
    /// </summary>
    private int FGameID;
    public int GameID
    { get
      { if ((FGameID == 0) && (Module is GameChildModule))
          FGameID = (Module as GameChildModule).GameID;
        // If the module is not a GameChildModule, or its GameID is zero, this stays 0 and the
        // lookup is retried on the next read.
        return FGameID;
      }
      set
      { FGameID = value;
      }
    }
    #endregion 
        
    /// <summary>
    /// The row query is scoped to GameID, so the loaded dataset holds only this game's settings.
    /// </summary>
    public override string GetCommandText()
    { return (TableIntf as GameConfigIntf).GetCommandText(GameID);
    }

    public void Insert(int AOrder, string AName, string AValue, string ADescription)
    { int key = (TableIntf as GameConfigIntf).Insert(Connection, GameID, AOrder, AName, AValue, ADescription);
      // The local row is added only after the database insert succeeds, using the key it returned,
      // so local and stored IDs stay equal.
      LocalInsert(key, AOrder, AName, AValue, ADescription);
    }

    public void Update(object KeyValue, int AOrder, string AName, string AValue, string ADescription)
    { (TableIntf as GameConfigIntf).Update(Connection, KeyValue, GameID, AOrder, AName, AValue, ADescription);
      // Field names and values pair by position: Order with AOrder, Name with AName, and so on.
      LocalUpdate(TableIntf.ID.FieldName, KeyValue,
                  new string[] { (TableIntf as GameConfigIntf).Order.FieldName,
                                 (TableIntf as GameConfigIntf).Name.FieldName,
                                 (TableIntf as GameConfigIntf).Value.FieldName,
                                 (TableIntf as GameConfigIntf).Description.FieldName},
                  new object[] { AOrder, AName, AValue, ADescription });
    }

    /// <summary>
    /// Imported rows are matched on the Order column within GameID; an existing Order is updated in place,
    /// otherwise a new row is inserted for GameID.
    /// </summary>
    public override void DoLoadDataRowFromXMLNode(XmlElement Node)
	  { base.DoLoadDataRowFromXMLNode(Node);
      // The base call runs first; the four values are then read from ExpParams by field name.
      int AOrder = ExpParams.ItemOfName(GameManageIntf.GameConfig.Order.FieldName).AsInteger;
      string AName = ExpParams.ItemOfName(GameManageIntf.GameConfig.Name.FieldName).AsString;
      string AValue = ExpParams.ItemOfName(GameManageIntf.GameConfig.Value.FieldName).AsString;
      string ADescription = ExpParams.ItemOfName(GameManageIntf.GameConfig.Description.FieldName).AsString;
      // The lookup searches the loaded rows, which hold only the settings of the current GameID.
      object key = null;
      // Order is an integer, so it is placed in the filter unquoted, for example "[Order] = 7"; if
      // several rows share that Order, the first is updated.
      DataRow[] FoundRows = LocalDataSet.Tables[0].Select("[" + GameManageIntf.GameConfig.Order.FieldName + "] = " + AOrder.ToString());
      if (FoundRows.Length > 0)
        key = FoundRows[0][TableIntf.ID.FieldName];
      // This path writes only to the database; the loaded dataset is not changed here.
      if (key == null)
      { key = (TableIntf as GameConfigIntf).Insert(Connection, GameID, AOrder, AName, AValue, ADescription);
      }
      else
      { (TableIntf as GameConfigIntf).Update(Connection, key, GameID, AOrder, AName, AValue, ADescription);
      }
    }
    #region "Verb"
    protected virtual void ResetToDefaultConfig()
    { int i;
      // Deletes go to the database by each row's ID while the local table stays unchanged, so
      // indices stay valid through the loop.
      for (i = 0; i < LocalDataSet.Tables[0].Rows.Count; i++)
      { GameManageIntf.GameConfig.Delete(Connection, GameManageIntf.GrantCode.GameConfig,
              LocalDataSet.Tables[0].Rows[i][GameManageIntf.GameConfig.ID.FieldName]);
      }
      // Defaults are inserted after all deletes; with 3 loaded rows and 5 defaults this makes 3
      // deletes, then 5 inserts.
      GameConfigItem[] FConfigItems = GameConfigGlobal.GetGameConfigList();
      for (i = 0; i < FConfigItems.Length; i++)
      { GameManageIntf.GameConfig.Insert(Connection, GameID, FConfigItems[i].Order, FConfigItems[i].Name, FConfigItems[i].Value, FConfigItems[i].Description);
      }
      // Reloads so the grid shows the new rows and their new keys.
      FillDataSet();
    }

    #endregion

    #region  "Business"

    /// <summary>
    /// These readers query the database for GameID and Order on each call rather than the loaded
    /// dataset.
    /// </summary>
    public object GetValueByOrder(int Order)
    { return (TableIntf as GameConfigIntf).GetValueByOrder(Connection, GameID, Order);
    }

    public int GetIntegerValueByOrder(int Order, object DefaultValue)
    { return (TableIntf as GameConfigIntf).GetIntegerValueByOrder(Connection, GameID, Order);
    }

    public int GetIntegerValueByOrder(int Order)
    { return (TableIntf as GameConfigIntf).GetIntegerValueByOrder(Connection, GameID, Order);
    }

    public float GetFloatValueByOrder(int Order)
    { return (TableIntf as GameConfigIntf).GetFloatValueByOrder(Connection, GameID, Order);
    }

    public string GetStringValueByOrder(int Order)
    { return (TableIntf as GameConfigIntf).GetStringValueByOrder(Connection, GameID, Order);
    }

    #endregion

    #region "Verb"
    /// <summary>
    /// Index 4 is the verb added here; every other index goes to the base frame.
    /// </summary>
    public override void ExecuteVerb(int Index)
    { switch (Index)
      { case 4:
          ResetToDefaultConfig();
          break;
        default:
          base.ExecuteVerb(Index);
          break;
      }
    }

    /// <summary>
    /// Five verbs means indices 0 to 4, with 0 to 3 left to the base frame.
    /// </summary>
    public override int GetVerbCount()
    { return 5;
    }

    /// <summary>
    /// Restoring defaults is enabled only when the frame can write.
    /// </summary>
    public override bool GetVerbStatus(int Index)
    { switch (Index)
      { case 4:
          return CanWrite;
        default:
          return base.GetVerbStatus(Index);
      }
    }

    public override string GetVerbTitle(int Index)
    { switch (Index)
      { case 4:
          return "恢复默认值";
        default:
          return base.GetVerbTitle(Index);
      }
    }
    #endregion
  }
}
