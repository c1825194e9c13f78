/*
 * A process-wide static registry for the security modules, each held in a nullable static field.
 * Reading any module property whose field is null calls Register, which creates every module still
 * missing in one pass. Setters let callers put their own instance in place for all later readers.
 * The class also holds the module name and caption, supervisor codes, a set of grant-code slots
 * that stay null until assigned, and the event-name strings.
 */
using Synelix.Enterprise;
using System;

namespace Synelix.Database
{
    public static class SecurityIntf
    {
        /// <summary>
        /// Every field starts null and is filled only by Register or by a property setter. There is
        /// no other initialisation.
        /// </summary>
        private static AuthorityTypeIntf FAuthorityType = null;
        private static AuthorityIntf FAuthority = null;
        private static RoleIntf FRoleIntf = null;
        private static RoleAuthorityIntf FRoleAuthorityIntf = null;
        private static DistrictIntf FDistrictIntf = null;
        private static OrgIntf FOrgIntf = null;
        private static OrgRoleIntf FOrgRoleIntf = null;
        private static OperatorIntf FOperatorIntf = null;
        private static OperatorRoleIntf FOperatorRoleIntf = null;
        private static VersionIntf FVersionIntf = null;
        private static SysConfigIntf FSysConfigIntf = null;
        /// <summary>
        /// Creates every module whose field is still null and keeps the ones that were
        /// already set. Because of this, a null read on any one property leaves any modules
        /// that were assigned earlier in place.
        /// </summary>
        public static void Register()
        {
            // The modules are created in this fixed order. If a module's constructor reads a
            // property here whose field is still null, that read re-enters Register before the
            // current assignment has finished.
            if (object.ReferenceEquals(FAuthorityType, null)) FAuthorityType = new AuthorityTypeIntf();
            if (object.ReferenceEquals(FAuthority, null)) FAuthority = new AuthorityIntf();
            if (object.ReferenceEquals(FRoleIntf, null)) FRoleIntf = new RoleIntf();
            if (object.ReferenceEquals(FRoleAuthorityIntf, null)) FRoleAuthorityIntf = new RoleAuthorityIntf();
            if (object.ReferenceEquals(FOperatorIntf, null)) FOperatorIntf = new OperatorIntf();
            if (object.ReferenceEquals(FOperatorRoleIntf, null)) FOperatorRoleIntf = new OperatorRoleIntf();
            if (object.ReferenceEquals(FDistrictIntf, null)) FDistrictIntf = new DistrictIntf();
            if (object.ReferenceEquals(FOrgIntf, null)) FOrgIntf = new OrgIntf();
            if (object.ReferenceEquals(FOrgRoleIntf, null)) FOrgRoleIntf = new OrgRoleIntf();
            if (object.ReferenceEquals(FVersionIntf, null)) FVersionIntf = new VersionIntf();
            if (object.ReferenceEquals(FSysConfigIntf, null)) FSysConfigIntf = new SysConfigIntf();
        }
        public static AuthorityTypeIntf AuthorityType
        {
            get
            {
                if (object.ReferenceEquals(FAuthorityType, null))
                {
                    Register();
                }
                return FAuthorityType;
            }
            // Assigning null makes the next read call Register, which creates this module and any
            // other module that is still null.
            set { FAuthorityType = value; }
        }
        /// <summary>
        /// Uses the same lazy pattern as every property here: a null field triggers Register, and
        /// then the field is returned.
        /// </summary>
        public static AuthorityIntf Authority
        {
            get
            {
                if (object.ReferenceEquals(FAuthority, null))
                {
                    Register();
                }
                return FAuthority;
            }
            // Assigning here replaces the module for every caller in the process, because the
            // field is static.
            set { FAuthority = value; }
        }
        public static RoleIntf Role
        {
            get
            {
                if (object.ReferenceEquals(FRoleIntf, null))
                {
                    Register();
                }
                return FRoleIntf;
            }
            set { FRoleIntf = value; }
        }
        public static RoleAuthorityIntf RoleAuthority
        {
            get
            {
                if (object.ReferenceEquals(FRoleAuthorityIntf, null))
                {
                    Register();
                }
                return FRoleAuthorityIntf;
            }
            set { FRoleAuthorityIntf = value; }
        }
        public static DistrictIntf District
        {
            get
            {
                if (object.ReferenceEquals(FDistrictIntf, null))
                {
                    Register();
                }
                return FDistrictIntf;
            }
            set { FDistrictIntf = value; }
        }
        public static OrgIntf Org
        {
            get
            {
                if (object.ReferenceEquals(FOrgIntf, null))
                {
                    Register();
                }
                return FOrgIntf;
            }
            set { FOrgIntf = value; }
        }
        public static OrgRoleIntf OrgRole
        {
            get
            {
                if (object.ReferenceEquals(FOrgRoleIntf, null))
                {
                    Register();
                }
                return FOrgRoleIntf;
            }
            set { FOrgRoleIntf = value; }
        }
        public static OperatorIntf Operator
        {
            get
            {
                if (object.ReferenceEquals(FOperatorIntf, null))
                {
                    Register();
                }
                return FOperatorIntf;
            }
            set { FOperatorIntf = value; }
        }
        public static OperatorRoleIntf OperatorRole
        {
            get
            {
                if (object.ReferenceEquals(FOperatorRoleIntf, null))
                {
                    Register();
                }
                return FOperatorRoleIntf;
            }
            set { FOperatorRoleIntf = value; }
        }
        /// <summary>
        /// VersionTableInfo reads this property for its table, column and display names, so the
        /// first version lookup can be the call that creates all the modules.
        /// </summary>
        public static VersionIntf Version
        {
            get
            {
                if (object.ReferenceEquals(FVersionIntf, null))
                {
                    Register();
                }
                return FVersionIntf;
            }
            // A replacement assigned here must expose the same TableName, DisplayName and field
            // members that VersionTableInfo reads.
            set { FVersionIntf = value; }
        }
        public static SysConfigIntf SysConfig
        {
            get
            {
                if (object.ReferenceEquals(FSysConfigIntf, null))
                {
                    Register();
                }
                return FSysConfigIntf;
            }
            set { FSysConfigIntf = value; }
        }
        /// <summary>
        /// These four are mutable static fields rather than constants, so any code can reassign
        /// them at runtime and every later reader sees the new value.
        /// </summary>
        public static string ModuleName = "Security";
        public static string Caption = "安全管理";
        public static string SupervisorOperatorCode = "000000000000";
        public static string SupervisorRoleCode = "00";
        /// <summary>
        /// These auto-properties have no initialiser, so each one is null until some caller assigns
        /// it. The names are used exactly as declared, including RoleAutority.
        /// </summary>
        public static class GrantCode
        {
            public static string AuthorityType { get; set; }
            public static string Authority { get; set; }
            public static string Role { get; set; }
            public static string RoleAutority { get; set; }
            public static string District { get; set; }
            public static string Org { get; set; }
            public static string OrgRole { get; set; }
            public static string Operator { get; set; }
            public static string OperatorRole { get; set; }
            public static string Version { get; set; }
            public static string SysConfig { get; set; }
        }
        /// <summary>
        /// These are mutable static strings, one per insert/update/delete action. OrgRole and
        /// OperatorRole have only insert and delete entries.
        /// </summary>
        public static class Events
        {
            public static string AuthorityType_Insert = "AuthorityType_Insert";
            public static string AuthorityType_Update = "AuthorityType_Update";
            public static string AuthorityType_Delete = "AuthorityType_Delete";
            public static string Authority_Insert = "Authority_Insert";
            public static string Authority_Update = "Authority_Update";
            public static string Authority_Delete = "Authority_Delete";
            public static string Role_Insert = "Role_Insert";
            public static string Role_Update = "Role_Update";
            public static string Role_Delete = "Role_Delete";
            public static string RoleAuthority_Insert = "RoleAuthority_Insert";
            public static string RoleAuthority_Update = "RoleAuthoirty_Update";
            public static string RoleAuthority_Delete = "RoleAuthority_Delete";
            public static string District_Insert = "District_Insert";
            public static string District_Update = "District_Update";
            public static string District_Delete = "District_Delete";
            public static string Org_Insert = "Org_Insert";
            public static string Org_Update = "Org_Update";
            public static string Org_Delete = "Org_Delete";
            public static string OrgRole_Insert = "OrgRole_Insert";
            public static string OrgRole_Delete = "OrgRole_Delete";
            public static string Operator_Insert = "Operator_Insert";
            public static string Operator_Update = "Operator_Update";
            public static string Operator_Delete = "Operator_Delete";
            public static string OperatorRole_Insert = "OperatorRole_Insert";
            public static string OperatorRole_Delete = "OperatorRole_Delete";
            public static string Version_Insert = "Version_Insert";
            public static string Version_Update = "Version_Update";
            public static string Version_Delete = "Version_Delete";
            public static string SysConfig_Insert = "SysConfig_Insert";
            public static string SysConfig_Update = "SysConfig_Update";
            public static string SysConfig_Delete = "SysConfig_Delete";
        }
    }
}
