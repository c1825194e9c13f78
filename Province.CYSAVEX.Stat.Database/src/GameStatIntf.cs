/*
 * Serves as one static access point for a statistics module's ranking interfaces, which come in
 * two parallel families of five: delegation rankings and county rankings. Each interface object is
 * created the first time its property is read, and that same instance is returned on every later
 * read, so callers share one object per ranking kind for the life of the process. GrantCode holds
 * one settable string per ranking kind, and Events holds the string names of the calculation and
 * clearing operations for each kind. Nothing here calls the interfaces; it only builds them and
 * hands them out.
 */
using Synelix.Enterprise;
using Synelix.Framework;

namespace Province.CYSAVEX.Stat.Database
{
    public static class GameStatIntf
    {
        public const string Caption = "排行榜";

        /// <summary>
        /// ModuleName is a const, so callers compiled against it embed the value, and changing it
        /// requires rebuilding them.
        /// </summary>
        public const string ModuleName = "GameStat";
        /// <summary>
        /// Stays null until DelegationBeforeRK is first read; no member here resets it, so after
        /// that the instance persists.
        /// </summary>
        private static DelegationBeforeRKIntf FDelegationBeforeRK;
        /// <summary>
        /// The field is assigned only after the constructor returns, so if the constructor throws,
        /// the field stays null and the next read tries again.
        /// </summary>
        public static DelegationBeforeRKIntf DelegationBeforeRK
        {
            get
            {
                if (FDelegationBeforeRK == null)
                {
                    FDelegationBeforeRK = new DelegationBeforeRKIntf();
                }
                return FDelegationBeforeRK;
            }
        }

        private static DelegationGameRKIntf FDelegationGameRK;
        /// <summary>
        /// Uses the same lazy pattern as DelegationBeforeRK: one DelegationGameRKIntf per process,
        /// built on first read.
        /// </summary>
        public static DelegationGameRKIntf DelegationGameRK
        {
            get
            {
                if (FDelegationGameRK == null)
                {
                    FDelegationGameRK = new DelegationGameRKIntf();
                }
                return FDelegationGameRK;
            }
        }

        private static DelegationRKIntf FDelegationRK;
        public static DelegationRKIntf DelegationRK
        {
            get
            {
                if (FDelegationRK == null)
                {
                    FDelegationRK = new DelegationRKIntf();
                }
                return FDelegationRK;
            }
        }

        private static DelegationEventRKIntf FDelegationEventRK;
        public static DelegationEventRKIntf DelegationEventRK
        {
            get
            {
                if (FDelegationEventRK == null)
                {
                    FDelegationEventRK = new DelegationEventRKIntf();
                }
                return FDelegationEventRK;
            }
        }

        private static DelegationDayRKIntf FDelegationDayRK;
        public static DelegationDayRKIntf DelegationDayRK
        {
            get
            {
                if (FDelegationDayRK == null)
                {
                    FDelegationDayRK = new DelegationDayRKIntf();
                }
                return FDelegationDayRK;
            }
        }

        //===========以下为区县奖牌榜接口=================

        private static CountyBeforeRKIntf FCountyBeforeRK;
        /// <summary>
        /// The county family mirrors the five delegation properties one-to-one and is created the
        /// same lazy way. Keeping the families parallel takes a matching field, property, GrantCode
        /// entry and event names for each new kind.
        /// </summary>
        public static CountyBeforeRKIntf CountyBeforeRK
        {
            get
            {
                if (FCountyBeforeRK == null)
                {
                    FCountyBeforeRK = new CountyBeforeRKIntf();
                }
                return FCountyBeforeRK;
            }
        }
        
        private static CountyGameRKIntf FCountyGameRK;
        public static CountyGameRKIntf CountyGameRK
        {
            get
            {
                if (FCountyGameRK == null)
                {
                    FCountyGameRK = new CountyGameRKIntf();
                }
                return FCountyGameRK;
            }
        }

        private static CountyRKIntf FCountyRK;
        public static CountyRKIntf CountyRK
        {
            get
            {
                if (FCountyRK == null)
                {
                    FCountyRK = new CountyRKIntf();
                }
                return FCountyRK;
            }
        }

        private static CountyEventRKIntf FCountyEventRK;
        public static CountyEventRKIntf CountyEventRK
        {
            get
            {
                if (FCountyEventRK == null)
                {
                    FCountyEventRK = new CountyEventRKIntf();
                }
                return FCountyEventRK;
            }
        }

        private static CountyDayRKIntf FCountyDayRK;
        public static CountyDayRKIntf CountyDayRK
        {
            get
            {
                if (FCountyDayRK == null)
                {
                    FCountyDayRK = new CountyDayRKIntf();
                }
                return FCountyDayRK;
            }
        }

        /// <summary>
        /// Auto-properties with no initializer, so each is null until some caller assigns it; being
        /// static, one assignment is seen by every reader in the process.
        /// </summary>
        public static class GrantCode
        {
            public static string DelegationBeforeRK { get; set; }
            public static string DelegationGameRK { get; set; }
            public static string DelegationRK { get; set; }
            public static string DelegationEventRK { get; set; }
            public static string DelegationDayRK { get; set; }
            public static string CountyBeforeRK { get; set; }
            public static string CountyGameRK { get; set; }
            public static string CountyRK { get; set; }
            public static string CountyEventRK { get; set; }
            public static string CountyDayRK { get; set; }
        }

        /// <summary>
        /// Each constant's value equals its member name, for example DelegationRK_Calc is
        /// "DelegationRK_Calc", so a name matches both by constant and by text.
        /// </summary>
        public static class Events
        {
            public const string DelegationBeforeRK_Calc = "DelegationBeforeRK_Calc";
            public const string DelegationGameRK_Calc = "DelegationGameRK_Calc";
            public const string DelegationRK_Calc = "DelegationRK_Calc";
            /// <summary>
            /// Event rankings have two calculation scopes, by event ID or by event item ID, while
            /// clearing has only the event ID form.
            /// </summary>
            public const string DelegationEventRK_CalcByEventID = "DelegationEventRK_CalcByEventID";
            public const string DelegationEventRK_CalcByEventItemID = "DelegationEventRK_CalcByEventItemID";
            /// <summary>
            /// Day rankings calculate either by schedule ID or by date; the matching clear event
            /// works by schedule ID only.
            /// </summary>
            public const string DelegationDayRK_CalcByScheduleID = "DelegationDayRK_CalcByScheduleID";
            public const string DelegationDayRK_CalcByDate = "DelegationDayRK_CalcByDate";

            public const string CountyBeforeRK_Calc = "CountyBeforeRK_Calc";
            public const string CountyGameRK_Calc = "CountyGameRK_Calc";
            public const string CountyRK_Calc = "CountyRK_Calc";
            public const string CountyEventRK_CalcByEventID = "CountyEventRK_CalcByEventID";
            public const string CountyEventRK_CalcByEventItemID = "CountyEventRK_CalcByEventItemID";
            public const string CountyDayRK_CalcByScheduleID = "CountyDayRK_CalcByScheduleID";
            public const string CountyDayRK_CalcByDate = "CountyDayRK_CalcByDate";

            /// <summary>
            /// The Clear group has one entry for each of the ten ranking kinds. The Event and Day
            /// kinds clear by event ID and by schedule ID respectively.
            /// </summary>
            public const string DelegationBeforeRK_Clear = "DelegationBeforeRK_Clear";
            public const string DelegationGameRK_Clear = "DelegationGameRK_Clear";
            public const string DelegationRK_Clear = "DelegationRK_Clear";
            public const string DelegationEventRK_ClearByEventID = "DelegationEventRK_ClearByEventID";
            public const string DelegationDayRK_ClearByScheduleID = "DelegationDayRK_ClearByScheduleID";

            public const string CountyBeforeRK_Clear = "CountyBeforeRK_Clear";
            public const string CountyGameRK_Clear = "CountyGameRK_Clear";
            public const string CountyRK_Clear = "CountyRK_Clear";
            public const string CountyEventRK_ClearByEventID = "CountyEventRK_ClearByEventID";
            public const string CountyDayRK_ClearByScheduleID = "CountyDayRK_ClearByScheduleID";
        }
    }
}
