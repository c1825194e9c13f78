/*
 * Declares event writes through a caller-supplied WSConnection: four Insert overloads that return
 * int, one Update, and SwitchConfig, which sets a separate block of switch values on an existing
 * row picked by KeyValue.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IEvent
    {
        #region Methods

        /// <summary>
        /// This short form stops at ASymbol, which is typed object.
        /// </summary>
        int Insert(Synelix.Database.WSConnection Connection, int AOrder, string ACode, string AName, string ATitle, int ASportID, object ASymbol);
        /// <summary>
        /// Short form with a leading AGameID.
        /// </summary>
        int Insert(Synelix.Database.WSConnection Connection, int AGameID, int AOrder, string ACode, string AName, string ATitle, int ASportID, object ASymbol);
        /// <summary>
        /// Long form, which adds AOpenDate and ACloseDate as object, then APlace and a run of int
        /// limits ending with AHostException.
        /// </summary>
        int Insert(Synelix.Database.WSConnection Connection, int AOrder, string ACode, string AName, string ATitle, int ASportID, object ASymbol, object AOpenDate, object ACloseDate, string APlace, int AMaxNum, int AMaxMember, int AMaxAthlete, int AMaxMale, int AMaxFemale, int AMaxTeamEntry, int AMaxTeamEntryInd, int AMaxTeamEntryGroup, int AMaxAthleteEntry, int AMaxAthleteEntryInd, int AMaxAthleteEntryGroup, int AMaxIndInTeam, int AMaxGroupInTeam, int AHostException);
        /// <summary>
        /// Long form with a leading AGameID.
        /// </summary>
        int Insert(Synelix.Database.WSConnection Connection, int AGameID, int AOrder, string ACode, string AName, string ATitle, int ASportID, object ASymbol, object AOpenDate, object ACloseDate, string APlace, int AMaxNum, int AMaxMember, int AMaxAthlete, int AMaxMale, int AMaxFemale, int AMaxTeamEntry, int AMaxTeamEntryInd, int AMaxTeamEntryGroup, int AMaxAthleteEntry, int AMaxAthleteEntryInd, int AMaxAthleteEntryGroup, int AMaxIndInTeam, int AMaxGroupInTeam, int AHostException);
        /// <summary>
        /// Takes the long form's fields except ASportID and AGameID, so Update cannot change them.
        /// </summary>
        void Update(Synelix.Database.WSConnection Connection, object KeyValue, int AOrder, string ACode, string AName, string ATitle, object ASymbol, object AOpenDate, object ACloseDate, string APlace, int AMaxNum, int AMaxMember, int AMaxAthlete, int AMaxMale, int AMaxFemale, int AMaxTeamEntry, int AMaxTeamEntryInd, int AMaxTeamEntryGroup, int AMaxAthleteEntry, int AMaxAthleteEntryInd, int AMaxAthleteEntryGroup, int AMaxIndInTeam, int AMaxGroupInTeam, int AHostException);
        /// <summary>
        /// Takes eleven int switches: apply, audit and admin for team, entry-by-name and
        /// entry-by-event, then result gather and result manage.
        /// </summary>
        void SwitchConfig(Synelix.Database.WSConnection Connection, object KeyValue, int ATeamApplySwitch, int ATeamAuditSwitch, int ATeamAdminSwitch, int AEntryByNameApplySwitch, int AEntryByNameAuditSwitch, int AEntryByNameAdminSwitch, int AEntryByEventApplySwitch, int AEntryByEventAuditSwitch, int AEntryByEventAdminSwitch, int AResultGatherSwitch, int AResultManageSwitch);

        #endregion
    }
}
