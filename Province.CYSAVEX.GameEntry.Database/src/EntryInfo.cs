/*
 * Loads one entry-form record by its ID into a value-type snapshot, using any of three connection
 * kinds. Each constructor sets defaults and then calls the matching GetInfo overload. GetInfo
 * fetches the StructureFields columns filtered on the ID column, passes the first row to
 * AssignFrom, and throws if no row comes back. AssignFrom maps columns onto the public fields by
 * name.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
     public struct EntryInfo
     {
          public int ID ;                           // 报名表ID
          public string Name ;                      // 项目名称
          public int DelegationID ;                 // 代表团ID
          public int EventItemID ;                  // 竞赛项目ID
          public string Result	 ;                  // 报名成绩
          public string Description ;               // 报名描述
          public int ApplyOperatorID ;              // 申报人ID
          public int ApproveOperatorID ;            // 审核人ID
          public int State ;                        // 状态

          public EntryInfo(WSConnection Connection, int AID)
          {
               // Every field is assigned before GetInfo runs because a struct constructor must
               // leave the value fully assigned before an instance method is called on it. The
               // other two constructors repeat this for the same reason.
               ID = 0;
               Name = "";
               DelegationID = 0;
               EventItemID = 0;
               Result = "";
               Description = "";
               ApplyOperatorID = 0;
               ApproveOperatorID = 0;
               State = 0;

               GetInfo(Connection, AID);
          }

          public EntryInfo(OleDbConnection Connection, int AID)
          {
               ID = 0;
               Name = "";
               DelegationID = 0;
               EventItemID = 0;
               Result = "";
               Description = "";
               ApplyOperatorID = 0;
               ApproveOperatorID = 0;
               State = 0;

               GetInfo(Connection, AID);
          }

          public EntryInfo(WDOleDbConnection Connection, int AID)
          {
               ID = 0;
               Name = "";
               DelegationID = 0;
               EventItemID = 0;
               Result = "";
               Description = "";
               ApplyOperatorID = 0;
               ApproveOperatorID = 0;
               State = 0;

               GetInfo(Connection, AID);
          }

          /// <summary>
          /// The order of this list does not matter because AssignFrom reads by column name. Every
          /// name AssignFrom reads must appear here, though, since indexing a DataRow by an absent
          /// column throws.
          /// </summary>
          private string[] StructureFields()
          {
               return new String[] 
               {
                    GameEntryIntf.Entry.ID.FieldName, GameEntryIntf.Entry.Name.FieldName, GameEntryIntf.Entry.DelegationID.FieldName, GameEntryIntf.Entry.EventItemID.FieldName, GameEntryIntf.Entry.Result.FieldName,
                    GameEntryIntf.Entry.Description.FieldName, GameEntryIntf.Entry.State.FieldName, GameEntryIntf.Entry.ApplyOperatorID.FieldName, GameEntryIntf.Entry.ApproveOperatorID.FieldName 
               };
          }

          private void AssignFrom(DataRow Row)
          {
               // ID, DelegationID and EventItemID go through Convert.ToInt32 on the column text. A
               // null column (text "") or a non-numeric value therefore throws and aborts the
               // load.
               ID = Convert.ToInt32(Row[GameEntryIntf.Entry.ID.FieldName].ToString());
               Name = Row[GameEntryIntf.Entry.Name.FieldName].ToString();
               DelegationID = Convert.ToInt32(Row[GameEntryIntf.Entry.DelegationID.FieldName].ToString());
               EventItemID = Convert.ToInt32(Row[GameEntryIntf.Entry.EventItemID.FieldName].ToString());
               Result = Row[GameEntryIntf.Entry.Result.FieldName].ToString();
               Description = Row[GameEntryIntf.Entry.Description.FieldName].ToString();
               // The status and operator IDs use TryParse instead, so an empty or non-numeric
               // value leaves the field at 0. For example, a null approver column gives
               // ApproveOperatorID = 0 rather than an exception.
               int.TryParse(Row[GameEntryIntf.Entry.State.FieldName].ToString(), out State);
               int.TryParse(Row[GameEntryIntf.Entry.ApplyOperatorID.FieldName].ToString(), out ApplyOperatorID);
               int.TryParse(Row[GameEntryIntf.Entry.ApproveOperatorID.FieldName].ToString(), out ApproveOperatorID);
          }

          public void GetInfo(WSConnection Connection, int AID)
          {
               // Passes the entry table, the StructureFields columns, the ID column paired with
               // AID, and the ID column again. Only the first returned row is read.
               DataTable Table = Connection.GetData(GameEntryIntf.Entry.TableName, StructureFields(), new string[] { GameEntryIntf.Entry.ID.FieldName }, new object[] { AID }, GameEntryIntf.Entry.ID.FieldName);
               // With no row the method throws, naming AID and the table's display name, and the
               // fields keep the values they held before.
               if ( Table.Rows.Count > 0 )
               {
                    AssignFrom(Table.Rows[0]);
               }
               else
                    throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameEntryIntf.Entry.DisplayName));
          }

          public void GetInfo(OleDbConnection Connection, int AID)
          {
               // The row handling matches the WSConnection overload, but the query is issued
               // through DatabaseUtils.GetData with the connection passed in.
               DataTable Table = DatabaseUtils.GetData(Connection, GameEntryIntf.Entry.TableName, StructureFields(), new string[] { GameEntryIntf.Entry.ID.FieldName }, new object[] { AID }, GameEntryIntf.Entry.ID.FieldName);
               if ( Table.Rows.Count > 0 )
               {
                    AssignFrom(Table.Rows[0]);
               }
               else
                    throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameEntryIntf.Entry.DisplayName));
          }

          public void GetInfo(WDOleDbConnection Connection, int AID)
          {
               // Identical to the OleDbConnection overload apart from the connection type given to
               // DatabaseUtils.GetData.
               DataTable Table = DatabaseUtils.GetData(Connection, GameEntryIntf.Entry.TableName, StructureFields(), new string[] { GameEntryIntf.Entry.ID.FieldName }, new object[] { AID }, GameEntryIntf.Entry.ID.FieldName);
               if ( Table.Rows.Count > 0 )
               {
                    AssignFrom(Table.Rows[0]);
               }
               else
                    throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameEntryIntf.Entry.DisplayName));
          }
     }
}
