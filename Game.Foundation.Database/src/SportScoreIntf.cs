using System;
using System.Data;
using System.Globalization;
using Synelix.Database;

namespace Game.Foundation.Database
{
    /// <summary>
    /// Table interface for T_SportScore, the score tables (分数体系) of sport items: each row says
    /// which score a result of at least a given standard earns in one sport item.
    /// </summary>
    public class SportScoreIntf : TableIntf
    {
        private FieldParam FSportItemID;
        private FieldParam FResult;
        private FieldParam FScore;

        protected override void DoCreate()
        {
            base.DoCreate();
            FSportItemID = this.FieldParams.Add("F_SportItemID", typeof(int), 0, "小项ID", 0);
            FResult = this.FieldParams.Add("F_Result", typeof(string), 20, "成绩", 10);
            FScore = this.FieldParams.Add("F_Score", typeof(int), 0, "得分", 6);
            TableProps.TableName = "T_SportScore";
            TableProps.DisplayName = "分数体系";
            TableProps.GrantCode = FoundationIntf.GrantCode.SportScore;
            TableProps.InsertEvent = "SportScore_Insert";
            TableProps.UpdateEvent = "SportScore_Update";
            TableProps.DeleteEvent = "SportScore_Delete";
        }

        /// <summary>
        /// The score table of one sport item.
        /// </summary>
        private string GetCommandText_BySportItemID()
        {
            return " select " + ID.FieldName +
                   "      , " + Result.FieldName +
                   "      , " + Score.FieldName +
                   " from " + TableName +
                   " where " + SportItemID.FieldName + " = ? " +
                   " order by " + Score.FieldName + " desc";
        }

        /// <summary>
        /// The score a result earns in a sport item: the highest score whose standard the result
        /// reaches. Which side of a standard counts as reaching it follows the item's sort
        /// direction, so for an ascending item (times, lower is better) 10.3 reaches a standard of
        /// 10.5 but not one of 10.0, and for a descending item it is the other way round. Results
        /// of a time item may be written as h:mm:ss.xx, m:ss.xx or seconds. An empty or unreadable
        /// result, or one that reaches no standard, scores 0.
        /// </summary>
        public int GetScoreByResult(WSConnection Connection, int ASportItemID, string AResult)
        {
            SportItemInfo LSportItemInfo = new SportItemInfo(Connection, ASportItemID);
            double LResult;
            if (!TryParseResult(AResult, LSportItemInfo.ResultFormat, out LResult))
                return 0;

            DataTable LTable = Connection.GetData(GetCommandText_BySportItemID(), new object[] { ASportItemID });
            int LScore = 0;
            foreach (DataRow LRow in LTable.Rows)
            {
                double LStandard;
                if (!TryParseResult(LRow[Result.FieldName].ToString(), LSportItemInfo.ResultFormat, out LStandard))
                    continue;
                bool LReached = (LSportItemInfo.Sort == DataSortMode.DataType.Ascending)
                    ? LResult <= LStandard
                    : LResult >= LStandard;
                if (LReached)
                {
                    int LRowScore = Convert.ToInt32(LRow[Score.FieldName].ToString());
                    if (LRowScore > LScore) LScore = LRowScore;
                }
            }
            return LScore;
        }

        /// <summary>
        /// Reads a result as a number; a time result may have hour and minute parts separated by
        /// ':' and is read as seconds.
        /// </summary>
        private static bool TryParseResult(string AResult, GameResultFormat.DataType AFormat, out double AValue)
        {
            AValue = 0;
            if (string.IsNullOrEmpty(AResult)) return false;
            string S = AResult.Trim();
            if (S.Length == 0) return false;
            if (AFormat == GameResultFormat.DataType.Time && S.IndexOf(':') >= 0)
            {
                string[] Parts = S.Split(':');
                double Seconds = 0;
                for (int i = 0; i < Parts.Length; i++)
                {
                    double Part;
                    if (!double.TryParse(Parts[i], NumberStyles.Float, CultureInfo.InvariantCulture, out Part))
                        return false;
                    Seconds = Seconds * 60 + Part;
                }
                AValue = Seconds;
                return true;
            }
            return double.TryParse(S, NumberStyles.Float, CultureInfo.InvariantCulture, out AValue);
        }

        public FieldParam SportItemID { get { return FSportItemID; } }
        public FieldParam Result { get { return FResult; } }
        public FieldParam Score { get { return FScore; } }
    }
}
