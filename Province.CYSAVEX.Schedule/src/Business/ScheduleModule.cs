/*
 * Provides the module and frame for competition days (schedules), covering listing, editing and
 * XML import. The listing query is scoped by BusinessType, either to all days or to the current
 * game, and is narrowed by a positive stage ID when GetValueEvent is set. Insert and Update write
 * through ScheduleIntf first and then mirror the same values into the local grid, adding display
 * names for the flag, mark and stat codes. Import resolves the stage by name and the day by Order,
 * then inserts or updates through GameScheduleIntf.Schedule. GameID is cached in FGameID after its
 * first non-zero read from the parent module.
 */
using System;
using System.Linq;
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
    /// Tree node for the schedule days; its caption and module name come from the Schedule table
    /// description.
    /// </summary>
    public class ScheduleModule : GameChildModule
    {
        public ScheduleModule()
        {
            HasChild = true;
            Caption = GameScheduleIntf.Schedule.DisplayName;
            ModuleName = GameScheduleIntf.Schedule.TableName;
        }
    }

    public class ScheduleFrame : StandardFrame, IScheduleLocal
    {
        /// <summary>
        /// A value of 0 means no game is known yet, so the GameID getter retries reading it from
        /// the parent module.
        /// </summary>
        int FGameID = 0;

        public ScheduleFrame()
        {
            TableIntf = GameScheduleIntf.Schedule;
            Caption = GameScheduleIntf.Schedule.DisplayName;
            FrameName = GameScheduleIntf.Schedule.TableName;

            // These eight fields are the import/export columns that DoLoadDataRowFromXMLNode reads
            // back by name; FlagName, MarkName, StatName and StageID are not among them.
            ExpParams.Add(GameScheduleIntf.Schedule.Order.FieldName);
            ExpParams.Add(GameScheduleIntf.Schedule.Name.FieldName);
            ExpParams.Add(GameScheduleIntf.Schedule.Date.FieldName);
            ExpParams.Add(GameScheduleIntf.Schedule.Medal.FieldName);
            ExpParams.Add(GameScheduleIntf.Schedule.Flag.FieldName);
            ExpParams.Add(GameScheduleIntf.Schedule.Mark.FieldName);
            ExpParams.Add(GameScheduleIntf.Schedule.Stat.FieldName);
            ExpParams.Add(GameScheduleIntf.Schedule.StageName.FieldName);

        }

        /// <summary>
        /// Builds the base query first and then may wrap it, so the stage filter applies on top of
        /// the game scope rather than replacing it.
        /// </summary>
        public override string GetCommandText()
        {

            string result;

            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                result = (TableIntf as ScheduleIntf).GetCommandText(Connection.ProviderType);
            }
            else
            {
                result = (TableIntf as ScheduleIntf).GetCommandText(Connection.ProviderType, GameID);
            }

            if (GetValueEvent != null)
            {
                // The callback's result must convert to an integer; a stage ID of 0 or below
                // leaves the query unfiltered, showing every day in scope.
                int stageId = Convert.ToInt32(GetValueEvent(this, null).ToString());
                if (stageId > 0)
                {
                    // With stage ID 5 the result is "select * from (<base query>) T where "
                    // followed by the StageID field name and " = 5"; the alias T names the derived
                    // table so its columns can be filtered.
                    result = " select * from ("
                            + result
                            + " ) T where "
                            + GameScheduleIntf.Schedule.StageID.FieldName + " = " + stageId;
                }
            }

            return result;
        }

        public void Insert(
                        Int32 AOrder
                        , String AName
                        , DateTime ADate
                        , Int32 AMedal
                        , Int32 AFlag
                        , Int32 AMark
                        , Int32 AStat
                        , int AStageID
                        , String AStageName
                    )
        {

            // The database insert returns the new row's ID, which becomes the first value of the
            // local row so later updates keyed on ID can find it.
            int result = (TableIntf as ScheduleIntf).Insert(Connection
                                                , AOrder
                                                , AName
                                                , ADate
                                                , AMedal
                                                , AFlag
                                                , AMark
                                                , AStat
                                                , AStageID);

            // The values are positional, and each comment names its column, so adding or moving a
            // field means changing this list in the same order; AStageName goes only to the grid,
            // since the database call takes just the stage ID.
            LocalInsert(
                        result         //ID
                        , AOrder     //Schedule.Order.FieldName,
                        , AName     //Schedule.Name.FieldName,
                        , ADate     //Schedule.Date.FieldName,
                        , AMedal    //Schedule.Medal.FieldName,
                        , AFlag     //Schedule.Flag.FieldName
                        , ScheduleFlag.ToLocal(AFlag) //Schedule.FlagName.FieldName
                        , AMark     //Schedule.Mark.FieldName
                        , ScheduleMark.ToLocal(AMark)   //Schedule.MarkName.FieldName
                        , AStat     //Schedule.Stat.FieldName
                        , YesOrNo.ToLocal(AStat) //Schedule.StatName.FieldName  
                        , AStageID  //Schedule.StageID.FieldName  
                        , AStageName //Schedule.StageName.FieldName  

                        );
        }

        /// <summary>
        /// The database row is keyed by KeyValue, and the same key is used to find the local row,
        /// so both copies change together.
        /// </summary>
        public void Update(
                        object KeyValue
                        , Int32 AOrder
                        , String AName
                        , DateTime ADate
                        , Int32 AMedal
                        , Int32 AFlag
                        , Int32 AMark
                        , Int32 AStat
                        , int AStageID
                        , String AStageName
                    )
        {

            (TableIntf as ScheduleIntf).Update(Connection
                                                , KeyValue
                                                , AOrder
                                                , AName
                                                , ADate
                                                , AMedal
                                                , AFlag
                                                , AMark
                                                , AStat
                                                , AStageID);
            // The names array and the value list each hold 12 entries in matching order; the three
            // name columns are recomputed with ToLocal so the displayed text follows the new codes
            // without a reload.
            LocalUpdate(
                        TableIntf.ID.FieldName
                        , KeyValue
                        , new string[]{(TableIntf as ScheduleIntf).Order.FieldName
                        , (TableIntf as ScheduleIntf).Name.FieldName
                        , (TableIntf as ScheduleIntf).Date.FieldName
                        , (TableIntf as ScheduleIntf).Medal.FieldName
                        , (TableIntf as ScheduleIntf).Flag.FieldName
                        , (TableIntf as ScheduleIntf).FlagName.FieldName
                        , (TableIntf as ScheduleIntf).Mark.FieldName
                        , (TableIntf as ScheduleIntf).MarkName.FieldName
                        , (TableIntf as ScheduleIntf).Stat.FieldName
                        , (TableIntf as ScheduleIntf).StatName.FieldName
                        , (TableIntf as ScheduleIntf).StageID.FieldName
                        , (TableIntf as ScheduleIntf).StageName.FieldName}
                        , AOrder     //Schedule.Order.FieldName,
                        , AName     //Schedule.Name.FieldName,
                        , ADate     //Schedule.Date.FieldName,
                        , AMedal    //Schedule.Medal.FieldName,
                        , AFlag     //Schedule.Flag.FieldName
                        , ScheduleFlag.ToLocal(AFlag) //Schedule.FlagName.FieldName
                        , AMark     //Schedule.Mark.FieldName
                        , ScheduleMark.ToLocal(AMark)   //Schedule.MarkName.FieldName
                        , AStat     //Schedule.Stat.FieldName
                        , YesOrNo.ToLocal(AStat) //Schedule.StatName.FieldName     
                        , AStageID //Schedule.StageID.FieldName
                        , AStageName  //Schedule.StageName.FieldName
                        );
        }

        public override void DoLoadDataRowFromXMLNode(XmlElement Node)
        {
            base.DoLoadDataRowFromXMLNode(Node);

            // The date is read with AsDateTime here, whereas the schedule-event import parses its
            // date from text.
            int order = ExpParams.ItemOfName(GameScheduleIntf.Schedule.Order.FieldName).AsInteger;
            string name = ExpParams.ItemOfName(GameScheduleIntf.Schedule.Name.FieldName).AsString;
            DateTime date = ExpParams.ItemOfName(GameScheduleIntf.Schedule.Date.FieldName).AsDateTime;
            int medal = ExpParams.ItemOfName(GameScheduleIntf.Schedule.Medal.FieldName).AsInteger;
            int flag = ExpParams.ItemOfName(GameScheduleIntf.Schedule.Flag.FieldName).AsInteger;
            int mark = ExpParams.ItemOfName(GameScheduleIntf.Schedule.Mark.FieldName).AsInteger;
            int stat = ExpParams.ItemOfName(GameScheduleIntf.Schedule.Stat.FieldName).AsInteger;
            string stageName = ExpParams.ItemOfName(GameScheduleIntf.Schedule.StageName.FieldName).AsString;

            // The stage is found by name within the current game (by name alone under CYSAVEXAdmin).
            // An import row whose stage name is unknown stops the whole import with a message.
            object stageID = FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2
                ? Connection.GetFieldValue(GameScheduleIntf.Stage.TableName, GameScheduleIntf.Stage.ID.FieldName,
                                                        GameScheduleIntf.Stage.Name.FieldName, stageName)
                : Connection.GetFieldValue(GameScheduleIntf.Stage.TableName, GameScheduleIntf.Stage.ID.FieldName,
                                                        new string[] { GameScheduleIntf.Stage.GameID.FieldName, GameScheduleIntf.Stage.Name.FieldName }, new object[] { GameID, stageName });
            if (stageID == null)
            {
                throw new Exception(String.Format("未找到{0}为{1}的{2}!",
                                        GameScheduleIntf.Stage.Name.DisplayName,
                                        stageName,
                                        GameScheduleIntf.Stage.DisplayName));
            }

            // Existing days are matched by Order within the current game (by Order alone under
            // CYSAVEXAdmin), not by date or stage. Importing a row with an existing order overwrites
            // that day.
            object rowID = FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2
                ? Connection.GetFieldValue(
                                    TableIntf.TableName
                                    , TableIntf.ID.FieldName
                                    , GameScheduleIntf.Schedule.Order.FieldName
                                    , order)
                : Connection.GetFieldValue(
                                    TableIntf.TableName
                                    , TableIntf.ID.FieldName
                                    , new string[] { GameScheduleIntf.Schedule.GameID.FieldName, GameScheduleIntf.Schedule.Order.FieldName }
                                    , new object[] { GameID, order });
            // The import writes through GameScheduleIntf.Schedule and makes no local insert or
            // update, so the grid shows imported rows only after it is reloaded.
            if (rowID == null)
            {
                // The stage ID has already been checked for null above, so this conversion only
                // needs it to be numeric.
                GameScheduleIntf.Schedule.Insert(Connection, order, name, date, medal, flag, mark, stat, Convert.ToInt32(stageID.ToString()));
            }
            else
            {
                GameScheduleIntf.Schedule.Update(Connection, rowID, order, name, date, medal, flag, mark, stat, Convert.ToInt32(stageID.ToString()));
            }

        }

        /// <summary>
        /// The setter lets a caller fix the game, and setting it to 0 makes the next read fall back
        /// to the parent module again; when the module is not a GameChildModule the value stays 0.
        /// </summary>
        public int GameID
        {
            get
            {
                if (FGameID == 0 && Module is GameChildModule)
                {
                    FGameID = (Module as GameChildModule).GameID;
                }
                return FGameID;
            }
            set
            {
                FGameID = value;
            }
        }
    }
}
