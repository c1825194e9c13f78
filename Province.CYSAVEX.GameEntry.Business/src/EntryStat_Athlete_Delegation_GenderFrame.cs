/*
 * Statistics frame whose query comes entirely from
 * GameEntryIntf.EntryStat_Athlete_Delegation_Gender. The constructor binds caption, frame name and
 * TableIntf to that definition, and GetCommandText asks it for SQL filtered by DataState.
 */
using Province.CYSAVEX.GameEntry.Database;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Report;

namespace Province.CYSAVEX.GameEntry.Business
{
    /// <summary>
    /// 运动会-统计子模块-参赛人数按性别统计
    /// </summary>
    public class EntryStat_Athlete_Delegation_GenderFrame : EntryStatChildFrame
    {
        #region 实体
        /// <summary>
        /// 实体
        /// </summary>
        public EntryStat_Athlete_Delegation_GenderFrame()
            : base()
        {
            Caption = GameEntryIntf.EntryStat_Athlete_Delegation_Gender.DisplayName;
            FrameName = GameEntryIntf.EntryStat_Athlete_Delegation_Gender.TableName;
            TableIntf = GameEntryIntf.EntryStat_Athlete_Delegation_Gender;
        }

        #endregion
        #region 取WorkFlow类的SQL
        /// <summary>
        /// 取WorkFlow类的SQL
        /// </summary>
        public override string GetCommandText()
        {
            // Both branches read the static definition directly, which is the same object the
            // constructor stored in TableIntf. GameID is added only when BusinessType is not
            // BusinessType2.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                return GameEntryIntf.EntryStat_Athlete_Delegation_Gender.GetCommandText(DataState);
            }
            else
            {
                return GameEntryIntf.EntryStat_Athlete_Delegation_Gender.GetCommandText(GameID, DataState);
            }
        }
        #endregion
    }
}
