/*
 * Mirrors ISportTemplate without a connection, sport ID or UpdateTemplate; Insert returns nothing.
 */
namespace Province.CYSAVEX.Gather.Database
{
    public interface ISportTemplateLocal
    {
        void Insert(int AOrder, string AName, int AReportType, int AProperty, string AParam, string ADescription);

        void Update(object AKeyValue, int AOrder, string AName, int AReportType, int AProperty, string AParam, string ADescription);

    }
}
