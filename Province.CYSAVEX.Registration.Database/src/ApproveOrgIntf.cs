/*
 * Describes the approval-organization table and builds SQL text and ID lookups over it. DoCreate
 * registers the fields and table properties, and the read-only FieldParam properties expose them
 * so the command builders can name columns. The GetCommandText methods return plain SQL strings
 * that join or filter against the security organization and district tables. Insert and Update
 * hand value arrays to the base class. The GetIDByOrgID and GetOrgIDByID overloads, one for each
 * connection type, translate between this table's row ID and the organization ID, and throw when
 * the lookup returns null.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;
using static Synelix.Database.Provider;

namespace Province.CYSAVEX.Registration.Database
{
    public class ApproveOrgIntf : TableIntf, IApproveOrg
    {
        private FieldParam FOrgID;
        private FieldParam FOrder;
        private FieldParam FCode;
        private FieldParam FName;
        private FieldParam FShortName;
        
        public FieldParam OrgID
        {
            get { return FOrgID; }
        }

        public FieldParam Order
        {
            get { return FOrder; }
        }

        public FieldParam Code
        {
            get { return FCode; }
        }

        public FieldParam Name
        {
            get { return FName; }
        }

        public FieldParam ShortName
        {
            get { return FShortName; }
        }

        /// <summary>
        /// base.DoCreate runs first. The fields are registered in the order OrgID, Order, Code,
        /// Name, ShortName, and Insert supplies its two values in that same leading order.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();

            FOrgID      = FieldParams.Add("F_OrgID", typeof(int), 0, "机构ID", 0);
            FOrder      = FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            FCode       = FieldParams.Add("F_Code", typeof(string), 0, "代码", 10);
            FName       = FieldParams.Add("F_Name", typeof(string), 0, "名称", 20);
            FShortName  = FieldParams.Add("F_ShortName", typeof(string), 0, "简称", 8);

            // DisplayName is also used in the not-found messages thrown by the lookup methods
            // below.
            TableProps.TableName = "T_ApproveOrg";
            TableProps.DisplayName = "审批机构";
            TableProps.GrantCode = RegistrationIntf.GrantCode.ApproveOrg;
            TableProps.InsertEvent = "ApproveOrg_Insert";
            TableProps.UpdateEvent = "ApproveOrg_Update";
            TableProps.DeleteEvent = "ApproveOrg_Delete";
        }

        /// <summary>
        /// Lists each approval row with its organization's code, name and short name. These come
        /// from the organization table b, not from this table's own Code, Name and ShortName
        /// fields. The join is a.OrgID = b.ID, and rows are sorted by Order.
        /// </summary>
        public string GetCommandText()
        {
            return " select a." + ID.FieldName +
                   "      , a." + OrgID.FieldName +
                   "      , a." + Order.FieldName +
                   "      , b." + SecurityIntf.Org.Code.FieldName +
                   "      , b." + SecurityIntf.Org.Name.FieldName +
                   "      , b." + SecurityIntf.Org.ShortName.FieldName +
                   " from " + TableName + " a" +
                   "      , " + SecurityIntf.Org.TableName + " b " +
                   " where a." + OrgID.FieldName + " = b." + SecurityIntf.Org.ID.FieldName +
                   " order by a." + Order.FieldName;
        }
        /// <summary>
        /// The integer is concatenated straight into the SQL, so for AOrgID 15 the filter reads
        /// a.F_OrgID = 15.
        /// </summary>
        public string GetCommandText_ByOrgID(int AOrgID)
        {
            return " select a." + ID.FieldName +
                   "      , a." + OrgID.FieldName +
                   " from " + TableName + " a " +
                   " where a." + OrgID.FieldName + " = " + AOrgID +
                   " order by a." + Order.FieldName;
        }

        /// <summary>
        /// Returns organizations that are not yet in this table. They must be of class
        /// Administration, have a parent b that lies in a district c flagged Local, and have no row
        /// x whose OrgID equals a's ID. The district test applies to the parent, not to a itself.
        /// The enum values are written into the SQL as integer literals.
        /// </summary>
        public string GetCommandText_ByUnGrant(DataType pt)
        {
            // The level-name and class-name columns are expressions produced by GetEnumCommandText
            // for provider pt, so the generated SQL depends on the provider.
            return " select a." + SecurityIntf.Org.ID.FieldName +
                   "      , a." + SecurityIntf.Org.Code.FieldName +
                   "      , a." + SecurityIntf.Org.Name.FieldName +
                   "      , a." + SecurityIntf.Org.ShortName.FieldName +
                   "      , a." + SecurityIntf.Org.Level.FieldName +
                   "      ,   " + DistrictLevel.GetEnumCommandText(pt, "a." + SecurityIntf.Org.Level.FieldName, SecurityIntf.Org.LevelName.FieldName) +
                   "      , a." + SecurityIntf.Org.Class.FieldName +
                   "      ,   " + OrgProperty.GetEnumCommandText(pt, "a." + SecurityIntf.Org.Class.FieldName, SecurityIntf.Org.ClassName.FieldName) +
                   "      , a." + SecurityIntf.Org.ParentID.FieldName +
                   "      , b." + SecurityIntf.Org.Name.FieldName + " as " + SecurityIntf.Org.ParentName.FieldName +
                   " from " + SecurityIntf.Org.TableName + " a" +
                   "     , " + SecurityIntf.Org.TableName + " b" +
                   "     , " + SecurityIntf.District.TableName + " c " +
                   " where a." + SecurityIntf.Org.ParentID.FieldName + " = b." + SecurityIntf.Org.ID.FieldName +
                   "   and b." + SecurityIntf.Org.DistrictID.FieldName + " = c." + SecurityIntf.District.ID.FieldName +
                   "   and a." + SecurityIntf.Org.Class.FieldName + " = " + (int)OrgProperty.DataType.Administration  +
                   "   and c." + SecurityIntf.District.Flag.FieldName + " = " + (int)DistrictFlag.DataType.Local +
                   "   and not exists ( select x." + ID.FieldName +
                   "                    from " + TableName + " x" +
                   "                     where x." + OrgID.FieldName + " = a." + SecurityIntf.Org.ID.FieldName +
                   "                  ) "+
                   " order by a." + SecurityIntf.Org.Code.FieldName;
        }

        /// <summary>
        /// Takes the organization ID first and the order second, the reverse of RegOrgIntf.Insert,
        /// and both are int, so swapped arguments still compile.
        /// </summary>
        public int Insert(WSConnection Connection, int AOrgID, int AOrder)
        {
            return base.Insert(Connection, new object[2]
            {
                AOrgID,
                AOrder            
            });
        }

        /// <summary>
        /// KeyValue leads the array, followed by the new order, so only the order can be changed
        /// through this method.
        /// </summary>
        public void Update(WSConnection Connection, object KeyValue, int AOrder)
        {
            base.Update(Connection, new object[2]
            {
                KeyValue,
                AOrder
            });
        }

        /// <summary>
        /// Reads the ID of the row whose OrgID equals AOrgID. A null result throws with DisplayName
        /// in the message, and any other value is parsed through its string form.
        /// </summary>
        public int GetIDByOrgID(WSConnection Connection, int AOrgID)
        {
            object fValue = Connection.GetFieldValue(TableName, ID.FieldName, OrgID.FieldName, AOrgID);
            if (fValue == null)
                throw new Exception(string.Format("未找到指定关联机构ID为[{0}]的{1}数据！", AOrgID, DisplayName));
            return Convert.ToInt32(fValue.ToString());
        }

        /// <summary>
        /// Same lookup and null handling as the WSConnection overload.
        /// </summary>
        public int GetIDByOrgID(WDOleDbConnection Connection, int AOrgID)
        {
            object fValue = Connection.GetFieldValue(TableName, ID.FieldName, OrgID.FieldName, AOrgID);
            if (fValue == null)
                throw new Exception(string.Format("未找到指定关联机构ID为[{0}]的{1}数据！", AOrgID, DisplayName));
            return Convert.ToInt32(fValue.ToString());
        }

        public int GetIDByOrgID(OleDbConnection Connection, int AOrgID)
        {
            object fValue = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, OrgID.FieldName, AOrgID);
            if (fValue == null)
                throw new Exception(string.Format("未找到指定关联机构ID为[{0}]的{1}数据！", AOrgID, DisplayName));
            return Convert.ToInt32(fValue.ToString());
        }

        /// <summary>
        /// Reverse lookup from row ID to organization ID, with the same null handling as
        /// GetIDByOrgID.
        /// </summary>
        public int GetOrgIDByID(WSConnection Connection, int AID)
        {
            object fValue = Connection.GetFieldValue(TableName, OrgID.FieldName, ID.FieldName, AID);
            if (fValue == null)
                throw new Exception(string.Format("未找到指定ID为[{0}]的{1}数据！", AID, DisplayName));
            return Convert.ToInt32(fValue.ToString());
        }

        public int GetOrgIDByID(WDOleDbConnection Connection, int AID)
        {
            object fValue = Connection.GetFieldValue(TableName, OrgID.FieldName, ID.FieldName, AID);
            if (fValue == null)
                throw new Exception(string.Format("未找到指定ID为[{0}]的{1}数据！", AID, DisplayName));
            return Convert.ToInt32(fValue.ToString());
        }
        public int GetOrgIDByID(OleDbConnection Connection, int AID)
        {
            object fValue = DatabaseUtils.GetFieldValue(Connection, TableName, OrgID.FieldName, ID.FieldName, AID);
            if (fValue == null)
                throw new Exception(string.Format("未找到指定ID为[{0}]的{1}数据！", AID, DisplayName));
            return Convert.ToInt32(fValue.ToString());
        }
    }
}
