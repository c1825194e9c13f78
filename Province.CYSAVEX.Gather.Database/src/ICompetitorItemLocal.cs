/*
 * Mirrors ICompetitorItem without a connection, adds the competitor name beside its ID, and has no
 * Input; Insert returns nothing.
 */
namespace Province.CYSAVEX.Gather.Database
{
    public interface ICompetitorItemLocal
    {
        void Insert(int ACompetitorID, string ACompetitorName, int AOrder, int APosition, string AResult, string ADIFF, object ARank, int ARankOrder);

        void Update(object KeyValue, int ACompetitorID, string ACompetitorName, int AOrder, int APosition, string AResult, string ADIFF, object ARank, int ARankOrder);

        void UpdateDIFF(object KeyValue, object ADIFF);

        void UpdateRank(object KeyValue, object ARank, int ARankOrder);

    }
}
