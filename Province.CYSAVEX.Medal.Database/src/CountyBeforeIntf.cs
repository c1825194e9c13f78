/*
 * Describes the county pre-competition medal table (区县赛前牌分) for the shared table base class and
 * builds the SQL text used to read it. DoCreate registers the nine columns and copies table name,
 * grant code and insert/update/delete event names from GameMedalIntf into TableProps, so the
 * queries below rely on it having run. Listing queries join each row to the district table three
 * times and keep only county-level districts whose grandparent has the local flag; statistic
 * queries start from those districts and sum medal columns per county. Insert and Update forward
 * values to the base, and GetGameIDByID reads one row's game ID.
 */
namespace Province.CYSAVEX.Medal.Database
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using Synelix.Database;
		
    using GameEntryIntf = Province.CYSAVEX.GameEntry.Database.GameEntryIntf;

    /// <summary>
    /// 区县赛前牌分接口
    /// </summary>
    public class CountyBeforeIntf : TableIntf,ICountyBefore
    {
        /// <summary>
        /// 赛事ID
        /// </summary>
        FieldParam FGameID;

        /// <summary>
        /// 次序
        /// </summary>
        FieldParam FOrder;

        /// <summary>
        /// 区县ID
        /// </summary>
        FieldParam FCountyID;

        /// <summary>
        /// 区县名称
        /// </summary>
        FieldParam FCountyName;

        /// <summary>
        /// 金牌
        /// </summary>
        FieldParam FGold;

        /// <summary>
        /// 银牌
        /// </summary>
        FieldParam FSilver;

        /// <summary>
        /// 铜牌
        /// </summary>
        FieldParam FBronze;

        /// <summary>
        /// 积分
        /// </summary>
        FieldParam FScore;

        /// <summary>
        /// 备注
        /// </summary>
        FieldParam FDescription;

        /// <summary>
        /// 赛事ID
        /// </summary>
        public FieldParam GameID
        {
            get { return FGameID; }
        }

        /// <summary>
        /// 次序
        /// </summary>
        public FieldParam Order
        {
            get { return FOrder; }
        }

        /// <summary>
        /// 区县ID
        /// </summary>
        public FieldParam CountyID
        {
            get { return FCountyID; }
        }

        /// <summary>
        /// 区县名称
        /// </summary>
        public FieldParam CountyName
        {
            get { return FCountyName; }
        }

        /// <summary>
        /// 金牌
        /// </summary>
        public FieldParam Gold
        {
            get { return FGold; }
        }

        /// <summary>
        /// 银牌
        /// </summary>
        public FieldParam Silver
        {
            get { return FSilver; }
        }

        /// <summary>
        /// 铜牌
        /// </summary>
        public FieldParam Bronze
        {
            get { return FBronze; }
        }

        /// <summary>
        /// 积分
        /// </summary>
        public FieldParam Score
        {
            get { return FScore; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public FieldParam Description
        {
            get { return FDescription; }
        }

        protected override void DoCreate()
        {
 	        // The base setup runs before any column is added here; ID, used by the listing and
 	        // by-ID queries, is not added in this method and is inherited from the base.
 	        base.DoCreate();

            // GameID and CountyID get only a name and type, while the other columns also receive a
            // caption and further arguments, plus a "0.00" format string for the four float
            // columns.
            FGameID = FieldParams.Add("F_GameID",typeof(int));
            FOrder = FieldParams.Add("F_Order", typeof(int), 3, "次序", 3);
            FCountyID = FieldParams.Add("F_CountyID", typeof(int));
            // F_CountyName is a stored column, yet both GetCommandText overloads do not read it:
            // they return the district's ShortName under this column's name, so the listed name
            // follows the district table.
            FCountyName = FieldParams.Add("F_CountyName", typeof(string), 0, "代表团", 20);
            // Gold, Silver, Bronze and Score are registered as float, matching the float
            // parameters of Insert and Update.
            FGold = FieldParams.Add("F_Gold", typeof(float), 0, "金牌", 4, "0.00");
            FSilver = FieldParams.Add("F_Silver", typeof(float), 0, "银牌", 4, "0.00");
            FBronze = FieldParams.Add("F_Bronze", typeof(float), 0, "铜牌", 4, "0.00");
            FScore = FieldParams.Add("F_Score", typeof(float), 0, "积分", 4, "0.00");
            FDescription = FieldParams.Add("F_Description", typeof(string), 100, "备注", 100);

            // DisplayName is what GetGameIDByID puts into its not-found message, giving
            // 未找到指定的区县赛前牌分!.
            TableProps.TableName = "T_CountyBefore";
            TableProps.DisplayName = "区县赛前牌分";
            // GrantCode.CountyBefore is a settable static string with no initial value, so it is
            // null unless assigned before this runs; the value is copied here, and a later
            // assignment does not reach this instance's TableProps.
            TableProps.GrantCode = GameMedalIntf.GrantCode.CountyBefore;
            TableProps.InsertEvent = GameMedalIntf.Events.CountyBefore_Insert;
            TableProps.UpdateEvent = GameMedalIntf.Events.CountyBefore_Update;
            TableProps.DeleteEvent = GameMedalIntf.Events.CountyBefore_Delete;
        }

        /// <summary>
        /// Lists rows from all games. Alias a is this table, b the county's district row, c its
        /// parent, d its grandparent; the inner joins drop any row whose CountyID has no district,
        /// whose district is not at county level, or whose grandparent lacks the local flag. Sorted
        /// by Order.
        /// </summary>
        public string GetCommandText()
        {
            return
            " select  a." + ID.FieldName + @"
       , a." + Order.FieldName + @"
       , a." + CountyID.FieldName + @"
       , b." + SecurityIntf.District.ShortName.FieldName + @" as " + CountyName.FieldName + @"
       , a." + Gold.FieldName + @"
       , a." + Silver.FieldName + @"
       , a." + Bronze.FieldName + @"
       , a." + Score.FieldName + @"
       , a." + Description.FieldName + @"
 from     " + TableName + @" a 
        , " + SecurityIntf.District.TableName + @" b 
        , " + SecurityIntf.District.TableName + @" c 
        , " + SecurityIntf.District.TableName + @" d 
 where a." + CountyID.FieldName + @" = b." + SecurityIntf.District.ID.FieldName + @"
   and b." + SecurityIntf.District.ParentID.FieldName + @" = c." + SecurityIntf.District.ID.FieldName + @"
   and b." + SecurityIntf.District.Level.FieldName + @" = " + ((int)DistrictLevel.DataType.County).ToString() + @"
   and c." + SecurityIntf.District.ParentID.FieldName + @" = d." + SecurityIntf.District.ID.FieldName + @"
   and d." + SecurityIntf.District.Flag.FieldName + @" = " + ((int)DistrictFlag.DataType.Local).ToString() + @"
 order by a." + Order.FieldName;
        }

        /// <summary>
        /// Same query as the parameterless overload plus a game filter; the int is written into the
        /// SQL text as a literal, so AGameID 5 appends a condition comparing a's game ID column
        /// with 5.
        /// </summary>
        public string GetCommandText(int AGameID)
        {
            return
            " select  a." + ID.FieldName + @"
       , a." + Order.FieldName + @"
       , a." + CountyID.FieldName + @"
       , b." + SecurityIntf.District.ShortName.FieldName + @" as " + CountyName.FieldName + @"
       , a." + Gold.FieldName + @"
       , a." + Silver.FieldName + @"
       , a." + Bronze.FieldName + @"
       , a." + Score.FieldName + @"
       , a." + Description.FieldName + @"
 from     " + TableName + @" a 
        , " + SecurityIntf.District.TableName + @" b 
        , " + SecurityIntf.District.TableName + @" c 
        , " + SecurityIntf.District.TableName + @" d 
 where a." + CountyID.FieldName + @" = b." + SecurityIntf.District.ID.FieldName + @"
   and b." + SecurityIntf.District.ParentID.FieldName + @" = c." + SecurityIntf.District.ID.FieldName + @"
   and b." + SecurityIntf.District.Level.FieldName + @" = " + ((int)DistrictLevel.DataType.County).ToString() + @"
   and c." + SecurityIntf.District.ParentID.FieldName + @" = d." + SecurityIntf.District.ID.FieldName + @"
   and d." + SecurityIntf.District.Flag.FieldName + @" = " + ((int)DistrictFlag.DataType.Local).ToString() + @"
   and a." + GameID.FieldName + " = " + AGameID.ToString() + @"
 order by a." + Order.FieldName;
        }

        /// <summary>
        /// Rows come from the district table, one per county under a local-flagged grandparent, so
        /// a county with no stored rows still appears; SQL SUM over no rows yields NULL, so its
        /// four totals are NULL rather than 0. Without a game filter the sums span all games: rows
        /// with Gold 1 and 2 for one county give Gold 3. Sorted by district Code.
        /// </summary>
        public string GetCommandText_ByStat()
        {
            return
@" select a." + SecurityIntf.District.ID.FieldName + @" as " + CountyID.FieldName + @"
       , (select sum(x." + Gold.FieldName + @") 
          from " + TableName + @" x 
          where x." + CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
          ) as " + Gold.FieldName + @"
       , (select sum(x." + Silver.FieldName + @") 
          from " + TableName + @" x 
          where x." + CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
          ) as " + Silver.FieldName + @"
       , (select sum(x." + Bronze.FieldName + @") 
          from " + TableName + @" x 
          where x." + CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
          ) as " + Bronze.FieldName + @"
       , (select sum(x." + Score.FieldName + @") 
          from " + TableName + @" x 
          where x." + CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
          ) as " + Score.FieldName + @"
 from " + SecurityIntf.District.TableName + @" a 
        , " + SecurityIntf.District.TableName + @" b 
        , " + SecurityIntf.District.TableName + @" c 
 where a." + SecurityIntf.District.ParentID.FieldName + @" = b." + SecurityIntf.District.ID.FieldName + @"
   and a." + SecurityIntf.District.Level.FieldName + @" = " + ((int)DistrictLevel.DataType.County).ToString() + @"
   and b." + SecurityIntf.District.ParentID.FieldName + @" = c." + SecurityIntf.District.ID.FieldName + @"
   and c." + SecurityIntf.District.Flag.FieldName + @" = " + ((int)DistrictFlag.DataType.Local).ToString() + @"
 order by a." + SecurityIntf.District.Code.FieldName;
        }

        /// <summary>
        /// Each of the four subqueries also filters on AGameID, so only that game's rows are
        /// summed, and counties without rows for that game still appear with NULL totals.
        /// </summary>
        public string GetCommandText_ByStat(int AGameID)
        {
            return
@" select a." + SecurityIntf.District.ID.FieldName + @" as " + CountyID.FieldName + @"
       , (select sum(x." + Gold.FieldName + @") 
          from " + TableName + @" x 
          where x." + CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and x." + GameID.FieldName + " = " + AGameID.ToString() + @"
          ) as " + Gold.FieldName + @"
       , (select sum(x." + Silver.FieldName + @") 
          from " + TableName + @" x 
          where x." + CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and x." + GameID.FieldName + " = " + AGameID.ToString() + @"
          ) as " + Silver.FieldName + @"
       , (select sum(x." + Bronze.FieldName + @") 
          from " + TableName + @" x 
          where x." + CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and x." + GameID.FieldName + " = " + AGameID.ToString() + @"
          ) as " + Bronze.FieldName + @"
       , (select sum(x." + Score.FieldName + @") 
          from " + TableName + @" x 
          where x." + CountyID.FieldName + @" =  a." + SecurityIntf.District.ID.FieldName + @"
            and x." + GameID.FieldName + " = " + AGameID.ToString() + @"
          ) as " + Score.FieldName + @"
 from " + SecurityIntf.District.TableName + @" a 
        , " + SecurityIntf.District.TableName + @" b 
        , " + SecurityIntf.District.TableName + @" c 
 where a." + SecurityIntf.District.ParentID.FieldName + @" = b." + SecurityIntf.District.ID.FieldName + @"
   and a." + SecurityIntf.District.Level.FieldName + @" = " + ((int)DistrictLevel.DataType.County).ToString() + @"
   and b." + SecurityIntf.District.ParentID.FieldName + @" = c." + SecurityIntf.District.ID.FieldName + @"
   and c." + SecurityIntf.District.Flag.FieldName + @" = " + ((int)DistrictFlag.DataType.Local).ToString() + @"
 order by a." + SecurityIntf.District.Code.FieldName;
        }

        /// <summary>
        /// Reads one row from this table by ID with no district join, so the result has no
        /// CountyName column and is returned whether or not the county passes the district filters;
        /// an unknown AID gives an empty result.
        /// </summary>
        public string GetCommandText_ByID(int AID)
        {
            return
            " select  " + ID.FieldName + @"
       , " + Order.FieldName + @"
       , " + CountyID.FieldName + @"
       , " + Gold.FieldName + @"
       , " + Silver.FieldName + @"
       , " + Bronze.FieldName + @"
       , " + Score.FieldName + @"
       , " + Description.FieldName + @"
 from      " + TableName + @" a 
 where " + ID.FieldName + " = " + AID.ToString();
        }

        /// <summary>
        /// Takes no game ID: the seven values follow DoCreate's column order from Order onward, and
        /// the int returned is whatever base.Insert returns.
        /// </summary>
        public int Insert(WSConnection Connection,int AOrder, int ACountyID,
            float AGold, float ASilver, float ABronze,
            float AScore, String ADescription)
        {
            return base.Insert(Connection,
                AOrder, ACountyID,
                AGold, ASilver, ABronze,
                AScore, ADescription);
        }

        /// <summary>
        /// AGameID is passed first, so the eight values match the order of the Add calls in
        /// DoCreate: GameID, Order, CountyID, Gold, Silver, Bronze, Score, Description.
        /// </summary>
        public int Insert(WSConnection Connection, int AGameID, int AOrder, int ACountyID,
            float AGold, float ASilver, float ABronze,
            float AScore, String ADescription)
        {
            return base.Insert(Connection,
                AGameID, AOrder, ACountyID,
                AGold, ASilver, ABronze,
                AScore, ADescription);
        }

        /// <summary>
        /// KeyValue selects the row to change; like the first Insert overload it takes no game ID,
        /// so GameID is not among the values passed.
        /// </summary>
        public void Update(WSConnection Connection,object KeyValue, int AOrder, int ACountyID,
            float AGold, float ASilver, float ABronze,
            float AScore, String ADescription)
        {
            base.Update(Connection,KeyValue, AOrder, ACountyID,
                AGold, ASilver, ABronze,
                AScore, ADescription);
        }

        /// <summary>
        /// Three overloads read the same value through different connection types: the first two
        /// call the connection's GetFieldValue, the third uses DatabaseUtils with a plain
        /// OleDbConnection. A null lookup raises an Exception naming the display name; otherwise
        /// the value's string form is parsed, so a stored 12 becomes "12" and then 12.
        /// </summary>
        public int GetGameIDByID(WDOleDbConnection Connection, int AID)
        {
            Object FieldValue = Connection.GetFieldValue(TableName, GameID.FieldName, ID.FieldName, AID);

            if (Object.ReferenceEquals(FieldValue, null))
            {
                throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
            }

            return Convert.ToInt32(FieldValue.ToString());
        }

        public int GetGameIDByID(WSConnection Connection, int AID)
        {
            Object FieldValue = Connection.GetFieldValue(TableName, GameID.FieldName, ID.FieldName, AID);

            if (Object.ReferenceEquals(FieldValue, null))
            {
                throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
            }

            return Convert.ToInt32(FieldValue.ToString());
        }

        public int GetGameIDByID(OleDbConnection Connection, int AID)
        {
            Object FieldValue = DatabaseUtils.GetFieldValue(Connection, TableName, GameID.FieldName, ID.FieldName, AID);

            if (Object.ReferenceEquals(FieldValue, null))
            {
                throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
            }

            return Convert.ToInt32(FieldValue.ToString());
        }
    }
}
