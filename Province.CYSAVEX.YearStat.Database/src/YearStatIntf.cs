/*
 * Describes the T_YearStat table of year-statistics runs and how it is listed, inserted and
 * updated. DoCreate registers the columns, the table metadata and the names of the insert, update
 * and delete events. GetCommandText lists the runs joined to the year table of game management.
 * Insert and Update pass their values to the base methods as positional arrays.
 */
using System;
using System.Linq;
using Synelix.Database;
using Province.CYSAVEX.YearStat;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.YearStat.Database
{
    public class YearStatIntf : TableIntf, IYearStat
    {
        FieldParam FOrder;
        FieldParam FName;
        FieldParam FYearID;
        FieldParam FYear;

        public FieldParam Order { get { return FOrder; } }
        public FieldParam Name { get { return FName; } }
        public FieldParam YearID { get { return FYearID; } }
        public FieldParam Year { get { return FYear; } }

        /// <summary>
        /// 创建对象，为了创建字段定义的副本
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();

            FOrder = FieldParams.Add("F_Order", typeof(Int32),
                3, "次序", 3);
            FName = FieldParams.Add("F_Name", typeof(String),
                100, "名称", 100);
            FYearID = FieldParams.Add("F_YearID", typeof(Int32));
            // GetCommandText takes the year value from the joined year table b, not from this
            // column.
            FYear = FieldParams.Add("F_Year", typeof(Int32),
	            0, "年度", 4);

            TableProps.TableName = "T_YearStat";
            TableProps.DisplayName = "年度统计";
            TableProps.GrantCode = GameYearStatIntf.GrantCode.YearStat;
            // These event names are set on the table properties next to the insert, update and
            // delete operations.
            TableProps.InsertEvent = "YearStat_Insert";
            TableProps.UpdateEvent = "YearStat_Update";
            TableProps.DeleteEvent = "YearStat_Delete";
        }

        /// <summary>
        /// 返回命令文本
        /// </summary>
        public string GetCommandText()
        {
            // The where clause works as an inner join, so a run whose YearID has no matching year
            // row is left out of the list.
            return
                " select  a." + ID.FieldName + "\n" +
                "       , a." + Order.FieldName + "\n" +
                "       , a." + Name.FieldName + "\n" +
                "       , a." + YearID.FieldName + "\n" +
                "       , b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Year.Year.FieldName + "\n" +
                " from " + TableName + " a \n" +
                "    , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Year.TableName + " b \n" +
                " where a." + YearID.FieldName + " = b." +
                Province.CYSAVEX.GameManage.Database.GameManageIntf.Year.ID.FieldName + "\n" +
                " order by a." + Order.FieldName;
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        public int Insert(WSConnection Connection, int AOrder,
            string AName, int AYearID)
        {
            // The values follow the order the fields were registered in DoCreate: Order, Name,
            // YearID. F_Year is not passed.
            return base.Insert(
                Connection,
                new object[] {
                    AOrder,
                    AName,
                    AYearID
                }
            );
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        public void Update(WSConnection Connection, Object KeyValue, int AOrder,
            string AName, int AYearID)
        {
            // The key value comes first, followed by the same three values in the same order as in
            // Insert.
            base.Update(
                Connection,
                new object[] {
                    KeyValue,
                    AOrder,
                    AName,
                    AYearID
                }
            );
        }
    }
}
