using Province.CYSAVEX.Gather.Database;
using Synelix.Database;
using Game.Foundation.Database;


namespace Province.VRS.TK.Database
{
    /// <summary>
    /// The same operations as ITKCompetitor without a connection parameter. The implementing object
    /// supplies the connection itself.
    /// </summary>
    public interface ITKCompetitorLocal
    {
        /// <summary>
        /// 编排道次父类操作
        /// </summary>
        /// <param name="KeyValue"></param>
        /// <param name="ADrawNumber"></param>
        void Draw(object KeyValue, int ADrawNumber);

        /// <summary>
        /// 称量父类操作
        /// </summary>
        /// <param name="KeyValue"></param>
        /// <param name="AWeigh1"></param>
        /// <param name="AWeigh2"></param>
        void Draw(object KeyValue, string AWeigh1, string AWeigh2);

        /// <summary>
        /// 输入起跳名单父类操作
        /// </summary>
        /// <param name="KeyValue"></param>
        /// <param name="AGroup"></param>
        /// <param name="AGroupOrder"></param>
        /// <param name="APriorResult"></param>
        /// <param name="AStartRemark"></param>
        void Input_StartList(
            object KeyValue,
            int AGroup,
            int AGroupOrder,
            string APriorResult,
            string AStartRemark);

        /// <summary>
        /// 输入成绩父类操作
        /// </summary>
        /// <param name="KeyValue"></param>
        /// <param name="ART"></param>
        /// <param name="AResult"></param>
        /// <param name="AScore"></param>
        /// <param name="AShape"></param>
        /// <param name="AResultRemark"></param>
        /// <param name="ARank"></param>
        /// <param name="ARankOrder"></param>
        /// <param name="AGroupRank"></param>
        /// <param name="AGroupRankOrder"></param>
        void Input_Result(
            object KeyValue, string ART, string AResult, string AScore,
                   string AShape,
                   string AResultRemark, object ARank, int ARankOrder, object AGroupRank, int AGroupRankOrder);

        /// <summary>
        /// 录入排名父类方法
        /// </summary>
        /// <param name="KeyValue"></param>
        /// <param name="AResult"></param>
        /// <param name="ARank"></param>
        /// <param name="ARankOrder"></param>
        /// <param name="ARemark"></param>
        void Input_Ranking(
            object KeyValue,
            string AResult,
            object ARank,
            int ARankOrder,
            string ARemark);

    }
}
