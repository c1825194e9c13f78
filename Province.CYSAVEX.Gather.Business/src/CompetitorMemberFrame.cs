/*
 * Lists and edits the members of one competitor. Assigning CompetitorID reloads the data set with
 * a query filtered by that ID. Insert and Update write order, position and athlete to the
 * CompetitorMemberIntf table, then mirror a wider set of values into the local rows, adding the
 * gender text produced by GenderType.ToLocal. A single refresh verb reloads the list.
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
    public class CompetitorMemberFrame : BSDataSetFrame, ICompetitorMemberLocal
    {
        /// <summary>
        /// Binds the frame to the CompetitorMember table; until CompetitorID is assigned, the query
        /// filters on 0.
        /// </summary>
        public CompetitorMemberFrame()
            : base()
        {
            this.TableIntf = GameGatherIntf.CompetitorMember;
            this.Caption = GameGatherIntf.CompetitorMember.DisplayName;
            this.FrameName = GameGatherIntf.CompetitorMember.TableName;
            FCompetitorID = 0;
        }

        private int FCompetitorID;

        #region 公共属性
        /// <summary>
        /// 竞赛成绩标识。属性：
        /// </summary>
        public int CompetitorID
        {
            get { return FCompetitorID; }
            // Every assignment, even one that repeats the current value, reloads the data set
            // immediately.
            set
            {
                FCompetitorID = value;
                this.FillDataSet();
            }
        }
        #endregion

        /// <summary>
        /// The query depends only on FCompetitorID and the connection's provider type.
        /// </summary>
        public override string GetCommandText()
        {
            return GameGatherIntf.CompetitorMember.GetCommandText_ByCompetitorID(this.Connection.ProviderType, FCompetitorID);
        }

        /// <summary>
        /// The database receives only competitor, order, position and athlete. Name, gender,
        /// birthday and code are used only for the local row, where the numeric gender is stored
        /// alongside its GenderType.ToLocal text.
        /// </summary>
        public void Insert(int ACompetitorID, int AOrder, int AAthleteID, string AName, int AGender, DateTime ABirthday, string ACode, string APosition)
        {
            int AID = ((CompetitorMemberIntf)TableIntf).Insert(this.Connection, ACompetitorID, AOrder, APosition, AAthleteID);
            LocalInsert(AID, AOrder, AAthleteID, AName, AGender, GenderType.ToLocal(AGender), ABirthday, ACode, APosition);
        }

        /// <summary>
        /// Gender and GenderName are updated together so the local row keeps a matching code and
        /// text. Names and values are paired by array position.
        /// </summary>
        public void Update(object KeyValue, int AOrder, int AAthleteID, string AName, int AGender, DateTime ABirthday, string ACode, string APosition)
        {
            ((CompetitorMemberIntf)TableIntf).Update(this.Connection, KeyValue, AOrder, APosition, AAthleteID);
            LocalUpdate(TableIntf.ID.FieldName, KeyValue, 
                new string[] {((CompetitorMemberIntf)TableIntf).Order.FieldName,
                    ((CompetitorMemberIntf)TableIntf).AthleteID.FieldName,
                    ((CompetitorMemberIntf)TableIntf).Name.FieldName,
                    ((CompetitorMemberIntf)TableIntf).Gender.FieldName,
                    ((CompetitorMemberIntf)TableIntf).GenderName.FieldName,
                    ((CompetitorMemberIntf)TableIntf).Birthday.FieldName,
                    ((CompetitorMemberIntf)TableIntf).Code.FieldName,
                    ((CompetitorMemberIntf)TableIntf).Position.FieldName}, 
                new object[] { AOrder, AAthleteID, AName, AGender, GenderType.ToLocal(AGender), ABirthday, ACode, APosition });
        }

        #region 重写
        /// <summary>
        /// GetVerbTitle, ExecuteVerb and GetVerbStatus ignore Index, so whatever index is passed,
        /// the single verb acts as refresh.
        /// </summary>
        public override int GetVerbCount()
        {
            return 1;
        }

        public override string GetVerbTitle(int Index)
        {
            return "刷新";
        }

        public override void ExecuteVerb(int Index)
        {
            this.FillDataSet();
        }

        public override bool GetVerbStatus(int Index)
        {
            return CanRead;
        }
        #endregion
    }
}
