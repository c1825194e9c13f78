/*
 * Describes the county medal table to the Synelix database layer and builds the SQL text used to
 * read it. DoCreate registers each column as a FieldParam and sets the table name, display name,
 * grant code and event names. Every property and query builder reads those FieldParams, so
 * DoCreate has to have run before any of them is used. The GetCommandText builders join medal rows
 * to the self-referencing district table, while the ByStat builders start from the district table
 * and sum medals per county. The Insert and Update overloads pack their arguments into object
 * arrays, and the GetGameIDByID overloads fetch one row's game ID through three kinds of
 * connection.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.Medal.Database
{
    public class CountyGameIntf : TableIntf, ICountyGame
    {
        /// <summary>
        /// Holds the handle returned by FieldParams.Add in DoCreate. This and the other F-prefixed
        /// fields stay null until DoCreate runs, so reading a property's FieldName before then
        /// throws NullReferenceException.
        /// </summary>
        private FieldParam FGameID;
        public FieldParam GameID
        {
            get
            {
                return FGameID;
            }
        }

        private FieldParam FOrder;
        public FieldParam Order
        {
            get
            {
                return FOrder;
            }
        }

        private FieldParam FCountyID;
        public FieldParam CountyID
        {
            get
            {
                return FCountyID;
            }
        }

        private FieldParam FCountyName;
        /// <summary>
        /// Registered as a column, yet the list queries fill this alias from the district short
        /// name, and neither Insert nor Update puts a value for it in their arrays.
        /// </summary>
        public FieldParam CountyName
        {
            get
            {
                return FCountyName;
            }
        }

        private FieldParam FGold;
        public FieldParam Gold
        {
            get
            {
                return FGold;
            }
        }

        private FieldParam FSilver;
        public FieldParam Silver
        {
            get
            {
                return FSilver;
            }
        }

        private FieldParam FBronze;
        public FieldParam Bronze
        {
            get
            {
                return FBronze;
            }
        }

        private FieldParam FScore;
        public FieldParam Score
        {
            get
            {
                return FScore;
            }
        }
        
        private FieldParam FDescription;
        public FieldParam Description
        {
            get
            {
                return FDescription;
            }
        }

        /// <summary>
        /// Calls the base first, then registers nine columns in a fixed order. The Insert and
        /// Update arrays below list their values in this same order with CountyName left out.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();

            FGameID = FieldParams.Add("F_GameID", typeof(int));
            FOrder = FieldParams.Add("F_Order", typeof(int), 3, "次序", 3);
            FCountyID = FieldParams.Add("F_CountyID", typeof(int));
            FCountyName = FieldParams.Add("F_CountyName", typeof(string), 0, "代表团", 20);
            FGold = FieldParams.Add("F_Gold", typeof(float), 0, "金牌", 4, "0.00");
            FSilver = FieldParams.Add("F_Silver", typeof(float), 0, "银牌", 4, "0.00");
            FBronze = FieldParams.Add("F_Bronze", typeof(float), 0, "铜牌", 4, "0.00");
            FScore = FieldParams.Add("F_Score", typeof(float), 0, "积分", 4, "0.00");
            FDescription = FieldParams.Add("F_Description", typeof(string), 100, "备注", 100);

            // GetGameIDByID builds its error message from DisplayName, so changing that string
            // also changes the message callers see.
            TableProps.TableName = "T_CountyGame";
            TableProps.DisplayName = "区县奖惩牌分";
            TableProps.GrantCode = GameMedalIntf.GrantCode.CountyGame;
            TableProps.InsertEvent = "CountyGame_Insert";
            TableProps.UpdateEvent = "CountyGame_Update";
            TableProps.DeleteEvent = "CountyGame_Delete";
        }
        
        /// <summary>
        /// Lists medal rows by walking the district hierarchy through ParentID: b is the row's
        /// county, c its parent and d the grandparent. All joins are inner, so a row is returned
        /// only when b has county level and d carries the Local flag. Rows whose county ID matches
        /// no such chain are dropped without notice. The county name is taken from b's short name,
        /// not from the stored column.
        /// </summary>
        public string GetCommandText()
        {
            // The level and flag enums are cast to int before ToString, so the SQL compares
            // against their numeric values and not their names. No parameters are used, and every
            // value is written into the text.
            return
                " select  a." + ID.FieldName + "\n" +
                "       , a." + Order.FieldName + "\n" +
                "       , a." + CountyID.FieldName + "\n" +
                "       , b." + SecurityIntf.District.ShortName.FieldName + " as " + CountyName.FieldName + "\n" +
                "       , a." + Gold.FieldName + "\n" +
                "       , a." + Silver.FieldName + "\n" +
                "       , a." + Bronze.FieldName + "\n" +
                "       , a." + Score.FieldName + "\n" +
                "       , a." + Description.FieldName + "\n" +
                " from     " + TableName + " a \n" +
                "        , " + SecurityIntf.District.TableName + " b \n" +
                "        , " + SecurityIntf.District.TableName + " c \n" +
                "        , " + SecurityIntf.District.TableName + " d \n" +
                " where a." + CountyID.FieldName + " = b." + SecurityIntf.District.ID.FieldName + "\n" +
                "   and b." + SecurityIntf.District.ParentID.FieldName + " = c." + SecurityIntf.District.ID.FieldName + "\n" +
                "   and b." + SecurityIntf.District.Level.FieldName + " = " + ((int)DistrictLevel.DataType.County).ToString() + "\n" +
                "   and c." + SecurityIntf.District.ParentID.FieldName + " = d." + SecurityIntf.District.ID.FieldName + "\n" +
                "   and d." + SecurityIntf.District.Flag.FieldName + " = " + ((int)DistrictFlag.DataType.Local).ToString() + "\n" +
                " order by a." + Order.FieldName + "";
        }

        /// <summary>
        /// This is the parameterless query plus one extra filter on game ID, placed before the
        /// order by. AGameID is concatenated as a decimal literal; for example, 12 appends a
        /// condition comparing a's GameID column with 12.
        /// </summary>
        public string GetCommandText(int AGameID)
        {
            return
                " select  a." + ID.FieldName + "\n" +
                "       , a." + Order.FieldName + "\n" +
                "       , a." + CountyID.FieldName + "\n" +
                "       , b." + SecurityIntf.District.ShortName.FieldName + " as " + CountyName.FieldName + "\n" +
                "       , a." + Gold.FieldName + "\n" +
                "       , a." + Silver.FieldName + "\n" +
                "       , a." + Bronze.FieldName + "\n" +
                "       , a." + Score.FieldName + "\n" +
                "       , a." + Description.FieldName + "\n" +
                " from     " + TableName + " a \n" +
                "        , " + SecurityIntf.District.TableName + " b \n" +
                "        , " + SecurityIntf.District.TableName + " c \n" +
                "        , " + SecurityIntf.District.TableName + " d \n" +
                " where a." + CountyID.FieldName + " = b." + SecurityIntf.District.ID.FieldName + "\n" +
                "   and b." + SecurityIntf.District.ParentID.FieldName + " = c." + SecurityIntf.District.ID.FieldName + "\n" +
                "   and b." + SecurityIntf.District.Level.FieldName + " = " + ((int)DistrictLevel.DataType.County).ToString() + "\n" +
                "   and c." + SecurityIntf.District.ParentID.FieldName + " = d." + SecurityIntf.District.ID.FieldName + "\n" +
                "   and d." + SecurityIntf.District.Flag.FieldName + " = " + ((int)DistrictFlag.DataType.Local).ToString() + "\n" +
                "   and a." + GameID.FieldName + " = " + AGameID + "\n" +
                " order by a." + Order.FieldName + "";
        }

        /// <summary>
        /// Starts from the district table, so it yields one row per county-level district whose
        /// grandparent carries the Local flag, even where that county has no medal rows. Each total
        /// is its own correlated subquery summing the medal table for the county's ID, and under
        /// standard SQL a county with no rows gets NULL rather than 0. The alias letters shift by
        /// one compared with GetCommandText: here a is the county, b its parent and c the
        /// grandparent. Rows are ordered by district Code, and Order and Description are not
        /// returned.
        /// </summary>
        public string GetCommandText_ByStat()
        {
            return
                " select a." + SecurityIntf.District.ID.FieldName + " as " + CountyID.FieldName + "\n" +
                "       , (select sum(x." + Gold.FieldName + ") \n" +
                "          from " + TableName + " x \n" +
                "          where x." + CountyID.FieldName + " =  a." + SecurityIntf.District.ID.FieldName + "\n" +
                "          ) as " + Gold.FieldName + "\n" +
                "       , (select sum(x." + Silver.FieldName + ") \n" +
                "          from " + TableName + " x \n" +
                "          where x." + CountyID.FieldName + " =  a." + SecurityIntf.District.ID.FieldName + "\n" +
                "          ) as " + Silver.FieldName + "\n" +
                "       , (select sum(x." + Bronze.FieldName + ") \n" +
                "          from " + TableName + " x \n" +
                "          where x." + CountyID.FieldName + " =  a." + SecurityIntf.District.ID.FieldName + "\n" +
                "          ) as " + Bronze.FieldName + "\n" +
                "       , (select sum(x." + Score.FieldName + ") \n" +
                "          from " + TableName + " x \n" +
                "          where x." + CountyID.FieldName + " =  a." + SecurityIntf.District.ID.FieldName + "\n" +
                "          ) as " + Score.FieldName + "\n" +
                " from " + SecurityIntf.District.TableName + " a \n" +
                "        , " + SecurityIntf.District.TableName + " b \n" +
                "        , " + SecurityIntf.District.TableName + " c \n" +
                " where a." + SecurityIntf.District.ParentID.FieldName + " = b." + SecurityIntf.District.ID.FieldName + "\n" +
                "   and a." + SecurityIntf.District.Level.FieldName + " = " + ((int)DistrictLevel.DataType.County).ToString() + "\n" +
                "   and b." + SecurityIntf.District.ParentID.FieldName + " = c." + SecurityIntf.District.ID.FieldName + "\n" +
                "   and c." + SecurityIntf.District.Flag.FieldName + " = " + ((int)DistrictFlag.DataType.Local).ToString() + "\n" +
                " order by a." + SecurityIntf.District.Code.FieldName + "";
        }

        /// <summary>
        /// Same shape as the parameterless ByStat, but each of the four subqueries also filters on
        /// AGameID. Every qualifying county still appears, and its totals cover only that game, so
        /// a county whose medals all belong to other games gets NULL totals here. A change to the
        /// filter has to be made in all four subqueries, or the totals will cover different sets of
        /// rows.
        /// </summary>
        public string GetCommandText_ByStat(int AGameID)
        {
            return
                " select a." + SecurityIntf.District.ID.FieldName + " as " + CountyID.FieldName + "\n" +
                "       , (select sum(x." + Gold.FieldName + ") \n" +
                "          from " + TableName + " x \n" +
                "          where x." + CountyID.FieldName + " =  a." + SecurityIntf.District.ID.FieldName + "\n" +
                "            and x." + GameID.FieldName + " = " + AGameID + "\n" +
                "          ) as " + Gold.FieldName + "\n" +
                "       , (select sum(x." + Silver.FieldName + ") \n" +
                "          from " + TableName + " x \n" +
                "          where x." + CountyID.FieldName + " =  a." + SecurityIntf.District.ID.FieldName + "\n" +
                "            and x." + GameID.FieldName + " = " + AGameID + "\n" +
                "          ) as " + Silver.FieldName + "\n" +
                "       , (select sum(x." + Bronze.FieldName + ") \n" +
                "          from " + TableName + " x \n" +
                "          where x." + CountyID.FieldName + " =  a." + SecurityIntf.District.ID.FieldName + "\n" +
                "            and x." + GameID.FieldName + " = " + AGameID + "\n" +
                "          ) as " + Bronze.FieldName + "\n" +
                "       , (select sum(x." + Score.FieldName + ") \n" +
                "          from " + TableName + " x \n" +
                "          where x." + CountyID.FieldName + " =  a." + SecurityIntf.District.ID.FieldName + "\n" +
                "            and x." + GameID.FieldName + " = " + AGameID + "\n" +
                "          ) as " + Score.FieldName + "\n" +
                " from " + SecurityIntf.District.TableName + " a \n" +
                "        , " + SecurityIntf.District.TableName + " b \n" +
                "        , " + SecurityIntf.District.TableName + " c \n" +
                " where a." + SecurityIntf.District.ParentID.FieldName + " = b." + SecurityIntf.District.ID.FieldName + "\n" +
                "   and a." + SecurityIntf.District.Level.FieldName + " = " + ((int)DistrictLevel.DataType.County).ToString() + "\n" +
                "   and b." + SecurityIntf.District.ParentID.FieldName + " = c." + SecurityIntf.District.ID.FieldName + "\n" +
                "   and c." + SecurityIntf.District.Flag.FieldName + " = " + ((int)DistrictFlag.DataType.Local).ToString() + "\n" +
                " order by a." + SecurityIntf.District.Code.FieldName + "";
        }

        /// <summary>
        /// Reads one row by its ID column from the medal table alone. There is no district join, so
        /// CountyName is not returned, and GameID is not selected either. Column names are left
        /// unqualified despite the alias a, which SQL accepts with a single table in the from
        /// clause. AID is written in as an integer literal, and an ID with no row yields an empty
        /// result, not an exception.
        /// </summary>
        public string GetCommandText_ByID(int AID)
        {
            return
                " select  " + ID.FieldName + "\n" +
                "       , " + Order.FieldName + "\n" +
                "       , " + CountyID.FieldName + "\n" +
                "       , " + Gold.FieldName + "\n" +
                "       , " + Silver.FieldName + "\n" +
                "       , " + Bronze.FieldName + "\n" +
                "       , " + Score.FieldName + "\n" +
                "       , " + Description.FieldName + "\n" +
                " from      " + TableName + " a \n" +
                " where " + ID.FieldName + " = " + AID + "";
        }

        /// <summary>
        /// The array carries seven values in registration order, without GameID and CountyName. The
        /// int from the Insert(Connection, object[]) call is returned unchanged.
        /// </summary>
        public int Insert(WSConnection Connection, int AOrder, int ACountyID, float AGold, float ASilver, float ABronze, float AScore, String ADescription)
        {
            return Insert(Connection, new Object[] { AOrder, ACountyID, AGold, ASilver, ABronze, AScore, ADescription });
        }

        /// <summary>
        /// Eight values: GameID first, then the same seven as the shorter overload.
        /// </summary>
        public int Insert(WSConnection Connection, int AGameID, int AOrder, int ACountyID, float AGold, float ASilver, float ABronze, float AScore, String ADescription)
        {
            return Insert(Connection, new Object[] { AGameID, AOrder, ACountyID, AGold, ASilver, ABronze, AScore, ADescription });
        }

        /// <summary>
        /// KeyValue heads the array, followed by the same seven values as the shorter Insert.
        /// GameID is not in the array, so this method never passes a game ID.
        /// </summary>
        public void Update(WSConnection Connection, object KeyValue, int AOrder, int ACountyID, float AGold, float ASilver, float ABronze, float AScore, String ADescription)
        {
            Update(Connection, new Object[] { KeyValue, AOrder, ACountyID, AGold, ASilver, ABronze, AScore, ADescription });
        }
        
        /// <summary>
        /// All three overloads share this body and differ only in connection type and lookup call:
        /// the GameID value is fetched from the row whose ID equals AID. A null result throws a
        /// plain Exception whose message is built from TableProps.DisplayName. Otherwise the value
        /// goes through its string form, so a boxed 7 becomes "7" and then 7, while text that isn't
        /// a whole number, such as "7.5", makes Convert.ToInt32 throw FormatException.
        /// </summary>
        public int GetGameIDByID(WDOleDbConnection Connection, int AID)
        {
            object LValue = Connection.GetFieldValue(TableName, GameID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(LValue, null))
            {
                throw new Exception(string.Format("未找到指定的{0}!", TableProps.DisplayName));
            }
            return Convert.ToInt32(LValue.ToString());
        }

        /// <summary>
        /// Same lookup through a WSConnection, so any change to the null check or conversion has to
        /// be repeated in all three overloads.
        /// </summary>
        public int GetGameIDByID(WSConnection Connection, int AID)
        {
            object LValue = Connection.GetFieldValue(TableName, GameID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(LValue, null))
            {
                throw new Exception(string.Format("未找到指定的{0}!", TableProps.DisplayName));
            }
            return Convert.ToInt32(LValue.ToString());
        }

        /// <summary>
        /// A plain OleDbConnection has no lookup method of its own here, so the static
        /// DatabaseUtils.GetFieldValue takes the connection as its first argument.
        /// </summary>
        public int GetGameIDByID(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            object LValue = DatabaseUtils.GetFieldValue(Connection, TableName, GameID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(LValue, null))
            {
                throw new Exception(string.Format("未找到指定的{0}!", TableProps.DisplayName));
            }
            return Convert.ToInt32(LValue.ToString());
        }
    }
}
