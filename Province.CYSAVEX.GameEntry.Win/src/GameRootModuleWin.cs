/*
 * Builds the root of the registration area in the Windows client. GameRootModuleWin marks itself
 * as having children and shows GameRootFrame. It creates a child module per index and copies its
 * GameID into each known one. GetAllowGame checks through the local connection whether the
 * logged-in user is linked to that game. GameRootFrame lists six pages, numbered 1–6, in the same
 * order as child indices 0–5.
 */
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Database;

using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class GameRootModuleWin : GameChildModule
    {
        public GameRootModuleWin()
            : base()
        {
            this.HasChild = true;
            this.Caption = "人员注册";
            this.ModuleName = "Registration";

        }

        protected override void DoCreateFrames()
        {
            this.AddFrame(new GameRootFrame());
        }

        /// <summary>
        /// Indices 0–5 give the delegation member, team member, athlete, entry, protocol and
        /// statistics modules. For example, index 2 yields an AthleteManageModuleWin carrying this
        /// module's GameID. Any other index returns a bare GameChildModule at once, so no GameID is
        /// copied into it.
        /// </summary>
        protected override BSModule DoCreateChildModule(int CreateIndex)
        {
            GameChildModule module;

            switch (CreateIndex)
            {
                case 0:
                    module = new DelegationMemberManageModuleWin();
                    break;
                case 1:
                    module = new TeamMemberManageModuleWin();
                    break;
                case 2:
                    module = new AthleteManageModuleWin();
                    break;
                case 3:
                    //报名管理
                    module = new EntryManageModuleWin();
                    break;
                case 4:
                    module = new ProtocolModuleWin();
                    break;
                case 5:
                    module = new EntryStatModuleWin();
                    break;
                default:
                    return new GameChildModule();          
            }

            module.GameID = this.GameID;

            return module;

        }

        /// <summary>
        /// Returns true only when OperatorGame has a row whose GameID equals this module's and
        /// whose OperatorID equals the current user's ID. Field names and values are paired by
        /// position, so both arrays must keep the same order.
        /// </summary>
        internal bool GetAllowGame()
        {
           //取当前比赛项目 
            WSConnection conn = GlobalDatabase.LocalConnection;
            string tableName = GameManageIntf.OperatorGame.TableName;
            string[] fieldNames = new string[] {
                GameManageIntf.OperatorGame.GameID.FieldName,            
                GameManageIntf.OperatorGame.OperatorID.FieldName  };
            object[] valuse = new object[] { 
                this.GameID,             
                GlobalDatabase.LocalConnection.UserInfo.ID };

            return conn.RecordExists(tableName, fieldNames,valuse);
        }

    }

    public class GameRootFrame : ManageFrameWin
    {

        public GameRootFrame()
            : base()
        {
            this.Caption = "人员注册";
            this.FrameName = "Registration";
        }

        protected override void DoCreateChildren()
        {

            //代表团管理
            this.PageTable.Rows.Add(
                 1
                , GameEntryIntf.DelegationMember.DisplayName);

            //参赛单位管理
            this.PageTable.Rows.Add(
                 2
                , GameEntryIntf.TeamMember.DisplayName);

            //运动员管理
            this.PageTable.Rows.Add(
                 3
                , GameEntryIntf.Athlete.DisplayName);

            //报名管理
            this.PageTable.Rows.Add(
                 4
                , GameEntryIntf.Entry.DisplayName);

            //工作人员管理
            this.PageTable.Rows.Add(
                 5
                , GameEntryIntf.Protocol.DisplayName);

            //统计查询
            this.PageTable.Rows.Add(
                 6
                , "统计表");

        }
    }
}
