/*
 * Describes a table of per-delegation pre-event medal and score figures, builds SQL text to read
 * it, and passes inserts and updates through to the base table class. DoCreate fills the field
 * descriptors and table properties, and the SQL builders read column names from those descriptors,
 * so no builder can run before DoCreate without a null reference. Listing queries start from this
 * table and join the delegation table from GameManageIntf for a display name. The statistics
 * queries start from the delegation table and sum this table's figures per delegation. The
 * GetGameIDByID overloads turn a row id into a delegation id, then ask the delegation table for
 * its game.
 */
using System;
using System.Data;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameResult.Database;

namespace Province.CYSAVEX.Medal.Database {
    // 赛前排名
	#region DelegationBeforeIntf
    public class DelegationBeforeIntf : TableIntf, IDelegationBefore {
        /// <summary>
        /// Each descriptor below stays null until DoCreate assigns it, and the read-only properties
        /// after them just return these fields.
        /// </summary>
        private FieldParam FOrder;
        private FieldParam FDelegationID;
        private FieldParam FDelegationName;
        private FieldParam FGold;
        private FieldParam FSilver;
        private FieldParam FBronze;
        private FieldParam FScore;
        private FieldParam FDescription;
        public FieldParam Order {
            get { return FOrder; }
        }
        public FieldParam DelegationID {
            get { return FDelegationID; }
        }
        public FieldParam DelegationName {
            get { return FDelegationName; }
        }
        public FieldParam Gold {
            get { return FGold; }
        }
        public FieldParam Silver {
            get { return FSilver; }
        }
        public FieldParam Bronze {
            get { return FBronze; }
        }
        public FieldParam Score {
            get { return FScore; }
        }
        public FieldParam Description {
            get { return FDescription; }
        }

        /// <summary>
        /// The base DoCreate runs first, then the columns are added in the same order that Insert
        /// and Update pass their values: Order, DelegationID, Gold, Silver, Bronze, Score,
        /// Description.
        /// </summary>
        protected override void DoCreate() {
            base.DoCreate();
            FOrder = base.FieldParams.Add("F_Order", typeof(Int32), 3, "次序", 3);
            // Unlike the other columns, DelegationID is added with only its name and type.
            FDelegationID = base.FieldParams.Add("F_DelegationID", typeof(Int32));
            FDelegationName = base.FieldParams.Add("F_DelegationName", typeof(String), 0, "代表团", 20);
            // Gold, Silver, Bronze and Score are Single columns that all carry the "0.00" format
            // string, so they can hold fractional values.
            FGold = base.FieldParams.Add("F_Gold", typeof(Single), 0, "金牌", 4, "0.00");
            FSilver = base.FieldParams.Add("F_Silver", typeof(Single), 0, "银牌", 4, "0.00");
            FBronze = base.FieldParams.Add("F_Bronze", typeof(Single), 0, "铜牌", 4, "0.00");
            FScore = base.FieldParams.Add("F_Score", typeof(Single), 0, "积分", 4, "0.00");
            FDescription = base.FieldParams.Add("F_Description", typeof(String), 100, "备注", 100);
            // The table name feeds base.TableName, which every SQL builder below uses. The insert,
            // update and delete event names are set together with the grant code.
            base.TableProps.TableName = "T_DelegationBefore";
            base.TableProps.DisplayName = "代表团赛前牌分";
            base.TableProps.GrantCode = GameMedalIntf.GrantCode.DelegationBefore;
            base.TableProps.InsertEvent = "DelegationBefore_Insert";
            base.TableProps.UpdateEvent = "DelegationBefore_Update";
            base.TableProps.DeleteEvent = "DelegationBefore_Delete";
        }
        /// <summary>
        /// The comma join with the where clause is an inner join, so a row whose delegation id has
        /// no match in the delegation table is left out. DelegationName is not read from this
        /// table: it is the delegation's ShortName under the DelegationName alias. Rows come sorted
        /// by this table's Order column.
        /// </summary>
        public String GetCommandText() {
            String Result;
            #region 生成SQL

            Result = " select  a." + ID.FieldName +
                   "\n       , a." + Order.FieldName +
                   "\n       , a." + DelegationID.FieldName +
                   "\n       , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName +
                   "\n       , a." + Gold.FieldName +
                   "\n       , a." + Silver.FieldName +
                   "\n       , a." + Bronze.FieldName +
                   "\n       , a." + Score.FieldName +
                   "\n       , a." + Description.FieldName +
                   "\n from     " + base.TableName +
                   " a \n        , " + GameManageIntf.Delegation.TableName +
                   " b \n where a." + DelegationID.FieldName +
                   " = b." + GameManageIntf.Delegation.ID.FieldName +
                   "\n order by a." + Order.FieldName;

            #endregion 生成SQL
            return Result;
        }
        
        /// <summary>
        /// Same query as the overload above, with one added condition on the delegation's GameID.
        /// AGameID is put into the text as a plain integer, so 5 adds "and b.&lt;GameID column&gt;
        /// = 5".
        /// </summary>
        public String GetCommandText(int AGameID) {
            String Result;
            #region 生成SQL

            Result = " select  a." + ID.FieldName +
                   "\n       , a." + Order.FieldName +
                   "\n       , a." + DelegationID.FieldName +
                   "\n       , b." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName +
                   "\n       , a." + Gold.FieldName +
                   "\n       , a." + Silver.FieldName +
                   "\n       , a." + Bronze.FieldName +
                   "\n       , a." + Score.FieldName +
                   "\n       , a." + Description.FieldName +
                   "\n from     " + base.TableName +
                   " a \n        , " + GameManageIntf.Delegation.TableName +
                   " b \n where a." + DelegationID.FieldName +
                   " = b." + GameManageIntf.Delegation.ID.FieldName +
                   "\n   and b." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID +
                   "\n order by a." + Order.FieldName;

            #endregion 生成SQL
            return Result;
        }
        
        /// <summary>
        /// Returns one row per delegation in the delegation table, even when this table has no rows
        /// for it. Each figure is a correlated subquery that sums this table's rows for that
        /// delegation. For example, two rows with Gold 1 and 2 give Gold 3. With no rows, SQL SUM
        /// yields NULL, not 0. Rows come sorted by the delegation's own Order column, not by this
        /// table's Order.
        /// </summary>
        public String GetCommandText_ByStat() {
            String Result;
            #region 生成SQL

            Result = " select a." + GameManageIntf.Delegation.ID.FieldName + " as " + DelegationID.FieldName +
                   "\n       , (select sum(x." + Gold.FieldName + ") "+
                   "\n          from " +  base.TableName + " x " +
                   "\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                   "\n          ) as " + Gold.FieldName +
                   "\n       , (select sum(x." + Silver.FieldName + ") " +
                   "\n          from " +  base.TableName + " x " +
                   "\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                   "\n          ) as " + Silver.FieldName +
                   "\n       , (select sum(x." + Bronze.FieldName + ") " +
                   "\n          from " +  base.TableName + " x " +
                   "\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                   "\n          ) as " + Bronze.FieldName +
                   "\n       , (select sum(x." + Score.FieldName + ") " +
                   "\n          from " +  base.TableName + " x " +
                   "\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                   "\n          ) as " + Score.FieldName +
                   "\n from " +    GameManageIntf.Delegation.TableName + 
                   " a \n order by a." + GameManageIntf.Delegation.Order.FieldName;
            #endregion 生成SQL
            return Result;
        }

        /// <summary>
        /// Same statistics query as above, limited to delegations whose GameID equals AGameID. The
        /// filter is on the outer delegation table, so the sums inside still cover all of a
        /// delegation's rows.
        /// </summary>
        public String GetCommandText_ByStat(int AGameID) {
            String Result;
            #region 生成SQL

            Result = " select a." + GameManageIntf.Delegation.ID.FieldName + " as " + DelegationID.FieldName +
                   "\n       , (select sum(x." + Gold.FieldName + ") " +
                   "\n          from " + base.TableName + " x " +
                   "\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                   "\n          ) as " + Gold.FieldName +
                   "\n       , (select sum(x." + Silver.FieldName + ") " +
                   "\n          from " + base.TableName + " x " +
                   "\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                   "\n          ) as " + Silver.FieldName +
                   "\n       , (select sum(x." + Bronze.FieldName + ") " +
                   "\n          from " + base.TableName + " x " +
                   "\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                   "\n          ) as " + Bronze.FieldName +
                   "\n       , (select sum(x." + Score.FieldName + ") " +
                   "\n          from " + base.TableName + " x " +
                   "\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
                   "\n          ) as " + Score.FieldName +
                   "\n from " + GameManageIntf.Delegation.TableName +
                   " a \n where a." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID +
                   "\n order by a." + GameManageIntf.Delegation.Order.FieldName;
            #endregion 生成SQL
            return Result;
        }
        /// <summary>
        /// Reads a single row by primary key with no join, so DelegationName is not in the result.
        /// Column names are left unqualified even though alias a is declared. AID 7 gives "where
        /// &lt;ID column&gt; = 7".
        /// </summary>
        public String GetCommandText_ByID(int AID) {
            String Result;
            #region 生成SQL

            Result = " select  " + ID.FieldName +
                   "\n       , " + Order.FieldName +
                   "\n       , " + DelegationID.FieldName +
                   "\n       , " + Gold.FieldName +
                   "\n       , " + Silver.FieldName +
                   "\n       , " + Bronze.FieldName +
                   "\n       , " + Score.FieldName +
                   "\n       , " + Description.FieldName +
                   "\n from      " + base.TableName +
                   " a \n where " + ID.FieldName + " = " + AID;

            #endregion 生成SQL
            return Result;
        }
        
        /// <summary>
        /// The arguments go to base.Insert in the same order the columns were added in DoCreate.
        /// The returned Int32 comes straight from base.Insert.
        /// </summary>
        public Int32 Insert(WSConnection Connection, Int32 AOrder, Int32 ADelegationID, Single AGold, Single ASilver, Single ABronze, Single AScore, String ADescription) {
		    return base.Insert(Connection,AOrder, ADelegationID, AGold, ASilver, ABronze, AScore, ADescription);
		}
        
        /// <summary>
        /// KeyValue picks the row to change, and the remaining values follow the DoCreate column
        /// order as in Insert.
        /// </summary>
        public void Update(WSConnection Connection, Object KeyValue, Int32 AOrder, Int32 ADelegationID, Single AGold, Single ASilver, Single ABronze, Single AScore, String ADescription) {
		    base.Update(Connection,KeyValue, AOrder, ADelegationID, AGold, ASilver, ABronze, AScore, ADescription);
		}
        
        /// <summary>
        /// Fetches the DelegationID column of the row whose ID equals AID. A null reference means
        /// no such row, and then the code throws with the table's DisplayName in the message.
        /// Otherwise the value goes through ToString and Convert.ToInt32 and is handed to the
        /// delegation table's GetGameIDByID, which supplies the game id.
        /// </summary>
        public Int32 GetGameIDByID(WDOleDbConnection Connection, Int32 AID) {
            Object V;
            V = Connection.GetFieldValue(base.TableName, DelegationID.FieldName, ID.FieldName, AID);
            if (Object.ReferenceEquals(V,null)) {
                throw new Exception(	 String.Format("未找到指定的{0}!", base.TableProps.DisplayName) );
            }
            return GameManageIntf.Delegation.GetGameIDByID(Connection, Convert.ToInt32(V.ToString()));
        }
        /// <summary>
        /// Same lookup as the overload above, but it reads through a WSConnection.
        /// </summary>
        public Int32 GetGameIDByID(WSConnection Connection, Int32 AID) {
            Object V;
            V = Connection.GetFieldValue(base.TableName, DelegationID.FieldName, ID.FieldName, AID);
            if (Object.ReferenceEquals(V,null)) {
                throw new Exception(	 String.Format("未找到指定的{0}!", base.TableProps.DisplayName) );
            }
            return GameManageIntf.Delegation.GetGameIDByID(Connection, Convert.ToInt32(V.ToString()));
        }
        /// <summary>
        /// Same lookup for a plain OleDbConnection. Here the field value comes from
        /// DatabaseUtils.GetFieldValue instead of a method on the connection.
        /// </summary>
        public Int32 GetGameIDByID(System.Data.OleDb.OleDbConnection Connection, Int32 AID) {
            Object V;
            V = DatabaseUtils.GetFieldValue(Connection, base.TableName, DelegationID.FieldName, ID.FieldName, AID);
            if (Object.ReferenceEquals(V,null)) {
                throw new Exception(	 String.Format("未找到指定的{0}!", base.TableProps.DisplayName) );
            }
            return GameManageIntf.Delegation.GetGameIDByID(Connection, Convert.ToInt32(V.ToString()));
        }
        
    }
	#endregion
}
