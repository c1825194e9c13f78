/*
 * Maps the T_OperatorYearStat table, which links an operator to a year statistics item, and builds
 * SQL text that joins it to the operator, statistics item and year tables. DoCreate registers the
 * field descriptors and table settings. The query builders read those descriptors' FieldName
 * values, so they depend on DoCreate having run. Insert adds one link row from an operator ID and
 * a statistics item ID.
 */
using System;

using Synelix.Database;
using static Synelix.Database.Provider;

namespace Province.CYSAVEX.YearStat.Database
{
    public class OperatorYearStatIntf: TableIntf, IOperatorYearStat
    {
        /// <summary>
        /// These descriptor fields stay null until DoCreate assigns them, so the properties below
        /// return null before then.
        /// </summary>
        private FieldParam FOperatorID;
        private FieldParam FCode;
        private FieldParam FName;
        private FieldParam FYearStatID;
        private FieldParam FYearStatName;
        private FieldParam FYear;

        /// <summary>
        /// 运营商ID。
        /// </summary>
        public FieldParam OperatorID { get { return FOperatorID; } }

        /// <summary>
        /// 运营商代码。
        /// </summary>
        public FieldParam Code { get { return FCode; } }

        /// <summary>
        /// 运营商名称。
        /// </summary>
        public FieldParam Name { get { return FName; } }

        /// <summary>
        /// 统计项ID。
        /// </summary>
        public FieldParam YearStatID { get { return FYearStatID; } }

        /// <summary>
        /// 统计项。
        /// </summary>
        public FieldParam YearStatName { get { return FYearStatName; } }

        /// <summary>
        /// 年度。
        /// </summary>
        public FieldParam Year { get { return FYear; } }

        protected override void DoCreate()
        {
            base.DoCreate();

            // The two integer key fields take only a name and type, while the text fields also get
            // a caption and a number. Insert passes the operator ID before the statistics ID, the
            // same order these two integer fields are added.
            FOperatorID = FieldParams.Add("F_OperatorID", typeof(Int32));
            FCode = FieldParams.Add("F_OperatorCode", typeof(String), 0, "代码", 5);
            FName = FieldParams.Add("F_OperatorName", typeof(String), 0, "姓名", 8);
            FYearStatID = FieldParams.Add("F_YearStatID", typeof(Int32));
            FYearStatName = FieldParams.Add("F_YearStatName", typeof(String), 0, "统计项", 40);
            FYear = FieldParams.Add("F_Year", typeof(String), 0, "年度", 40);

            // The query builders use this name for the FROM clauses through this.TableName.
            TableProps.TableName = "T_OperatorYearStat";
            TableProps.DisplayName = "统计年度权限";

            // The grant code comes from GameYearStatIntf, which ties permission on this table to
            // that module's codes.
            TableProps.GrantCode = GameYearStatIntf.GrantCode.OperatorYearStat;
            TableProps.InsertEvent = "OperatorYearStat_Insert";
            TableProps.DeleteEvent = "OperatorYearStat_Delete";
        }

        /// <summary>
        /// Joins the table in the WHERE clause, so this is an inner join. A link row appears only
        /// if its operator, its statistics item and that item's year row all exist. The item name
        /// is aliased to F_YearStatName so the result column matches this table's field name. Rows
        /// are sorted by operator code, then year, then item name.
        /// </summary>
        public String GetCommandText()
        {
            return " select  a." + this.ID.FieldName +
                   "\n       , a." + this.OperatorID.FieldName +
                   "\n       , a." + this.YearStatID.FieldName +
                   "\n       , b." + SecurityIntf.Operator.Code.FieldName +
                   "\n       , b." + SecurityIntf.Operator.Name.FieldName +
                   "\n       , c." + GameYearStatIntf.YearStat.Name.FieldName +
                   " as " + this.YearStatName.FieldName +
                   "\n       , d." + GameManage.Database.GameManageIntf.Year.Year.FieldName +
                   "\n from " + this.TableName + " a " +
                   "\n    , " + SecurityIntf.Operator.TableName +
                   " b " +
                   "\n    , " + GameYearStatIntf.YearStat.TableName +
                   " c " +
                   "\n    , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Year.TableName +
                   " d " +
                   "\n where a." + this.OperatorID.FieldName +
                   " = b." + SecurityIntf.Operator.ID.FieldName +
                   "\n   and a." + this.YearStatID.FieldName +
                   " = c." + GameYearStatIntf.YearStat.ID.FieldName +
                   "\n   and c." + GameYearStatIntf.YearStat.YearID.FieldName +
                   " = d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Year.ID.FieldName +
                   "\n order by b." + SecurityIntf.Operator.Code.FieldName +
                   "\n        , d." + GameManage.Database.GameManageIntf.Year.Year.FieldName +
                   "\n        , c." + GameYearStatIntf.YearStat.Name.FieldName;
        }

        /// <summary>
        /// Same join for a single operator, without the operator columns. The integer is
        /// concatenated as digits, so 7 yields "a.F_OperatorID = 7".
        /// </summary>
        public String GetCommandText(Int32 AOperatorID)
        {
            return " select  a." + this.ID.FieldName +
                   "\n       , a." + this.YearStatID.FieldName +
                   "\n       , b." + GameYearStatIntf.YearStat.Name.FieldName +
                   " as " + this.YearStatName.FieldName +
                   "\n       , c." + GameManage.Database.GameManageIntf.Year.Year.FieldName +
                   "\n from " + this.TableName + " a" +
                   "\n    , " + GameYearStatIntf.YearStat.TableName + " b" +
                   "\n    , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Year.TableName + " c" +
                   "\n where a." + this.YearStatID.FieldName +
                   " = b." + GameYearStatIntf.YearStat.ID.FieldName +
                   "\n   and a." + this.OperatorID.FieldName + " = " + AOperatorID +
                   "\n   and b." + GameYearStatIntf.YearStat.YearID.FieldName +
                   " = c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Year.ID.FieldName +
                   "\n order by c." + GameManage.Database.GameManageIntf.Year.Year.FieldName +
                   "\n        , b." + GameYearStatIntf.YearStat.Name.FieldName;
        }

        /// <summary>
        /// Wraps the full statistics item query from GameYearStatIntf as derived table a. It keeps
        /// only the items that have no link row for this operator, which gives the items still open
        /// to grant. The result is sorted by that query's year and order columns.
        /// </summary>
        public String GetCommandText_UnGrant(DataType pt, Int32 AOperatorID)
        {
            String vCommandText = GameYearStatIntf.YearStat.GetCommandText();

            return " select a.*  from ( " + vCommandText +
                " ) a  where not exists    (          select x." + this.ID.FieldName +
                "         from " + this.TableName +
                " x          where x." + this.YearStatID.FieldName +
                " = a." + GameYearStatIntf.YearStat.ID.FieldName +
                "           and x." + this.OperatorID.FieldName +
                " = " + AOperatorID +
                "   )  order by a." + GameYearStatIntf.YearStat.Year.FieldName +
                "        , a." + GameYearStatIntf.YearStat.Order.FieldName;
        }

        /// <summary>
        /// Returns the Int32 result of the base Insert.
        /// </summary>
        public Int32 Insert(WSConnection Connection, Int32 AOperatorID, Int32 AYearStatID)
        {
            return base.Insert(Connection, new object[] { AOperatorID, AYearStatID });
        }

    }
}
