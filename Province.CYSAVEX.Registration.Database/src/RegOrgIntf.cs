/*
 * Describes the registration-organization table. DoCreate sets up its own Order and OrgID fields
 * and table properties. Code, Name and ShortName are taken from the security organization table,
 * which is also set as UnionTableInf. GetCommandText lists registered organizations with their
 * code and names, GetCommandText_ByUnJoin lists direct-class organizations that are not yet
 * registered, and Insert and Update forward value arrays to the base class.
 */
using System.Data.OleDb;
using Synelix.Database;

namespace Province.CYSAVEX.Registration.Database
{
    public class RegOrgIntf : TableIntf, IRegOrg
    {
        private FieldParam FOrder;
        private FieldParam FOrgID;
        
        public FieldParam Order
        {
            get { return FOrder; }
        }

        public FieldParam OrgID
        {
            get { return FOrgID; }
        }

        /// <summary>
        /// These three return the organization table's FieldParam objects, not fields of T_RegOrg,
        /// so their column names refer to the organization table.
        /// </summary>
        public FieldParam Code
        {
            get { return SecurityIntf.Org.Code; }
        }

        public FieldParam ShortName
        {
            get { return SecurityIntf.Org.ShortName; }
        }
        public FieldParam Name
        {
            get { return SecurityIntf.Org.Name; }
        }

        protected override void DoCreate()
        {
            base.DoCreate();
            // Set right after base.DoCreate and before this table's own fields are added.
            UnionTableInf = SecurityIntf.Org;

            // Order is registered before OrgID, and Insert passes its values in that same order.
            FOrder = FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            FOrgID = FieldParams.Add("F_OrgID", typeof(int), 0, "机构ID", 0);

            TableProps.TableName = "T_RegOrg";
            TableProps.DisplayName = "注册单位";
            TableProps.GrantCode = RegistrationIntf.GrantCode.RegOrg;
            TableProps.InsertEvent = "RegOrg_Insert";
            TableProps.UpdateEvent = "RegOrg_Update";
            TableProps.DeleteEvent = "RegOrg_Delete";
        }

        /// <summary>
        /// Joins a.OrgID to b's column named by this interface's ID field. The output puts OrgID
        /// last, unlike ApproveOrgIntf.GetCommandText.
        /// </summary>
        public string GetCommandText()
        {
            return " select a." + ID.FieldName +
                   "      , a." + Order.FieldName +
                   "      , b." + SecurityIntf.Org.Code.FieldName +
                   "      , b." + SecurityIntf.Org.Name.FieldName +
                   "      , b." + SecurityIntf.Org.ShortName.FieldName +
                   "      , a." + OrgID.FieldName +
                   " from " + TableName + " a " +
                   " , " + SecurityIntf.Org.TableName + " b " +
                   " where a." + OrgID.FieldName + " = b." + ID.FieldName +
                   " order by a." + Order.FieldName;
        }
        /// <summary>
        /// Picks organizations of class Direct whose parent lies in a Local-flagged district and
        /// that have no row in the registration-organization table, sorted by code. The subquery
        /// names that table through RegistrationIntf.RegOrg rather than through this instance.
        /// </summary>
        public string GetCommandText_ByUnJoin()
        {
            return " select   a." + SecurityIntf.Org.ID.FieldName +
                   "        , a." + SecurityIntf.Org.Code.FieldName +
                   "        , a." + SecurityIntf.Org.Name.FieldName +
                   "        , a." + SecurityIntf.Org.ShortName.FieldName +
                   " from       " + SecurityIntf.Org.TableName + " a" +
                   "           , " + SecurityIntf.Org.TableName + " b" +
                   "           , " + SecurityIntf.District.TableName + " c " +
                   " where    a." + SecurityIntf.Org.ParentID.FieldName + " = b." + SecurityIntf.Org.ID.FieldName +
                   "      and a." + SecurityIntf.Org.Class.FieldName + " = " + (int)OrgProperty.DataType.Direct  +
                   "      and b." + SecurityIntf.Org.DistrictID.FieldName + " = c." + SecurityIntf.District.ID.FieldName +
                   "      and c." + SecurityIntf.District.Flag.FieldName + " = " + (int)DistrictFlag.DataType.Local +
                   "      and not exists " +
                   "(            select x." + RegistrationIntf.RegOrg.ID.FieldName +
                   "           from  " + RegistrationIntf.RegOrg.TableName + " x" +
                   "            where x." + RegistrationIntf.RegOrg.OrgID.FieldName + " = a." + SecurityIntf.Org.ID.FieldName +
                   "           ) " +
                   " order by a." + SecurityIntf.Org.Code.FieldName;
        }
        /// <summary>
        /// Takes the order before the organization ID, the opposite of ApproveOrgIntf.Insert, and
        /// both are int, so swapped arguments still compile.
        /// </summary>
        public int Insert(WSConnection Connection, int AOrder, int AOrgID)
        {
            return base.Insert(Connection, new object[2]
            {
                AOrder,
                AOrgID
            });
        }

        /// <summary>
        /// Only the order can change, and the key value leads the array.
        /// </summary>
        public void Update(WSConnection Connection, object KeyValue, int AOrder)
        {
            base.Update(Connection, new object[2]
            {
                KeyValue,
                AOrder
            });
        }
    }
}
