/*
 * Describes the match group table for the data layer. DoCreate registers the schedule item, order
 * and remark columns and sets the table name, grant code and the insert, update and delete event
 * names, which the inherited TableIntf members use. The remaining members build select statements
 * over those columns and pass insert, update and clear calls on to the base class as positional
 * value arrays.
 */
using System.Linq;
using Synelix.Database;
using Synelix.Enterprise;

namespace Province.CYSAVEX.Gather.Database
{
    //参赛组对象接口
    public class MatchGroupIntf : TableIntf, IMatchGroup
    {
        #region 字段定义

        //场次编号
        private FieldParam FScheduleItemID;

        //排序
        private FieldParam FOrder;

        //备注
        private FieldParam FRemark;
        #endregion

        #region 创建表结构定义
        /// <summary>
        /// The base setup runs first, then the three columns are added; the value array in Insert
        /// lists its values in this same order.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();

            FScheduleItemID = FieldParams.Add("F_ScheduleItemID", typeof(int), 0, "场次ID", 0);
            FOrder = FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            FRemark = FieldParams.Add("F_Remark", typeof(string), 10, "备注", 10);

            TableProps.TableName = "T_MatchGroup";
            TableProps.DisplayName = "参赛组";
            TableProps.GrantCode = GameGatherIntf.GrantCode.Competitor;
            TableProps.InsertEvent = "MatchGroup_Insert";
            TableProps.UpdateEvent = "MatchGroup_Update";
            TableProps.DeleteEvent = "MatchGroup_Delete";
        }
        #endregion

        #region 对外接口

        //场次编号
        public FieldParam ScheduleItemID
        {
            get { return FScheduleItemID; }
        }

        //排序
        public FieldParam Order
        {
            get { return FOrder; }
        }

        //备注
        public FieldParam Remark
        {
            get { return FRemark; }
        }

        //获取SQL语句
        public string GetCommandText()
        {
            // Returns every group across all schedule items, sorted first by schedule item and
            // then by order within each schedule item.
            return " select a." + ID.FieldName +
                   "\n      , a." + ScheduleItemID.FieldName +
                   "\n      , a." + Order.FieldName +
                   "\n      , a." + Remark.FieldName +
                   "\n from " + TableName + " a " +
                   "\n order by a." + ScheduleItemID.FieldName +
                   "\n        , a." + Order.FieldName;
        }

        //按时间表场次查询
        public string GetCommandText_BySchedueItemID(int AScheduleItemID)
        {
            // The integer is concatenated straight into the SQL text, so an argument of 5 yields a
            // where clause comparing the schedule item column to 5. The schedule item column is
            // left out of the select list because every returned row has the same value in it.
            return " select a." + ID.FieldName +
                   "\n      , a." + Order.FieldName +
                   "\n      , a." + Remark.FieldName +
                   "\n from " + TableName + " a " +
                   "\n where a." + ScheduleItemID.FieldName + " = " + AScheduleItemID +
                   "\n order by a." + Order.FieldName;
        }

        //插入
        public int Insert(WSConnection Connection,
            int AScheduleItemID, int AOrder, string ARemark)
        {
            // The array order matches the column order from DoCreate: schedule item, then order,
            // then remark.
            return base.Insert(Connection, new object[] { AScheduleItemID, AOrder, ARemark });
        }

        //修改
        public void Update(WSConnection Connection,
            object KeyValue, int AOrder, string ARemark)
        {
            // The key value comes first, followed by order and remark; the schedule item is not
            // among the values passed.
            base.Update(Connection, new object[] { KeyValue, AOrder, ARemark });
        }

        //按场次清空
        public void Clear(WSConnection Connection, int AScheduleItemID)
        {
            // Runs the named MatchGroup_Clear command under this table's grant code, with the
            // schedule item ID as its only argument.
            Execute(Connection, "MatchGroup_Clear", GrantCode, new object[] { AScheduleItemID });
        }

        #endregion
    }
}
