/*
 * Manages the report list of one schedule item: each row holds a compressed template and, once
 * generated, a compressed finished report, plus control and official state columns. Write methods
 * update the database through MatchReportIntf and then patch the in-memory row to match, while
 * template and report blobs go only to the database. CreateReport builds a GridReport, fills it
 * from an optional print frame created by reflection and from the linked CompetitorFrame, applies
 * the stored template, renders a preview and saves it back deflated. ScheduleItemID and the event,
 * age group, event, sport and game IDs derived from it are fetched on first use and cached, each
 * one depending on the one before it. An eight-entry verb table adds template, report and state
 * menus to four inherited entries.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Synelix.Framework;
using Synelix.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.Schedule.Database;
using Synelix.Enterprise.Zip;
using Synelix.Report;
using Synelix.Report.Preview;

namespace Province.CYSAVEX.Gather.Business
{
	/// <summary>
	/// MatchReportFrame Business Class：比赛报表框体
	/// </summary>
	public class MatchReportFrame : StandardFrame, IMatchReportLocal
    {
        #region 字段
        /// <summary>
        /// Cached keys for the lazy property chain below; 0 or an empty string means not yet
        /// fetched.
        /// </summary>
        private int FScheduleItemID;
        private string FScheduleItemName;
        private string FEventItemCode = "";
        private int FEventItemID;
        private int FEventID;
        private int FAgeGroupID;
        private int FSportID;
        private int FGameID;

        #endregion

        #region 构造函数
        /// <summary>
		/// 构建对象的新实例。
		/// </summary>
        public MatchReportFrame()
		{
			// Only ScheduleItemID and ScheduleItemName are reset here; the other cached IDs start
			// at the int default of 0 and EventItemCode at "".
			TableIntf = GameGatherIntf.MatchReport;
			Caption = GameGatherIntf.MatchReport.DisplayName;
			FrameName = GameGatherIntf.MatchReport.TableName;
            FScheduleItemID = 0;
            FScheduleItemName = "";
		}
		#endregion 构造函数

        #region 方法
        /// <summary>
        /// Uses the ScheduleItemID property rather than the field, so an unset filter is first
        /// pulled from a CompetitorModule host.
        /// </summary>
        public override string GetCommandText()
        {
            return GameGatherIntf.MatchReport.GetCommandText(Connection.ProviderType, ScheduleItemID);
        }

        /// <summary>
        /// New rows start in the Start control state and UnChecked official state locally, each
        /// paired with its display name; the template goes to the database only, and the name and
        /// value arrays (12 entries each) must stay in the same order.
        /// </summary>
        public void Insert(int AOrder, string AName, int AReportType, object ATemplate, string ADescription, int ADiffusion)
        {
            int ID = GameGatherIntf.MatchReport.Insert(Connection, ScheduleItemID, AOrder, AName, AReportType, ATemplate, ADescription, ADiffusion);
            LocalInsert(new string[] {
                TableIntf.ID.FieldName,
                GameGatherIntf.MatchReport.Order.FieldName,
                GameGatherIntf.MatchReport.Name.FieldName,
                GameGatherIntf.MatchReport.ReportType.FieldName,
                GameGatherIntf.MatchReport.ReportTypeName.FieldName,
                GameGatherIntf.MatchReport.ControlState.FieldName,
                GameGatherIntf.MatchReport.ControlStateName.FieldName,
                GameGatherIntf.MatchReport.OfficialState.FieldName,
                GameGatherIntf.MatchReport.OfficialStateName.FieldName,
                GameGatherIntf.MatchReport.Description.FieldName,
                GameGatherIntf.MatchReport.Diffusion.FieldName,
                GameGatherIntf.MatchReport.DiffusionName.FieldName
            }, new object[] {
                ID,
                AOrder,
                AName,
                AReportType,
                MatchReportType.ToLocal(AReportType),
                ControlState.DataType.Start,
                ControlState.ToLocal(ControlState.DataType.Start),
                OfficialState.DataType.UnChecked,
                OfficialState.ToLocal(OfficialState.DataType.UnChecked),
                ADescription,
                ADiffusion,
                DiffusionType.ToLocal(ADiffusion)
            });
        }

        /// <summary>
        /// Template, report and the two state columns are left alone here and have their own update
        /// methods.
        /// </summary>
        public void Update(object AKeyValue, int AOrder, string AName, int AReportType, string ADescription, int ADiffusion)
        {
            GameGatherIntf.MatchReport.Update(Connection, AKeyValue, AOrder, AName, AReportType, ADescription, ADiffusion);
            LocalUpdate(TableIntf.ID.FieldName, AKeyValue, new string[] {
                GameGatherIntf.MatchReport.Order.FieldName,
                GameGatherIntf.MatchReport.Name.FieldName,
                GameGatherIntf.MatchReport.ReportType.FieldName,
                GameGatherIntf.MatchReport.ReportTypeName.FieldName,
                GameGatherIntf.MatchReport.Description.FieldName,
                GameGatherIntf.MatchReport.Diffusion.FieldName,
                GameGatherIntf.MatchReport.DiffusionName.FieldName
            }, new object[] {
                AOrder,
                AName,
                AReportType,
                MatchReportType.ToLocal(AReportType),
                ADescription,
                ADiffusion,
                DiffusionType.ToLocal(ADiffusion)
            });
        }
        /// <summary>
        /// Writes the template blob to the database only; the grid row is not touched.
        /// </summary>
        public void UpdateTemplate(object AKeyValue, object ATemplate)
        {
            GameGatherIntf.MatchReport.UpdateTemplate(Connection, AKeyValue, ATemplate);
        }
        /// <summary>
        /// Stores a finished report blob in the database only; CreateReport calls this with
        /// deflated bytes.
        /// </summary>
        public void UpdateReport(object AKeyValue, object AReport)
        {
            GameGatherIntf.MatchReport.UpdateReport(Connection, AKeyValue, AReport);
        }
        /// <summary>
        /// Int overload; the grid gets both the code and its display name from
        /// OfficialState.ToLocal so the two columns agree.
        /// </summary>
        public void UpdateOfficialState(object AKeyValue, int AOfficialState)
        {
            GameGatherIntf.MatchReport.UpdateOfficialState(Connection, AKeyValue, AOfficialState);
            LocalUpdate(TableIntf.ID.FieldName, AKeyValue, new string[] {
                GameGatherIntf.MatchReport.OfficialState.FieldName,
                GameGatherIntf.MatchReport.OfficialStateName.FieldName
            }, new object[] {
                AOfficialState,
                OfficialState.ToLocal(AOfficialState)
            });
        }

        /// <summary>
        /// Enum overload with the same database and local updates as the int form.
        /// </summary>
        public void UpdateOfficialState(object AKeyValue, OfficialState.DataType AOfficialState)
        {
            GameGatherIntf.MatchReport.UpdateOfficialState(Connection, AKeyValue, AOfficialState);
            LocalUpdate(TableIntf.ID.FieldName, AKeyValue, new string[] {
                GameGatherIntf.MatchReport.OfficialState.FieldName,
                GameGatherIntf.MatchReport.OfficialStateName.FieldName
            }, new object[] {
                AOfficialState,
                OfficialState.ToLocal(AOfficialState)
            });
        }

        /// <summary>
        /// Int overload for control state; writes the code and its display name to the grid row
        /// after the database.
        /// </summary>
        public void UpdateControlState(object AKeyValue, int AControlState)
        {
            GameGatherIntf.MatchReport.UpdateControlState(Connection, AKeyValue, AControlState);
            LocalUpdate(TableIntf.ID.FieldName, AKeyValue, new string[] {
                GameGatherIntf.MatchReport.ControlState.FieldName,
                GameGatherIntf.MatchReport.ControlStateName.FieldName
            }, new object[] {
                AControlState,
                ControlState.ToLocal(AControlState)
            });
        }

        public void UpdateControlState(object AKeyValue, ControlState.DataType AControlState)
        {
            GameGatherIntf.MatchReport.UpdateControlState(Connection, AKeyValue, AControlState);
            LocalUpdate(TableIntf.ID.FieldName, AKeyValue, new string[] {
                GameGatherIntf.MatchReport.ControlState.FieldName,
                GameGatherIntf.MatchReport.ControlStateName.FieldName
            }, new object[] {
                AControlState,
                ControlState.ToLocal(AControlState)
            });
        }

        /// <summary>
        /// Reads the stored template, inflates it and loads it into Report; when the stored value
        /// is not a byte array, such as an empty column, the report is left as it was.
        /// </summary>
        public void LoadTemplate(GridReport Report, object KeyValue)
        {
            object ADataObject = GetTemplateData(KeyValue);
            if (ADataObject is byte[])
            {
                using (MemoryStream AStream = new MemoryStream((byte[])ADataObject))
                {
                    using (MemoryStream LZipStream = ZipTool.InflateStream(AStream))
                    {
                        // Rewinds before loading so the report reads the inflated data from its
                        // start.
                        LZipStream.Position = 0;
                        Report.LoadFromStream(LZipStream);
                    }
                }
            }
        }

        /// <summary>
        /// Same inflate-and-load path as LoadTemplate but for the generated report; returns true
        /// only when a byte array was found and loaded.
        /// </summary>
        public bool LoadReport(GridReport Report, object KeyValue)
        {
            object ADataObject = GetReportData(KeyValue);
            if (ADataObject is byte[])
            {
                using (MemoryStream AStream = new MemoryStream((byte[])ADataObject))
                {
                    using (MemoryStream LZipStream = ZipTool.InflateStream(AStream))
                    {
                        LZipStream.Position = 0;
                        Report.LoadFromStream(LZipStream);
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Left empty on purpose in this class; data is supplied through LoadDataSource instead.
        /// </summary>
        public override void LoadReportDataSet(GridReport Report)
        {
        }

        /// <summary>
        /// The hooks below are empty; a subclass provides the dialogs that the verbs and sub-verbs
        /// open.
        /// </summary>
        protected virtual void ShowInsertByConfig()
        {
        }

        protected virtual void ShowUpdateControl()
        {
        }

        protected virtual void ShowUpdateOfficial()
        {
        }

        protected virtual void ShowCreateReport()
        {
        }

        protected virtual void ShowUpdateTeamplate()
        {
        }

        protected virtual void ShowPrintReport()
        {
        }

        protected virtual void ShowPreviewReport()
        {
        }

        protected virtual void ShowEditReport()
        {
        }

        /// <summary>
        /// Fills Report with data from up to two sources in turn: a print frame of the globally
        /// configured type, then the linked CompetitorFrame; with neither set, Report gets no data.
        /// </summary>
        public void LoadDataSource(GridReport Report, object KeyValue)
        {
            // Runs only when a print frame type is configured and derives from PrintFrame.
            if (Synelix.Framework.FrameworkGlobal.PrintFrameType != null &&
                typeof(Synelix.Framework.PrintFrame).IsAssignableFrom(Synelix.Framework.FrameworkGlobal.PrintFrameType))
            {
                System.Reflection.Assembly LAssembly = Synelix.Framework.FrameworkGlobal.PrintFrameType.Assembly;
                string LTypeName = Synelix.Framework.FrameworkGlobal.PrintFrameType.FullName;
                // The print frame is built by reflection with this frame as its one constructor
                // argument, and is disposed as soon as it has loaded its data.
                using (Synelix.Framework.PrintFrame LPrintFrame =
                    LAssembly.CreateInstance(LTypeName, false, System.Reflection.BindingFlags.Default, null, new object[] { this }, null, null) as Synelix.Framework.PrintFrame)
                {
                    LPrintFrame.LoadReportDataSet(Report);
                }
            }
            // The linked competitor frame adds its own data for the given report key, passing
            // false.
            if (FCompetitorFrame != null)
            {
                FCompetitorFrame.LoadDataSourceToMatchReport(Report, KeyValue, false);
            }
        }

        /// <summary>
        /// KeyValue is turned into text and parsed as an int, so it must hold a whole number, e.g.
        /// 42 or "42".
        /// </summary>
        private object GetReportData(object KeyValue)
        {
            return (TableIntf as MatchReportIntf).GetReportByID(Connection, Convert.ToInt32(KeyValue.ToString()));
        }

        private object GetTemplateData(object KeyValue)
        {
            return (TableIntf as MatchReportIntf).GetTemplateByID(Connection, Convert.ToInt32(KeyValue.ToString()));
        }

        /// <summary>
        /// Builds a finished report for one row and stores it; the grid row is not changed.
        /// </summary>
        public void CreateReport(object AKeyValue)
        {
            GridReport Report = new GridReport();
            // Data sources are loaded before the template is applied.
            LoadDataSource(Report, AKeyValue);
            LoadTemplate(Report, AKeyValue);
            // The rendered preview is what gets saved, not the GridReport itself.
            PreviewReport LReport = (PreviewReport)Report.CreatePreviewReport(null);
            using (MemoryStream LStream = new MemoryStream())
            {
                LReport.SaveToStream(LStream);
                // Deflated here so LoadReport can inflate it later with ZipTool.InflateStream.
                byte[] Bytes = ZipTool.DeflateBytes(LStream.ToArray());
                UpdateReport(AKeyValue, Bytes);
            }
        }
        #endregion 方法
        #region Verbs

        protected virtual void ShowDesignTemplate()
        {
        }

        /// <summary>
        /// Indexes 0 to 3 come from StandardFrame; 4 template, 5 report, 6 official state and 7
        /// control state are added here.
        /// </summary>
        public override int GetVerbCount()//返回菜单项目
        {
            //最后增加 报表 菜单，创建、编辑，官方状态,控制状态

            return 8;
        }

        /// <summary>
        /// Titles 4 to 7 are template, report, official state and control state; 0 to 3 use the
        /// base titles.
        /// </summary>
        public override string GetVerbTitle(int Index)
        {
            switch (Index)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    return base.GetVerbTitle(Index);
                case 4:
                    return "模板";
                case 5:
                    return "报表";
                case 6:
                    return "官方状态";
                case 7:
                    return "控制状态";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The four added verbs all change data, so they all follow CanEdit.
        /// </summary>
        public override bool GetVerbStatus(int Index)//菜单状态
        {
            switch (Index)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    return base.GetVerbStatus(Index);
                case 4:
                case 5:
                case 6:
                case 7:
                    return CanEdit;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Only 1 and 3 run base behaviour and 6 and 7 open state dialogs; 0, 2, 4 and 5 do nothing
        /// here because they have sub-verbs handled in ExecuteSubVerb.
        /// </summary>
        public override void ExecuteVerb(int Index)//执行菜单
        {
            switch (Index)
            {
                case 1:
                case 3:
                    base.ExecuteVerb(Index);
                    break;
                case 6:
                    ShowUpdateOfficial();
                    break;
                case 7:
                    ShowUpdateControl();
                    break;
            }
        }
        //Sub
        public override int GetSubVerbCount(int Index)//返回菜单项目
        {
            // Sub-verb counts: index 0 has 2, 2 has 3, 4 has 2, 5 has 4, the rest none; these
            // counts must match the titles and actions below.
            if (Index == 0)
            {
                return 2;
            }
            if (Index == 2)
            {
                return 3;
            }
            if (Index == 4)
            {
                return 2;
            }
            if (Index == 5)
            {

                return 4;
            }
            return 0;//没有字菜单
        }

        /// <summary>
        /// Index 0 offers manual and automatic add, 4 offers replace and design, 5 offers generate,
        /// edit, preview and print.
        /// </summary>
        public override string GetSubVerbTitle(int Index, int SubIndex)
        {
            if (Index == 0)
            {
                switch (SubIndex)
                {
                    case 0:
                        return "手工添加";
                    case 1:
                        return "自动添加";
                    default:
                        return "";
                }
            }
            if (Index == 4)
            {
                switch (SubIndex)
                {
                    case 0:
                        return "更换";
                    case 1:
                        return "设计";
                    default:
                        return "";
                }
            }
            if (Index == 5)
            {
                switch (SubIndex)
                {
                    case 0:
                        return "生成";
                    case 1:
                        return "编辑";
                    case 2:
                        return "预览";
                    case 3:
                        return "打印";
                    default:
                        return "";
                }
            }
            // Index 2's three sub-verb titles come from the base class.
            return base.GetSubVerbTitle(Index, SubIndex);
        }

        /// <summary>
        /// Dispatches by Index then SubIndex; an out-of-range SubIndex for indexes 0, 4 or 5 does
        /// nothing.
        /// </summary>
        public override void ExecuteSubVerb(int Index, int SubIndex)//子菜单执行项目
        {
            if (Index == 0)
            {
                switch (SubIndex)
                {
                    case 0:
                        this.ShowInsert();
                        break;
                    case 1:
                        ShowInsertByConfig();
                        break;
                }
            }
            else if (Index == 4)
            {
                switch (SubIndex)
                {
                    case 0:
                        ShowUpdateTeamplate();
                        break;
                    case 1:
                        ShowDesignTemplate();
                        break;
                }
            }
            else if (Index == 5)
            {
                switch (SubIndex)
                {
                    case 0:
                        ShowCreateReport();
                        break;
                    case 1:
                        ShowEditReport();
                        break;
                    case 2:
                        ShowPreviewReport();
                        break;
                    case 3:
                        ShowPrintReport();
                        break;
                }
            }
            else
            {
                // Index 2 and any other index fall through to the base handler.
                base.ExecuteSubVerb(Index, SubIndex);
            }
        }

        public override bool GetSubVerbStatus(int Index, int SubIndex)//菜单项的状态
        {
            return true;
        }

        /// <summary>
        /// Sub-verb 1 of index 2 is shown only when the grid has its check-box column.
        /// </summary>
        public override bool GetSubVisible(int Index, int SubIndex)
        {
            if (Index == 2 && SubIndex == 1)
            {
                return ShowCheckBoxColumn;
            }
            else
            {
                return true;
            }
        }

        #endregion Verbs

        #region 属性
        /// <summary>
        /// When unset (0) and the host module is a CompetitorModule, the ID is taken from that
        /// module once and kept.
        /// </summary>
        public int ScheduleItemID
        {
            get
            {
                // If the module also has 0, the field stays 0 and the lookup repeats on the next
                // read.
                if (FScheduleItemID == 0 && Module is CompetitorModule)
                {
                    FScheduleItemID = (Module as CompetitorModule).ScheduleItemID;
                }
                return FScheduleItemID;
            }
            set
            {
                FScheduleItemID = value;
            }
        }
        /// <summary>
        /// Falls back to the CompetitorModule's Caption when no name has been set, and caches it.
        /// </summary>
        public string ScheduleItemName
        {
            get
            {
                if (FScheduleItemName.Length == 0 && Module is CompetitorModule)
                {
                    FScheduleItemName = ((CompetitorModule)Module).Caption;
                }
                return FScheduleItemName;
            }
            set
            {
                FScheduleItemName = value;
            }
        }
        /// <summary>
        /// Derived from ScheduleItemID by a database lookup on first read; setters in this chain
        /// store only their own value, so cached values further down are not cleared.
        /// </summary>
        public int EventItemID
        {
            get
            {
                // A lookup result of 0 is not distinguished from not fetched, so it is queried
                // again on every read.
                if (FEventItemID == 0)
                {
                    FEventItemID = GameScheduleIntf.ScheduleItem.GetEventItemByID(Connection, ScheduleItemID);
                }
                return FEventItemID;
            }
            set
            {
                FEventItemID = value;
            }
        }
        /// <summary>
        /// Code of the event item, fetched once from EventItemID; an empty result is looked up
        /// again on the next read.
        /// </summary>
        public string EventItemCode
        {
            get
            {
                if (FEventItemCode == "")
                {
                    FEventItemCode = GameManageIntf.EventItem.GetCodeByID(Connection, EventItemID);
                }
                return FEventItemCode;
            }
            set
            {
                FEventItemCode = value;
            }
        }
        /// <summary>
        /// Reads through EventItemID, so a first access can trigger the schedule-item and
        /// event-item lookups in turn.
        /// </summary>
        public int AgeGroupID
        {
            get
            {
                if (FAgeGroupID == 0)
                {
                    FAgeGroupID = GameManageIntf.EventItem.GetAgeGroupIDByID(Connection, EventItemID, true);
                }
                return FAgeGroupID;
            }
            set
            {
                FAgeGroupID = value;
            }
        }
        /// <summary>
        /// Resolved from AgeGroupID; a cold read walks ScheduleItemID, then EventItemID, then
        /// AgeGroupID, then this lookup.
        /// </summary>
        public int EventID
        {
            get
            {
                if (FEventID == 0)
                {
                    FEventID = GameManageIntf.AgeGroup.GetEventIDByID(Connection, AgeGroupID);
                }
                return FEventID;
            }
            set
            {
                FEventID = value;
            }
        }
        /// <summary>
        /// Sport of the event resolved through EventID, cached after the first non-zero result.
        /// </summary>
        public int SportID
        {
            get
            {
                if (FSportID == 0)
                {
                    FSportID = GameManageIntf.Event.GetSportIDByID(Connection, EventID);
                }
                return FSportID;
            }
            set
            {
                FSportID = value;
            }
        }
        /// <summary>
        /// Game of the event, also looked up by EventID and cached like SportID.
        /// </summary>
        public int GameID
        {
            get
            {
                if (FGameID == 0)
                {
                    FGameID = GameManageIntf.Event.GetGameIDByID(Connection, EventID);
                }
                return FGameID;
            }
            set
            {
                FGameID = value;
            }
        }
        /// <summary>
        /// Optional linked frame that LoadDataSource uses to add competitor data; when null that
        /// step is skipped.
        /// </summary>
        private CompetitorFrame FCompetitorFrame;
        public CompetitorFrame CompetitorFrame
        {
            get { return FCompetitorFrame; }
            set { FCompetitorFrame = value; }
        }

        #endregion 属性

    }
}
