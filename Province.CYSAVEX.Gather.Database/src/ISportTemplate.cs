/*
 * Declares sport template rows over a WSConnection; Insert returns an int and takes no template
 * body, which is changed only through UpdateTemplate.
 */
using Synelix.Database;

namespace Province.CYSAVEX.Gather.Database
{
    public interface ISportTemplate
    {
        int Insert(WSConnection Connection, int ASportID, int AOrder, string AName, int AReportType, int AProperty, string AParam, string ADescription);

        void Update(WSConnection Connection, object AKeyValue, int ASportID, int AOrder, string AName, int AReportType, int AProperty, string AParam, string ADescription);

        void UpdateTemplate(WSConnection Connection, object AKeyValue, object ATemplate);

    }
}
