/*
 * Provides the module and frame that list, edit and import the links between competition days
 * (schedules) and events. The frame first loads the schedules in scope and then builds its own
 * query from that table. The schedules come from a stage ID supplied by GetValueEvent when that
 * callback is set, otherwise from BusinessType or the parent module's game. Insert writes through
 * ScheduleEventIntf and then patches the local grid row for the event, whose schedule columns
 * carry an index suffix. Import resolves an event code and a date to IDs, then inserts or updates
 * the row for that pair.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Data;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Schedule.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Business;


namespace Province.CYSAVEX.Schedule.Business
{
    /// <summary>
    /// Tree node for schedule events; its caption and module name come from the ScheduleEvent table
    /// description, and HasChild marks it as having child pages.
    /// </summary>
    public class ScheduleEventModule : GameChildModule
    {
        public ScheduleEventModule()
        {
            HasChild = true;
            Caption = GameScheduleIntf.ScheduleEvent.DisplayName;
            ModuleName = GameScheduleIntf.ScheduleEvent.TableName;
        }
    }

    public class ScheduleEventFrame : BSDataSetFrame
    {

        public ScheduleEventFrame()
        {
            TableIntf = GameScheduleIntf.ScheduleEvent;
            Caption = GameScheduleIntf.ScheduleEvent.DisplayName;
            FrameName = GameScheduleIntf.ScheduleEvent.TableName;

            // These four names are the import/export columns, and DoLoadDataRowFromXMLNode reads
            // them back by the same field names, so the two lists must stay in step.
            ExpParams.Add(GameScheduleIntf.ScheduleEvent.EventCode.FieldName);
            ExpParams.Add(GameScheduleIntf.ScheduleEvent.Date.FieldName);
            ExpParams.Add(GameScheduleIntf.ScheduleEvent.Medal.FieldName);
            ExpParams.Add(GameScheduleIntf.ScheduleEvent.Flag.FieldName);

        }

        /// <summary>
        /// The schedule query chosen here decides which days the event query can cover, since
        /// GetCommandText_BySchedule receives the schedule rows rather than a game ID.
        /// </summary>
        public override string GetCommandText()
        {
            DataTable scheduleTable;
            if (GetValueEvent != null)
            {
                // The callback's result is converted through its string form, so it must be
                // numeric; unlike ScheduleFrame, a stage ID of 0 is passed on as it is rather than
                // dropping the filter.
                int stageID = Convert.ToInt32(GetValueEvent(this, null).ToString());
                scheduleTable = Connection.GetData(GameScheduleIntf.Schedule.GetCommandText_ByStageID(Connection.ProviderType, stageID));
            }
            else if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                scheduleTable = Connection.GetData(GameScheduleIntf.Schedule.GetCommandText(Connection.ProviderType));
            }
            else
            {
                scheduleTable = Connection.GetData(GameScheduleIntf.Schedule.GetCommandText(Connection.ProviderType, GameID));
            }

            return (TableIntf as ScheduleEventIntf).GetCommandText_BySchedule(scheduleTable);

        }

        /// <summary>
        /// AIndex selects which schedule column group of the event's local row is written: with
        /// AIndex 2, the ScheduleID, Medal and Flag field names each get "2" appended, while
        /// EventID stays unsuffixed because it is the row key.
        /// </summary>
        public void Insert(
                        int AScheduleID
                        , int AEventID
                        , int AMedal
                        , int AProperty
                        , int AIndex
                    )
        {

            (TableIntf as ScheduleEventIntf).Insert(
                                        Connection
                                        , AScheduleID
                                        , AEventID
                                        , AMedal
                                        , AProperty);

            // The local row is located by its EventID value, so the grid must already hold a row
            // for AEventID for this patch to land.
            LocalUpdate((TableIntf as ScheduleEventIntf).EventID.FieldName, AEventID
                        , new string[] {
                            (TableIntf as ScheduleEventIntf).ScheduleID.FieldName + AIndex.ToString()
                            , (TableIntf as ScheduleEventIntf).EventID.FieldName
                            ,(TableIntf as ScheduleEventIntf).Medal.FieldName + AIndex.ToString()
                            , (TableIntf as ScheduleEventIntf).Flag.FieldName + AIndex.ToString()}
                            , AScheduleID //ScheduleEvent.ScheduleID.FieldName
                            , AEventID //ScheduleEvent.EventID.FieldName
                            , AMedal    //ScheduleEvent.Medal.FieldName
                            , AProperty //ScheduleEvent.Flag.FieldName
                        );
        }

        /// <summary>
        /// The parameter order differs from the interface call, so AScheduleID is passed second
        /// there; only the database is written, and no local row is updated here.
        /// </summary>
        public void Update(
                        object KeyValue
                        , int AEventID
                        , int AMedal
                        , int AProperty
                        , int AScheduleID
                    )
        {

            (TableIntf as ScheduleEventIntf).Update(Connection
                                                , KeyValue
                                                , AScheduleID
                                                , AEventID
                                                , AMedal
                                                , AProperty);

        }

        /// <summary>
        /// The export query takes no game or stage argument, unlike GetCommandText.
        /// </summary>
        protected override DataTable GetExportDataTable()
        {
            return Connection.GetData((TableIntf as ScheduleEventIntf).GetCommandText());
        }

        public override void DoLoadDataRowFromXMLNode(XmlElement Node)
        {
            base.DoLoadDataRowFromXMLNode(Node);

            // The date text is parsed with Convert.ToDateTime, so its accepted format follows the
            // current culture.
            DateTime scheduleDate = Convert.ToDateTime(ExpParams.ItemOfName((TableIntf as ScheduleEventIntf).Date.FieldName).AsString);
            string eventCode = ExpParams.ItemOfName((TableIntf as ScheduleEventIntf).EventCode.FieldName).AsString;
            object eventID = Connection.GetFieldValue(GameManageIntf.Event.TableName, GameManageIntf.Event.ID.FieldName,
                                                        GameManageIntf.Event.Code.FieldName, eventCode);
            if (eventID == null)
            {
                throw new Exception(String.Format("未找到代码为[{0}]比赛项目!", eventCode));
            }
            int eventProperty = ExpParams.ItemOfName((TableIntf as ScheduleEventIntf).Flag.FieldName).AsInteger;
            int eventMedal = ExpParams.ItemOfName((TableIntf as ScheduleEventIntf).Medal.FieldName).AsInteger;

            // The day is matched on its date alone, with no game condition, and an unknown date
            // stops the import with a message.
            object scheduleID = Connection.GetFieldValue(GameScheduleIntf.Schedule.TableName, GameScheduleIntf.Schedule.ID.FieldName,
                                    GameScheduleIntf.Schedule.Date.FieldName, scheduleDate);
            if (scheduleID == null)
            {
                throw new Exception(String.Format("未找到日期为[{0}]的竞赛日程!", scheduleDate.ToString("yyyy-MM-dd")));
            }

            // The (ScheduleID, EventID) pair identifies an existing link, so importing the same
            // pair again updates medal and flag instead of adding a row.
            object eventRowID = Connection.GetFieldValue(TableIntf.TableName, TableIntf.ID.FieldName, new string[]{GameScheduleIntf.ScheduleEvent.ScheduleID.FieldName,GameScheduleIntf.ScheduleEvent.EventID.FieldName}, new object[]{scheduleID, eventID});

            if (eventRowID == null)
            {
                (TableIntf as ScheduleEventIntf).Insert(Connection, Convert.ToInt32(scheduleID.ToString()), Convert.ToInt32(eventID.ToString()), eventMedal, eventProperty);
            }
            else
            {
                (TableIntf as ScheduleEventIntf).Update(Connection, eventRowID, Convert.ToInt32(scheduleID.ToString()), Convert.ToInt32(eventID.ToString()), eventMedal, eventProperty);
            }
        }

        /// <summary>
        /// ShowClear and ShowStat are virtual with empty bodies, so verbs 1 and 2 do nothing unless
        /// a subclass overrides them.
        /// </summary>
        protected virtual void ShowClear()
        {
        }

        protected virtual void ShowStat()
        {
        }

        /// <summary>
        /// The count must match the indices handled in GetVerbTitle and ExecuteVerb, which are 0 to
        /// 2.
        /// </summary>
        public override int GetVerbCount()
        {
            return 3;
        }

        public override string GetVerbTitle(int Index)
        {
            switch (Index)
            {
                case 0:
                    return "编辑";
                case 1:
                    return "统计";
                case 2:
                    return "清除";
                default:
                    return "";
            }
        }

        public override void ExecuteVerb(int Index)
        {
            switch (Index)
            {
                case 0:
                    ShowUpdate();
                    break;
                case 1:
                    ShowStat();
                    break;
                case 2:
                    ShowClear();
                    break;
                default:
                    break;
            }
        }

        public override void ExecuteDefaultVerb()
        {
            ShowUpdate();
        }

        /// <summary>
        /// Every verb, whatever its index, is enabled exactly when the frame can write.
        /// </summary>
        public override Boolean GetVerbStatus(int Index)
        {
            return CanWrite;
        }

        /// <summary>
        /// This is read from the parent module on every call with no caching, and gives 0 when the
        /// module is not a GameChildModule.
        /// </summary>
        public int GameID
        {
            get
            {
                if (Module is GameChildModule)
                {
                    return (Module as GameChildModule).GameID;
                }
                return 0;
            }
        }
    }
}
