/*
 * Declares the connectionless, void-returning counterparts of IEvent's Update and SwitchConfig; it
 * has no Insert.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    public interface IEventLocal
    {
        #region Methods

        /// <summary>
        /// After KeyValue, this matches IEvent.Update's parameter list.
        /// </summary>
        void Update(object KeyValue, int AOrder, string ACode, string AName, string ATitle, object ASymbol, object AOpenDate, object ACloseDate, string APlace, int AMaxNum, int AMaxMember, int AMaxAthlete, int AMaxMale, int AMaxFemale, int AMaxTeamEntry, int AMaxTeamEntryInd, int AMaxTeamEntryGroup, int AMaxAthleteEntry, int AMaxAthleteEntryInd, int AMaxAthleteEntryGroup, int AMaxIndInTeam, int AMaxGroupInTeam, int AHostException);
        /// <summary>
        /// Takes the same eleven int switches as IEvent.SwitchConfig.
        /// </summary>
        void SwitchConfig(object KeyValue, int ATeamApplySwitch, int ATeamAuditSwitch, int ATeamAdminSwitch, int AEntryByNameApplySwitch, int AEntryByNameAuditSwitch, int AEntryByNameAdminSwitch, int AEntryByEventApplySwitch, int AEntryByEventAuditSwitch, int AEntryByEventAdminSwitch, int AResultGatherSwitch, int AResultManageSwitch);

        #endregion
    }
}
