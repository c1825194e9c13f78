/*
 * Generates a SQL crosstab of athlete counts by delegation and event, plus the display columns for
 * it. GetCommandText builds a per-delegation select (order, short name, all-event count, then one
 * count per event-table row, aliased EventName plus the row index) and a total-row select with
 * order 0 and name '合计'. It joins them with UNION and sorts by delegation order. CreateParams
 * declares matching columns captioned with event names, so both calls need the same event table in
 * the same row order. An optional state filter narrows every count, and the second overload
 * restricts delegations and the overall total to one game.
 */
using System;
using System.Data;
using Synelix.Database;
using Synelix.Framework;

using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
  /// <summary>
  /// 代表团运动员分项目报名人数接口
  /// </summary>
  public class EntryStat_Athlete_Delegation_Event_Intf : TableIntf
  {

    #region 构造函数 ...

    /// <summary>
    /// 代表团运动员分项目报名人数接口 构造函数
    /// </summary>
    public EntryStat_Athlete_Delegation_Event_Intf()
    {
    }

    #endregion

    #region 方法 ...

    /// <summary>
    /// 分项目分代表团运动员查询语句
    /// </summary>
    /// <param name="AEvent">项目数据表</param>
    /// <returns>SQL语句</returns>
    public string GetCommandText(DataTable AEvent, DataFlowState2.DataType AState = DataFlowState2.DataType.All)
    {
      string _stateWhere = "";

      if (AState != DataFlowState2.DataType.All)
      {
        // Stays empty for DataType.All. Otherwise it is appended after existing where conditions,
        // which is why the total row's first count uses 'where 1 = 1', giving the clause something
        // to follow. The enum is written as its integer, so a state with value 2 adds ' and
        // x.<state field> = 2'.
        _stateWhere = " and x." + GameEntryIntf.Athlete.State.FieldName + " = " + ((Int32)AState);
      }

      // 运动员分代表团人数统计
      string _selDelegationRows = 
          " select a." + GameManageIntf.Delegation.Order.FieldName
        + "\n      , a." + GameManageIntf.Delegation.ShortName.FieldName 
        + " as " + GameManageIntf.Delegation.Name.FieldName
        + "\n      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + " ) "
        + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
        + "\n     where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a." 
                            + GameManageIntf.Delegation.ID.FieldName
        + "\n" + _stateWhere      
        + "\n     ) as " + GameEntryIntf.Athlete.EventName.FieldName
        + "\n"
      ;

      // 按项目记录数增加子查询语句
      for (int i = 0; i < AEvent.Rows.Count; i++)
      {
        // Each event row adds a correlated subquery counting this delegation's athletes whose
        // event ID equals that row's ID, which ToString inserts unquoted. With three event rows,
        // the columns after EventName are EventName0, EventName1 and EventName2. The event table
        // must contain the Event ID column, or the row indexer throws.
        _selDelegationRows +=
            "      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + " ) "
          + "\n     from " + GameEntryIntf.Athlete.TableName + " x "
          + "\n     where x." + GameEntryIntf.Athlete.DelegationID.FieldName +
                    " = a." + GameManageIntf.Delegation.ID.FieldName
          + "\n       and x." + GameEntryIntf.Athlete.EventID.FieldName + " = "
                              + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString()               
          + "\n" + _stateWhere
          + "\n     ) as " + GameEntryIntf.Athlete.EventName.FieldName + i
          + "\n"
        ;
      }

      // 完整SQL语句1
      _selDelegationRows += " from " + GameManageIntf.Delegation.TableName + " a \n";

      // 合计行查询语句
      string _selTotalRow =
          " select 0 as " + GameManageIntf.Delegation.Order.FieldName
        + "\n      , '合计' as " + GameManageIntf.Delegation.Name.FieldName
        + "\n      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + " ) "
        + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
        + "\n         where 1 = 1 " + _stateWhere
        + "\n        ) as " + GameEntryIntf.Athlete.EventName.FieldName
        + "\n"
      ;

      // Mirrors the delegation loop without the delegation condition, so each column counts all
      // athletes of that event. UNION pairs columns by position, so both loops must run over the
      // same rows in the same order. This select reads the Game table unfiltered, giving one
      // identical row per game row, which UNION reduces to one.
      for (int i = 0; i < AEvent.Rows.Count; i++)
      { 
        // 按项目记录数增加子查询语句
        _selTotalRow += 
            "      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + " ) "
          + "\n     from " + GameEntryIntf.Athlete.TableName + " x "
          + "\n     where x." + GameEntryIntf.Athlete.EventID.FieldName + " = "
                              + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString()
          + "\n" + _stateWhere
          + "\n     ) as " + GameEntryIntf.Athlete.EventName.FieldName + i
          + "\n"
       ;
      }

      // 完整SQL语句2
      _selTotalRow += " from " + GameManageIntf.Game.TableName + " a \n";

      // 组合UNION完整SQL语句
      return " select * \n from ( \n" + _selDelegationRows + " union \n" + _selTotalRow
           + "      ) \n order by " + GameManageIntf.Delegation.Order.FieldName;
    }

    /// <summary>
    /// 分项目分代表团运动员查询语句
    /// </summary>
    /// <param name="AEvent">项目数据表</param>
    /// <param name="AGameID">当前运动会ID</param>
    /// <returns>SQL语句</returns>
    public string GetCommandText(DataTable AEvent, int AGameID, DataFlowState2.DataType AState = DataFlowState2.DataType.All)
    {
      string _stateWhere = "";

      if (AState != DataFlowState2.DataType.All)
      {
        _stateWhere = " and x." + GameEntryIntf.Athlete.State.FieldName + " = " + ((Int32)AState);
      }

      // 运动员分代表团人数统计
      string _selDelegationRows =
          " select a." + GameManageIntf.Delegation.Order.FieldName
        + "\n      , a." + GameManageIntf.Delegation.ShortName.FieldName
        + " as " + GameManageIntf.Delegation.Name.FieldName
        + "\n      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + " ) "
        + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
        + "\n     where x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = a."
        + GameManageIntf.Delegation.ID.FieldName
        + "\n" + _stateWhere
        + "\n     ) as " + GameEntryIntf.Athlete.EventName.FieldName
        + "\n"
      ;

      // 按项目记录数增加子查询语句
      for (int i = 0; i < AEvent.Rows.Count; i++)
      {
        // Builds the same per-event columns as the first overload; only the from clause after this
        // loop adds the game filter, so delegations of other games produce no rows.
        _selDelegationRows +=
            "      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + " ) "
          + "\n     from " + GameEntryIntf.Athlete.TableName + " x "
          + "\n     where x." + GameEntryIntf.Athlete.DelegationID.FieldName +
                    " = a." + GameManageIntf.Delegation.ID.FieldName
          + "\n       and x." + GameEntryIntf.Athlete.EventID.FieldName + " = "
                              + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString()
          + "\n" + _stateWhere
          + "\n     ) as " + GameEntryIntf.Athlete.EventName.FieldName + i
          + "\n"
        ;
      }

      // 完整SQL语句1
      _selDelegationRows += " from " + GameManageIntf.Delegation.TableName + " a "
                  +"\n where a." + GameManageIntf.Delegation.GameID.FieldName 
                  +" = " + AGameID + "";

      // 合计行查询语句
      string _selTotalRow =
          " select 0 as " + GameManageIntf.Delegation.Order.FieldName
        + "\n      , '合计' as " + GameManageIntf.Delegation.Name.FieldName
        + "\n      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + " ) "
        + "\n         from " + GameEntryIntf.Athlete.TableName + " x "
        + "\n         where " + GameEntryIntf.Athlete.GameID.FieldName + " = " 
                             + AGameID + "\n" + _stateWhere
        + "\n         ) as " + GameEntryIntf.Athlete.EventName.FieldName
        + "\n"
      ;

      // Per-event total columns filter on event ID and state only, while the overall total above
      // also filters on the athletes' game ID. The total row itself comes from the Game row whose
      // ID is AGameID, so a game ID with no such row yields no total row.
      for (int i = 0; i < AEvent.Rows.Count; i++)
      {
        // 按项目记录数增加子查询语句
        _selTotalRow +=
            "      , (select Count(x." + GameEntryIntf.Athlete.ID.FieldName + " ) "
          + "\n     from " + GameEntryIntf.Athlete.TableName + " x "
          + "\n     where x." + GameEntryIntf.Athlete.EventID.FieldName + " = "
                              + AEvent.Rows[i][GameManageIntf.Event.ID.FieldName].ToString()
          + "\n" + _stateWhere
          + "\n     ) as " + GameEntryIntf.Athlete.EventName.FieldName + i
          + "\n"
       ;
      }

      // 完整SQL语句2
      _selTotalRow += " from " + GameManageIntf.Game.TableName + " a "
                  +"\n where a." + GameManageIntf.Game.ID.FieldName
                  +" = " + AGameID + "";

      // 组合UNION完整SQL语句
      return " select * \n from ( \n" + _selDelegationRows + " union \n" + _selTotalRow
           + "      ) \n order by " + GameManageIntf.Delegation.Order.FieldName;
    }

    /// <summary>
    /// Runs the base setup first, then sets this table's name, display caption and the grant code
    /// taken from the EntryStat entry.
    /// </summary>
    protected override void DoCreate()
    {
      base.DoCreate();

      TableProps.TableName = "EntryStat_Athlete_Delegation_Event";
      TableProps.DisplayName = "分代表团、分项目的运动员人数";
      TableProps.GrantCode = GameEntryIntf.GrantCode.EntryStat;
    }

    /// <summary>
    /// 创建参数
    /// </summary>
    /// <param name="AEvent">项目数据表</param>
    public void CreateParams(DataTable AEvent)
    {
      // Adds the columns only while four or fewer params exist. Starting empty with five event
      // rows, one call adds 3 + 5 = 8 params and later calls add nothing. With no event rows only
      // three are added, so a second call would add them again.
      if (FieldParams.Count <= 4)
      {
        FieldParams.Add(GameManageIntf.Event.Order.Clone());

        FieldParams.Add("F_Name", typeof(string)
        , 0, "代表团", 4);

        // Integer column for the all-event count, named like the query's unsuffixed count column
        // and captioned 合计.
        FieldParams.Add(GameEntryIntf.Athlete.EventName.FieldName, typeof(int)
        , 0, "合计", 4);

        for (int i = 0; i < AEvent.Rows.Count; i++)
        {
          // Column i takes EventName plus i as its name and the event's name as its caption, so it
          // lines up with the query column built from the same row index; the table needs the
          // Event Name column.
          FieldParams.Add(GameEntryIntf.Athlete.EventName.FieldName + i, typeof(int)
          , 0, AEvent.Rows[i][GameManageIntf.Event.Name.FieldName].ToString(), 4);
        }
      }
    }
    #endregion

  }

}
