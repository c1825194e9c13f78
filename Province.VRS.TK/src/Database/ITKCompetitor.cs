using Game.Foundation.Database;
using Synelix.Database;
using Province.CYSAVEX.Gather.Database;

namespace Province.VRS.TK.Database
{
    /// <summary>
    /// Server-side competitor operations. Each call names the connection to use and the competitor
    /// key.
    /// </summary>
    public interface ITKCompetitor
    {
        /// <summary>
        /// 编排道次父类操作
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="KeyValue"></param>
        /// <param name="ADrawNumber"></param>
        void Draw(WSConnection Connection, object KeyValue, int ADrawNumber);

        /// <summary>
        /// 称量父类操作
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="KeyValue"></param>
        /// <param name="AWeigh1"></param>
        /// <param name="AWeigh2"></param>
        void Draw(WSConnection Connection, object KeyValue, string AWeigh1, string AWeigh2);

        /// <summary>
        /// 输入起跳名单父类操作
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="KeyValue"></param>
        /// <param name="AGroup"></param>
        /// <param name="AGroupOrder"></param>
        /// <param name="APriorResult"></param>
        /// <param name="AStartRemark"></param>
        void Input_StartList(WSConnection Connection,
            object KeyValue,
            int AGroup,
            int AGroupOrder,
            string APriorResult,
            string AStartRemark);

        /// <summary>
        /// 输入成绩父类操作
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="KeyValue"></param>
        /// <param name="AResult"></param>
        /// <param name="ARank"></param>
        /// <param name="ARankOrder"></param>
        /// <param name="AGroupRank"></param>
        /// <param name="AGroupRankOrder"></param>
        /// <param name="AResultRemark"></param>
        void Input_Result(WSConnection Connection, object KeyValue, string ART, string AResult, string AScore,
                   string AShape,
                   string AResultRemark, object ARank, int ARankOrder, object AGroupRank, int AGroupRankOrder);

        /// <summary>
        /// 录入排名父类方法
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="KeyValue"></param>
        /// <param name="AResult"></param>
        /// <param name="ARank"></param>
        /// <param name="ARankOrder"></param>
        /// <param name="ARemark"></param>
        void Input_Ranking(WSConnection Connection,
            object KeyValue,
            string AResult,
            object ARank,
            int ARankOrder,
            string ARemark);

    }
}
