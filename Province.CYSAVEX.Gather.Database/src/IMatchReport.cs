/*
 * Declares report rows for a schedule item over a fully qualified Synelix.Database.WSConnection.
 * Update leaves the template out. The template, the report content, the official state and the
 * control state each have their own update method.
 */
namespace Province.CYSAVEX.Gather.Database
{
    public interface IMatchReport
    {
        int Insert(Synelix.Database.WSConnection Connection, int AScheduleItemID, int AOrder, string AName, int AReportType, object ATemplate, string ADescription, int ADiffusion);

        void Update(Synelix.Database.WSConnection Connection, object AKeyValue, int AOrder, string AName, int AReportType, string ADescription, int ADiffusion);

        void UpdateTemplate(Synelix.Database.WSConnection Connection, object AKeyValue, object ATemplate);

        void UpdateReport(Synelix.Database.WSConnection Connection, object AKeyValue, object AReport);

        void UpdateOfficialState(Synelix.Database.WSConnection Connection, object AKeyValue, int AOfficialState);

        void UpdateControlState(Synelix.Database.WSConnection Connection, object AKeyValue, int AControlState);

    }
}
