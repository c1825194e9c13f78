/*
 * Mirrors IMatchReport without a connection or schedule item ID, keeping the split between Update
 * and the separate template, report and state updates; Insert returns nothing.
 */
namespace Province.CYSAVEX.Gather.Database
{
    public interface IMatchReportLocal
    {
        void Insert(int AOrder, string AName, int AReportType, object ATemplate, string ADescription, int ADiffusion);

        void Update(object AKeyValue, int AOrder, string AName, int AReportType, string ADescription, int ADiffusion);

        void UpdateTemplate(object AKeyValue, object ATemplate);

        void UpdateReport(object AKeyValue, object AReport);

        void UpdateOfficialState(object AKeyValue, int AOfficialState);

        void UpdateControlState(object AKeyValue, int AControlState);

    }
}
