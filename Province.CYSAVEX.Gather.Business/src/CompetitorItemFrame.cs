/*
 * Shows and edits the result rows of one schedule item for a competitor frame, and keeps the
 * database and the frame's local data set in step. Setting ScheduleItemID reloads the data set.
 * GetCommandText starts from the owning CompetitorFrame's schedule item, looks up its event item
 * and then its sport item to get a section, and builds a Score query for that section. Insert and
 * the Update methods write through the CompetitorItemIntf table first and then apply the same
 * values to the local rows, so no reload is needed. The verbs offer a refresh, a section command
 * and a result-processing menu whose five sub-verbs call overridable hooks.
 */
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.Schedule.Database;
using Province.CYSAVEX.Schedule.Business;
using System;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Report;
using System.Windows.Forms;

namespace Province.CYSAVEX.Gather.Business
{
    public class CompetitorItemFrame : BSDataSetFrame, ICompetitorItemLocal
    {
        /// <summary>
        /// Leaves TableIntf, Caption, FrameName and Competitor unset; only the constructor that
        /// takes a CompetitorFrame assigns them.
        /// </summary>
        public CompetitorItemFrame()
            : base()
        {
        }

        /// <summary>
        /// Binds the frame to the CompetitorItem table and keeps the owning CompetitorFrame, whose
        /// ScheduleItemInfo GetCommandText reads on every call.
        /// </summary>
        public CompetitorItemFrame(CompetitorFrame frame)
            : base()
        {
            this.TableIntf = GameGatherIntf.CompetitorItem;
            this.Caption = GameGatherIntf.CompetitorItem.DisplayName;
            this.FrameName = GameGatherIntf.CompetitorItem.TableName;
            FCompetitor = frame;
        }

        private CompetitorFrame FCompetitor;
        /// <summary>
        /// Filter value for the query; it stays 0 until ScheduleItemID is assigned.
        /// </summary>
        private int FScheduleItemID;

        #region 公共属性
        public CompetitorFrame Competitor
        {
            get { return FCompetitor; }
        }

        /// <summary>
        /// 赛程项目标识，属性。
        /// </summary>
        public int ScheduleItemID
        {
            get { return FScheduleItemID; }
            // Every assignment, even one that repeats the current value, calls FillDataSet at
            // once.
            set
            {
                FScheduleItemID = value;
                this.FillDataSet();
            }
        }

        /// <summary>
        /// Optional host callbacks for column visibility; GetCommandText calls each one with this
        /// frame as sender and a null argument.
        /// </summary>
        public GetIntegerValueEventHandler OnGetResultVisible { get; set; }
        public GetIntegerValueEventHandler OnGetDIFFVisible { get; set; }
        public GetIntegerValueEventHandler OnGetRankVisible { get; set; }
        public GetIntegerValueEventHandler OnGetRankOrderVisible { get; set; }
        #endregion

        /// <summary>
        /// Needs a Competitor whose ScheduleItemInfo is available, and makes two lookups on the
        /// connection each time it runs: the event item first, then the sport item named by that
        /// event item.
        /// </summary>
        public override string GetCommandText()
        {
            int AEventItemID = Competitor.ScheduleItemInfo.EventItemID;
            EventItemInfo eventItemInfo = new EventItemInfo(this.Connection, AEventItemID);
            // Despite the variable name this is a SportItemInfo; only its Section is used, as the
            // section filter of the query below.
            SportItemInfo complexItemInfo = new SportItemInfo(this.Connection, eventItemInfo.SportItemID);

            // The four callbacks run in a fixed order (Result, DIFF, Rank, RankOrder), and each
            // runs only when it is assigned.
            if (!ReferenceEquals(this.OnGetResultVisible, null))
            {
                this.OnGetResultVisible(this, null);
            }
            if (!ReferenceEquals(this.OnGetDIFFVisible, null))
            {
                this.OnGetDIFFVisible(this, null);
            }
            if (!ReferenceEquals(this.OnGetRankVisible, null))
            {
                this.OnGetRankVisible(this, null);
            }
            if (!ReferenceEquals(this.OnGetRankOrderVisible, null))
            {
                this.OnGetRankOrderVisible(this, null);
            }

            string result = string.Empty;
            // Selects only Score rows for this frame's schedule item, within the sport item's
            // section.
            result = GameGatherIntf.CompetitorItem.GetCommandText_ByScheduleItemID_BySection(this.Connection.ProviderType, MatchReportType.DataType.Score, FScheduleItemID, complexItemInfo.Section, 0);
            if (GetValueEvent != null)
            {
                object[] values = (object[])GetValueEvent(this, null);
                string fieldName = values[0].ToString();
            }
            return result;
        }

        /// <summary>
        /// The table Insert returns the new row ID, and LocalInsert adds a local row under that ID.
        /// For example, a database ID of 42 becomes the key of the local row. ACompetitorName is
        /// not passed to the table Insert; it is used only for the local row.
        /// </summary>
        public void Insert(int ACompetitorID, string ACompetitorName, int AOrder, int APosition,
            string AResult, string ADIFF, object ARank, int ARankOrder)
        {
            int AID = ((CompetitorItemIntf)TableIntf).Insert(this.Connection, ACompetitorID, AOrder, APosition, AResult, ADIFF, ARank, ARankOrder);
            LocalInsert(AID, ACompetitorID, ACompetitorName, AOrder, APosition, AResult, ADIFF, ARank, ARankOrder);
        }

        /// <summary>
        /// Writes the database row found by KeyValue, then updates the local row whose ID column
        /// equals KeyValue. The field-name array and the value array are matched by position, so a
        /// field added to one array needs its value at the same index in the other.
        /// </summary>
        public void Update(object KeyValue, int ACompetitorID, string ACompetitorName, int AOrder, int APosition,
            string AResult, string ADIFF, object ARank, int ARankOrder)
        {
            ((CompetitorItemIntf)TableIntf).Update(this.Connection, KeyValue, ACompetitorID, AOrder, APosition, AResult, ADIFF, ARank, ARankOrder);
            LocalUpdate(
                TableIntf.ID.FieldName,
                KeyValue,
                new string[] {((CompetitorItemIntf)TableIntf).CompetitorID.FieldName,
                    ((CompetitorItemIntf)TableIntf).Name.FieldName,
                    ((CompetitorItemIntf)TableIntf).Order.FieldName,
                    ((CompetitorItemIntf)TableIntf).Result.FieldName,
                    ((CompetitorItemIntf)TableIntf).DIFF.FieldName,
                    ((CompetitorItemIntf)TableIntf).Rank.FieldName,
                    ((CompetitorItemIntf)TableIntf).RankOrder.FieldName},
                new object[] { ACompetitorID, ACompetitorName, AOrder, AResult, ADIFF, ARank, ARankOrder });
        }

        /// <summary>
        /// Changes only the DIFF column. It uses GameGatherIntf.CompetitorItem field names
        /// directly; this is the same table the constructor assigns to TableIntf.
        /// </summary>
        public void UpdateDIFF(object KeyValue, object ADIFF)
        {
            ((CompetitorItemIntf)TableIntf).UpdateDIFF(this.Connection, KeyValue, ADIFF);
            LocalUpdate(
                GameGatherIntf.CompetitorItem.ID.FieldName,
                KeyValue,
                new string[]{GameGatherIntf.CompetitorItem.DIFF.FieldName},
                new object[]{ADIFF});
        }

        /// <summary>
        /// Rank and RankOrder are written together, both in the database and in the local row, so
        /// the two values stay paired.
        /// </summary>
        public void UpdateRank(object KeyValue, object ARank, int ARankOrder)
        {
            ((CompetitorItemIntf)TableIntf).UpdateRank(this.Connection, KeyValue, ARank, ARankOrder);
            LocalUpdate(
                GameGatherIntf.CompetitorItem.ID.FieldName,
                KeyValue,
                new string[] {
                    GameGatherIntf.CompetitorItem.Rank.FieldName,
                    GameGatherIntf.CompetitorItem.RankOrder.FieldName},
                new object[]{ARank,ARankOrder});
        }

        #region 方法
        /// <summary>
        /// ShowSection, ShowInput, ShowCalcDIFF, ShowCalcRank and ShowCalcData do nothing in this
        /// class; being protected virtual, a subclass can override them to act on the verbs and
        /// sub-verbs that call them.
        /// </summary>
        protected virtual void ShowSection()
        {
        }

        protected virtual void ShowInput()
        {
        }

        protected virtual void ShowCalcDIFF()
        {
        }

        protected virtual void ShowCalcRank()
        {
        }

        protected virtual void ShowCalcData()
        {
        }

        private void ShowClearData()
        {
        }
        #endregion

        #region 重写
        /// <summary>
        /// Verb indexes 0 to 2 mean the same command in GetVerbTitle, GetVerbShortcutKeys,
        /// ExecuteVerb and GetVerbStatus.
        /// </summary>
        public override int GetVerbCount()
        {
            return 3;
        }

        /// <summary>
        /// 0 is refresh, 1 is section and 2 is result processing; any other index gets an empty
        /// title.
        /// </summary>
        public override string GetVerbTitle(int Index)
        {
            switch (Index)
            {
                case 0:
                    return "刷新";
                case 1:
                    return "分段";
                case 2:
                    return "成绩处理";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only refresh has a shortcut key (F5).
        /// </summary>
        public override Keys GetVerbShortcutKeys(int Index)
        {
            switch (Index)
            {
                case 0:
                    return Keys.F5;
                default:
                    return Keys.None;
            }
        }

        /// <summary>
        /// Index 2 has no case here because its actions are reached through ExecuteSubVerb; other
        /// indexes are ignored.
        /// </summary>
        public override void ExecuteVerb(int Index)
        {
            switch (Index)
            {
                case 0:
                    this.FillDataSet();
                    break;
                case 1:
                    ShowSection();
                    break;
            }
        }

        /// <summary>
        /// The default verb goes straight to result entry, the same hook as sub-verb 0.
        /// </summary>
        public override void ExecuteDefaultVerb()
        {
            ShowInput();
        }

        /// <summary>
        /// Each verb is tied to a different right: refresh to read, section to insert, result
        /// processing to edit.
        /// </summary>
        public override bool GetVerbStatus(int Index)
        {
            switch (Index)
            {
                case 0:
                    return CanRead;
                case 1:
                    return CanInsert;
                case 2:
                    return CanEdit;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only verb 2 has a submenu, and it has five entries.
        /// </summary>
        public override int GetSubVerbCount(int Index)
        {
            if (Index == 2)
            {
                return 5;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Sub-verbs are entry, difference, automatic ranking, difference plus ranking, and clear;
        /// the indexes match ExecuteSubVerb.
        /// </summary>
        public override string GetSubVerbTitle(int Index, int SubIndex)
        {
            if (Index == 2)
            {
                switch (SubIndex)
                {
                    case 0:
                        return "成绩录入";
                    case 1:
                        return "计算差异";
                    case 2:
                        return "自动排名";
                    case 3:
                        return "计算差异与排名";
                    case 4:
                        return "清除成绩";
                    default:
                        return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Does nothing when Index is anything other than 2.
        /// </summary>
        public override void ExecuteSubVerb(int Index, int SubIndex)
        {
            if (Index == 2)
            {
                switch (SubIndex)
                {
                    case 0:
                        ShowInput();
                        break;
                    case 1:
                        ShowCalcDIFF();
                        break;
                    case 2:
                        ShowCalcRank();
                        break;
                    case 3:
                        ShowCalcData();
                        break;
                    case 4:
                        ShowClearData();
                        break;
                }
            }
        }

        /// <summary>
        /// Reports every sub-verb as enabled whatever the indexes; this class checks rights only on
        /// the parent verb, through GetVerbStatus.
        /// </summary>
        public override bool GetSubVerbStatus(int Index, int SubIndex)
        {
            return true;
        }
        #endregion
    }
}
