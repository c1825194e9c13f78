/*
 * Gives the registration and entry module one static access point: its caption and identifier
 * constants, one shared interface object per table or statistics view, settable permission codes
 * and constant event names. Each accessor pairs a private static field with a getter that builds
 * the object on its first read and returns that same object on every later read. No object exists
 * until its own property is touched, and after that all callers share it. The permission codes
 * stay null until code elsewhere assigns them, while the event names are fixed at compile time.
 */
using System;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Registration.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// All state lives in the private static fields below. Once a field is filled it is kept for
    /// the life of the application domain, since no member of this class ever clears or replaces
    /// it.
    /// </summary>
    public static class GameEntryIntf
    {
        ///<summary>
        ///名称:人员注册
        ///</summary>
        public const String Caption = "人员注册";
        ///<summary>
        ///名称:模块标识
        ///</summary>
        public const String ModuleName = "Registration";
        ///<summary>
        ///名称:统计表
        ///</summary>
        public const String StaticticsName = "统计表";
        ///<summary>
        ///名称:运动员
        ///</summary>
        private static AthleteIntf FAthleteIntf;
        /// <summary>
        /// Trace of the pattern every accessor below repeats: the first read finds FAthleteIntf
        /// null, constructs one AthleteIntf and stores it. A second read skips the construction and
        /// returns the stored reference, so both callers hold the same object.
        /// </summary>
        public static AthleteIntf Athlete
        {
            get
            {
                // Null is the only signal for not yet built. If the AthleteIntf constructor
                // throws, the assignment never happens, the field stays null, and the next read
                // tries construction again.
                if (FAthleteIntf == null)
                    FAthleteIntf = new AthleteIntf();
                // Because the instance is shared, any state kept on it is seen by every caller of
                // GameEntryIntf.Athlete.
                return FAthleteIntf;
            }
        }

        ///<summary>
        ///名称:随队人员
        ///</summary>
        private static TeamMemberIntf FTeamMemberIntf;
        /// <summary>
        /// Same create-on-first-read pattern as Athlete, keyed to its own field, so reading
        /// TeamMember never builds the athlete object or any other.
        /// </summary>
        public static TeamMemberIntf TeamMember
        {
            get
            {
                if (FTeamMemberIntf == null)
                    FTeamMemberIntf = new TeamMemberIntf();
                return FTeamMemberIntf;
            }
        }

        ///<summary>
        ///名称:领队人员
        ///</summary>
        private static DelegationMemberIntf FDelegationMemberIntf;
        /// <summary>
        /// Lazily builds and then shares one DelegationMemberIntf, following the Athlete pattern.
        /// </summary>
        public static DelegationMemberIntf DelegationMember
        {
            get
            {
                if (FDelegationMemberIntf == null)
                    FDelegationMemberIntf = new DelegationMemberIntf();
                return FDelegationMemberIntf;
            }
        }

        ///<summary>
        ///名称:参赛表
        ///</summary>
        private static EntryIntf FEntryIntf;
        /// <summary>
        /// Entry also names a group in GrantCode and Events below, where it has four permission
        /// codes and fourteen event names.
        /// </summary>
        public static EntryIntf Entry
        {
            get
            {
                if (FEntryIntf == null)
                    FEntryIntf = new EntryIntf();
                return FEntryIntf;
            }
        }

        ///<summary>
        ///名称:参赛队员表
        ///</summary>
        private static EntryMemberIntf FEntryMemberIntf;
        /// <summary>
        /// Reading Entry does not create this object; each accessor fills only its own field.
        /// </summary>
        public static EntryMemberIntf EntryMember
        {
            get
            {
                if (FEntryMemberIntf == null)
                    FEntryMemberIntf = new EntryMemberIntf();
                return FEntryMemberIntf;
            }
        }

        ///<summary>
        ///名称:人员确认参赛信息
        ///</summary>
        private static ProtocolIntf FProtocolIntf;
        /// <summary>
        /// ProtocolInfo reads the table name and every column's FieldName through this property, so
        /// the first ProtocolInfo lookup creates the ProtocolIntf if nothing read it earlier. A
        /// single StructureFields call reads it five or six times, and all of those reads after the
        /// first return the cached instance.
        /// </summary>
        public static ProtocolIntf Protocol
        {
            get
            {
                if (FProtocolIntf == null)
                    FProtocolIntf = new ProtocolIntf();
                return FProtocolIntf;
            }
        }

        ///<summary>
        ///名称:领队信息一维表（按单位、人员类型）
        ///</summary>
        private static EntryStat_DelegationMember_Delegation_Gender_Intf FEntryStat_DelegationMember_Delegation_Gender_Intf;
        /// <summary>
        /// The statistics accessors come in sets over one subject that differ only in the order of
        /// their grouping dimensions, as the names show. Each ordering has its own class and its
        /// own cached instance, so building one never builds a sibling.
        /// </summary>
        public static EntryStat_DelegationMember_Delegation_Gender_Intf EntryStat_DelegationMember_Delegation_Gender
        {
            get
            {
                if (FEntryStat_DelegationMember_Delegation_Gender_Intf == null)
                    FEntryStat_DelegationMember_Delegation_Gender_Intf = new EntryStat_DelegationMember_Delegation_Gender_Intf();
                return FEntryStat_DelegationMember_Delegation_Gender_Intf;
            }
        }

        ///<summary>
        ///名称:领队信息一维表（按人员类型、单位）
        ///</summary>
        private static EntryStat_DelegationMember_Gender_Delegation_Intf FEntryStat_DelegationMember_Gender_Delegation_Intf;
        /// <summary>
        /// Same subject as the accessor above, with the two grouping dimensions in reverse order.
        /// </summary>
        public static EntryStat_DelegationMember_Gender_Delegation_Intf EntryStat_DelegationMember_Gender_Delegation
        {
            get
            {
                if (FEntryStat_DelegationMember_Gender_Delegation_Intf == null)
                    FEntryStat_DelegationMember_Gender_Delegation_Intf = new EntryStat_DelegationMember_Gender_Delegation_Intf();
                return FEntryStat_DelegationMember_Gender_Delegation_Intf;
            }
        }

        ///<summary>
        ///名称:报名表表（按单位、人员类型）
        ///</summary>
        private static EntryStat_TeamMember_Delegation_Gender_Intf FEntryStat_TeamMember_Delegation_Gender_Intf;
        /// <summary>
        /// Team-member counterpart of the two delegation-member views above, again in both grouping
        /// orders.
        /// </summary>
        public static EntryStat_TeamMember_Delegation_Gender_Intf EntryStat_TeamMember_Delegation_Gender
        {
            get
            {
                if (FEntryStat_TeamMember_Delegation_Gender_Intf == null)
                    FEntryStat_TeamMember_Delegation_Gender_Intf = new EntryStat_TeamMember_Delegation_Gender_Intf();
                return FEntryStat_TeamMember_Delegation_Gender_Intf;
            }
        }

        ///<summary>
        ///名称:报名表表（按人员类型、单位）
        ///</summary>
        private static EntryStat_TeamMember_Gender_Delegation_Intf FEntryStat_TeamMember_Gender_Delegation_Intf;
        public static EntryStat_TeamMember_Gender_Delegation_Intf EntryStat_TeamMember_Gender_Delegation
        {
            get
            {
                if (FEntryStat_TeamMember_Gender_Delegation_Intf == null)
                    FEntryStat_TeamMember_Gender_Delegation_Intf = new EntryStat_TeamMember_Gender_Delegation_Intf();
                return FEntryStat_TeamMember_Gender_Delegation_Intf;
            }
        }

        ///<summary>
        ///名称:报名情况统计（按人员项目、代表团）
        ///</summary>
        private static EntryStat_TeamMember_Event_Delegation_Intf FEntryStat_TeamMember_Event_Delegation_Intf;
        /// <summary>
        /// Six team-member views follow: event and delegation in each of the two orders, and each
        /// order again with gender inserted either last or between the other two. The athlete block
        /// further down repeats the same six orderings.
        /// </summary>
        public static EntryStat_TeamMember_Event_Delegation_Intf EntryStat_TeamMember_Event_Delegation
        {
            get
            {
                if (FEntryStat_TeamMember_Event_Delegation_Intf == null)
                    FEntryStat_TeamMember_Event_Delegation_Intf = new EntryStat_TeamMember_Event_Delegation_Intf();
                return FEntryStat_TeamMember_Event_Delegation_Intf;
            }
        }

        ///<summary>
        ///名称:报名情况统计（按人员项目、代表团、性别）
        ///</summary>
        private static EntryStat_TeamMember_Event_Delegation_Gender_Intf FEntryStat_TeamMember_Event_Delegation_Gender_Intf;
        public static EntryStat_TeamMember_Event_Delegation_Gender_Intf EntryStat_TeamMember_Event_Delegation_Gender
        {
            get
            {
                if (FEntryStat_TeamMember_Event_Delegation_Gender_Intf == null)
                    FEntryStat_TeamMember_Event_Delegation_Gender_Intf = new EntryStat_TeamMember_Event_Delegation_Gender_Intf();
                return FEntryStat_TeamMember_Event_Delegation_Gender_Intf;
            }
        }

        ///<summary>
        ///名称:报名情况统计（按人员项目、性别、代表团）
        ///</summary>
        private static EntryStat_TeamMember_Event_Gender_Delegation_Intf FEntryStat_TeamMember_Event_Gender_Delegation_Intf;
        /// <summary>
        /// Differs from the accessor above only in placing gender before delegation.
        /// </summary>
        public static EntryStat_TeamMember_Event_Gender_Delegation_Intf EntryStat_TeamMember_Event_Gender_Delegation
        {
            get
            {
                if (FEntryStat_TeamMember_Event_Gender_Delegation_Intf == null)
                    FEntryStat_TeamMember_Event_Gender_Delegation_Intf = new EntryStat_TeamMember_Event_Gender_Delegation_Intf();
                return FEntryStat_TeamMember_Event_Gender_Delegation_Intf;
            }
        }

        ///<summary>
        ///名称:报名情况统计（按代表团、人员项目）
        ///</summary>
        private static EntryStat_TeamMember_Delegation_Event_Intf FEntryStat_TeamMember_Delegation_Event_Intf;
        public static EntryStat_TeamMember_Delegation_Event_Intf EntryStat_TeamMember_Delegation_Event
        {
            get
            {
                if (FEntryStat_TeamMember_Delegation_Event_Intf == null)
                    FEntryStat_TeamMember_Delegation_Event_Intf = new EntryStat_TeamMember_Delegation_Event_Intf();
                return FEntryStat_TeamMember_Delegation_Event_Intf;
            }
        }

        ///<summary>
        ///名称:报名情况统计（按代表团、人员项目、性别）
        ///</summary>
        private static EntryStat_TeamMember_Delegation_Event_Gender_Intf FEntryStat_TeamMember_Delegation_Event_Gender_Intf;
        public static EntryStat_TeamMember_Delegation_Event_Gender_Intf EntryStat_TeamMember_Delegation_Event_Gender
        {
            get
            {
                if (FEntryStat_TeamMember_Delegation_Event_Gender_Intf == null)
                    FEntryStat_TeamMember_Delegation_Event_Gender_Intf = new EntryStat_TeamMember_Delegation_Event_Gender_Intf();
                return FEntryStat_TeamMember_Delegation_Event_Gender_Intf;
            }
        }

        ///<summary>
        ///名称:报名情况统计（按代表团、性别、人员项目）
        ///</summary>
        private static EntryStat_TeamMember_Delegation_Gender_Event_Intf FEntryStat_TeamMember_Delegation_Gender_Event_Intf;
        public static EntryStat_TeamMember_Delegation_Gender_Event_Intf EntryStat_TeamMember_Delegation_Gender_Event
        {
            get
            {
                if (FEntryStat_TeamMember_Delegation_Gender_Event_Intf == null)
                    FEntryStat_TeamMember_Delegation_Gender_Event_Intf = new EntryStat_TeamMember_Delegation_Gender_Event_Intf();
                return FEntryStat_TeamMember_Delegation_Gender_Event_Intf;
            }
        }

        ///<summary>
        ///名称:运动员信息一维表（按单位、人员类型）
        ///</summary>
        private static EntryStat_Athlete_Delegation_Gender_Intf FEntryStat_Athlete_Delegation_Gender_Intf;
        /// <summary>
        /// The athlete block starts here and mirrors the team-member accessors above, with the same
        /// eight groupings in the same sequence.
        /// </summary>
        public static EntryStat_Athlete_Delegation_Gender_Intf EntryStat_Athlete_Delegation_Gender
        {
            get
            {
                if (FEntryStat_Athlete_Delegation_Gender_Intf == null)
                    FEntryStat_Athlete_Delegation_Gender_Intf = new EntryStat_Athlete_Delegation_Gender_Intf();
                return FEntryStat_Athlete_Delegation_Gender_Intf;
            }
        }

        ///<summary>
        ///名称:运动员信息一维表（按人员类型、单位）
        ///</summary>
        private static EntryStat_Athlete_Gender_Delegation_Intf FEntryStat_Athlete_Gender_Delegation_Intf;
        public static EntryStat_Athlete_Gender_Delegation_Intf EntryStat_Athlete_Gender_Delegation
        {
            get
            {
                if (FEntryStat_Athlete_Gender_Delegation_Intf == null)
                    FEntryStat_Athlete_Gender_Delegation_Intf = new EntryStat_Athlete_Gender_Delegation_Intf();
                return FEntryStat_Athlete_Gender_Delegation_Intf;
            }
        }

        ///<summary>
        ///名称:报名情况统计（按运动员项目、代表团）
        ///</summary>
        private static EntryStat_Athlete_Event_Delegation_Intf FEntryStat_Athlete_Event_Delegation_Intf;
        public static EntryStat_Athlete_Event_Delegation_Intf EntryStat_Athlete_Event_Delegation
        {
            get
            {
                if (FEntryStat_Athlete_Event_Delegation_Intf == null)
                    FEntryStat_Athlete_Event_Delegation_Intf = new EntryStat_Athlete_Event_Delegation_Intf();
                return FEntryStat_Athlete_Event_Delegation_Intf;
            }
        }

        ///<summary>
        ///名称:报名情况统计（按运动员项目、代表团、性别）
        ///</summary>
        private static EntryStat_Athlete_Event_Delegation_Gender_Intf FEntryStat_Athlete_Event_Delegation_Gender_Intf;
        public static EntryStat_Athlete_Event_Delegation_Gender_Intf EntryStat_Athlete_Event_Delegation_Gender
        {
            get
            {
                if (FEntryStat_Athlete_Event_Delegation_Gender_Intf == null)
                    FEntryStat_Athlete_Event_Delegation_Gender_Intf = new EntryStat_Athlete_Event_Delegation_Gender_Intf();
                return FEntryStat_Athlete_Event_Delegation_Gender_Intf;
            }
        }

        ///<summary>
        ///名称:报名情况统计（按运动员项目、性别、代表团）
        ///</summary>
        private static EntryStat_Athlete_Event_Gender_Delegation_Intf FEntryStat_Athlete_Event_Gender_Delegation_Intf;
        public static EntryStat_Athlete_Event_Gender_Delegation_Intf EntryStat_Athlete_Event_Gender_Delegation
        {
            get
            {
                if (FEntryStat_Athlete_Event_Gender_Delegation_Intf == null)
                    FEntryStat_Athlete_Event_Gender_Delegation_Intf = new EntryStat_Athlete_Event_Gender_Delegation_Intf();
                return FEntryStat_Athlete_Event_Gender_Delegation_Intf;
            }
        }

        ///<summary>
        ///名称:报名情况统计（按代表团、运动员项目）
        ///</summary>
        private static EntryStat_Athlete_Delegation_Event_Intf FEntryStat_Athlete_Delegation_Event_Intf;
        public static EntryStat_Athlete_Delegation_Event_Intf EntryStat_Athlete_Delegation_Event
        {
            get
            {
                if (FEntryStat_Athlete_Delegation_Event_Intf == null)
                    FEntryStat_Athlete_Delegation_Event_Intf = new EntryStat_Athlete_Delegation_Event_Intf();
                return FEntryStat_Athlete_Delegation_Event_Intf;
            }
        }

        ///<summary>
        ///名称:报名情况统计（按代表团、运动员项目、性别）
        ///</summary>
        private static EntryStat_Athlete_Delegation_Event_Gender_Intf FEntryStat_Athlete_Delegation_Event_Gender_Intf;
        public static EntryStat_Athlete_Delegation_Event_Gender_Intf EntryStat_Athlete_Delegation_Event_Gender
        {
            get
            {
                if (FEntryStat_Athlete_Delegation_Event_Gender_Intf == null)
                    FEntryStat_Athlete_Delegation_Event_Gender_Intf = new EntryStat_Athlete_Delegation_Event_Gender_Intf();
                return FEntryStat_Athlete_Delegation_Event_Gender_Intf;
            }
        }

        ///<summary>
        ///名称:报名情况统计（按代表团、性别、运动员项目）
        ///</summary>
        private static EntryStat_Athlete_Delegation_Gender_Event_Intf FEntryStat_Athlete_Delegation_Gender_Event_Intf;
        /// <summary>
        /// Last athlete ordering. It puts gender between delegation and event, like the team-member
        /// Delegation_Gender_Event accessor.
        /// </summary>
        public static EntryStat_Athlete_Delegation_Gender_Event_Intf EntryStat_Athlete_Delegation_Gender_Event
        {
            get
            {
                if (FEntryStat_Athlete_Delegation_Gender_Event_Intf == null)
                    FEntryStat_Athlete_Delegation_Gender_Event_Intf = new EntryStat_Athlete_Delegation_Gender_Event_Intf();
                return FEntryStat_Athlete_Delegation_Gender_Event_Intf;
            }
        }

        ///<summary>
        ///名称:项目人数统计
        ///</summary>
        private static EntryStat_Entry_EventItem_Delegation_Intf FEntryStat_Entry_EventItem_Delegation_Intf;
        /// <summary>
        /// The final three statistics accessors use an Entry prefix and, unlike the blocks above,
        /// have no sibling with a reordered grouping in this class.
        /// </summary>
        public static EntryStat_Entry_EventItem_Delegation_Intf EntryStat_Entry_EventItem_Delegation
        {
            get
            {
                if (FEntryStat_Entry_EventItem_Delegation_Intf == null)
                    FEntryStat_Entry_EventItem_Delegation_Intf = new EntryStat_Entry_EventItem_Delegation_Intf();
                return FEntryStat_Entry_EventItem_Delegation_Intf;
            }
        }

        ///<summary>
        ///名称:运动员报名统计
        ///</summary>
        private static EntryStat_Entry_Athlete_EventItem_Intf FEntryStat_Entry_Athlete_EventItem_Intf;
        public static EntryStat_Entry_Athlete_EventItem_Intf EntryStat_Entry_Athlete_EventItem
        {
            get
            {
                if (FEntryStat_Entry_Athlete_EventItem_Intf == null)
                    FEntryStat_Entry_Athlete_EventItem_Intf = new EntryStat_Entry_Athlete_EventItem_Intf();
                return FEntryStat_Entry_Athlete_EventItem_Intf;
            }
        }

        ///<summary>
        ///名称:随队人员及报名参赛统计按人员类型、性别
        ///</summary>
        private static EntryStat_Entry_TeamMember_Athlete_Intf FEntryStat_Entry_TeamMember_Athlete_Intf;
        public static EntryStat_Entry_TeamMember_Athlete_Intf EntryStat_Entry_TeamMember_Athlete
        {
            get
            {
                // A new table or view gets its own private field and getter in this same form,
                // because the null test and the stored reference are per field.
                if (FEntryStat_Entry_TeamMember_Athlete_Intf == null)
                    FEntryStat_Entry_TeamMember_Athlete_Intf = new EntryStat_Entry_TeamMember_Athlete_Intf();
                return FEntryStat_Entry_TeamMember_Athlete_Intf;
            }
        }

        #region 权限定义列表
        /// <summary>
        /// Unlike the constants around them, these are auto-properties with public setters and no
        /// initial value. Each reads as null, not an empty string, until some code assigns it, and
        /// any later assignment replaces the value for every reader.
        /// </summary>
        public static class GrantCode
        {
            /// <summary>
            /// Athlete, TeamMember, DelegationMember and Entry each get the same four codes: Apply,
            /// Audit, Query and Admin. That accounts for sixteen of the eighteen codes.
            /// </summary>
            public static string Athlete_Apply { get; set; }
            public static string Athlete_Audit { get; set; }
            public static string Athlete_Query { get; set; }
            public static string Athlete_Admin { get; set; }
            public static string TeamMember_Apply { get; set; }
            public static string TeamMember_Audit { get; set; }
            public static string TeamMember_Query { get; set; }
            public static string TeamMember_Admin { get; set; }
            public static string DelegationMember_Apply { get; set; }
            public static string DelegationMember_Audit { get; set; }
            public static string DelegationMember_Query { get; set; }
            public static string DelegationMember_Admin { get; set; }
            public static string Entry_Apply { get; set; }
            public static string Entry_Audit { get; set; }
            public static string Entry_Query { get; set; }
            public static string Entry_Admin { get; set; }
            /// <summary>
            /// Protocol and EntryStat each have one code rather than the four-way split used above.
            /// </summary>
            public static string Protocol { get; set; }
            public static string EntryStat { get; set; }
        }
        #endregion

        #region 对外公布的事件（消息）名称
        /// <summary>
        /// Event names are const strings whose values match their member names. C# copies const
        /// values into each referencing assembly at compile time, so changing a value here reaches
        /// other assemblies only after they are rebuilt. Any code matching the raw text must change
        /// with it.
        /// </summary>
        public static class Events
        {
            /// <summary>
            /// Athlete, TeamMember, DelegationMember and Entry share twelve lifecycle names:
            /// Insert, Update, Delete, ClearData, ApplyRefer, ApplyTakeBack, AuditReceipt,
            /// AuditUntread, AuditPass, AuditTakeBack, Over and UnOver. Athlete adds four more, for
            /// sixteen in all.
            /// </summary>
            public const String Athlete_Insert = "Athlete_Insert";
            /// <summary>
            /// One of three Athlete-only names, with Bib and Bone; Import is shared only with
            /// Entry.
            /// </summary>
            public const String Athlete_FromRegAthlete = "Athlete_FromRegAthlete";
            public const String Athlete_Update = "Athlete_Update";
            public const String Athlete_Delete = "Athlete_Delete";
            public const String Athlete_ClearData = "Athlete_ClearData";
            public const String Athlete_ApplyRefer = "Athlete_ApplyRefer";
            public const String Athlete_ApplyTakeBack = "Athlete_ApplyTakeBack";
            public const String Athlete_AuditReceipt = "Athlete_AuditReceipt";
            public const String Athlete_AuditUntread = "Athlete_AuditUntread";
            public const String Athlete_AuditPass = "Athlete_AuditPass";
            public const String Athlete_AuditTakeBack = "Athlete_AuditTakeBack";
            public const String Athlete_Over = "Athlete_Over";
            public const String Athlete_UnOver = "Athlete_UnOver";
            public const String Athlete_Bib = "Athlete_Bib";
            public const String Athlete_Import = "Athlete_Import";
            public const String Athlete_Bone = "Athlete_Bone";
            /// <summary>
            /// TeamMember has exactly the twelve shared lifecycle names and nothing more.
            /// </summary>
            public const String TeamMember_Insert = "TeamMember_Insert";
            public const String TeamMember_Update = "TeamMember_Update";
            public const String TeamMember_Delete = "TeamMember_Delete";
            public const String TeamMember_ClearData = "TeamMember_ClearData";
            public const String TeamMember_ApplyRefer = "TeamMember_ApplyRefer";
            public const String TeamMember_ApplyTakeBack = "TeamMember_ApplyTakeBack";
            public const String TeamMember_AuditReceipt = "TeamMember_AuditReceipt";
            public const String TeamMember_AuditUntread = "TeamMember_AuditUntread";
            public const String TeamMember_AuditPass = "TeamMember_AuditPass";
            public const String TeamMember_AuditTakeBack = "TeamMember_AuditTakeBack";
            public const String TeamMember_Over = "TeamMember_Over";
            public const String TeamMember_UnOver = "TeamMember_UnOver";
            /// <summary>
            /// DelegationMember likewise has only the twelve shared names.
            /// </summary>
            public const String DelegationMember_Insert = "DelegationMember_Insert";
            public const String DelegationMember_Update = "DelegationMember_Update";
            public const String DelegationMember_Delete = "DelegationMember_Delete";
            public const String DelegationMember_ClearData = "DelegationMember_ClearData";
            public const String DelegationMember_ApplyRefer = "DelegationMember_ApplyRefer";
            public const String DelegationMember_ApplyTakeBack = "DelegationMember_ApplyTakeBack";
            public const String DelegationMember_AuditReceipt = "DelegationMember_AuditReceipt";
            public const String DelegationMember_AuditUntread = "DelegationMember_AuditUntread";
            public const String DelegationMember_AuditPass = "DelegationMember_AuditPass";
            public const String DelegationMember_AuditTakeBack = "DelegationMember_AuditTakeBack";
            public const String DelegationMember_Over = "DelegationMember_Over";
            public const String DelegationMember_UnOver = "DelegationMember_UnOver";
            /// <summary>
            /// Entry has the twelve shared names plus Import and Member, fourteen in all.
            /// </summary>
            public const String Entry_Insert = "Entry_Insert";
            public const String Entry_Update = "Entry_Update";
            public const String Entry_Delete = "Entry_Delete";
            public const String Entry_ClearData = "Entry_ClearData";
            public const String Entry_ApplyRefer = "Entry_ApplyRefer";
            public const String Entry_ApplyTakeBack = "Entry_ApplyTakeBack";
            public const String Entry_AuditReceipt = "Entry_AuditReceipt";
            public const String Entry_AuditUntread = "Entry_AuditUntread";
            public const String Entry_AuditPass = "Entry_AuditPass";
            public const String Entry_AuditTakeBack = "Entry_AuditTakeBack";
            public const String Entry_Over = "Entry_Over";
            public const String Entry_UnOver = "Entry_UnOver";
            public const String Entry_Import = "Entry_Import";
            public const String Entry_Member = "Entry_Member";
            /// <summary>
            /// Protocol publishes only Insert, Update and Delete, with no apply, audit, clear or
            /// over events.
            /// </summary>
            public const String Protocol_Insert = "Protocol_Insert";
            public const String Protocol_Update = "Protocol_Update";
            public const String Protocol_Delete = "Protocol_Delete";
        }
        #endregion
    }
}
