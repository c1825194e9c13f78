/*
 * Mirrors ICompetitor without a connection or schedule item ID. The member list is a DataTable
 * instead of object, and Insert and Update also take a delegation name. Only seven operations are
 * declared, and none returns a value.
 */
using System.Data;

namespace Province.CYSAVEX.Gather.Database
{
    public interface ICompetitorLocal
    {
        void Insert(int ADelegationID, string ADelegationName, string AName, string APriorResult, DataTable AMemberList);

        void Update(object KeyValue, int ADelegationID, string ADelegationName, string AName, string APriorResult, DataTable AMemberList);

        /// <summary>
        /// Keeps the argument order of ICompetitor.Input after KeyValue, including object ranks
        /// with int orders.
        /// </summary>
        void Input(object KeyValue, string AResult, string AScore, string ATotal, object ARank, int ARankOrder, string AStartRemark, string AResultRemark, string ARemark, string AReturn, object AGroupRank, int AGroupRankOrder, string AGroupRemark, string AGroupReturn);

        void Ranking(object KeyValue, object ARank, int ARankOrder, object AGroupRank, int AGroupRankOrder);

        void DIFF(object KeyValue, string AResultDIFF, string AScoreDIFF, string ATotalDIFF, string AGroupResultDIFF, string AGroupScoreDIFF, string AGroupTotalDIFF);

        void Arrange(object KeyValue, int AGroup, int AGroupOrder);

        void Promotioning(object KeyValue, string APromotion);

    }
}
