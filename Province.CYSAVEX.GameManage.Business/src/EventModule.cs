/*
 * Declares the event module, named and captioned from the Event table and marked as having
 * children.
 */
using Synelix.Framework;
using Synelix.Enterprise;
using Province.CYSAVEX;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;


namespace Province.CYSAVEX.GameManage.Business
{
    public class EventModule : BSModule
    {
        public EventModule()
        {
            this.HasChild = true;
            this.Caption = GameManageIntf.Event.DisplayName;
            this.ModuleName = GameManageIntf.Event.TableName;
        }

        /// <summary>
        /// Plain stored game ID, 0 until set; the module itself never reads it.
        /// </summary>
        private int FGameID;
        public int GameID
        {
            get { return FGameID; }
            set { FGameID = value; }
        }
    }
}
