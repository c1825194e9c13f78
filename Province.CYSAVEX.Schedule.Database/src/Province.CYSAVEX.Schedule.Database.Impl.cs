/*
 * Maps named web methods onto row writes for the four schedule tables: stages, schedules, schedule
 * events and schedule items. Register binds each name to a handler on
 * DatabaseServer.WebMethodEvents. Each handler gets the connection as Sender, the caller's
 * credentials and a positional InputParams array. It turns these into parallel field-name and
 * value arrays and calls CommonImpl.Insert, Update or Delete with the matching descriptor from
 * GameScheduleIntf. Update handlers treat InputParams[0] as the row key and match the rest to the
 * field list by position. Inserts for Stage and Schedule change shape with
 * FrameworkGlobal.BusinessType, and ScheduleEvent_Insert may insert, update or delete depending on
 * a flag.
 */
using System;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Database; 

namespace Province.CYSAVEX.Schedule.Database
{
    /// <summary>
    /// <b>赛事计划数据集成</b>
    /// </summary>
    public static class GameScheduleImpl
    {
        /// <summary>
        /// Handlers can be reached by name only after this runs. The names are literal strings that
        /// must match the InsertEvent/UpdateEvent/DeleteEvent values set on the table descriptors
        /// and the constants in GameScheduleIntf.Events. Those places do not reference each other,
        /// so a rename must be made in all of them by hand.
        /// </summary>
        public static void Register()
        {
            DatabaseServer.WebMethodEvents.RegisterMethod("Stage_Insert", Stage_Insert);
            DatabaseServer.WebMethodEvents.RegisterMethod("Stage_Update", Stage_Update);
            DatabaseServer.WebMethodEvents.RegisterMethod("Stage_Delete", Stage_Delete);
            DatabaseServer.WebMethodEvents.RegisterMethod("Schedule_Insert", Schedule_Insert);
            DatabaseServer.WebMethodEvents.RegisterMethod("Schedule_Update", Schedule_Update);
            DatabaseServer.WebMethodEvents.RegisterMethod("Schedule_Delete", Schedule_Delete);
            DatabaseServer.WebMethodEvents.RegisterMethod("ScheduleEvent_Insert", ScheduleEvent_Insert);
            DatabaseServer.WebMethodEvents.RegisterMethod("ScheduleEvent_Update", ScheduleEvent_Update);
            DatabaseServer.WebMethodEvents.RegisterMethod("ScheduleEvent_Delete", ScheduleEvent_Delete);
            DatabaseServer.WebMethodEvents.RegisterMethod("ScheduleEvent_Medal", ScheduleEvent_Medal);
            DatabaseServer.WebMethodEvents.RegisterMethod("ScheduleItem_Insert", ScheduleItem_Insert);
            DatabaseServer.WebMethodEvents.RegisterMethod("ScheduleItem_Update", ScheduleItem_Update);
            DatabaseServer.WebMethodEvents.RegisterMethod("ScheduleItem_Delete", ScheduleItem_Delete);
            DatabaseServer.WebMethodEvents.RegisterMethod("ScheduleItem_State", ScheduleItem_State);
            DatabaseServer.WebMethodEvents.RegisterMethod("ScheduleItem_Protect", ScheduleItem_Protect);
        }

        #region 赛程相关集成方法实现

        /// <summary>
        /// Expects eight inputs in the order Order, Name, Date, Medal, Flag, Mark, Stat, StageID.
        /// Unlike the Update handler, it parses each one into a typed value before the insert.
        /// </summary>
        private static object Schedule_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] fieldNames;
            object[] fieldValues;

            // Under BusinessType2 the GameID column is left out, so the row carries only the eight
            // caller-supplied columns.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // Each element goes through ToString and then Convert. A null element throws
                // NullReferenceException, and text that is not a number or date throws
                // FormatException, so no insert is attempted.
                int AOrder = Convert.ToInt32(InputParams[0].ToString());
                string AName = InputParams[1].ToString();
                // Convert.ToDateTime parses the string with the current culture, so the accepted
                // date format depends on the server's culture settings.
                DateTime AData = Convert.ToDateTime(InputParams[2].ToString());
                int AMedal = Convert.ToInt32(InputParams[3].ToString());
                int AFlag = Convert.ToInt32(InputParams[4].ToString());
                int AMark = Convert.ToInt32(InputParams[5].ToString());
                int AStat = Convert.ToInt32(InputParams[6].ToString());
                int AStageID = Convert.ToInt32(InputParams[7].ToString());
                fieldNames = new string[] { GameScheduleIntf.Schedule.Order.FieldName, GameScheduleIntf.Schedule.Name.FieldName, GameScheduleIntf.Schedule.Date.FieldName,
                    GameScheduleIntf.Schedule.Medal.FieldName, GameScheduleIntf.Schedule.Flag.FieldName, GameScheduleIntf.Schedule.Mark.FieldName, 
                    GameScheduleIntf.Schedule.Stat.FieldName, GameScheduleIntf.Schedule.StageID.FieldName };
                fieldValues = new object[] { AOrder, AName, AData, AMedal, AFlag, AMark, AStat, AStageID };
            }
            else
            {
                // The parsing is the same as in the other branch; only the GameID step below
                // differs.
                int AOrder = Convert.ToInt32(InputParams[0].ToString());
                string AName = InputParams[1].ToString();
                DateTime AData = Convert.ToDateTime(InputParams[2].ToString());
                int AMedal = Convert.ToInt32(InputParams[3].ToString());
                int AFlag = Convert.ToInt32(InputParams[4].ToString());
                int AMark = Convert.ToInt32(InputParams[5].ToString());
                int AStat = Convert.ToInt32(InputParams[6].ToString());
                int AStageID = Convert.ToInt32(InputParams[7].ToString());
                // GameID is not taken from the caller but read from the stage row named by
                // StageID. GetGameIDByID throws when that stage does not exist, so a schedule
                // cannot be inserted under a missing stage. For example, StageID 4 on a stage
                // whose F_GameID is 2 stores GameID 2.
                int AGameID = GameScheduleIntf.Stage.GetGameIDByID((WDOleDbConnection)Sender, AStageID);
                // GameID is placed first here and in fieldValues below. The two arrays must stay
                // index-aligned: nine names against nine values.
                fieldNames = new string[] { GameScheduleIntf.Schedule.GameID.FieldName, GameScheduleIntf.Schedule.Order.FieldName, GameScheduleIntf.Schedule.Name.FieldName, GameScheduleIntf.Schedule.Date.FieldName,
                    GameScheduleIntf.Schedule.Medal.FieldName, GameScheduleIntf.Schedule.Flag.FieldName, GameScheduleIntf.Schedule.Mark.FieldName, 
                    GameScheduleIntf.Schedule.Stat.FieldName, GameScheduleIntf.Schedule.StageID.FieldName };
                fieldValues = new object[] { AGameID, AOrder, AName, AData, AMedal, AFlag, AMark, AStat, AStageID };
            }

            // fieldNames and fieldValues were both assigned by exactly one branch above, so the
            // call always gets a matched pair.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameScheduleIntf.Schedule, fieldNames, fieldValues, true);
        }

        /// <summary>
        /// Expects InputParams as {key, Order, Name, Date, Medal, Flag, Mark, Stat, StageID}.
        /// GameID is not in the field list, so an update never changes the schedule's game even if
        /// StageID moves it to another stage.
        /// </summary>
        private static object Schedule_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] fieldNames;
            object[] fieldValues;
            object keyValue;

            fieldNames = new string[] { GameScheduleIntf.Schedule.Order.FieldName, GameScheduleIntf.Schedule.Name.FieldName, GameScheduleIntf.Schedule.Date.FieldName,
                GameScheduleIntf.Schedule.Medal.FieldName, GameScheduleIntf.Schedule.Flag.FieldName, GameScheduleIntf.Schedule.Mark.FieldName, 
                GameScheduleIntf.Schedule.Stat.FieldName, GameScheduleIntf.Schedule.StageID.FieldName };
            // An empty InputParams throws IndexOutOfRangeException here, before any copy is made.
            keyValue = InputParams[0];
            // Values are copied unconverted, so type checking is left to CommonImpl.Update. With
            // the nine-element example, keyValue is the key and fieldValues holds eight items for
            // the eight names.
            fieldValues = new object[InputParams.Length - 1];
            for (int i = 0; i < fieldValues.Length; i++)
                fieldValues[i] = InputParams[i + 1];
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameScheduleIntf.Schedule, fieldNames, fieldValues, keyValue, true);
        }

        /// <summary>
        /// Only InputParams[0] is read as the key; any further elements are ignored.
        /// </summary>
        private static object Schedule_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            object keyValue;

            keyValue = InputParams[0];
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameScheduleIntf.Schedule, keyValue, true);
        }

        #endregion

        #region 赛程事件相关集成方法实现

        /// <summary>
        /// Acts as a set-or-clear on the link between a schedule and an event, keyed by the
        /// (ScheduleID, EventID) pair. With no existing row and Flag nonzero it inserts; with no
        /// row and Flag 0 it returns null and writes nothing. With a row and Flag nonzero it
        /// updates that row; with a row and Flag 0 it deletes it.
        /// </summary>
        private static object ScheduleEvent_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] fieldNames;
            int AEventID;
            int AMedal;
            int AFlag;
            int AScheduleID;
            object AID;

            fieldNames = new string[] { GameScheduleIntf.ScheduleEvent.EventID.FieldName, GameScheduleIntf.ScheduleEvent.Medal.FieldName, 
                GameScheduleIntf.ScheduleEvent.Flag.FieldName, GameScheduleIntf.ScheduleEvent.ScheduleID.FieldName };
            // The converted values are used only for the lookup and the Flag test. The insert and
            // update below are passed the original InputParams array, in the order EventID, Medal,
            // Flag, ScheduleID.
            AEventID = Convert.ToInt32(InputParams[0].ToString());
            AMedal = Convert.ToInt32(InputParams[1].ToString());
            AFlag = Convert.ToInt32(InputParams[2].ToString());
            AScheduleID = Convert.ToInt32(InputParams[3].ToString());
            // Searches on both ScheduleID and EventID. AID holds that row's ID, or null when no
            // row matches.
            AID = ((WDOleDbConnection)Sender).GetFieldValue(GameScheduleIntf.ScheduleEvent.TableName,
                GameScheduleIntf.ScheduleEvent.ID.FieldName, new string[] { GameScheduleIntf.ScheduleEvent.ScheduleID.FieldName, GameScheduleIntf.ScheduleEvent.EventID.FieldName }, 
                new object[] { AScheduleID, AEventID });
            if (object.ReferenceEquals(AID, null))
            {
                if (AFlag != 0)
                    return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameScheduleIntf.ScheduleEvent, fieldNames, InputParams, true);
                else
                    return null;
            }
            else
            {
                // The same four inputs overwrite the found row, so a repeated call with Flag
                // nonzero updates the row instead of adding a duplicate.
                if (AFlag != 0)
                    return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameScheduleIntf.ScheduleEvent, fieldNames, InputParams, AID, true);
                else
                    return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameScheduleIntf.ScheduleEvent, AID, true);
            }
        }

        /// <summary>
        /// Expects {key, EventID, Medal, Flag, ScheduleID}. The key comes first and the rest are
        /// matched to fieldNames by position.
        /// </summary>
        private static object ScheduleEvent_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] fieldNames;
            object[] fieldValues;
            object keyValue;

            fieldNames = new string[] { GameScheduleIntf.ScheduleEvent.EventID.FieldName, GameScheduleIntf.ScheduleEvent.Medal.FieldName, 
                GameScheduleIntf.ScheduleEvent.Flag.FieldName, GameScheduleIntf.ScheduleEvent.ScheduleID.FieldName };
            keyValue = InputParams[0];
            fieldValues = new object[InputParams.Length - 1];
            for (int i = 0; i < fieldValues.Length; i++)
                fieldValues[i] = InputParams[i + 1];
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameScheduleIntf.ScheduleEvent, fieldNames, fieldValues, keyValue, true);
        }

        /// <summary>
        /// Deletes by the key in InputParams[0] alone; it does not look up the row by schedule and
        /// event the way ScheduleEvent_Insert does.
        /// </summary>
        private static object ScheduleEvent_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            object keyValue;

            keyValue = InputParams[0];
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameScheduleIntf.ScheduleEvent, keyValue, true);
        }

        /// <summary>
        /// Changes only the Medal column. Callers are expected to send {key, medal}, giving one
        /// value for the one field name.
        /// </summary>
        private static object ScheduleEvent_Medal(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] fieldNames;
            object[] fieldValues;
            object keyValue;

            fieldNames = new string[] { GameScheduleIntf.ScheduleEvent.Medal.FieldName };
            keyValue = InputParams[0];
            fieldValues = new object[InputParams.Length - 1];
            for (int i = 0; i < fieldValues.Length; i++)
                fieldValues[i] = InputParams[i + 1];
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameScheduleIntf.ScheduleEvent, fieldNames, fieldValues, keyValue, true);
        }

        #endregion

        #region 赛程项目相关集成方法实现

        /// <summary>
        /// InputParams is passed through unchanged and must hold nine values in the order Order,
        /// Name, EventID, EventItemID, ScheduleEventID, Round, GoldPoint, VenueID, StartTime. No
        /// conversion or lookup happens here.
        /// </summary>
        private static object ScheduleItem_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] fieldNames = new string[] { GameScheduleIntf.ScheduleItem.Order.FieldName, GameScheduleIntf.ScheduleItem.Name.FieldName, 
                GameScheduleIntf.ScheduleItem.EventID.FieldName, GameScheduleIntf.ScheduleItem.EventItemID.FieldName, GameScheduleIntf.ScheduleItem.ScheduleEventID.FieldName,
                GameScheduleIntf.ScheduleItem.Round.FieldName, GameScheduleIntf.ScheduleItem.GoldPoint.FieldName, GameScheduleIntf.ScheduleItem.VenueID.FieldName, 
                GameScheduleIntf.ScheduleItem.StartTime.FieldName };
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameScheduleIntf.ScheduleItem, fieldNames, InputParams, true);
        }

        /// <summary>
        /// Uses the same nine fields as ScheduleItem_Insert, preceded by the key in InputParams[0].
        /// </summary>
        private static object ScheduleItem_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] fieldNames;
            object[] fieldValues;
            object keyValue;

            fieldNames = new string[] { GameScheduleIntf.ScheduleItem.Order.FieldName, GameScheduleIntf.ScheduleItem.Name.FieldName, 
                GameScheduleIntf.ScheduleItem.EventID.FieldName, GameScheduleIntf.ScheduleItem.EventItemID.FieldName, GameScheduleIntf.ScheduleItem.ScheduleEventID.FieldName,
                GameScheduleIntf.ScheduleItem.Round.FieldName, GameScheduleIntf.ScheduleItem.GoldPoint.FieldName, GameScheduleIntf.ScheduleItem.VenueID.FieldName, 
                GameScheduleIntf.ScheduleItem.StartTime.FieldName };
            keyValue = InputParams[0];
            fieldValues = new object[InputParams.Length - 1];
            for (int i = 0; i < fieldValues.Length; i++)
                fieldValues[i] = InputParams[i + 1];
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameScheduleIntf.ScheduleItem, fieldNames, fieldValues, keyValue, true);
        }

        /// <summary>
        /// Changes only the State column from {key, state}. It leaves the other schedule-item
        /// columns alone, so the state can be set without resending the whole row.
        /// </summary>
        private static object ScheduleItem_State(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] fieldNames;
            object[] fieldValues;
            object keyValue;

            fieldNames = new string[] { GameScheduleIntf.ScheduleItem.State.FieldName };
            keyValue = InputParams[0];
            fieldValues = new object[InputParams.Length - 1];
            for (int i = 0; i < fieldValues.Length; i++)
                fieldValues[i] = InputParams[i + 1];
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameScheduleIntf.ScheduleItem, fieldNames, fieldValues, keyValue, true);
        }

        /// <summary>
        /// Changes only the Protect column from {key, value}, in the same pattern as
        /// ScheduleItem_State.
        /// </summary>
        private static object ScheduleItem_Protect(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] fieldNames;
            object[] fieldValues;
            object keyValue;

            fieldNames = new string[] { GameScheduleIntf.ScheduleItem.Protect.FieldName };
            keyValue = InputParams[0];
            fieldValues = new object[InputParams.Length - 1];
            for (int i = 0; i < fieldValues.Length; i++)
                fieldValues[i] = InputParams[i + 1];
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameScheduleIntf.ScheduleItem, fieldNames, fieldValues, keyValue, true);
        }

        private static object ScheduleItem_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            object AID;

            AID = InputParams[0];
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameScheduleIntf.ScheduleItem, AID, true);
        }

        #endregion

        #region 赛事阶段相关集成方法实现

        /// <summary>
        /// Inputs are passed to the insert unconverted. Under BusinessType2 they are Order, Name,
        /// Start, End; otherwise GameID comes first, for five values in all.
        /// </summary>
        private static object Stage_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] fieldNames;

            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                fieldNames = new string[] { GameScheduleIntf.Stage.Order.FieldName, GameScheduleIntf.Stage.Name.FieldName, GameScheduleIntf.Stage.Start.FieldName, 
                    GameScheduleIntf.Stage.End.FieldName };  
            }
            else
            {
                // The field order here matches the argument order of the five-argument
                // StageIntf.Insert helper.
                fieldNames = new string[] { GameScheduleIntf.Stage.GameID.FieldName, GameScheduleIntf.Stage.Order.FieldName, GameScheduleIntf.Stage.Name.FieldName, 
                    GameScheduleIntf.Stage.Start.FieldName, GameScheduleIntf.Stage.End.FieldName };
            }

            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameScheduleIntf.Stage, fieldNames, InputParams, true);
        }

        private static object Stage_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            string[] fieldNames;
            object[] fieldValues;
            object keyValue;

            // The update has no GameID field, so a stage's game cannot be changed through this
            // handler in either business type.
            fieldNames = new string[] { GameScheduleIntf.Stage.Order.FieldName, GameScheduleIntf.Stage.Name.FieldName, GameScheduleIntf.Stage.Start.FieldName, GameScheduleIntf.Stage.End.FieldName };
            keyValue = InputParams[0];
            fieldValues = new object[InputParams.Length - 1];
            for (int i = 0; i < fieldValues.Length; i++)
                fieldValues[i] = InputParams[i + 1];
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameScheduleIntf.Stage, fieldNames, fieldValues, keyValue, true);
        }

        /// <summary>
        /// Deletes the stage row whose key is InputParams[0].
        /// </summary>
        private static object Stage_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            object keyValue;

            keyValue = InputParams[0];
            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode, GameScheduleIntf.Stage, keyValue, true);
        }

        #endregion
    }
}
