/*
 * Describes the registration-year table for the database layer and builds SQL select text over it.
 * DoCreate registers five field descriptors in the base FieldParams collection and sets the table
 * and display names. The read-only properties expose those descriptors. Every GetCommandText
 * variant reads their FieldName values to assemble a query ordered by the year column. Variants
 * that take a DataType add one extra state column, and the others filter by current state, by year
 * or by ID.
 */
using System;
using Synelix.Database;
using static Synelix.Database.Provider;
using Game.Foundation.Database;

namespace Province.CYSAVEX.Registration.Database
{
    public class ARSYearIntf: TableIntf
    {
        /// <summary>
        /// These backing fields stay null until DoCreate runs, and every query builder reads their
        /// FieldName, so calling one before DoCreate throws a NullReferenceException.
        /// </summary>
        private FieldParam FYear;
        public FieldParam Year
        {
            get { return FYear; }
        }
        private FieldParam FBegin;
        public FieldParam Begin
        {
            get { return FBegin; }
        }

        private FieldParam FEnd;
        public FieldParam End
        {
            get { return FEnd; }
        }

        private FieldParam FState;
        public FieldParam State
        {
            get { return FState; }
        }

        private FieldParam FStateName;
        public FieldParam StateName
        {
            get { return FStateName; }
        }


        protected override void DoCreate()
        {
            // Calling the base first lets the base class finish its own setup before this override
            // adds fields and sets table properties.
            base.DoCreate();

            // Each descriptor that Add returns is kept in its backing field so the properties and
            // query builders can read its FieldName later.
            FYear = base.FieldParams.Add("F_Year", typeof(int), 0, "年度", 4);
            FBegin = base.FieldParams.Add("F_Begin", typeof(DateTime), 0, "协议开始日期", 10);
            FEnd = base.FieldParams.Add("F_End", typeof(DateTime), 0, "协议截止日期", 10);
            // F_State holds the integer that GetCommandText_ByGetCurrent compares with
            // SwitchState.DataType.Valid, and F_StateName is its partner name in
            // GetEnumCommandText.
            FState = base.FieldParams.Add("F_State", typeof(int), 0, "状态值", 0);
            FStateName = base.FieldParams.Add("F_StateName", typeof(string), 0, "状态", 2);

            base.TableProps.TableName = "T_Year";
            base.TableProps.DisplayName = "注册年度";

        }

        /// <summary>
        /// Selects every row. The sixth column is whatever expression
        /// SwitchState.GetEnumCommandText returns for pt from the State and StateName field names,
        /// so that part of the text can differ for each pt.
        /// </summary>
        public string GetCommandText(DataType pt)
        {
            string FCommandText = " select " + base.ID.FieldName +
                                 "      , " + Year.FieldName +
                                 "      , " + Begin.FieldName +
                                 "\n      , " + End.FieldName +
                                 "\n      , " + State.FieldName + 
                                 "      , " + SwitchState.GetEnumCommandText(pt, State.FieldName, StateName.FieldName) +
                                 " from " + TableName +
                                 " order by " + Year.FieldName + "";

            return FCommandText;
        }

        /// <summary>
        /// Same query as the DataType overload without the state column, so it needs no DataType
        /// and returns five columns.
        /// </summary>
        public string GetCommandText()
        {
            string FCommandText = " select " + base.ID.FieldName +
                                 "      , " + Year.FieldName +
                                 "      , " + Begin.FieldName +
                                 "\n      , " + End.FieldName +
                                 "\n      , " + State.FieldName +
                                 " from " + TableName +
                                 " order by " + Year.FieldName + "";

            return FCommandText;
        }

        /// <summary>
        /// Keeps only rows whose state equals the integer value of SwitchState.DataType.Valid,
        /// which is written into the text as a literal rather than passed as a parameter.
        /// </summary>
        public string GetCommandText_ByGetCurrent(DataType pt)
        {
            string FCommandText = " select " + base.ID.FieldName +
                                 "\n      , " + Year.FieldName +
                                 "\n      , " + Begin.FieldName +
                                 "\n      , " + End.FieldName +
                                 "\n      , " + State.FieldName +
                                 "\n      , " + SwitchState.GetEnumCommandText(pt, State.FieldName, StateName.FieldName) +
                                 "\n from " + TableName +
                                 "\n where " + State.FieldName + " = " + (int)SwitchState.DataType.Valid +
                                 "\n order by " + Year.FieldName + "";

            return FCommandText;
        }

       /// <summary>
       /// Five-column form of the current-state query, with the same Valid filter and ordering by
       /// year.
       /// </summary>
       public string GetCommandText_ByGetCurrent()
        {
            string FCommandText = " select " + base.ID.FieldName +
                                 "\n      , " + Year.FieldName +
                                 "\n      , " + Begin.FieldName +
                                 "\n      , " + End.FieldName +
                                 "\n      , " + State.FieldName +
                                 "\n from " + TableName +
                                 "\n where " + State.FieldName + " = " + (int)SwitchState.DataType.Valid +
                                 "\n order by " + Year.FieldName + "";

            return FCommandText;
        }

        /// <summary>
        /// AYear is an int, so concatenation writes it as plain decimal digits. The order by clause
        /// stays even though every matching row has that same year.
        /// </summary>
        public string GetCommandText_ByYear(DataType pt, int AYear)
        {
            string FCommandText = " select " + base.ID.FieldName +
                                 "\n      , " + Year.FieldName +
                                 "\n      , " + Begin.FieldName +
                                 "\n      , " + End.FieldName +
                                 "\n      , " + State.FieldName +
                                 "\n      , " + SwitchState.GetEnumCommandText(pt, State.FieldName, StateName.FieldName) +
                                 "\n from " + TableName +
                                 "\n where " + Year.FieldName + " = " + AYear +
                                 "\n order by " + Year.FieldName + "";

            return FCommandText;
        }

        /// <summary>
        /// Five-column form of the year lookup without the state column, so no DataType is needed.
        /// </summary>
        public string GetCommandText_ByYear(int AYear)
        {
            string FCommandText = " select " + base.ID.FieldName +
                                 "\n      , " + Year.FieldName +
                                 "\n      , " + Begin.FieldName +
                                 "\n      , " + End.FieldName +
                                 "\n      , " + State.FieldName +
                                 "\n from " + TableName +
                                 "\n where " + Year.FieldName + " = " + AYear +
                                 "\n order by " + Year.FieldName + "";

            return FCommandText;
        }

        /// <summary>
        /// Filters on the base ID field. For AID = 7 the where clause reads the ID field name
        /// followed by " = 7", and the year ordering is kept.
        /// </summary>
        public string GetCommandText_ByID(int AID)
        {
            string FCommandText = " select " + base.ID.FieldName +
                                 "\n      , " + Year.FieldName +
                                 "\n      , " + Begin.FieldName +
                                 "\n      , " + End.FieldName +
                                 "\n      , " + State.FieldName +
                                 "\n from " + TableName +
                                 "\n where " + base.ID.FieldName +" = " + AID +
                                 "\n order by " + Year.FieldName + "";

            return FCommandText;
        }
    }
}
