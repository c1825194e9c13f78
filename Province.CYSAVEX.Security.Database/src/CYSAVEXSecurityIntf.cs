using System;
using Synelix.Database;

namespace Province.CYSAVEX.Security.Database
{
    /// <summary>
    /// 安全管理接口
    /// </summary>
    public static class CYSAVEXSecurityIntf
    {
        #region 常量

        /// <summary>
        /// 模块标题
        /// </summary>
        public const string Caption = @"安全管理";

        /// <summary>
        /// 模块名称
        /// </summary>
        public const string ModuleName = @"CYSAVEX_Security";

        /// <summary>
        /// 注册
        /// </summary>
        public static void Register()
        {
            #region 注册主体数据表规则

            // 权限类型表规则初始化
            SecurityIntf.AuthorityType = new AuthorityTypeIntf();

            // 权限表规则初始化
            SecurityIntf.Authority = new AuthorityIntf();

            // 角色表规则初始化
            SecurityIntf.Role = new RoleIntf();

            // 角色权限表规则初始化
            SecurityIntf.RoleAuthority = new RoleAuthorityIntf();

            // 操作员表规则初始化
            SecurityIntf.Operator = new OperatorIntf();

            // 操作员角色表规则初始化
            SecurityIntf.OperatorRole = new OperatorRoleIntf();

            // 行政区表规则初始化
            SecurityIntf.District = new DistrictIntf();

            // 机构表规则初始化
            SecurityIntf.Org = new OrgIntf();

            // 机构角色表规则初始化
            SecurityIntf.OrgRole = new OrgRoleIntf();

            // 版本表规则初始化
            SecurityIntf.Version = new VersionIntf();

            // 资料表规则初始化
            SecurityIntf.SysConfig = new SysConfigIntf();

            #endregion
        }

        #endregion

        #region 字段接口

        #region 私有字段

        /// <summary>
        /// Each of these table objects is created on its first read and then reused for the rest of
        /// the process.
        /// </summary>
        private static OperatorRegOrgIntf FOperatorRegOrg = null;
        private static OperatorApproveOrgIntf FOperatorApproveOrg = null;
        private static OperatorSportIntf FOperatorSport = null;

        private static OrgRegOrgIntf FOrgRegOrg = null;
        private static OrgApproveOrgIntf FOrgApproveOrg = null;
        private static OrgSportIntf FOrgSport = null;

        #endregion

        

        /// <summary>
        /// 操作员报名点表
        /// </summary>
        public static OperatorRegOrgIntf OperatorRegOrg
        {
            get
            {
                // The object is built only on first access, so its DoCreate runs at that moment.
                // Anything it reads, such as GrantCode, must already be set by then.
                if (FOperatorRegOrg == null)
                {
                    FOperatorRegOrg = new OperatorRegOrgIntf();
                }
                return FOperatorRegOrg;
            }
        }

        /// <summary>
        /// 操作员审批点表
        /// </summary>
        public static OperatorApproveOrgIntf OperatorApproveOrg
        {
            get
            {
                if (FOperatorApproveOrg == null)
                {
                    FOperatorApproveOrg = new OperatorApproveOrgIntf();
                }
                return FOperatorApproveOrg;
            }
        }

        /// <summary>
        /// 操作员项目表
        /// </summary>
        public static OperatorSportIntf OperatorSport
        {
            get
            {
                if (FOperatorSport == null)
                {
                    FOperatorSport = new OperatorSportIntf();
                }
                return FOperatorSport;
            }
        }

        /// <summary>
        /// 机构报名点表
        /// </summary>
        public static OrgRegOrgIntf OrgRegOrg
        {
            get
            {
                if (FOrgRegOrg == null)
                {
                    FOrgRegOrg = new OrgRegOrgIntf();
                }
                return FOrgRegOrg;
            }
        }

        /// <summary>
        /// 机构审批点表
        /// </summary>
        public static OrgApproveOrgIntf OrgApproveOrg
        {
            get
            {
                if (FOrgApproveOrg == null)
                {
                    FOrgApproveOrg = new OrgApproveOrgIntf();
                }
                return FOrgApproveOrg;
            }
        }

        /// <summary>
        /// 机构项目表
        /// </summary>
        public static OrgSportIntf OrgSport
        {
            get
            {
                if (FOrgSport == null)
                {
                    FOrgSport = new OrgSportIntf();
                }
                return FOrgSport;
            }
        }

        #endregion

        #region 授权类型

        /// <summary>
        /// These are settable properties that stay null until assigned. The table objects copy them
        /// when they are created, so assign them before the first access to the matching
        /// CYSAVEXSecurityIntf property.
        /// </summary>
        public static class GrantCode
        {
            /// <summary>
            /// 操作员报名点表
            /// </summary>
            public static string OperatorRegOrg { get; set; }

            /// <summary>
            /// 操作员审批点表
            /// </summary>
            public static string OperatorApproveOrg { get; set; }

            /// <summary>
            /// 操作员项目表
            /// </summary>
            public static string OperatorSport { get; set; }

            /// <summary>
            /// 机构报名点表
            /// </summary>
            public static string OrgRegOrg { get; set; }

            /// <summary>
            /// 机构审批点表
            /// </summary>
            public static string OrgApproveOrg { get; set; }

            /// <summary>
            /// 机构项目表
            /// </summary>
            public static string OrgSport { get; set; }
        }

        #endregion

        #region 事件类型

        /// <summary>
        /// Each event string equals its constant's name, so renaming a value changes the name
        /// recorded for that event.
        /// </summary>
        public static class Events
        {
            /// <summary>
            /// 操作员报名点表 增加
            /// </summary>
            public const string OperatorRegOrg_Insert = "OperatorRegOrg_Insert";

            /// <summary>
            /// 操作员报名点表 删除
            /// </summary>
            public const string OperatorRegOrg_Delete = "OperatorRegOrg_Delete";

            /// <summary>
            /// 操作员审批点表 增加
            /// </summary>
            public const string OperatorApproveOrg_Insert = "OperatorApproveOrg_Insert";

            /// <summary>
            /// 操作员审批点表 删除
            /// </summary>
            public const string OperatorApproveOrg_Delete = "OperatorApproveOrg_Delete";

            /// <summary>
            /// 操作员培训点表 增加
            /// </summary>
            public const string OperatorTrainingOrg_Insert = "OperatorTrainingOrg_Insert";

            /// <summary>
            /// 操作员培训点表 删除
            /// </summary>
            public const string OperatorTrainingOrg_Delete = "OperatorTrainingOrg_Delete";

            /// <summary>
            /// 操作员项目表 增加
            /// </summary>
            public const string OperatorSport_Insert = "OperatorSport_Insert";

            /// <summary>
            /// 操作员项目表 删除
            /// </summary>
            public const string OperatorSport_Delete = "OperatorSport_Delete";

            /// <summary>
            /// 机构报名点表 增加
            /// </summary>
            public const string OrgRegOrg_Insert = "OrgRegOrg_Insert";

            /// <summary>
            /// 机构报名点表 删除
            /// </summary>
            public const string OrgRegOrg_Delete = "OrgRegOrg_Delete";

            /// <summary>
            /// 机构审批点表 增加
            /// </summary>
            public const string OrgApproveOrg_Insert = "OrgApproveOrg_Insert";

            /// <summary>
            /// 机构审批点表 删除
            /// </summary>
            public const string OrgApproveOrg_Delete = "OrgApproveOrg_Delete";

            /// <summary>
            /// 机构培训点表 增加
            /// </summary>
            public const string OrgTrainingOrg_Insert = "OrgTrainingOrg_Insert";

            /// <summary>
            /// 机构培训点表 删除
            /// </summary>
            public const string OrgTrainingOrg_Delete = "OrgTrainingOrg_Delete";

            /// <summary>
            /// 机构项目表 增加
            /// </summary>
            public const string OrgSport_Insert = "OrgSport_Insert";

            /// <summary>
            /// 机构项目表 删除
            /// </summary>
            public const string OrgSport_Delete = "OrgSport_Delete";
        }

        #endregion
    }
}
