/*
 * Static entry point for the game-management module. It holds the module caption and code name, a
 * set of permission codes, the event-name constants, and one shared accessor object per data area.
 * Each accessor property builds its object on first read and returns that same instance
 * afterwards, so all callers share it. BreakingScoreParam uses the EventItem and AgeGroup
 * accessors, and DelegationInfo uses the Delegation accessor's table and field names. The
 * GrantCode values start as null and are filled only by code outside this class.
 */
using System.Data.OleDb;
using Province.CYSAVEX.Security.Database;
using Synelix.Database;
using Province.CYSAVEX.Registration.Database;
using Game.Foundation.Database;

namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// Static class, so each cached accessor has one copy for the whole program.
    /// </summary>
    public static class GameManageIntf
    {
        // 子系统显示标题
        public const string Caption = "赛事管理";

        // 子系统模块代码名
        public const string ModuleName = "GameManage";

        /// <summary>
        /// Fifteen settable strings, none assigned here, so each reads as null until set. The list
        /// does not match the accessors one for one: OperatorEvent and OperatorDelegation have no
        /// accessor, and EventSub has an accessor but no code.
        /// </summary>
        public static class GrantCode
        {
            // 年度
            public static string Year { get; set; }
            
            // 赛事
            public static string Game { get; set; }
            
            // 赛事配置
            public static string GameConfig { get; set; }
            
            // 场馆
            public static string Venue { get; set; }
            
            // 代表团
            public static string Delegation { get; set; }
            
            // 项目
            public static string Event { get; set; }
            
            // 年龄组
            public static string AgeGroup { get; set; }
            
            // 小项
            public static string EventItem { get; set; }
            
            // 名次配置
            public static string RankConfig { get; set; }
            
            // 小项名次配置
            public static string RankConfigItem { get; set; }
            
            // 破纪录配置
            public static string BreakingConfig { get; set; }
            
            // 小项破纪录配置
            public static string BreakingConfigItem { get; set; }
            
            // 项目操作员
            public static string OperatorEvent { get; set; }
            
            // 代表团操作员
            public static string OperatorDelegation { get; set; }
            
            // 赛事操作员
            public static string OperatorGame { get; set; }
        }

        // 事件通知列表 ***************************************************
        public static class Events
        {
            /// <summary>
            /// Each value is the same text as its constant's name, in Insert/Update/Delete groups
            /// per area. New entries should keep that pattern.
            /// </summary>
            public const string Year_Insert = "Year_Insert";
            public const string Year_Update = "Year_Update";
            public const string Year_Delete = "Year_Delete";

            public const string Game_Insert = "Game_Insert";
            public const string Game_Update = "Game_Update";
            public const string Game_Delete = "Game_Delete";

            public const string GameConfig_Insert = "GameConfig_Insert";
            public const string GameConfig_Update = "GameConfig_Update";
            public const string GameConfig_Delete = "GameConfig_Delete";

            public const string Venue_Insert = "Venue_Insert";
            public const string Venue_Update = "Venue_Update";
            public const string Venue_Delete = "Venue_Delete";

            public const string Delegation_Insert = "Delegation_Insert";
            public const string Delegation_Update = "Delegation_Update";
            public const string Delegation_Delete = "Delegation_Delete";

            public const string Event_Insert = "Event_Insert";
            public const string Event_Update = "Event_Update";
            public const string Event_Delete = "Event_Delete";
            /// <summary>
            /// The Event group has a fourth name, SwitchConfig, alongside the usual three.
            /// </summary>
            public const string Event_SwitchConfig = "Event_SwitchConfig";

            public const string AgeGroup_Insert = "AgeGroup_Insert";
            public const string AgeGroup_Update = "AgeGroup_Update";
            public const string AgeGroup_Delete = "AgeGroup_Delete";

            public const string EventItem_Insert = "EventItem_Insert";
            public const string EventItem_Update = "EventItem_Update";
            public const string EventItem_Delete = "EventItem_Delete";

            public const string EventSub_Insert = "EventSub_Insert";
            public const string EventSub_Update = "EventSub_Update";
            public const string EventSub_Delete = "EventSub_Delete";

            public const string RankConfig_Insert = "RankConfig_Insert";
            public const string RankConfig_Update = "RankConfig_Update";
            public const string RankConfig_Delete = "RankConfig_Delete";

            public const string RankConfigItem_Insert = "RankConfigItem_Insert";
            public const string RankConfigItem_Update = "RankConfigItem_Update";
            public const string RankConfigItem_Delete = "RankConfigItem_Delete";

            public const string BreakingConfig_Insert = "BreakingConfig_Insert";
            public const string BreakingConfig_Update = "BreakingConfig_Update";
            public const string BreakingConfig_Delete = "BreakingConfig_Delete";

            public const string BreakingConfigItem_Insert = "BreakingConfigItem_Insert";
            public const string BreakingConfigItem_Update = "BreakingConfigItem_Update";
            public const string BreakingConfigItem_Delete = "BreakingConfigItem_Delete";

            /// <summary>
            /// OperatorGame has only Insert and Delete names, with no Update.
            /// </summary>
            public const string OperatorGame_Insert = "OperatorGame_Insert";
            public const string OperatorGame_Delete = "OperatorGame_Delete";
        }

        /// <summary>
        /// Cache for the Year accessor, null until the property is first read. Every accessor below
        /// uses the same field-plus-property pattern.
        /// </summary>
        private static YearIntf FYear;
        public static YearIntf Year
        {
            get
            {
                // Builds the object on first read, so nothing is constructed for an area the
                // program never touches; later reads return the same object.
                if (FYear == null) FYear = new YearIntf();
                return FYear;
            }
        }

        private static GameIntf FGame;
        public static GameIntf Game
        {
            get
            {
                if (FGame == null) FGame = new GameIntf();
                return FGame;
            }
        }

        private static GameConfigIntf FGameConfig;
        public static GameConfigIntf GameConfig
        {
            get
            {
                if (FGameConfig == null) FGameConfig = new GameConfigIntf();
                return FGameConfig;
            }
        }

        private static VenueIntf FVenue;
        public static VenueIntf Venue
        {
            get
            {
                if (FVenue == null) FVenue = new VenueIntf();
                return FVenue;
            }
        }

        /// <summary>
        /// DelegationInfo reads TableName, DisplayName and each column's FieldName from this
        /// object.
        /// </summary>
        private static DelegationIntf FDelegation;
        public static DelegationIntf Delegation
        {
            get
            {
                if (FDelegation == null) FDelegation = new DelegationIntf();
                return FDelegation;
            }
        }

        private static EventIntf FEvent;
        public static EventIntf Event
        {
            get
            {
                if (FEvent == null) FEvent = new EventIntf();
                return FEvent;
            }
        }

        /// <summary>
        /// BreakingScoreParam calls GetEventIDByID here to map an age group to its event.
        /// </summary>
        private static  AgeGroupIntf FAgeGroup;
        public static AgeGroupIntf AgeGroup
        {
            get
            {
                if (FAgeGroup == null) FAgeGroup = new AgeGroupIntf();
                return FAgeGroup;
            }
        }

        /// <summary>
        /// BreakingScoreParam uses this for an item's age group and, on failure, the item's name.
        /// </summary>
        private static  EventItemIntf FEventItem;
        public static EventItemIntf EventItem
        {
            get
            {
                if (FEventItem == null) FEventItem = new EventItemIntf();
                return FEventItem;
            }
        }

        /// <summary>
        /// EventSub has event names and an accessor but no GrantCode entry.
        /// </summary>
        private static EventSubIntf FEventSub;
        public static EventSubIntf EventSub
        {
            get
            {
                if (FEventSub == null) FEventSub = new EventSubIntf();
                return FEventSub;
            }
        }
        // 名次配置
        private static RankConfigIntf FRankConfig;
        public static RankConfigIntf RankConfig
        {
            get
            {
                if (FRankConfig == null) FRankConfig = new RankConfigIntf();
                return FRankConfig;
            }
        }

        private static RankConfigItemIntf FRankConfigItem;
        public static RankConfigItemIntf RankConfigItem
        {
            get
            {
                if (FRankConfigItem == null) FRankConfigItem = new RankConfigItemIntf();
                return FRankConfigItem;
            }
        }

        // 破纪录配置
        private static BreakingConfigIntf FBreakingConfig;
        public static BreakingConfigIntf BreakingConfig
        {
            get
            {
                if (FBreakingConfig == null) FBreakingConfig = new BreakingConfigIntf();
                return FBreakingConfig;
            }
        }

        /// <summary>
        /// Item-level counterpart of BreakingConfig, cached the same way.
        /// </summary>
        private static BreakingConfigItemIntf FBreakingConfigItem;
        public static BreakingConfigItemIntf BreakingConfigItem
        {
            get
            {
                if (FBreakingConfigItem == null) FBreakingConfigItem = new BreakingConfigItemIntf();
                return FBreakingConfigItem;
            }
        }

        private static OperatorGameIntf FOperatorGame;
        public static OperatorGameIntf OperatorGame
        {
            get
            {
                // Last accessor; it follows the same lazy pattern as the others.
                if (FOperatorGame == null) FOperatorGame = new OperatorGameIntf();
                return FOperatorGame;
            }
        }
    }
}
