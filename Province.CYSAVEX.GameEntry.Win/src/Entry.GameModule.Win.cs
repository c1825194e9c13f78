/*
 * Entry module captioned 人员注册 that adds one EntryGameFrameWin to list games and builds each child
 * as a GameRootModuleWin from the selected game row.
 */
using System;
using System.Windows.Forms;
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameManage.Win;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
	/// <summary>
	/// EntryGameModuleWin 的摘要说明。
	/// </summary>
	public class EntryGameModuleWin : GameModuleWin
    {
        public EntryGameModuleWin() : base ()
        {
            this.Caption = "人员注册";
        }

        //创建框架
        protected override void DoCreateFrames()
        {
            this.AddFrame(new EntryGameFrameWin());
        }

        protected override Synelix.Framework.BSModule DoCreateChildModule(int CreateIndex)
        {
            // CreateIndex is a row index into SelectedTable; the row's game name becomes the
            // caption, its ID, parsed from its string form, becomes GameID, and GameID is set
            // before GetAllowGame runs, whose result sets HasChild.
            GameRootModuleWin cModule = new GameRootModuleWin();
			cModule.Caption = SelectedTable.Rows[CreateIndex][GameManageIntf.Game.Name.FieldName].ToString();
            cModule.GameID = Convert.ToInt32(SelectedTable.Rows[CreateIndex][GameManageIntf.Game.ID.FieldName].ToString());
            cModule.HasChild = cModule.GetAllowGame();
            return cModule;
        }
	}
}
