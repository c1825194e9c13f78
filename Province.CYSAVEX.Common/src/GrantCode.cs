/*
 * Assigns a fixed five-digit string code to each static GrantCode member of the subsystem database
 * modules imported by the aliases above. These members are process-wide state, and they keep their
 * values after the call. InitGrantCode is the single public entry point and calls fourteen private
 * setters in turn. Each setter owns one two-digit prefix, from 01 to 14, and numbers its codes
 * from 001 upward; for example, SetGameResultGrantCode gives 09001 and 09002. A setter may write
 * into another module's GrantCode, so the prefix follows the setter, not the target type. Every
 * setter tests FrameworkGlobal.BusinessType, but in each one both branches assign identical
 * values.
 */
using System;
using Synelix.Framework;
using SecurityIntf = Synelix.Database.SecurityIntf;
using CYSAVEXSecurityIntf = Province.CYSAVEX.Security.Database.CYSAVEXSecurityIntf;
using RegistrationIntf = Province.CYSAVEX.Registration.Database.RegistrationIntf;
using GameEntryIntf = Province.CYSAVEX.GameEntry.Database.GameEntryIntf;
using GameGatherIntf = Province.CYSAVEX.Gather.Database.GameGatherIntf;
using GameResultIntf = Province.CYSAVEX.GameResult.Database.GameResultIntf;
using GameManageIntf = Province.CYSAVEX.GameManage.Database.GameManageIntf;
using GameScheduleIntf = Province.CYSAVEX.Schedule.Database.GameScheduleIntf;
using GameStatIntf = Province.CYSAVEX.Stat.Database.GameStatIntf;
using GameMedalIntf = Province.CYSAVEX.Medal.Database.GameMedalIntf;
using FoundationIntf = Game.Foundation.Database.FoundationIntf;
using ReportIntf = Game.Report.Database.ReportIntf;
//年度统计模块，以年度为单位
using YearStatIntf = Province.CYSAVEX.YearStat.Database.GameYearStatIntf;
//分发文件模块，以文件方式保存信息，需要的时候发放出去
using InfoDiffusionIntf = Synelix.InfoDiffusion.Database.InfoDiffusionIntf;

namespace Province.CYSAVEX.Common
{
    /// <summary>
    /// Keeps no state of its own. Everything it sets lives in the imported GrantCode members, which
    /// it writes through their type names, so the values are visible to the whole process once set.
    /// </summary>
    public static class GrantCode
    {
        /// <summary>
        /// Calls each subsystem setter once. No GrantCode member is written by two setters, so
        /// reordering these calls leaves every final value the same, and calling InitGrantCode
        /// again writes the same constants again. A setter dropped from this list leaves its
        /// members untouched by this class.
        /// </summary>
        public static void InitGrantCode()
        {
            //公共信息子系统
            SetSecurityGrantCode();
            //统计数据子系统
            SetReportGrantCode();
            //基础数据子系统
            SetFoundationGrantCode();
            //报名审核子系统
            SetRegistrationGrantCode();

            //筹办工作
            SetGameManageGrantCode();
            //运动员和代表团员报名子系统
            SetGameEntryGrantCode();
            //赛程编排子系统
            SetGameScheduleGrantCode();
            //比赛组采集子系统
            SetGameGataherGrantCode();
            //比赛结果子系统
            SetGameResultGrantCode();
            //奖牌换算子系统
            SetGameMedalGrantCode();
            //排名统计子系统
            SetGameStatGrantCode();
            //分发文件模块，以文件方式保存信息，需要的时候发放出去
            SetInfoDiffustionGrantCode();
            //记录查阅模块
            SetResultBookGrantCode();
            //年度统计模块，以年度为单位
            SetGameYearStatGrantCode();
        }

        /// <summary>
        /// 公共信息子系统授权码管理
        /// </summary>
        private static void SetSecurityGrantCode()
        {
            // Prefix 01 covers eighteen codes, 01001 to 01018. Besides the SecurityIntf members,
            // it also fills six CYSAVEXSecurityIntf codes and two ReportIntf codes. Those two
            // ReportIntf codes therefore carry the 01 prefix, not the 02 or 13 prefix of the other
            // ReportIntf codes.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                //权限类型
                SecurityIntf.GrantCode.AuthorityType = "01001";
                //权限
                SecurityIntf.GrantCode.Authority = "01002";
                //角色
                SecurityIntf.GrantCode.Role = "01003";
                //角色权限
                SecurityIntf.GrantCode.RoleAutority = "01004";
                //单位
                SecurityIntf.GrantCode.Org = "01005";
                //单位角色
                SecurityIntf.GrantCode.OrgRole = "01006";
                //人员
                SecurityIntf.GrantCode.Operator = "01007";
                //人员角色
                SecurityIntf.GrantCode.OperatorRole = "01008";
                //版本管理
                SecurityIntf.GrantCode.Version = "01009";
                //系统配置
                SecurityIntf.GrantCode.SysConfig = "01010";

                //各市州体育局对地方单位进行划分
                CYSAVEXSecurityIntf.GrantCode.OrgRegOrg = "01011";
                //各市州体育局对地方单位进行审批
                CYSAVEXSecurityIntf.GrantCode.OrgApproveOrg = "01012";
                //各市州运动项目管理中心对运动员进行划分
                CYSAVEXSecurityIntf.GrantCode.OrgSport = "01013";

                //各市州体育局对地方单位进行划分
                CYSAVEXSecurityIntf.GrantCode.OperatorRegOrg = "01014";
                //各市州体育局对地方单位进行审批
                CYSAVEXSecurityIntf.GrantCode.OperatorApproveOrg = "01015";
                //各市州运动项目管理中心对运动员进行划分
                CYSAVEXSecurityIntf.GrantCode.OperatorSport = "01016";
                //运动队,训练队统计权限
                ReportIntf.GrantCode.OrgDFRType = "01017";
                //运动队,训练队统计权限
                ReportIntf.GrantCode.OperatorDFRType = "01018";
            }
            else
            {
                // Assigns the same eighteen values as the branch above, in the same order. A code
                // added to only one branch would be set only for that business type, so both
                // branches must change together.
                SecurityIntf.GrantCode.AuthorityType = "01001";
                SecurityIntf.GrantCode.Authority = "01002";
                SecurityIntf.GrantCode.Role = "01003";
                SecurityIntf.GrantCode.RoleAutority = "01004";
                SecurityIntf.GrantCode.Org = "01005";
                SecurityIntf.GrantCode.OrgRole = "01006";
                SecurityIntf.GrantCode.Operator = "01007";
                SecurityIntf.GrantCode.OperatorRole = "01008";
                SecurityIntf.GrantCode.Version = "01009";
                SecurityIntf.GrantCode.SysConfig = "01010";

                //各市州体育局对地方单位进行划分
                CYSAVEXSecurityIntf.GrantCode.OrgRegOrg = "01011";
                //各市州体育局对地方单位进行审批
                CYSAVEXSecurityIntf.GrantCode.OrgApproveOrg = "01012";
                //各市州运动项目管理中心对运动员进行划分
                CYSAVEXSecurityIntf.GrantCode.OrgSport = "01013";

                //各市州体育局对地方单位进行划分
                CYSAVEXSecurityIntf.GrantCode.OperatorRegOrg = "01014";
                //各市州体育局对地方单位进行审批
                CYSAVEXSecurityIntf.GrantCode.OperatorApproveOrg = "01015";
                //各市州运动项目管理中心对运动员进行划分
                CYSAVEXSecurityIntf.GrantCode.OperatorSport = "01016";
                //运动队,训练队统计权限
                ReportIntf.GrantCode.OrgDFRType = "01017";
                //运动队,训练队统计权限
                ReportIntf.GrantCode.OperatorDFRType = "01018";
            }
        }

        /// <summary>
        /// 统计数据子系统授权码管理
        /// </summary>
        private static void SetReportGrantCode()
        {
            // Prefix 02. ReportIntf gets 02001 to 02007, and four GameGatherIntf template and
            // configuration members continue the count at 02008 to 02011. The remaining
            // GameGatherIntf members are numbered under 08 by SetGameGataherGrantCode.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                //统计数据子系统
                ReportIntf.GrantCode.ReportCatalog = "02001";
                ReportIntf.GrantCode.ReportType = "02002";
                ReportIntf.GrantCode.ReportTemplate = "02003";
                ReportIntf.GrantCode.ReportItem = "02004";
                ReportIntf.GrantCode.DataReportType = "02005";
                ReportIntf.GrantCode.DataReport = "02006";
                ReportIntf.GrantCode.DataTemplate = "02007";

                //运动员报名报表信息子系统
                //比赛采集子系统，需要项目号进行比赛组采集，配置项目的赛会号和项目
                GameGatherIntf.GrantCode.SportTemplate = "02008";
                // The numbers follow the order of these lines, not the member names.
                // SportVenueConfig (02009) sits between SportTemplate (02008) and
                // SportTemplateConfig (02010).
                GameGatherIntf.GrantCode.SportVenueConfig = "02009";
                //根据项目采集数据
                GameGatherIntf.GrantCode.SportTemplateConfig = "02010";
                GameGatherIntf.GrantCode.SportItemConfig = "02011";
            }
            else
            {
                // Identical to the branch above, so BusinessType changes none of the report or
                // gather codes.
                ReportIntf.GrantCode.ReportCatalog = "02001";
                ReportIntf.GrantCode.ReportType = "02002";
                ReportIntf.GrantCode.ReportTemplate = "02003";
                ReportIntf.GrantCode.ReportItem = "02004";
                ReportIntf.GrantCode.DataReportType = "02005";
                ReportIntf.GrantCode.DataReport = "02006";
                ReportIntf.GrantCode.DataTemplate = "02007";

                //运动员报名报表信息子系统
                //比赛采集子系统，需要项目号进行比赛组采集，配置项目的赛会号和项目
                GameGatherIntf.GrantCode.SportTemplate = "02008";
                GameGatherIntf.GrantCode.SportVenueConfig = "02009";
                //根据项目采集数据
                GameGatherIntf.GrantCode.SportTemplateConfig = "02010";
                GameGatherIntf.GrantCode.SportItemConfig = "02011";
            }
        }

       /// <summary>
        /// 基础数据子系统授权码管理
       /// </summary>
        private static void SetFoundationGrantCode()
        {
            // Prefix 03. District is a SecurityIntf member but is numbered with the foundation
            // codes as 03001. The FoundationIntf members follow from 03002 to 03010. The two
            // branches match line for line.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                //行政区划
                SecurityIntf.GrantCode.District = "03001";
                //民族
                FoundationIntf.GrantCode.Nation = "03002";
                //记录类型
                FoundationIntf.GrantCode.RecordType = "03003";
                //大项
                FoundationIntf.GrantCode.Sport = "03004";
                //小项
                FoundationIntf.GrantCode.SportItem = "03005";
                //分项
                FoundationIntf.GrantCode.SportSub = "03006";
                //分数体系
                FoundationIntf.GrantCode.SportScore = "03007";
                //比赛分类
                FoundationIntf.GrantCode.GameType = "03008";
                //团员类型
                FoundationIntf.GrantCode.MemberType = "03009";
                //裁判类型
                FoundationIntf.GrantCode.JudgeType = "03010";
            }
            else
            {
                //行政区划
                SecurityIntf.GrantCode.District = "03001";
                //民族
                FoundationIntf.GrantCode.Nation = "03002";
                //记录类型
                FoundationIntf.GrantCode.RecordType = "03003";
                //大项
                FoundationIntf.GrantCode.Sport = "03004";
                //小项
                FoundationIntf.GrantCode.SportItem = "03005";
                //分项
                FoundationIntf.GrantCode.SportSub = "03006";
                //分数体系
                FoundationIntf.GrantCode.SportScore = "03007";
                //比赛分类
                FoundationIntf.GrantCode.GameType = "03008";
                //团员类型
                FoundationIntf.GrantCode.MemberType = "03009";
                //裁判类型
                FoundationIntf.GrantCode.JudgeType = "03010";
            }
        }

        /// <summary>
        /// 报名审核子系统授权码管理
        /// </summary>
        private static void SetRegistrationGrantCode()
        {
            // Prefix 04 has three codes, 04001 to 04003, and they are identical in both branches.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                //报名单位子系统
                RegistrationIntf.GrantCode.RegOrg = "04001";
                RegistrationIntf.GrantCode.ApproveOrg = "04002";
                RegistrationIntf.GrantCode.RegAthlete = "04003";
            }
            else
            {
                //报名单位子系统
                RegistrationIntf.GrantCode.RegOrg = "04001";
                RegistrationIntf.GrantCode.ApproveOrg = "04002";
                RegistrationIntf.GrantCode.RegAthlete = "04003";
            }
        }

        /// <summary>
        /// 筹办工作
        /// </summary>
        private static void SetGameManageGrantCode()
        {
            // Prefix 05 has twelve codes, from Year at 05001 to GameConfig at 05012. Both branches
            // assign the same values.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                GameManageIntf.GrantCode.Year = "05001";
                GameManageIntf.GrantCode.Game ="05002";
                GameManageIntf.GrantCode.Venue = "05003";
                GameManageIntf.GrantCode.Delegation = "05004";
                GameManageIntf.GrantCode.Event = "05005";
                GameManageIntf.GrantCode.AgeGroup = "05006";
                GameManageIntf.GrantCode.EventItem = "05007";
                GameManageIntf.GrantCode.RankConfig = "05008";
                GameManageIntf.GrantCode.RankConfigItem = "05009";
                GameManageIntf.GrantCode.BreakingConfig = "05010";
                GameManageIntf.GrantCode.BreakingConfigItem = "05011";
                GameManageIntf.GrantCode.GameConfig = "05012";
            }
            else
            {
                GameManageIntf.GrantCode.Year = "05001";
                GameManageIntf.GrantCode.Game = "05002";
                GameManageIntf.GrantCode.Venue = "05003";
                GameManageIntf.GrantCode.Delegation = "05004";
                // The space after the dot is legal C# and still names
                // GameManageIntf.GrantCode.Event, so this branch matches the one above.
                GameManageIntf. GrantCode.Event = "05005";
                GameManageIntf.GrantCode.AgeGroup = "05006";
                GameManageIntf.GrantCode.EventItem = "05007";
                GameManageIntf.GrantCode.RankConfig = "05008";
                GameManageIntf.GrantCode.RankConfigItem = "05009";
                GameManageIntf.GrantCode.BreakingConfig = "05010";
                GameManageIntf.GrantCode.BreakingConfigItem = "05011";
                GameManageIntf.GrantCode.GameConfig = "05012";
            }
        }

        /// <summary>
        /// 运动员和代表团员报名子系统授权码管理
        /// </summary>
        private static void SetGameEntryGrantCode()
        {
            // Prefix 06 groups the entry codes in blocks of four: Apply, Audit, Query and Admin.
            // The blocks are Athlete (06001 to 06004), TeamMember (06005 to 06008),
            // DelegationMember (06009 to 06012) and Entry (06013 to 06016), followed by Protocol
            // at 06017 and EntryStat at 06018. A new code should take the next free number, 06019;
            // slotting it into a block would renumber and change the values of existing members.
            // The else branch repeats the same list.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                //运动员报名子系统
                GameEntryIntf.GrantCode.Athlete_Apply = "06001";
                GameEntryIntf.GrantCode.Athlete_Audit = "06002";
                GameEntryIntf.GrantCode.Athlete_Query = "06003";
                GameEntryIntf.GrantCode.Athlete_Admin = "06004";

                //团队成员报名子系统
                GameEntryIntf.GrantCode.TeamMember_Apply = "06005";
                GameEntryIntf.GrantCode.TeamMember_Audit = "06006";
                GameEntryIntf.GrantCode.TeamMember_Query = "06007";
                GameEntryIntf.GrantCode.TeamMember_Admin = "06008";

                //代表团成员补充报名子系统
                GameEntryIntf.GrantCode.DelegationMember_Apply = "06009";
                GameEntryIntf.GrantCode.DelegationMember_Audit = "06010";
                GameEntryIntf.GrantCode.DelegationMember_Query = "06011";
                GameEntryIntf.GrantCode.DelegationMember_Admin = "06012";

                //项目报名子系统
                GameEntryIntf.GrantCode.Entry_Apply = "06013";
                GameEntryIntf.GrantCode.Entry_Audit = "06014";
                GameEntryIntf.GrantCode.Entry_Query = "06015";
                GameEntryIntf.GrantCode.Entry_Admin = "06016";

                //报名子系统（职权认定）
                GameEntryIntf.GrantCode.Protocol = "06017";

                //报名统计
                GameEntryIntf.GrantCode.EntryStat = "06018";
            }
            else
            {
                //运动员报名子系统
                GameEntryIntf.GrantCode.Athlete_Apply = "06001";
                GameEntryIntf.GrantCode.Athlete_Audit = "06002";
                GameEntryIntf.GrantCode.Athlete_Query = "06003";
                GameEntryIntf.GrantCode.Athlete_Admin = "06004";

                //团队成员报名子系统
                GameEntryIntf.GrantCode.TeamMember_Apply = "06005";
                GameEntryIntf.GrantCode.TeamMember_Audit = "06006";
                GameEntryIntf.GrantCode.TeamMember_Query = "06007";
                GameEntryIntf.GrantCode.TeamMember_Admin = "06008";

                //代表团成员补充报名子系统
                GameEntryIntf.GrantCode.DelegationMember_Apply = "06009";
                GameEntryIntf.GrantCode.DelegationMember_Audit = "06010";
                GameEntryIntf.GrantCode.DelegationMember_Query = "06011";
                GameEntryIntf.GrantCode.DelegationMember_Admin = "06012";

                //项目报名子系统
                GameEntryIntf.GrantCode.Entry_Apply = "06013";
                GameEntryIntf.GrantCode.Entry_Audit = "06014";
                GameEntryIntf.GrantCode.Entry_Query = "06015";
                GameEntryIntf.GrantCode.Entry_Admin = "06016";

                //报名子系统（职权认定）
                GameEntryIntf.GrantCode.Protocol = "06017";

                //报名统计
                GameEntryIntf.GrantCode.EntryStat = "06018";
            }
        }

        /// <summary>
        /// 赛程编排子系统授权码管理
        /// </summary>
        private static void SetGameScheduleGrantCode()
        {
            // Prefix 07 has four schedule codes, 07001 to 07004, the same in both branches.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                //赛程编排子系统
                GameScheduleIntf.GrantCode.Stage = "07001";
                GameScheduleIntf.GrantCode.Schedule = "07002";
                GameScheduleIntf.GrantCode.ScheduleEvent = "07003";
                GameScheduleIntf.GrantCode.ScheduleItem = "07004";
            }
            else
            {
                //赛程编排子系统
                GameScheduleIntf.GrantCode.Stage = "07001";
                GameScheduleIntf.GrantCode.Schedule = "07002";
                GameScheduleIntf.GrantCode.ScheduleEvent = "07003";
                GameScheduleIntf.GrantCode.ScheduleItem = "07004";
            }
        }

        /// <summary>
        /// 比赛组采集子系统
        /// </summary>
        private static void SetGameGataherGrantCode()
        {
            // Prefix 08 holds only Competitor and MatchReport. The other GameGatherIntf members
            // were already numbered under 02 by SetReportGrantCode.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                // Competitor starts at 08001 even though GameGatherIntf already received 02008 to
                // 02011, because numbering is counted per setter, not per target module.
                GameGatherIntf.GrantCode.Competitor = "08001";
                //运动比赛报告单
                GameGatherIntf.GrantCode.MatchReport = "08002";
            }
            else
            {
                GameGatherIntf.GrantCode.Competitor = "08001";
                //运动比赛报告单
                GameGatherIntf.GrantCode.MatchReport = "08002";
            }
        }

        /// <summary>
        /// 比赛结果子系统
        /// </summary>
        private static void SetGameResultGrantCode()
        {
            // Prefix 09 has Ranking at 09001 and Breaking at 09002, in both branches.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                GameResultIntf.GrantCode.Ranking = "09001";
                GameResultIntf.GrantCode.Breaking = "09002";
            }
            else
            {
                GameResultIntf.GrantCode.Ranking = "09001";
                GameResultIntf.GrantCode.Breaking = "09002";
            }
        }

        /// <summary>
        /// 奖牌系统子系统
        /// </summary>
        private static void SetGameMedalGrantCode()
        {
            // Prefix 10 uses two parallel blocks of four: Ranking, Breaking, Before and Game.
            // Delegation codes run 10001 to 10004 and county codes 10005 to 10008, so each county
            // code is its delegation counterpart plus four; for example, DelegationBefore is 10003
            // and CountyBefore is 10007. Both branches match.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                //代表团
                GameMedalIntf.GrantCode.DelegationRanking = "10001";
                GameMedalIntf.GrantCode.DelegationBreaking = "10002";
                GameMedalIntf.GrantCode.DelegationBefore = "10003";
                GameMedalIntf.GrantCode.DelegationGame = "10004";

                //地区
                GameMedalIntf.GrantCode.CountyRanking = "10005";
                GameMedalIntf.GrantCode.CountyBreaking = "10006";
                GameMedalIntf.GrantCode.CountyBefore = "10007";
                GameMedalIntf.GrantCode.CountyGame = "10008";
            }
            else
            {
                //代表团
                GameMedalIntf.GrantCode.DelegationRanking = "10001";
                GameMedalIntf.GrantCode.DelegationBreaking = "10002";
                GameMedalIntf.GrantCode.DelegationBefore = "10003";
                GameMedalIntf.GrantCode.DelegationGame = "10004";

                //地区
                GameMedalIntf.GrantCode.CountyRanking = "10005";
                GameMedalIntf.GrantCode.CountyBreaking = "10006";
                GameMedalIntf.GrantCode.CountyBefore = "10007";
                GameMedalIntf.GrantCode.CountyGame = "10008";
            }
        }

        /// <summary>
        /// 排名统计子系统
        /// </summary>
        private static void SetGameStatGrantCode()
        {
            // Prefix 11 uses the same parallel layout with blocks of five: delegation 11001 to
            // 11005 and county 11006 to 11010. Each county code is its delegation counterpart plus
            // five; for example, DelegationDayRK is 11005 and CountyDayRK is 11010. Both branches
            // assign the same values.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                //代表团
                GameStatIntf.GrantCode.DelegationBeforeRK= "11001";
                GameStatIntf.GrantCode.DelegationGameRK= "11002";
                GameStatIntf.GrantCode.DelegationRK = "11003";
                GameStatIntf.GrantCode.DelegationEventRK = "11004";
                GameStatIntf.GrantCode.DelegationDayRK = "11005";

                //地区
                GameStatIntf.GrantCode.CountyBeforeRK = "11006";
                GameStatIntf.GrantCode.CountyGameRK = "11007";
                GameStatIntf.GrantCode.CountyRK = "11008";
                GameStatIntf.GrantCode.CountyEventRK = "11009";
                GameStatIntf.GrantCode.CountyDayRK = "11010";
            }
            else
            {
                //代表团
                GameStatIntf.GrantCode.DelegationBeforeRK = "11001";
                GameStatIntf.GrantCode.DelegationGameRK = "11002";
                GameStatIntf.GrantCode.DelegationRK = "11003";
                GameStatIntf.GrantCode.DelegationEventRK = "11004";
                GameStatIntf.GrantCode.DelegationDayRK = "11005";

                //地区
                GameStatIntf.GrantCode.CountyBeforeRK = "11006";
                GameStatIntf.GrantCode.CountyGameRK = "11007";
                GameStatIntf.GrantCode.CountyRK = "11008";
                GameStatIntf.GrantCode.CountyEventRK = "11009";
                GameStatIntf.GrantCode.CountyDayRK = "11010";
            }
        }

        /// <summary>
        /// 分发文件模块，以文件方式保存信息，需要的时候发放出去
        /// 分发文件模块子系统
        /// </summary>
        private static void SetInfoDiffustionGrantCode()
        {
            // Prefix 12 has sixteen codes. FileCatalog and the three file kinds take 12001 to
            // 12004. Subscriber takes 12005, then the Xml, Jpeg, Report order repeats for
            // Subscriber (12006 to 12008), Diffusion (12009 to 12011) and RealDiffusion (12012 to
            // 12014). The two trigger codes end the list at 12015 and 12016.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                InfoDiffusionIntf.GrantCode.FileCatalog = "12001";
                InfoDiffusionIntf.GrantCode.XmlFile = "12002";
                InfoDiffusionIntf.GrantCode.JpegFile = "12003";
                InfoDiffusionIntf.GrantCode.ReportFile = "12004";
                InfoDiffusionIntf.GrantCode.Subscriber = "12005";
                InfoDiffusionIntf.GrantCode.SubscriberXml = "12006";
                InfoDiffusionIntf.GrantCode.SubscriberJpeg = "12007";
                InfoDiffusionIntf.GrantCode.SubscriberReport = "12008";
                InfoDiffusionIntf.GrantCode.DiffusionXml = "12009";
                InfoDiffusionIntf.GrantCode.DiffusionJpeg = "12010";
                InfoDiffusionIntf.GrantCode.DiffusionReport = "12011";
                InfoDiffusionIntf.GrantCode.RealDiffusionXml = "12012";
                InfoDiffusionIntf.GrantCode.RealDiffusionJpeg = "12013";
                InfoDiffusionIntf.GrantCode.RealDiffusionReport = "12014";
                InfoDiffusionIntf.GrantCode.TriggerConfig = "12015";
                InfoDiffusionIntf.GrantCode.TriggerMonitor = "12016";
            }
            else
            {
                // Assigns the same sixteen values as the branch above, so the diffusion codes do
                // not depend on BusinessType.
                InfoDiffusionIntf.GrantCode.FileCatalog = "12001";
                InfoDiffusionIntf.GrantCode.XmlFile = "12002";
                InfoDiffusionIntf.GrantCode.JpegFile = "12003";
                InfoDiffusionIntf.GrantCode.ReportFile = "12004";
                InfoDiffusionIntf.GrantCode.Subscriber = "12005";
                InfoDiffusionIntf.GrantCode.SubscriberXml = "12006";
                InfoDiffusionIntf.GrantCode.SubscriberJpeg = "12007";
                InfoDiffusionIntf.GrantCode.SubscriberReport = "12008";
                InfoDiffusionIntf.GrantCode.DiffusionXml = "12009";
                InfoDiffusionIntf.GrantCode.DiffusionJpeg = "12010";
                InfoDiffusionIntf.GrantCode.DiffusionReport = "12011";
                InfoDiffusionIntf.GrantCode.RealDiffusionXml = "12012";
                InfoDiffusionIntf.GrantCode.RealDiffusionJpeg = "12013";
                InfoDiffusionIntf.GrantCode.RealDiffusionReport = "12014";
                InfoDiffusionIntf.GrantCode.TriggerConfig = "12015";
                InfoDiffusionIntf.GrantCode.TriggerMonitor = "12016";
            }
        }

        /// <summary>
        /// 记录查阅模块
        /// 记录表子系统
        /// </summary>
        private static void SetResultBookGrantCode()
        {
            // Prefix 13 gives four more ReportIntf members. DFRType here (13003) is a different
            // member from OrgDFRType and OperatorDFRType, which SetSecurityGrantCode numbers 01017
            // and 01018.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                ReportIntf.GrantCode.DFRChapter = "13001";
                ReportIntf.GrantCode.DFRCatalog = "13002";
                ReportIntf.GrantCode.DFRType = "13003";
                ReportIntf.GrantCode.DFReport = "13004";
            }
            else
            {
                ReportIntf.GrantCode.DFRChapter = "13001";
                ReportIntf.GrantCode.DFRCatalog = "13002";
                ReportIntf.GrantCode.DFRType = "13003";
                ReportIntf.GrantCode.DFReport = "13004";
            }
        }

        /// <summary>
        /// 年度统计模块，以年度为单位
        /// 年度统计子系统授权码管理
        /// </summary>
        private static void SetGameYearStatGrantCode()
        {
            // Both branches assign the same codes, so the result does not depend on the test.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                // Prefix 14 starts with YearStat at 14001, and the seven year codes run to
                // YearByBreaking at 14007.
                YearStatIntf.GrantCode.YearStat = "14001";
                YearStatIntf.GrantCode.YearOrg = "14002";
                YearStatIntf.GrantCode.YearGame = "14003";
                YearStatIntf.GrantCode.YearByBefore = "14004";
                YearStatIntf.GrantCode.YearByGame = "14005";
                YearStatIntf.GrantCode.YearByRanking = "14006";
                YearStatIntf.GrantCode.YearByBreaking = "14007";

                // The three RK codes continue the same sequence at 14008 to 14010 instead of
                // starting a fresh block, so the next new code here would be 14011.
                YearStatIntf.GrantCode.YearBeforeRK = "14008";
                YearStatIntf.GrantCode.YearGameRK = "14009";
                YearStatIntf.GrantCode.YearRK = "14010";
            }
            else
            {
                YearStatIntf.GrantCode.YearStat = "14001";
                YearStatIntf.GrantCode.YearOrg = "14002";
                YearStatIntf.GrantCode.YearGame = "14003";
                YearStatIntf.GrantCode.YearByBefore = "14004";
                YearStatIntf.GrantCode.YearByGame = "14005";
                YearStatIntf.GrantCode.YearByRanking = "14006";
                YearStatIntf.GrantCode.YearByBreaking = "14007";

                // Matches the first branch's RK codes exactly, keeping 14008 to 14010 the same for
                // every business type.
                YearStatIntf.GrantCode.YearBeforeRK = "14008";
                YearStatIntf.GrantCode.YearGameRK = "14009";
                YearStatIntf.GrantCode.YearRK = "14010";
            }
        }
    }
}
