/*
 * Describes the T_Year table, which has one int year column besides the base ID. DoCreate
 * registers the column and the table settings, GetCommandText lists the rows newest year first,
 * and Insert and Update pass values to TableIntf as object arrays.
 */
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Province.CYSAVEX.GameManage.Database;
using Synelix.Database;
using Synelix.Enterprise;

namespace Province.CYSAVEX.GameManage.Database
{
    public class YearIntf : TableIntf, IYear
    {
        #region 属性
        private FieldParam FYear;
        #endregion 属性

        #region 建构
        /// <summary>
        /// Runs base.DoCreate first, then adds the year column and sets the table name, display
        /// text, grant code and event names.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            string fieldName = "F_Year";
            FYear = this.FieldParams.Add(fieldName, typeof(int), 0, "年度", 4);
            TableProps.TableName = "T_Year";
            TableProps.DisplayName = "年度";
            TableProps.GrantCode = GameManageIntf.GrantCode.Year;
            TableProps.InsertEvent = "Year_Insert";
            TableProps.UpdateEvent = "Year_Update";
            TableProps.DeleteEvent = "Year_Delete";
        }
        #endregion 建构

        /// <summary>
        /// Selects ID and the year with no filter, sorted descending, so 2 rows with years 2019 and
        /// 2020 come back with 2020 first.
        /// </summary>
        public string GetCommandText()
        {
            return " select " + ID.FieldName +
                   "      , " + Year.FieldName +
                   " from " + TableName +
                   " order by " + Year.FieldName + " desc ";
        }
        #region 实现接口

        /// <summary>
        /// Returns null until DoCreate has assigned FYear.
        /// </summary>
        public FieldParam Year
        {
            get
            {
                return FYear;
            }
        }
        public int Insert(WSConnection Connection, int AYear)
        {
            return base.Insert(Connection, new object[] { AYear });
        }
        /// <summary>
        /// KeyValue goes first in the array, followed by the new year.
        /// </summary>
        public void Update(WSConnection Connection, object KeyValue, int AYear)
        {
            base.Update(Connection, new object[] { KeyValue, AYear });
        }
        #endregion 
    }

}
