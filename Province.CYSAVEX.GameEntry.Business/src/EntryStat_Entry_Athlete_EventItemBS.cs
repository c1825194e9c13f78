/*
 * Supplies the module and frame for an entry statistic over athletes and event items.
 * GetCommandText builds the main query from the provider, DataState and SortMode, and wraps it
 * with optional filter text from GetValueEvent. LoadReportDataSet reuses that same filter text to
 * add an athlete table and an event-item table to the report's sources, after the base class has
 * loaded its own data. SortMode asks OnGetDataSortMode on every read whenever that handler is set.
 */
using System.Data;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Database;
using Synelix.Report;
using Game.Foundation.Database;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
    public class EntryStat_Entry_Athlete_EventItemModule : EntryStatChildModule
    {
        public EntryStat_Entry_Athlete_EventItemModule()
        {
            HasChild = false;

            Caption = GameEntryIntf.EntryStat_Entry_Athlete_EventItem.DisplayName;
            ModuleName = GameEntryIntf.EntryStat_Entry_Athlete_EventItem.TableName;
        }
    }

    public class EntryStat_Entry_Athlete_EventItemFrame : EntryStatChildFrame
    {
        public EntryStat_Entry_Athlete_EventItemFrame()
        {
            Caption = GameEntryIntf.EntryStat_Entry_Athlete_EventItem.DisplayName;
            FrameName = GameEntryIntf.EntryStat_Entry_Athlete_EventItem.TableName;

            TableIntf = GameEntryIntf.EntryStat_Entry_Athlete_EventItem;
        }

        /// <summary>
        /// The base query becomes derived table T, so the handler's text can follow "where 1 = 1";
        /// that text must be empty or start with a connective. Example: a filter " and A = 1" gives
        /// "select * from ( ... ) T where 1 = 1  and A = 1".
        /// </summary>
        public override string GetCommandText()
        {
            string Result = GameEntryIntf.EntryStat_Entry_Athlete_EventItem.GetCommandText(Connection.ProviderType, DataState, SortMode);

            if (!ReferenceEquals(GetValueEvent, null))
            {
                string s = GetValueEvent(this, null).ToString();

                Result = @" select * from ( " + Result + " ) T where 1 = 1 " + s;
            }
            return Result;
        }

        /// <summary>
        /// The base load runs first, and then two more sources are added. Both extra fetches
        /// receive the same filter text as GetCommandText, or an empty string when no handler is
        /// attached. Each table's columns are loaded from its own interface and then updated from
        /// this frame's TableIntf. The event-item table is also updated from AgeGroup.
        /// </summary>
        public override void LoadReportDataSet(GridReport Report)
        {
            base.LoadReportDataSet(Report);

            string s = "";

            if (!ReferenceEquals(GetValueEvent, null))
            {
                s = GetValueEvent(this, null).ToString();
            }

            //增加运动员
            DataTable FDataTable = Connection.GetData(GameEntryIntf.EntryStat_Entry_Athlete_EventItem.GetCommandText_Athlete(Connection.ProviderType, DataState, s));
            FDataTable.TableName = GameEntryIntf.Athlete.TableName;

            Synelix.Report.DataSet.DataTableItem FDataTableItem = Report.DataSet.SourceList.Add(FDataTable, GameEntryIntf.Athlete.DisplayName);

            FrameworkGlobal.LoadTableIntfToDataTableItem(GameEntryIntf.Athlete, FDataTableItem);
            FrameworkGlobal.UpdateDataTableItemFromTableIntf(FDataTableItem, this.TableIntf);

            //增加项目编排
            FDataTable = Connection.GetData(GameEntryIntf.EntryStat_Entry_Athlete_EventItem.GetCommandText_EventItem(Connection.ProviderType, DataState, s));
            FDataTable.TableName = GameManageIntf.EventItem.TableName;
            FDataTableItem = Report.DataSet.SourceList.Add(FDataTable, GameManageIntf.EventItem.DisplayName);
            FrameworkGlobal.LoadTableIntfToDataTableItem(GameManageIntf.EventItem, FDataTableItem);
            FrameworkGlobal.UpdateDataTableItemFromTableIntf(FDataTableItem, GameManageIntf.AgeGroup);
            FrameworkGlobal.UpdateDataTableItemFromTableIntf(FDataTableItem, this.TableIntf);
        }

        /// <summary>
        /// Holds the sort mode; it is used only while OnGetDataSortMode is unset.
        /// </summary>
        private DataSortMode.DataType FSortMode;

        public DataSortMode.DataType SortMode
        {
            get
            {
                // Each read calls the handler and overwrites FSortMode with the result cast to the
                // enum. A value given through the setter therefore survives only while no handler
                // is attached.
                if (!ReferenceEquals(OnGetDataSortMode, null))
                {
                    FSortMode = (DataSortMode.DataType)OnGetDataSortMode(this, null);
                }
                return FSortMode;
            }
            set
            {
                FSortMode = value;
            }
        }

        public GetIntegerValueEventHandler OnGetDataSortMode
        {
            get;
            set;
        }
    }
}
