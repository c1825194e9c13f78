/*
 * Extends the competitor table definition with athlete, body-measurement and weigh-in fields and
 * wraps the competition's stored procedures for writing competitor data. DoCreate registers the
 * extra fields after the base fields exist, and the properties return them so callers can use
 * their column names. GetCommandText_ByScheduleItemID_ByCompetitor builds the select for one
 * schedule item by joining competitor, delegation, competitor-member and athlete tables, then
 * orders the rows by the requested list type. Each write method passes the key and its values, in
 * a fixed order, to a named procedure through Execute with the base GrantCode.
 */
using System;
using Synelix.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.VRS.TK.Database
{
    /// <summary>
    /// 选手表
    /// </summary>
    public class TKCompetitorIntf : CompetitorIntf, ITKCompetitor
    {
        private FieldParam FAthleteID;
        private FieldParam FHeight;
        private FieldParam FWeight;
        private FieldParam FBirthday;
        private FieldParam FWeigh1;
        private FieldParam FWeigh2;

        // Methods
        protected override void DoCreate()
        {
            // The base fields must exist first, because GroupOrder is relabelled below and the
            // query reads several base fields.
            base.DoCreate();
            this.FAthleteID = base.FieldParams.Add("F_AthleteID", typeof(int), 0, "运动员ID", 0);
            this.FHeight = base.FieldParams.Add("F_Height", typeof(int), 0, "身高", 10);
            this.FWeight = base.FieldParams.Add("F_Weight", typeof(int), 0, "体重", 10);
            this.FBirthday = base.FieldParams.Add("F_Birthday", typeof(DateTime), 0, "出生日期", 10,"yyy-MM-dd");
            this.FWeigh1 = base.FieldParams.Add("F_Weigh1", typeof(string), 0, "称重1", 10);
            this.FWeigh2 = base.FieldParams.Add("F_Weigh2", typeof(string), 0, "称重2", 10);
            // The inherited GroupOrder column holds the draw number in this sport, so only its
            // display name changes.
            this.GroupOrder.DisplayName = "签号";
        }

        // Properties
        public FieldParam AthleteID
        {
            get
            {
                return this.FAthleteID;
            }
        }

        public FieldParam Height
        {
            get
            {
                return this.FHeight;
            }
        }

        public FieldParam Weight
        {
            get
            {
                return this.FWeight;
            }
        }

        public FieldParam Weigh1
        {
            get
            {
                return this.FWeigh1;
            }
        }

        public FieldParam Weigh2
        {
            get
            {
                return this.FWeigh2;
            }
        }

        public string GetCommandText_ByScheduleItemID_ByCompetitor(int AScheduleItemID, MatchReportType.DataType ListViewType)
        {
            string Result;
            // The comma joins act as inner joins, so a competitor with no delegation, member or
            // athlete row is left out, and a competitor with several members gives one row per
            // member. Weigh1 and Weigh2 have no columns of their own here: they are the Score and
            // Total columns returned under the weigh aliases. The schedule item ID is an int, so
            // it goes straight into the text.
            Result = " select a." + base.ID.FieldName + 
                "\n      , a." + base.GroupOrder.FieldName +
                "\n      , a." + base.Name.FieldName + 
                "\n      , a." + base.DelegationID.FieldName +
                "\n      , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + base.DelegationName.FieldName +
                "\n      , c." + GameGatherIntf.CompetitorMember.AthleteID.FieldName +                
                "\n      , d." + GameEntryIntf.Athlete.Birthday.FieldName + 
                "\n      , d." + GameEntryIntf.Athlete.Height.FieldName + 
                "\n      , d." + GameEntryIntf.Athlete.Weight.FieldName + 
                "\n      , a." + base.Score.FieldName + " as " + Weigh1.FieldName +
                "\n      , a." + base.Total.FieldName + " as " + Weigh2.FieldName +
                "\n      , a." + base.Rank.FieldName+
                "\n      , a." + base.RankOrder.FieldName+
                "\n from " + TableName +
                " a \n    , " + GameManageIntf.Delegation.TableName +
                " b \n    , " + GameGatherIntf.CompetitorMember.TableName +
                " c \n    , " + GameEntryIntf.Athlete.TableName +
                " d \n where a." + base.DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName +
                "\n   and a." + base.ScheduleItemID.FieldName + " = " + AScheduleItemID +
                "\n   and c." + GameGatherIntf.CompetitorMember.CompetitorID.FieldName + " = a." + base.ID.FieldName +
                "\n   and c." + GameGatherIntf.CompetitorMember.AthleteID.FieldName + " = d." + GameEntryIntf.Athlete.ID.FieldName +
                "\n";
            // NONE keeps the draw order, for example draw numbers 3, 1, 2 come back as 1, 2, 3.
            if (ListViewType == MatchReportType.DataType.NONE)
            {
                Result = Result + " order by a." + base.GroupOrder.FieldName;
            }
            else if (ListViewType == MatchReportType.DataType.MEDAL)
            {
                // MEDAL lists competitors by their stored rank order.
                Result = Result + " order by a." + base.RankOrder.FieldName;
            }
            else
            {
                // Every other list type sorts by delegation order, then by athlete name within a
                // delegation.
                Result = Result + " order by b." + GameManageIntf.Delegation.Order.FieldName +
                "\n        , d." + GameEntryIntf.Athlete.Name.FieldName;
            }
            return Result;

        }

        public void Draw(WSConnection Connection, object KeyValue, int ADrawNumber)
        {
            // The argument array must match the procedure's parameter order: key, then draw
            // number.
            Execute(Connection, "TKCompetitor_Draw", base.GrantCode, new object[] { KeyValue, ADrawNumber });
        }
        /// <summary>
        /// This overload shares the Draw name but writes weigh-in values. It is chosen over the
        /// other by its two string arguments, and both strings go to the weigh procedure after the
        /// key.
        /// </summary>
        public void Draw(WSConnection Connection, object KeyValue, string AWeigh1, string AWeigh2)
        {
            Execute(Connection, "TKCompetitor_Weigh", base.GrantCode, new object[] { KeyValue, AWeigh1, AWeigh2 });
        }

        public void Input_StartList(WSConnection Connection, object KeyValue, int AGroup, int AGroupOrder, string APriorResult, string AStartRemark)
        {
            // Arguments go to the procedure in this order: key, group, group order, prior result,
            // start remark.
            Execute(Connection, "TKCompetitor_StartList", base.GrantCode, new object[] { KeyValue, AGroup, AGroupOrder, APriorResult, AStartRemark });
        }
        public void Input_Result(WSConnection Connection, object KeyValue, string ART,
            string AResult, string AScore, string AShape, string AResultRemark
            , object ARank, int ARankOrder, object AGroupRank, int AGroupRankOrder)
        {

            // The ten values, from key to group rank order, go to the procedure in the order the
            // parameters are declared.
            Execute(Connection, "TKCompetitor_Result", base.GrantCode, new object[] { KeyValue, ART, AResult, AScore, AShape, AResultRemark, ARank, ARankOrder, AGroupRank, AGroupRankOrder });
        }
        public void Input_Ranking(WSConnection Connection, object KeyValue, string AResult, object ARank, int ARankOrder, string ARemark)
        {
            Execute(Connection, "TKCompetitor_Ranking", base.GrantCode, new object[] { KeyValue, AResult, ARank, ARankOrder, ARemark });
        }
    }
}
