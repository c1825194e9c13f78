using Synelix.Database;
using Synelix.Enterprise;

namespace Province.CYSAVEX.Gather.Database
{
    /// <summary>
    /// 成绩采集
    /// </summary>
    public static class GameGatherIntf
    {
        /// <summary>
        /// 标题
        /// </summary>
        public const string Caption = "成绩采集";
        /// <summary>
        /// 模块名
        /// </summary>
        public const string ModuleName = "Gather";

        /// <summary>
        /// 模板标题
        /// </summary>
        public const string Template_Caption = "现场模板";
        /// <summary>
        /// 模板模块名
        /// </summary>
        public const string Template_ModuleName = "GatherTemplate";

        #region 授权代码
        /// <summary>
        /// 授权代码
        /// </summary>
        public static class GrantCode
        {
            /// <summary>
            /// 表名
            /// </summary>
            public static string SportTemplate { get; set; }
            /// <summary>
            /// 表名
            /// </summary>
            public static string Competitor { get; set; }
            /// <summary>
            /// 表名
            /// </summary>
            public static string MatchGroup { get; set; }
            /// <summary>
            /// 表名
            /// </summary>
            public static string MatchReport { get; set; }
            /// <summary>
            /// 表名
            /// </summary>
            public static string SportVenueConfig { get; set; }
            /// <summary>
            /// 表名
            /// </summary>
            public static string SportTemplateConfig { get; set; }
            /// <summary>
            /// 表名
            /// </summary>
            public static string SportItemConfig { get; set; }
        }
        #endregion 授权代码

        #region 事件消息
        /// <summary>
        /// 消息
        /// </summary>
        public static class Events
        {
            /// <summary>
            /// 模板 背景上传
            /// </summary>
            public const string SportTemplate_Insert = "SportTemplate_Insert";
            /// <summary>
            /// 模板 背景更新
            /// </summary>
            public const string SportTemplate_Update = "SportTemplate_Update";
            /// <summary>
            /// 模板 背景删除
            /// </summary>
            public const string SportTemplate_Delete = "SportTemplate_Delete";
            /// <summary>
            /// 模板 选择
            /// </summary>
            public const string SportTemplate_Template = "SportTemplate_Template";
            /// <summary>
            /// 选手报名
            /// </summary>
            public const string Competitor_Insert = "Competitor_Insert";
            /// <summary>
            /// 选手录入
            /// </summary>
            public const string Competitor_Entry = "Competitor_Entry";
            /// <summary>
            /// 选手 取消选手
            /// </summary>
            public const string Competitor_Induct = "Competitor_Induct";
            /// <summary>
            /// 选手信息变更
            /// </summary>
            public const string Competitor_Update = "Competitor_Update";
            /// <summary>
            /// 选手 取消报名
            /// </summary>
            public const string Competitor_Delete = "Competitor_Delete";
            /// <summary>
            /// 选手 安排
            /// </summary>
            public const string Competitor_Arrange = "Competitor_Arrange";
            /// <summary>
            /// 选手 录入
            /// </summary>
            public const string Competitor_Input = "Competitor_Input";
            /// <summary>
            /// 选手 预赛计算
            /// </summary>
            public const string Competitor_DIFF = "Competitor_DIFF";
            /// <summary>
            /// 选手 决赛积分
            /// </summary>
            public const string Competitor_Score = "Competitor_Score";
            /// <summary>
            /// 选手 决赛总分
            /// </summary>
            public const string Competitor_Total = "Competitor_Total";
            /// <summary>
            /// 选手 轮次间数据清除
            /// </summary>
            public const string Competitor_ClearCalcData = "Competitor_ClearCalcData";
            /// <summary>
            /// 选手 排名
            /// </summary>
            public const string Competitor_Ranking = "Competitor_Ranking";
            /// <summary>
            /// 选手 晋级
            /// </summary>
            public const string Competitor_Promotioning = "Competitor_Promotioning";
            /// <summary>
            /// 选手 导入
            /// </summary>
            public const string Competitor_Import = "Competitor_Import";
            /// <summary>
            /// 比赛组 安排
            /// </summary>
            public const string MatchGroup_Insert = "MatchGroup_Insert";
            /// <summary>
            /// 比赛组 取消安排
            /// </summary>
            public const string MatchGroup_Update = "MatchGroup_Update";
            /// <summary>
            /// 比赛组 调整
            /// </summary>
            public const string MatchGroup_Delete = "MatchGroup_Delete";
            /// <summary>
            /// 比赛组 清空
            /// </summary>
            public const string MatchGroup_Clear = "MatchGroup_Clear";
            /// <summary>
            /// 成绩项 报名
            /// </summary>
            public const string CompetitorItem_Insert = "CompetitorItem_Insert";
            /// <summary>
            /// 成绩项 变更
            /// </summary>
            public const string CompetitorItem_Update = "CompetitorItem_Update";
            /// <summary>
            /// 成绩项 取消
            /// </summary>
            public const string CompetitorItem_Delete = "CompetitorItem_Delete";
            /// <summary>
            /// 成绩项 录入
            /// </summary>
            public const string CompetitorItem_Input = "CompetitorItem_Input";
            /// <summary>
            /// 成绩项 预赛计算
            /// </summary>
            public const string CompetitorItem_DIFF = "CompetitorItem_DIFF";
            /// <summary>
            /// 成绩项 排名
            /// </summary>
            public const string CompetitorItem_Rank = "CompetitorItem_Rank";
            /// <summary>
            /// 对决 安排
            /// </summary>
            public const string CompetitorDuel_Insert = "CompetitorDuel_Insert";
            /// <summary>
            /// 对决 修改
            /// </summary>
            public const string CompetitorDuel_Update = "CompetitorDuel_Update";
            /// <summary>
            /// 对决 取消
            /// </summary>
            public const string CompetitorDuel_Delete = "CompetitorDuel_Delete";
            /// <summary>
            /// 对决 积分
            /// </summary>
            public const string CompetitorDuel_Score = "CompetitorDuel_Score";
            /// <summary>
            /// 小组赛成绩 报名
            /// </summary>
            public const string CompetitorMember_Insert = "CompetitorMember_Insert";
            /// <summary>
            /// 小组赛成绩 变更
            /// </summary>
            public const string CompetitorMember_Update = "CompetitorMember_Update";
            /// <summary>
            /// 小组赛报名 取消
            /// </summary>
            public const string CompetitorMember_Delete = "CompetitorMember_Delete";
            /// <summary>
            /// 成绩单 创建
            /// </summary>
            public const string MatchReport_Insert = "MatchReport_Insert";
            /// <summary>
            /// 成绩单 更新
            /// </summary>
            public const string MatchReport_Update = "MatchReport_Update";
            /// <summary>
            /// 成绩单 删除
            /// </summary>
            public const string MatchReport_Delete = "MatchReport_Delete";
            /// <summary>
            /// 成绩单 模板
            /// </summary>
            public const string MatchReport_Template = "MatchReport_Template";
            /// <summary>
            /// 成绩单 报告
            /// </summary>
            public const string MatchReport_Report = "MatchReport_Report";
            /// <summary>
            /// 成绩单 正式录入
            /// </summary>
            public const string MatchReport_OfficialState = "MatchReport_OfficialState";
            /// <summary>
            /// 成绩单 控制录入
            /// </summary>
            public const string MatchReport_ControlState = "MatchReport_ControlState";
            /// <summary>
            /// 设定 比赛场地配置 增加
            /// </summary>
            public const string SportVenueConfig_Insert = "SportVenueConfig_Insert";
            /// <summary>
            /// 设定 比赛场地配置 变更
            /// </summary>
            public const string SportVenueConfig_Update = "SportVenueConfig_Update";
            /// <summary>
            /// 设定 比赛场地配置 删除
            /// </summary>
            public const string SportVenueConfig_Delete = "SportVenueConfig_Delete";
            /// <summary>
            /// 设定 比赛场地单元配置 增加
            /// </summary>
            public const string SportTemplateConfig_Insert = "SportTemplateConfig_Insert";
            /// <summary>
            /// 设定 比赛场地单元配置 变更
            /// </summary>
            public const string SportTemplateConfig_Update = "SportTemplateConfig_Update";
            /// <summary>
            /// 设定 比赛场地单元配置 删除
            /// </summary>
            public const string SportTemplateConfig_Delete = "SportTemplateConfig_Delete";
            /// <summary>
            /// 设定 比赛场地小项配置 增加
            /// </summary>
            public const string SportItemConfig_Insert = "SportItemConfig_Insert";
            /// <summary>
            /// 设定 比赛场地小项配置 变更
            /// </summary>
            public const string SportItemConfig_Update = "SportItemConfig_Update";
            /// <summary>
            /// 比赛场地小项配置 删除
            /// </summary>
            public const string SportItemConfig_Delete = "SportItemConfig_Delete";
        }
        #endregion 事件消息

        #region 类信息引用
        /// <summary>
        /// 现场模板及信息
        /// </summary>
        private static SportTemplateIntf FSportTemplateIntf;
        /// <summary>
        /// 现场模板及信息
        /// </summary>
        public static SportTemplateIntf SportTemplate
        {
            // Each accessor below creates its instance lazily on first read, and the same object
            // is then shared for the rest of the process. The null check has no lock, so two
            // threads reading at once could each build an instance, and the later assignment wins.
            get
            {
                if (FSportTemplateIntf == null)
                {
                    // Creating the instance runs the class's DoCreate. For tables like
                    // SportItemConfig, that reads GrantCode and captures whatever value it holds
                    // at that moment. Grant codes therefore need to be assigned before the first
                    // access to any accessor here.
                    FSportTemplateIntf = new SportTemplateIntf();
                }
                return FSportTemplateIntf;
            }
        }

        /// <summary>
        /// 比赛选手信息
        /// </summary>
        private static CompetitorIntf FCompetitorIntf;
        /// <summary>
        /// 比赛选手信息
        /// </summary>
        public static CompetitorIntf Competitor
        {
            get
            {
                // Same lazy, unlocked pattern as SportTemplate. The first read builds the shared
                // instance, and GrantCode must already be set by then.
                if (FCompetitorIntf == null)
                {
                    FCompetitorIntf = new CompetitorIntf();
                }
                return FCompetitorIntf;
            }
        }

        /// <summary>
        /// 选手组信息
        /// </summary>
        private static MatchGroupIntf FMatchGroupIntf;
        /// <summary>
        /// 选手组信息
        /// </summary>
        public static MatchGroupIntf MatchGroup
        {
            get
            {
                // Same lazy, unlocked pattern as SportTemplate. The first read builds the shared
                // instance.
                if (FMatchGroupIntf == null)
                {
                    FMatchGroupIntf = new MatchGroupIntf();
                }
                return FMatchGroupIntf;
            }
        }

        /// <summary>
        /// 比赛选手小组赛信息
        /// </summary>
        private static CompetitorMemberIntf FCompetitorMemberIntf;
        /// <summary>
        /// 比赛选手小组赛信息
        /// </summary>
        public static CompetitorMemberIntf CompetitorMember
        {
            get
            {
                // Same lazy, unlocked pattern as SportTemplate. The first read builds the shared
                // instance.
                if (FCompetitorMemberIntf == null)
                {
                    FCompetitorMemberIntf = new CompetitorMemberIntf();
                }
                return FCompetitorMemberIntf;
            }
        }

        /// <summary>
        /// 比赛选手成绩项信息
        /// </summary>
        private static CompetitorItemIntf FCompetitorItemIntf;
        /// <summary>
        /// 比赛选手成绩项信息
        /// </summary>
        public static CompetitorItemIntf CompetitorItem
        {
            get
            {
                // Same lazy, unlocked pattern as SportTemplate. The first read builds the shared
                // instance.
                if (FCompetitorItemIntf == null)
                {
                    FCompetitorItemIntf = new CompetitorItemIntf();
                }
                return FCompetitorItemIntf;
            }
        }

        /// <summary>
        /// 比赛对决成绩项信息
        /// </summary>
        private static CompetitorDuelIntf FCompetitorDuelIntf;
        /// <summary>
        /// 比赛对决成绩项信息
        /// </summary>
        public static CompetitorDuelIntf CompetitorDuel
        {
            get
            {
                // Same lazy, unlocked pattern as SportTemplate. The first read builds the shared
                // instance.
                if (FCompetitorDuelIntf == null)
                {
                    FCompetitorDuelIntf = new CompetitorDuelIntf();
                }
                return FCompetitorDuelIntf;
            }
        }

        /// <summary>
        /// 比赛成绩单
        /// </summary>
        private static MatchReportIntf FMatchReportIntf;
        /// <summary>
        /// 比赛成绩单
        /// </summary>
        public static MatchReportIntf MatchReport
        {
            get
            {
                // Same lazy, unlocked pattern as SportTemplate. The first read builds the shared
                // instance, and GrantCode must already be set by then.
                if (FMatchReportIntf == null)
                {
                    FMatchReportIntf = new MatchReportIntf();
                }
                return FMatchReportIntf;
            }
        }

        /// <summary>
        /// 比赛场地配置
        /// </summary>
        private static SportVenueConfigIntf FSportVenueConfigIntf;
        /// <summary>
        /// 比赛场地配置
        /// </summary>
        public static SportVenueConfigIntf SportVenueConfig
        {
            get
            {
                // SportItemConfigIntf query text reads TableName, ID, Order and SportID from this
                // shared instance. So building those queries also forces this instance to be
                // created.
                if (FSportVenueConfigIntf == null)
                {
                    FSportVenueConfigIntf = new SportVenueConfigIntf();
                }
                return FSportVenueConfigIntf;
            }
        }

        /// <summary>
        /// 单元配置
        /// </summary>
        private static SportTemplateConfigIntf FSportTemplateConfigIntf;
        /// <summary>
        /// 单元配置
        /// </summary>
        public static SportTemplateConfigIntf SportTemplateConfig
        {
            get
            {
                // Same lazy, unlocked pattern as SportTemplate. The first read builds the shared
                // instance, and GrantCode must already be set by then.
                if (FSportTemplateConfigIntf == null)
                {
                    FSportTemplateConfigIntf = new SportTemplateConfigIntf();
                }
                return FSportTemplateConfigIntf;
            }
        }

        /// <summary>
        /// 小项配置
        /// </summary>
        private static SportItemConfigIntf FSportItemConfigIntf;
        /// <summary>
        /// 小项配置
        /// </summary>
        public static SportItemConfigIntf SportItemConfig
        {
            get
            {
                // This is the shared SportItemConfigIntf. Its DoCreate copies
                // GrantCode.SportItemConfig once, so changing that grant code after this first
                // read has no effect on this instance.
                if (FSportItemConfigIntf == null)
                {
                    FSportItemConfigIntf = new SportItemConfigIntf();
                }
                return FSportItemConfigIntf;
            }
        }


        #endregion 类信息引用
    }
}
