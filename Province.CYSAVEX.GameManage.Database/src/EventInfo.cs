/*
 * Reads one row of the event table into an EventInfo value and converts its columns into typed
 * fields. Each of the nine constructors sets every field to a default and then calls the GetInfo
 * overload that matches its connection type and lookup key (ID, Code, or GameID plus Code).
 * GetInfo picks a column list from StructureFieldsWithSymbol or StructureFieldsWithoutSymbol,
 * based on WithSymbol and FrameworkGlobal.BusinessType. It runs the query and passes the first row
 * to AssignFrom, or throws if nothing matches. The column lists and AssignFrom must stay in step:
 * every column AssignFrom reads for a given WithSymbol and BusinessType has to be in the list
 * selected for that same case.
 */
#region

using System;
using System.Data.OleDb;
using Province.CYSAVEX.Security.Database;
using Synelix.Database;
using Synelix.Framework;

#endregion

namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// 组类别的信息
    /// </summary>
    public struct EventInfo
    {
        /// <summary>
        /// Primary key of the event row; the ID-based constructors and GetInfo overloads use it as
        /// the only filter column.
        /// </summary>
        public int ID;
        /// <summary>
        /// Stays 0 unless FrameworkGlobal.BusinessType is BusinessType1, the only case in which
        /// AssignFrom reads the GameID column.
        /// </summary>
        public int GameID;
        public int Order;
        /// <summary>
        /// Filter value for the Code-based lookups; every query in this struct also passes the Code
        /// column name as the last GetData argument.
        /// </summary>
        public string Code;
        public string Name;
        public int SportID;
        public string Title;
        /// <summary>
        /// Holds the raw column value as an object, with no conversion. It is assigned only when
        /// WithSymbol is true; otherwise it keeps its previous value, which is null right after any
        /// constructor.
        /// </summary>
        public object Symbol;
        /// <summary>
        /// Kept as the raw column object rather than a DateTime, so a null column arrives as
        /// DBNull.Value; callers must check for that before converting. CloseDate works the same
        /// way.
        /// </summary>
        public object OpenDate;
        public object CloseDate;
        public string Place;
        /// <summary>
        /// The integer limits from here through MaxGroupInTeam are parsed from each column's string
        /// form. A null column turns into an empty string, and Convert.ToInt32 then throws
        /// FormatException.
        /// </summary>
        public int MaxNum;
        public int MaxMember;
        public int MaxAthlete;
        public int MaxMale;
        public int MaxFemale;
        public int MaxTeamEntry;
        public int MaxTeamEntryInd;
        public int MaxTeamEntryGroup;
        public int MaxAthleteEntry;
        public int MaxAthleteEntryInd;
        public int MaxAthleteEntryGroup;
        public int MaxIndInTeam;
        public int MaxGroupInTeam;
        /// <summary>
        /// True only when the column holds 1; 0 or any other integer gives false.
        /// </summary>
        public bool HostException;
        /// <summary>
        /// Each SwitchActive flag uses the opposite sense to HostException: it is true when its
        /// column holds 0, so 1 or any other non-zero value means inactive.
        /// </summary>
        public bool TeamApplySwitchActive;
        public bool TeamAuditSwitchActive;
        public bool TeamAdminSwitchActive;
        public bool EntryByNameApplySwitchActive;
        public bool EntryByNameAuditSwitchActive;
        public bool EntryByNameAdminSwitchActive;
        public bool EntryByEventApplySwitchActive;
        public bool EntryByEventAuditSwitchActive;
        public bool EntryByEventAdminSwitchActive;
        public bool ResultGatherSwitchActive;
        public bool ResultManageSwitchActive;

        /// <summary>
        /// Loads the event whose ID equals AID through a WSConnection. With WithSymbol left false,
        /// the Symbol column is neither selected nor assigned.
        /// </summary>
        public EventInfo(WSConnection Connection, int AID, bool WithSymbol = false)
        {
            // Every field gets a default before GetInfo runs. Whatever the query leaves unread
            // (Symbol without WithSymbol, GameID outside BusinessType1) therefore ends up null or
            // 0. A field added to the struct needs the same line in all nine constructors.
            ID = 0;
            GameID = 0;
            Order = 0;
            Code = "";
            Name = "";
            SportID = 0;
            Title = "";
            Symbol = null;
            OpenDate = null;
            CloseDate = null;
            Place = "";
            MaxNum = 0;
            MaxMember = 0;
            MaxAthlete = 0;
            MaxMale = 0;
            MaxFemale = 0;
            MaxTeamEntry = 0;
            MaxTeamEntryInd = 0;
            MaxTeamEntryGroup = 0;
            MaxAthleteEntry = 0;
            MaxAthleteEntryInd = 0;
            MaxAthleteEntryGroup = 0;
            MaxIndInTeam = 0;
            MaxGroupInTeam = 0;
            HostException = false;
            TeamApplySwitchActive = false;
            TeamAuditSwitchActive = false;
            TeamAdminSwitchActive = false;
            EntryByNameApplySwitchActive = false;
            EntryByNameAuditSwitchActive = false;
            EntryByNameAdminSwitchActive = false;
            EntryByEventApplySwitchActive = false;
            EntryByEventAuditSwitchActive = false;
            EntryByEventAdminSwitchActive = false;
            ResultGatherSwitchActive = false;
            ResultManageSwitchActive = false;
            // GetInfo either assigns a row or throws, so a constructor that returns always leaves
            // the value filled from a real row.
            GetInfo(Connection, AID, WithSymbol);
        }

        /// <summary>
        /// Same ID lookup as the WSConnection constructor, but the query goes through
        /// DatabaseUtils.GetData with a plain OleDbConnection.
        /// </summary>
        public EventInfo(OleDbConnection Connection, int AID, bool WithSymbol = false)
        {
            // These defaults are what remain in any field that AssignFrom does not touch for the
            // chosen WithSymbol and BusinessType.
            ID = 0;
            GameID = 0;
            Order = 0;
            Code = "";
            Name = "";
            SportID = 0;
            Title = "";
            Symbol = null;
            OpenDate = null;
            CloseDate = null;
            Place = "";
            MaxNum = 0;
            MaxMember = 0;
            MaxAthlete = 0;
            MaxMale = 0;
            MaxFemale = 0;
            MaxTeamEntry = 0;
            MaxTeamEntryInd = 0;
            MaxTeamEntryGroup = 0;
            MaxAthleteEntry = 0;
            MaxAthleteEntryInd = 0;
            MaxAthleteEntryGroup = 0;
            MaxIndInTeam = 0;
            MaxGroupInTeam = 0;
            HostException = false;
            TeamApplySwitchActive = false;
            TeamAuditSwitchActive = false;
            TeamAdminSwitchActive = false;
            EntryByNameApplySwitchActive = false;
            EntryByNameAuditSwitchActive = false;
            EntryByNameAdminSwitchActive = false;
            EntryByEventApplySwitchActive = false;
            EntryByEventAuditSwitchActive = false;
            EntryByEventAdminSwitchActive = false;
            ResultGatherSwitchActive = false;
            ResultManageSwitchActive = false;
            GetInfo(Connection, AID, WithSymbol);
        }

        /// <summary>
        /// ID lookup over a WDOleDbConnection; routed to the GetInfo overload for that type, which
        /// also queries through DatabaseUtils.GetData.
        /// </summary>
        public EventInfo(WDOleDbConnection Connection, int AID, bool WithSymbol = false)
        {
            ID = 0;
            GameID = 0;
            Order = 0;
            Code = "";
            Name = "";
            SportID = 0;
            Title = "";
            Symbol = null;
            OpenDate = null;
            CloseDate = null;
            Place = "";
            MaxNum = 0;
            MaxMember = 0;
            MaxAthlete = 0;
            MaxMale = 0;
            MaxFemale = 0;
            MaxTeamEntry = 0;
            MaxTeamEntryInd = 0;
            MaxTeamEntryGroup = 0;
            MaxAthleteEntry = 0;
            MaxAthleteEntryInd = 0;
            MaxAthleteEntryGroup = 0;
            MaxIndInTeam = 0;
            MaxGroupInTeam = 0;
            HostException = false;
            TeamApplySwitchActive = false;
            TeamAuditSwitchActive = false;
            TeamAdminSwitchActive = false;
            EntryByNameApplySwitchActive = false;
            EntryByNameAuditSwitchActive = false;
            EntryByNameAdminSwitchActive = false;
            EntryByEventApplySwitchActive = false;
            EntryByEventAuditSwitchActive = false;
            EntryByEventAdminSwitchActive = false;
            ResultGatherSwitchActive = false;
            ResultManageSwitchActive = false;
            // Overload resolution picks GetInfo by the static type of Connection, so each
            // constructor reaches exactly one of the nine GetInfo methods.
            GetInfo(Connection, AID, WithSymbol);
        }

        /// <summary>
        /// Looks the event up by Code alone, with no game filter. If several rows carry ACode,
        /// GetInfo keeps only the first row GetData returns.
        /// </summary>
        public EventInfo(WSConnection Connection, string ACode, bool WithSymbol = false)
        {
            ID = 0;
            GameID = 0;
            Order = 0;
            Code = "";
            Name = "";
            SportID = 0;
            Title = "";
            Symbol = null;
            OpenDate = null;
            CloseDate = null;
            Place = "";
            MaxNum = 0;
            MaxMember = 0;
            MaxAthlete = 0;
            MaxMale = 0;
            MaxFemale = 0;
            MaxTeamEntry = 0;
            MaxTeamEntryInd = 0;
            MaxTeamEntryGroup = 0;
            MaxAthleteEntry = 0;
            MaxAthleteEntryInd = 0;
            MaxAthleteEntryGroup = 0;
            MaxIndInTeam = 0;
            MaxGroupInTeam = 0;
            HostException = false;
            TeamApplySwitchActive = false;
            TeamAuditSwitchActive = false;
            TeamAdminSwitchActive = false;
            EntryByNameApplySwitchActive = false;
            EntryByNameAuditSwitchActive = false;
            EntryByNameAdminSwitchActive = false;
            EntryByEventApplySwitchActive = false;
            EntryByEventAuditSwitchActive = false;
            EntryByEventAdminSwitchActive = false;
            ResultGatherSwitchActive = false;
            ResultManageSwitchActive = false;
            // A failed lookup here reports the missing code rather than an ID.
            GetInfo(Connection, ACode, WithSymbol);
        }

        /// <summary>
        /// Code lookup over a plain OleDbConnection, delegating to DatabaseUtils.GetData through
        /// the matching GetInfo overload.
        /// </summary>
        public EventInfo(OleDbConnection Connection, string ACode, bool WithSymbol = false)
        {
            ID = 0;
            GameID = 0;
            Order = 0;
            Code = "";
            Name = "";
            SportID = 0;
            Title = "";
            Symbol = null;
            OpenDate = null;
            CloseDate = null;
            Place = "";
            MaxNum = 0;
            MaxMember = 0;
            MaxAthlete = 0;
            MaxMale = 0;
            MaxFemale = 0;
            MaxTeamEntry = 0;
            MaxTeamEntryInd = 0;
            MaxTeamEntryGroup = 0;
            MaxAthleteEntry = 0;
            MaxAthleteEntryInd = 0;
            MaxAthleteEntryGroup = 0;
            MaxIndInTeam = 0;
            MaxGroupInTeam = 0;
            HostException = false;
            TeamApplySwitchActive = false;
            TeamAuditSwitchActive = false;
            TeamAdminSwitchActive = false;
            EntryByNameApplySwitchActive = false;
            EntryByNameAuditSwitchActive = false;
            EntryByNameAdminSwitchActive = false;
            EntryByEventApplySwitchActive = false;
            EntryByEventAuditSwitchActive = false;
            EntryByEventAdminSwitchActive = false;
            ResultGatherSwitchActive = false;
            ResultManageSwitchActive = false;
            // Any exception from the query or from column conversion in AssignFrom also propagates
            // out of this constructor.
            GetInfo(Connection, ACode, WithSymbol);
        }

        /// <summary>
        /// Code lookup over a WDOleDbConnection; otherwise the same as the other Code-only
        /// constructors.
        /// </summary>
        public EventInfo(WDOleDbConnection Connection, string ACode, bool WithSymbol = false)
        {
            ID = 0;
            GameID = 0;
            Order = 0;
            Code = "";
            Name = "";
            SportID = 0;
            Title = "";
            Symbol = null;
            OpenDate = null;
            CloseDate = null;
            Place = "";
            MaxNum = 0;
            MaxMember = 0;
            MaxAthlete = 0;
            MaxMale = 0;
            MaxFemale = 0;
            MaxTeamEntry = 0;
            MaxTeamEntryInd = 0;
            MaxTeamEntryGroup = 0;
            MaxAthleteEntry = 0;
            MaxAthleteEntryInd = 0;
            MaxAthleteEntryGroup = 0;
            MaxIndInTeam = 0;
            MaxGroupInTeam = 0;
            HostException = false;
            TeamApplySwitchActive = false;
            TeamAuditSwitchActive = false;
            TeamAdminSwitchActive = false;
            EntryByNameApplySwitchActive = false;
            EntryByNameAuditSwitchActive = false;
            EntryByNameAdminSwitchActive = false;
            EntryByEventApplySwitchActive = false;
            EntryByEventAuditSwitchActive = false;
            EntryByEventAdminSwitchActive = false;
            ResultGatherSwitchActive = false;
            ResultManageSwitchActive = false;
            GetInfo(Connection, ACode, WithSymbol);
        }

        /// <summary>
        /// Narrows the Code lookup to one game by filtering on GameID and Code together. Under
        /// BusinessType2 the GameID column is still used as a filter even though it is not in the
        /// selected column list.
        /// </summary>
        public EventInfo(WSConnection Connection, int AGameID, string ACode, bool WithSymbol = false)
        {
            ID = 0;
            GameID = 0;
            Order = 0;
            Code = "";
            Name = "";
            SportID = 0;
            Title = "";
            Symbol = null;
            OpenDate = null;
            CloseDate = null;
            Place = "";
            MaxNum = 0;
            MaxMember = 0;
            MaxAthlete = 0;
            MaxMale = 0;
            MaxFemale = 0;
            MaxTeamEntry = 0;
            MaxTeamEntryInd = 0;
            MaxTeamEntryGroup = 0;
            MaxAthleteEntry = 0;
            MaxAthleteEntryInd = 0;
            MaxAthleteEntryGroup = 0;
            MaxIndInTeam = 0;
            MaxGroupInTeam = 0;
            HostException = false;
            TeamApplySwitchActive = false;
            TeamAuditSwitchActive = false;
            TeamAdminSwitchActive = false;
            EntryByNameApplySwitchActive = false;
            EntryByNameAuditSwitchActive = false;
            EntryByNameAdminSwitchActive = false;
            EntryByEventApplySwitchActive = false;
            EntryByEventAuditSwitchActive = false;
            EntryByEventAdminSwitchActive = false;
            ResultGatherSwitchActive = false;
            ResultManageSwitchActive = false;
            // The not-found message from this path mentions ACode only, not AGameID.
            GetInfo(Connection, AGameID, ACode, WithSymbol);
        }

        /// <summary>
        /// GameID plus Code lookup over a plain OleDbConnection.
        /// </summary>
        public EventInfo(OleDbConnection Connection, int AGameID, string ACode, bool WithSymbol = false)
        {
            ID = 0;
            GameID = 0;
            Order = 0;
            Code = "";
            Name = "";
            SportID = 0;
            Title = "";
            Symbol = null;
            OpenDate = null;
            CloseDate = null;
            Place = "";
            MaxNum = 0;
            MaxMember = 0;
            MaxAthlete = 0;
            MaxMale = 0;
            MaxFemale = 0;
            MaxTeamEntry = 0;
            MaxTeamEntryInd = 0;
            MaxTeamEntryGroup = 0;
            MaxAthleteEntry = 0;
            MaxAthleteEntryInd = 0;
            MaxAthleteEntryGroup = 0;
            MaxIndInTeam = 0;
            MaxGroupInTeam = 0;
            HostException = false;
            TeamApplySwitchActive = false;
            TeamAuditSwitchActive = false;
            TeamAdminSwitchActive = false;
            EntryByNameApplySwitchActive = false;
            EntryByNameAuditSwitchActive = false;
            EntryByNameAdminSwitchActive = false;
            EntryByEventApplySwitchActive = false;
            EntryByEventAuditSwitchActive = false;
            EntryByEventAdminSwitchActive = false;
            ResultGatherSwitchActive = false;
            ResultManageSwitchActive = false;
            GetInfo(Connection, AGameID, ACode, WithSymbol);
        }

        /// <summary>
        /// GameID plus Code lookup over a WDOleDbConnection.
        /// </summary>
        public EventInfo(WDOleDbConnection Connection, int AGameID, string ACode, bool WithSymbol = false)
        {
            ID = 0;
            GameID = 0;
            Order = 0;
            Code = "";
            Name = "";
            SportID = 0;
            Title = "";
            Symbol = null;
            OpenDate = null;
            CloseDate = null;
            Place = "";
            MaxNum = 0;
            MaxMember = 0;
            MaxAthlete = 0;
            MaxMale = 0;
            MaxFemale = 0;
            MaxTeamEntry = 0;
            MaxTeamEntryInd = 0;
            MaxTeamEntryGroup = 0;
            MaxAthleteEntry = 0;
            MaxAthleteEntryInd = 0;
            MaxAthleteEntryGroup = 0;
            MaxIndInTeam = 0;
            MaxGroupInTeam = 0;
            HostException = false;
            TeamApplySwitchActive = false;
            TeamAuditSwitchActive = false;
            TeamAdminSwitchActive = false;
            EntryByNameApplySwitchActive = false;
            EntryByNameAuditSwitchActive = false;
            EntryByNameAdminSwitchActive = false;
            EntryByEventApplySwitchActive = false;
            EntryByEventAuditSwitchActive = false;
            EntryByEventAdminSwitchActive = false;
            ResultGatherSwitchActive = false;
            ResultManageSwitchActive = false;
            // Both filter values are passed straight to GetInfo; no check is made on AGameID or
            // ACode here.
            GetInfo(Connection, AGameID, ACode, WithSymbol);
        }

        //域模型包含Symbol，按需填充
        private string[] StructureFieldsWithSymbol()
        {
            // Builds the GetData column list when Symbol is requested, as a new array on each
            // call. The two branches differ only in GameID: BusinessType2 leaves it out and every
            // other business type appends it.
            string[] Fields;
            // This test is against BusinessType2, while AssignFrom tests BusinessType1. A
            // BusinessType1 query therefore falls into the else branch, so the GameID column
            // AssignFrom then reads is present in the row.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 35 columns: every column AssignFrom can read except GameID, with Symbol placed
                // after Title.
                Fields = new[]
                {
                    GameManageIntf.Event.ID.FieldName,
                    GameManageIntf.Event.Order.FieldName,
                    GameManageIntf.Event.Code.FieldName,
                    GameManageIntf.Event.Name.FieldName,
                    GameManageIntf.Event.SportID.FieldName,
                    GameManageIntf.Event.Title.FieldName,
                    GameManageIntf.Event.Symbol.FieldName,
                    GameManageIntf.Event.OpenDate.FieldName,
                    GameManageIntf.Event.CloseDate.FieldName,
                    GameManageIntf.Event.Place.FieldName,
                    GameManageIntf.Event.MaxNum.FieldName,
                    GameManageIntf.Event.MaxMember.FieldName,
                    GameManageIntf.Event.MaxAthlete.FieldName,
                    GameManageIntf.Event.MaxMale.FieldName,
                    GameManageIntf.Event.MaxFemale.FieldName,
                    GameManageIntf.Event.MaxTeamEntry.FieldName,
                    GameManageIntf.Event.MaxTeamEntryInd.FieldName,
                    GameManageIntf.Event.MaxTeamEntryGroup.FieldName,
                    GameManageIntf.Event.MaxAthleteEntry.FieldName,
                    GameManageIntf.Event.MaxAthleteEntryInd.FieldName,
                    GameManageIntf.Event.MaxAthleteEntryGroup.FieldName,
                    GameManageIntf.Event.MaxIndInTeam.FieldName,
                    GameManageIntf.Event.MaxGroupInTeam.FieldName,
                    GameManageIntf.Event.HostException.FieldName,
                    GameManageIntf.Event.TeamApplySwitch.FieldName,
                    GameManageIntf.Event.TeamAuditSwitch.FieldName,
                    GameManageIntf.Event.TeamAdminSwitch.FieldName,
                    GameManageIntf.Event.EntryByNameApplySwitch.FieldName,
                    GameManageIntf.Event.EntryByNameAuditSwitch.FieldName,
                    GameManageIntf.Event.EntryByNameAdminSwitch.FieldName,
                    GameManageIntf.Event.EntryByEventApplySwitch.FieldName,
                    GameManageIntf.Event.EntryByEventAuditSwitch.FieldName,
                    GameManageIntf.Event.EntryByEventAdminSwitch.FieldName,
                    GameManageIntf.Event.ResultGatherSwitch.FieldName,
                    GameManageIntf.Event.ResultManageSwitch.FieldName
                };
            }
            else
            {
                // 36 columns: the same list with GameID appended last.
                Fields = new[]
                {
                    GameManageIntf.Event.ID.FieldName,
                    GameManageIntf.Event.Order.FieldName,
                    GameManageIntf.Event.Code.FieldName,
                    GameManageIntf.Event.Name.FieldName,
                    GameManageIntf.Event.SportID.FieldName,
                    GameManageIntf.Event.Title.FieldName,
                    GameManageIntf.Event.Symbol.FieldName,
                    GameManageIntf.Event.OpenDate.FieldName,
                    GameManageIntf.Event.CloseDate.FieldName,
                    GameManageIntf.Event.Place.FieldName,
                    GameManageIntf.Event.MaxNum.FieldName,
                    GameManageIntf.Event.MaxMember.FieldName,
                    GameManageIntf.Event.MaxAthlete.FieldName,
                    GameManageIntf.Event.MaxMale.FieldName,
                    GameManageIntf.Event.MaxFemale.FieldName,
                    GameManageIntf.Event.MaxTeamEntry.FieldName,
                    GameManageIntf.Event.MaxTeamEntryInd.FieldName,
                    GameManageIntf.Event.MaxTeamEntryGroup.FieldName,
                    GameManageIntf.Event.MaxAthleteEntry.FieldName,
                    GameManageIntf.Event.MaxAthleteEntryInd.FieldName,
                    GameManageIntf.Event.MaxAthleteEntryGroup.FieldName,
                    GameManageIntf.Event.MaxIndInTeam.FieldName,
                    GameManageIntf.Event.MaxGroupInTeam.FieldName,
                    GameManageIntf.Event.HostException.FieldName,
                    GameManageIntf.Event.TeamApplySwitch.FieldName,
                    GameManageIntf.Event.TeamAuditSwitch.FieldName,
                    GameManageIntf.Event.TeamAdminSwitch.FieldName,
                    GameManageIntf.Event.EntryByNameApplySwitch.FieldName,
                    GameManageIntf.Event.EntryByNameAuditSwitch.FieldName,
                    GameManageIntf.Event.EntryByNameAdminSwitch.FieldName,
                    GameManageIntf.Event.EntryByEventApplySwitch.FieldName,
                    GameManageIntf.Event.EntryByEventAuditSwitch.FieldName,
                    GameManageIntf.Event.EntryByEventAdminSwitch.FieldName,
                    GameManageIntf.Event.ResultGatherSwitch.FieldName,
                    GameManageIntf.Event.ResultManageSwitch.FieldName,
                    GameManageIntf.Event.GameID.FieldName
                };
            }
            return Fields;
        }

        //域模型不包含Symbol，按需填充
        private string[] StructureFieldsWithoutSymbol()
        {
            // Mirrors StructureFieldsWithSymbol without the Symbol column, so Symbol is not
            // fetched when WithSymbol is false. A column added to one list needs adding to both
            // branches of both methods.
            string[] Fields;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // 34 columns for BusinessType2: no Symbol and no GameID.
                Fields = new[]
                {
                    GameManageIntf.Event.ID.FieldName,
                    GameManageIntf.Event.Order.FieldName,
                    GameManageIntf.Event.Code.FieldName,
                    GameManageIntf.Event.Name.FieldName,
                    GameManageIntf.Event.SportID.FieldName,
                    GameManageIntf.Event.Title.FieldName,
                    GameManageIntf.Event.OpenDate.FieldName,
                    GameManageIntf.Event.CloseDate.FieldName,
                    GameManageIntf.Event.Place.FieldName,
                    GameManageIntf.Event.MaxNum.FieldName,
                    GameManageIntf.Event.MaxMember.FieldName,
                    GameManageIntf.Event.MaxAthlete.FieldName,
                    GameManageIntf.Event.MaxMale.FieldName,
                    GameManageIntf.Event.MaxFemale.FieldName,
                    GameManageIntf.Event.MaxTeamEntry.FieldName,
                    GameManageIntf.Event.MaxTeamEntryInd.FieldName,
                    GameManageIntf.Event.MaxTeamEntryGroup.FieldName,
                    GameManageIntf.Event.MaxAthleteEntry.FieldName,
                    GameManageIntf.Event.MaxAthleteEntryInd.FieldName,
                    GameManageIntf.Event.MaxAthleteEntryGroup.FieldName,
                    GameManageIntf.Event.MaxIndInTeam.FieldName,
                    GameManageIntf.Event.MaxGroupInTeam.FieldName,
                    GameManageIntf.Event.HostException.FieldName,
                    GameManageIntf.Event.TeamApplySwitch.FieldName,
                    GameManageIntf.Event.TeamAuditSwitch.FieldName,
                    GameManageIntf.Event.TeamAdminSwitch.FieldName,
                    GameManageIntf.Event.EntryByNameApplySwitch.FieldName,
                    GameManageIntf.Event.EntryByNameAuditSwitch.FieldName,
                    GameManageIntf.Event.EntryByNameAdminSwitch.FieldName,
                    GameManageIntf.Event.EntryByEventApplySwitch.FieldName,
                    GameManageIntf.Event.EntryByEventAuditSwitch.FieldName,
                    GameManageIntf.Event.EntryByEventAdminSwitch.FieldName,
                    GameManageIntf.Event.ResultGatherSwitch.FieldName,
                    GameManageIntf.Event.ResultManageSwitch.FieldName
                };
            }
            else
            {
                // 35 columns: no Symbol, GameID last.
                Fields = new[]
                {
                    GameManageIntf.Event.ID.FieldName,
                    GameManageIntf.Event.Order.FieldName,
                    GameManageIntf.Event.Code.FieldName,
                    GameManageIntf.Event.Name.FieldName,
                    GameManageIntf.Event.SportID.FieldName,
                    GameManageIntf.Event.Title.FieldName,
                    GameManageIntf.Event.OpenDate.FieldName,
                    GameManageIntf.Event.CloseDate.FieldName,
                    GameManageIntf.Event.Place.FieldName,
                    GameManageIntf.Event.MaxNum.FieldName,
                    GameManageIntf.Event.MaxMember.FieldName,
                    GameManageIntf.Event.MaxAthlete.FieldName,
                    GameManageIntf.Event.MaxMale.FieldName,
                    GameManageIntf.Event.MaxFemale.FieldName,
                    GameManageIntf.Event.MaxTeamEntry.FieldName,
                    GameManageIntf.Event.MaxTeamEntryInd.FieldName,
                    GameManageIntf.Event.MaxTeamEntryGroup.FieldName,
                    GameManageIntf.Event.MaxAthleteEntry.FieldName,
                    GameManageIntf.Event.MaxAthleteEntryInd.FieldName,
                    GameManageIntf.Event.MaxAthleteEntryGroup.FieldName,
                    GameManageIntf.Event.MaxIndInTeam.FieldName,
                    GameManageIntf.Event.MaxGroupInTeam.FieldName,
                    GameManageIntf.Event.HostException.FieldName,
                    GameManageIntf.Event.TeamApplySwitch.FieldName,
                    GameManageIntf.Event.TeamAuditSwitch.FieldName,
                    GameManageIntf.Event.TeamAdminSwitch.FieldName,
                    GameManageIntf.Event.EntryByNameApplySwitch.FieldName,
                    GameManageIntf.Event.EntryByNameAuditSwitch.FieldName,
                    GameManageIntf.Event.EntryByNameAdminSwitch.FieldName,
                    GameManageIntf.Event.EntryByEventApplySwitch.FieldName,
                    GameManageIntf.Event.EntryByEventAuditSwitch.FieldName,
                    GameManageIntf.Event.EntryByEventAdminSwitch.FieldName,
                    GameManageIntf.Event.ResultGatherSwitch.FieldName,
                    GameManageIntf.Event.ResultManageSwitch.FieldName,
                    GameManageIntf.Event.GameID.FieldName
                };
            }
            return Fields;
        }

        /// <summary>
        /// Copies one result row into the fields by column name, so the order of the column lists
        /// does not matter. Every column read here must exist in the row, or the DataRow indexer
        /// throws ArgumentException. Fields not read keep their earlier values.
        /// </summary>
        private void AssignFrom(System.Data.DataRow Row, bool WithSymbol = false)
        {
            // Integer columns go through ToString and then Convert.ToInt32, so a value of 7 gives
            // 7 whether stored as a number or as the text "7". A null column becomes "" and throws
            // FormatException, which leaves the struct partly assigned.
            ID = Convert.ToInt32(Row[GameManageIntf.Event.ID.FieldName].ToString());
            Order = Convert.ToInt32(Row[GameManageIntf.Event.Order.FieldName].ToString());
            // String columns use ToString, so a null column yields an empty string rather than
            // null.
            Code = Row[GameManageIntf.Event.Code.FieldName].ToString();
            Name = Row[GameManageIntf.Event.Name.FieldName].ToString();
            SportID = Convert.ToInt32(Row[GameManageIntf.Event.SportID.FieldName].ToString());
            Title = Row[GameManageIntf.Event.Title.FieldName].ToString();
            // Symbol is read only when requested, because StructureFieldsWithoutSymbol leaves it
            // out of the row and indexing it would throw.
            if (WithSymbol)
            {
                Symbol = Row[GameManageIntf.Event.Symbol.FieldName];
            }
            // Both dates are stored as returned, without conversion; DBNull.Value passes through
            // unchanged.
            OpenDate = Row[GameManageIntf.Event.OpenDate.FieldName];
            CloseDate = Row[GameManageIntf.Event.CloseDate.FieldName];
            // Place follows the same ToString rule, so a null column becomes an empty string.
            Place = Row[GameManageIntf.Event.Place.FieldName].ToString();
            // Example: a MaxNum column holding 30 gives MaxNum 30; the same parse applies to each
            // limit down to MaxGroupInTeam.
            MaxNum = Convert.ToInt32(Row[GameManageIntf.Event.MaxNum.FieldName].ToString());
            MaxMember = Convert.ToInt32(Row[GameManageIntf.Event.MaxMember.FieldName].ToString());
            MaxAthlete = Convert.ToInt32(Row[GameManageIntf.Event.MaxAthlete.FieldName].ToString());
            MaxMale = Convert.ToInt32(Row[GameManageIntf.Event.MaxMale.FieldName].ToString());
            MaxFemale = Convert.ToInt32(Row[GameManageIntf.Event.MaxFemale.FieldName].ToString());
            MaxTeamEntry = Convert.ToInt32(Row[GameManageIntf.Event.MaxTeamEntry.FieldName].ToString());
            MaxTeamEntryInd = Convert.ToInt32(Row[GameManageIntf.Event.MaxTeamEntryInd.FieldName].ToString());
            MaxTeamEntryGroup = Convert.ToInt32(Row[GameManageIntf.Event.MaxTeamEntryGroup.FieldName].ToString());
            MaxAthleteEntry = Convert.ToInt32(Row[GameManageIntf.Event.MaxAthleteEntry.FieldName].ToString());
            MaxAthleteEntryInd = Convert.ToInt32(Row[GameManageIntf.Event.MaxAthleteEntryInd.FieldName].ToString());
            MaxAthleteEntryGroup = Convert.ToInt32(Row[GameManageIntf.Event.MaxAthleteEntryGroup.FieldName].ToString());
            MaxIndInTeam = Convert.ToInt32(Row[GameManageIntf.Event.MaxIndInTeam.FieldName].ToString());
            MaxGroupInTeam = Convert.ToInt32(Row[GameManageIntf.Event.MaxGroupInTeam.FieldName].ToString());
            // HostException treats 1 as true: a column value of 1 gives true, and 0 gives false.
            HostException = Convert.ToInt32(Row[GameManageIntf.Event.HostException.FieldName].ToString()) == 1;
            // Switch columns use the opposite convention, where 0 means active. For example,
            // TeamApplySwitch 0 gives TeamApplySwitchActive true, and TeamApplySwitch 1 gives
            // false.
            TeamApplySwitchActive =
                Convert.ToInt32(Row[GameManageIntf.Event.TeamApplySwitch.FieldName].ToString()) == 0;
            TeamAuditSwitchActive =
                Convert.ToInt32(Row[GameManageIntf.Event.TeamAuditSwitch.FieldName].ToString()) == 0;
            TeamAdminSwitchActive =
                Convert.ToInt32(Row[GameManageIntf.Event.TeamAdminSwitch.FieldName].ToString()) == 0;
            // The same 0-means-active rule applies to each of the eleven switch columns through
            // ResultManageSwitch.
            EntryByNameApplySwitchActive =
                Convert.ToInt32(Row[GameManageIntf.Event.EntryByNameApplySwitch.FieldName].ToString()) == 0;
            EntryByNameAuditSwitchActive =
                Convert.ToInt32(Row[GameManageIntf.Event.EntryByNameAuditSwitch.FieldName].ToString()) == 0;
            EntryByNameAdminSwitchActive =
                Convert.ToInt32(Row[GameManageIntf.Event.EntryByNameAdminSwitch.FieldName].ToString()) == 0;
            EntryByEventApplySwitchActive =
                Convert.ToInt32(Row[GameManageIntf.Event.EntryByEventApplySwitch.FieldName].ToString()) == 0;
            EntryByEventAuditSwitchActive =
                Convert.ToInt32(Row[GameManageIntf.Event.EntryByEventAuditSwitch.FieldName].ToString()) == 0;
            EntryByEventAdminSwitchActive =
                Convert.ToInt32(Row[GameManageIntf.Event.EntryByEventAdminSwitch.FieldName].ToString()) == 0;
            ResultGatherSwitchActive =
                Convert.ToInt32(Row[GameManageIntf.Event.ResultGatherSwitch.FieldName].ToString()) == 0;
            // This is the last switch; GameID is handled after it and only for BusinessType1.
            ResultManageSwitchActive =
                Convert.ToInt32(Row[GameManageIntf.Event.ResultManageSwitch.FieldName].ToString()) == 0;
            //只有联合场景才填充
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
                GameID = Convert.ToInt32(Row[GameManageIntf.Event.GameID.FieldName].ToString());
        }

        /// <summary>
        /// Queries the event table by ID through WSConnection.GetData. It passes the column list,
        /// parallel arrays of filter column names and values, and the Code column name. Only the
        /// first returned row is assigned.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID, bool WithSymbol)
        {
            // The list depends on both WithSymbol and FrameworkGlobal.BusinessType. The same
            // WithSymbol goes to AssignFrom, so the row always has the columns AssignFrom reads.
            var Fields = WithSymbol ? StructureFieldsWithSymbol() : StructureFieldsWithoutSymbol();
            var Data = Connection.GetData(
                GameManageIntf.Event.TableName,
                Fields,
                new string[] {GameManageIntf.Event.ID.FieldName},
                new object[] {AID},
                GameManageIntf.Event.Code.FieldName);
            // An empty result throws instead of leaving the defaults, so callers can tell a
            // missing event apart from one whose limits are all zero.
            if (Data.Rows.Count > 0)
            {
                AssignFrom(Data.Rows[0], WithSymbol);
            }
            else
            {
                // Throws a plain Exception. For AID 42 the text is ID为[42]的, then the event
                // DisplayName, then 不存在!.
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameManageIntf.Event.DisplayName));
            }
        }

        /// <summary>
        /// Same ID lookup as the WSConnection overload, but the connection is passed as the first
        /// argument to DatabaseUtils.GetData.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, int AID, bool WithSymbol)
        {
            var Fields = WithSymbol ? StructureFieldsWithSymbol() : StructureFieldsWithoutSymbol();
            var Data = DatabaseUtils.GetData(
                Connection,
                GameManageIntf.Event.TableName,
                Fields,
                new string[] {GameManageIntf.Event.ID.FieldName},
                new object[] {AID},
                GameManageIntf.Event.Code.FieldName);
            // The ID filter normally matches at most one row; the first row is used either way.
            if (Data.Rows.Count > 0)
            {
                AssignFrom(Data.Rows[0], WithSymbol);
            }
            else
            {
                // Same not-found message as the WSConnection overload, built from AID and the
                // event DisplayName.
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameManageIntf.Event.DisplayName));
            }
        }

        /// <summary>
        /// ID lookup through DatabaseUtils.GetData with a WDOleDbConnection; the rest matches the
        /// other ID overloads.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, int AID, bool WithSymbol)
        {
            var Fields = WithSymbol ? StructureFieldsWithSymbol() : StructureFieldsWithoutSymbol();
            var Data = DatabaseUtils.GetData(
                Connection,
                GameManageIntf.Event.TableName,
                Fields,
                new string[] {GameManageIntf.Event.ID.FieldName},
                new object[] {AID},
                GameManageIntf.Event.Code.FieldName);
            if (Data.Rows.Count > 0)
            {
                AssignFrom(Data.Rows[0], WithSymbol);
            }
            else
            {
                // A missing ID raises the same message text as the other ID overloads.
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameManageIntf.Event.DisplayName));
            }
        }

        /// <summary>
        /// Filters on Code alone. If several rows share ACode, only the first row returned is
        /// assigned, and nothing reports the others.
        /// </summary>
        public void GetInfo(WSConnection Connection, string ACode, bool WithSymbol)
        {
            var Fields = WithSymbol ? StructureFieldsWithSymbol() : StructureFieldsWithoutSymbol();
            var Data = Connection.GetData(
                GameManageIntf.Event.TableName,
                Fields,
                new string[] {GameManageIntf.Event.Code.FieldName},
                new object[] {ACode},
                GameManageIntf.Event.Code.FieldName);
            if (Data.Rows.Count > 0)
            {
                AssignFrom(Data.Rows[0], WithSymbol);
            }
            else
            {
                // Reports the code instead of an ID: for ACode "A01" the text is 代码为[A01]的, then
                // the DisplayName, then 不存在!.
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, GameManageIntf.Event.DisplayName));
            }
        }

        /// <summary>
        /// Code lookup through DatabaseUtils.GetData with a plain OleDbConnection.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, string ACode, bool WithSymbol)
        {
            var Fields = WithSymbol ? StructureFieldsWithSymbol() : StructureFieldsWithoutSymbol();
            var Data = DatabaseUtils.GetData(
                Connection,
                GameManageIntf.Event.TableName,
                Fields,
                new string[] {GameManageIntf.Event.Code.FieldName},
                new object[] {ACode},
                GameManageIntf.Event.Code.FieldName);
            // Only the first row is passed to AssignFrom, as in every other overload.
            if (Data.Rows.Count > 0)
            {
                AssignFrom(Data.Rows[0], WithSymbol);
            }
            else
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, GameManageIntf.Event.DisplayName));
            }
        }

        /// <summary>
        /// Code lookup through DatabaseUtils.GetData with a WDOleDbConnection.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, string ACode, bool WithSymbol)
        {
            var Fields = WithSymbol ? StructureFieldsWithSymbol() : StructureFieldsWithoutSymbol();
            var Data = DatabaseUtils.GetData(
                Connection,
                GameManageIntf.Event.TableName,
                Fields,
                new string[] {GameManageIntf.Event.Code.FieldName},
                new object[] {ACode},
                GameManageIntf.Event.Code.FieldName);
            if (Data.Rows.Count > 0)
            {
                AssignFrom(Data.Rows[0], WithSymbol);
            }
            else
            {
                // Same code-based message as the other Code overloads.
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, GameManageIntf.Event.DisplayName));
            }
        }

        /// <summary>
        /// Filters on GameID and Code together, with names and values matched by array position:
        /// AGameID goes with the GameID column and ACode with Code.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AGameID, string ACode, bool WithSymbol)
        {
            var Fields = WithSymbol ? StructureFieldsWithSymbol() : StructureFieldsWithoutSymbol();
            var Data = Connection.GetData(
                GameManageIntf.Event.TableName,
                Fields,
                new string[] {GameManageIntf.Event.GameID.FieldName, GameManageIntf.Event.Code.FieldName},
                new object[] {AGameID, ACode},
                GameManageIntf.Event.Code.FieldName);
            if (Data.Rows.Count > 0)
            {
                AssignFrom(Data.Rows[0], WithSymbol);
            }
            else
            {
                // The message reports only ACode, so the text is the same whichever AGameID was
                // searched.
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, GameManageIntf.Event.DisplayName));
            }
        }

        /// <summary>
        /// GameID plus Code lookup through DatabaseUtils.GetData with a plain OleDbConnection.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, int AGameID, string ACode, bool WithSymbol)
        {
            var Fields = WithSymbol ? StructureFieldsWithSymbol() : StructureFieldsWithoutSymbol();
            var Data = DatabaseUtils.GetData(
                Connection,
                GameManageIntf.Event.TableName,
                Fields,
                new string[] {GameManageIntf.Event.GameID.FieldName, GameManageIntf.Event.Code.FieldName},
                new object[] {AGameID, ACode},
                GameManageIntf.Event.Code.FieldName);
            // A match requires both filter values to agree; otherwise the row count is zero and
            // the method throws.
            if (Data.Rows.Count > 0)
            {
                AssignFrom(Data.Rows[0], WithSymbol);
            }
            else
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, GameManageIntf.Event.DisplayName));
            }
        }

        /// <summary>
        /// GameID plus Code lookup through DatabaseUtils.GetData with a WDOleDbConnection.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, int AGameID, string ACode, bool WithSymbol)
        {
            var Fields = WithSymbol ? StructureFieldsWithSymbol() : StructureFieldsWithoutSymbol();
            var Data = DatabaseUtils.GetData(
                Connection,
                GameManageIntf.Event.TableName,
                Fields,
                new string[] {GameManageIntf.Event.GameID.FieldName, GameManageIntf.Event.Code.FieldName},
                new object[] {AGameID, ACode},
                GameManageIntf.Event.Code.FieldName);
            if (Data.Rows.Count > 0)
            {
                AssignFrom(Data.Rows[0], WithSymbol);
            }
            else
            {
                // Same ACode-only message as the other GameID plus Code overloads.
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, GameManageIntf.Event.DisplayName));
            }
        }
    }
}
