/*
 * Finds which kinds of competitor score data a sport item or event item supports, and holds one
 * shared registry of competitor score entry modules. An event item ID is loaded to get its sport
 * item ID, and that sport item's sport code picks the rule. Athletics ("AT") gives None with empty
 * captions. Any other code gives All with the default process and duel captions. The registry is
 * created on first read of the property and then reused.
 */
using System;
using Synelix.Database;
using Synelix.Enterprise;

namespace Province.CYSAVEX.Gather.Database
{
    public static class GatherGlobal
    {
        /// <summary>
        /// Stays null until CompetitorModuleRegistry is first read.
        /// </summary>
        private static CompetitorModuleCollection FCompetitorModuleRegistry; //运动员成绩数据录入的功能项目登记。

        #region 静态方法

        //根据比赛项目，获得运动员成绩支持的子类型
        public static CompetitorChildType.DataType GetCompetitorChildType_ByEventItemID(WSConnection Connection, int AEventItemID, out string ACompetitorItemName, out string ADuelName)
        {
            Province.CYSAVEX.GameManage.Database.EventItemInfo LEventItemInfo = new Province.CYSAVEX.GameManage.Database.EventItemInfo(Connection, AEventItemID);
            // Both the result and the captions come from the sport item path.
            return GetCompetitorChildType_BySportItemID(Connection, LEventItemInfo.SportItemID, out ACompetitorItemName, out ADuelName);
        }

        //静态方法，根据项目，获得运动员成绩支持的子类型
        public static CompetitorChildType.DataType GetCompetitorChildType_BySportItemID(WSConnection Connection, int ASportItemID, out string ACompetitorItemName, out string ADuelName)
        {
            Game.Foundation.Database.SportItemInfo LSportItemInfo = new Game.Foundation.Database.SportItemInfo(Connection, ASportItemID);
            // The sport is loaded through the sport item's SportID, so its Code decides which case
            // applies.
            Game.Foundation.Database.SportInfo LSportInfo = new Game.Foundation.Database.SportInfo(Connection, LSportItemInfo.SportID, true);
            switch (LSportInfo.Code)
            {
                //田径   
                case "AT":
                    return GetCompetitorChildType_AT(LSportItemInfo, out ACompetitorItemName, out ADuelName);
                // Any code other than "AT", including an empty one, lands here.
                default:
                    ACompetitorItemName = "过程成绩";
                    ADuelName = "对阵成绩";
                    return CompetitorChildType.DataType.All;
            }
        }

        #region 静态方法。田径

        //静态方法，根据田径项目，获得运动员成绩支持的子类型
        private static CompetitorChildType.DataType GetCompetitorChildType_AT(Game.Foundation.Database.SportItemInfo ASportItemInfo, out string ACompetitorItemName, out string ADuelName)
        {
            // For every athletics sport item, both captions are empty strings and the result is
            // None.
            ACompetitorItemName = "";
            ADuelName = "";
            return CompetitorChildType.DataType.None;
        }
        #endregion

        #endregion

        public static CompetitorModuleCollection CompetitorModuleRegistry
        {
            get
            {
                // The first read creates the collection, and later reads return that same
                // instance.
                if (Object.ReferenceEquals(FCompetitorModuleRegistry, null))
                {
                    FCompetitorModuleRegistry = new CompetitorModuleCollection();
                }
                return FCompetitorModuleRegistry;
            }
        }
    }
}
