/*
 * Describes the role-to-authority link table: DoCreate registers its columns and table settings,
 * and the GetCommandText methods build SQL that joins link rows to the role, authority and
 * authority-type tables for display. GetCommandText_UnGrant builds the opposite list, the
 * authorities a role does not hold yet, optionally limited to one authority type. Insert and
 * Update wrap the base row operations so callers pass typed role, authority and state values.
 * Column and table names in the built SQL come from FieldParam and table-name properties, so
 * renaming a field there changes every query built here.
 */
namespace Synelix.Database
{
    using System.Drawing;
    using System.Linq;
    using Synelix.Enterprise;
    
    /// <summary>角色权限</summary>
    public class RoleAuthorityIntf : TableIntf, IRoleAuthority
    {
        /// <summary>
        /// In the first GetCommandText only FRoleID is read from the link table; FRoleCode and
        /// FRoleName are names given to the role table's code and name columns through aliases.
        /// </summary>
        private FieldParam FRoleID;
        private FieldParam FRoleCode;
        private FieldParam FRoleName;

        /// <summary>
        /// Authority columns follow the same pattern: only FAuthorityID is read from the link
        /// table, while code and name are aliased from the authority table.
        /// </summary>
        private FieldParam FAuthorityID;
        private FieldParam FAuthorityCode;
        private FieldParam FAuthorityName;

        /// <summary>
        /// FState holds an AuthorityState.DataType value; FStateName is produced in the queries by
        /// AuthorityState.GetEnumCommandText from a.F_State.
        /// </summary>
        private FieldParam FState;
        private FieldParam FStateName;

        protected override void DoCreate()
        {
            base.DoCreate();
            
            //UnionTable筛选条件取值来源于UnionTableInf所表示的表
            UnionTableInf = SecurityIntf.Authority;

            FRoleID = FieldParams.Add("F_RoleID", typeof(int), 0, "角色ID", 0);
            FRoleCode = FieldParams.Add("F_RoleCode", typeof(string), 2, "角色代码", 8, ContentAlignment.MiddleCenter);
            FRoleName = FieldParams.Add("F_RoleName", typeof(string), 20, "角色名称", 20);
            
            FAuthorityID = FieldParams.Add("F_AuthorityID", typeof(int), 0, "权限ID", 0);
            FAuthorityCode = FieldParams.Add("F_AuthorityCode", typeof(string), 2, "权限代码", 8, ContentAlignment.MiddleCenter);
            FAuthorityName = FieldParams.Add("F_AuthorityName", typeof(string), 20, "权限名称", 20);
            
            FState = FieldParams.Add("F_State", typeof(int), 0, "状态值", 0);
            FStateName = FieldParams.Add("F_StateName", typeof(string), 0, "状态", 4, System.Drawing.ContentAlignment.MiddleCenter);

            //基本资料
            TableProps.TableName = "T_RoleAuthority";
            TableProps.DisplayName = "角色权限";
            //访问权限编码
            TableProps.GrantCode = SecurityIntf.GrantCode.RoleAutority;
            //插入事务名
            TableProps.InsertEvent = SecurityIntf.Events.RoleAuthority_Insert;
            //更新事务名
            TableProps.UpdateEvent = SecurityIntf.Events.RoleAuthority_Update;
            //删除事务名
            TableProps.DeleteEvent = SecurityIntf.Events.RoleAuthority_Delete;
        }

        //Access Property

        /// <summary>角色ID</summary>
        public FieldParam RoleID { get { return FRoleID; } }

        /// <summary>角色代码</summary>
        public FieldParam RoleCode { get { return FRoleCode; } }

        /// <summary>角色名称</summary>
        public FieldParam RoleName { get { return FRoleName; } }
        
        /// <summary>权限ID</summary>
        public FieldParam AuthorityID { get { return FAuthorityID; } }

        /// <summary>权限代码</summary>
        public FieldParam AuthorityCode { get { return FAuthorityCode; } }

        /// <summary>权限名称</summary>
        public FieldParam AuthorityName { get { return FAuthorityName; } }

        public FieldParam State { get { return FState; } }
        public FieldParam StateName { get { return FStateName; } }

        //public methods

        /// <summary>
        /// GetCommandText()
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public string GetCommandText(Provider.DataType pt)
        {
            // Lists every role's links: alias a is this table, b the role table and c the
            // authority table. The where clause is an inner join on role ID and authority ID, so
            // link rows whose role or authority has no match drop out. Ordering by role code then
            // authority code keeps each role's authorities together.
            string CommandText = 
            " select   a." + ID.FieldName + 
            "        , a." + RoleID.FieldName + 
            "        , b." + SecurityIntf.Role.Code.FieldName + " as " + RoleCode.FieldName +
            "        , b." + SecurityIntf.Role.Name.FieldName + " as " + RoleName.FieldName +
            "        , a." + AuthorityID.FieldName + 
            "        , c." + SecurityIntf.Authority.Code.FieldName + " as " + AuthorityCode.FieldName + 
            "        , c." + SecurityIntf.Authority.Name.FieldName + " as " + AuthorityName.FieldName + 
            "        , a." + State.FieldName + 
            "        ,   " + AuthorityState.GetEnumCommandText(pt, "a." + State.FieldName, StateName.FieldName) + 
            " from       " + TableProps.TableName + " a " + 
            "        ,   " + SecurityIntf.Role.TableName + " b " + 
            "        ,   " + SecurityIntf.Authority.TableName + " c " +
            " where    a." + RoleID.FieldName + " = b." + SecurityIntf.Role.ID.FieldName + 
            "      and a." + AuthorityID.FieldName + " = c." + SecurityIntf.Authority.ID.FieldName +
            " order by b." + SecurityIntf.Role.Code.FieldName + 
            "        , c." + SecurityIntf.Authority.Code.FieldName;

            return CommandText;
        }

        /// <summary>
        /// GetCommandText()
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="ARoleID"></param>
        /// <returns></returns>
        public string GetCommandText(Provider.DataType pt, int ARoleID)
        {
            // Lists one role's authorities. Here b is the authority table and c the authority-type
            // table, so the aliases differ from the first overload, and no role columns are
            // selected. Each row carries the authority code, name, type ID and the type name,
            // aliased to the authority table's type-name field.
            string CommandText =                              
            " select   a." + ID.FieldName + 

            "        , b." + SecurityIntf.Authority.Code.FieldName + " as " + AuthorityCode.FieldName + 
            "        , b." + SecurityIntf.Authority.Name.FieldName + " as " + AuthorityName.FieldName + 
            "        , b." + SecurityIntf.Authority.AuthorityTypeID.FieldName + 
            "        , c." + SecurityIntf.AuthorityType.Name.FieldName + " as " + SecurityIntf.Authority.AuthorityTypeName.FieldName +
            
            "        , a." + State.FieldName + 
            "        ,   " + AuthorityState.GetEnumCommandText(pt, "a." + State.FieldName, StateName.FieldName) + 
            " from     " + TableProps.TableName + " a " + 
            "        , " + SecurityIntf.Authority.TableName + " b " + 
            "        , " + SecurityIntf.AuthorityType.TableName + " c " +            

            " where    a." + AuthorityID.FieldName + " = b." + SecurityIntf.Authority.ID.FieldName + 
            "      and b." + SecurityIntf.Authority.AuthorityTypeID.FieldName + " = c." + SecurityIntf.AuthorityType.ID.FieldName + 
            "      and a." + RoleID.FieldName + " = " + ARoleID.ToString() +
            " order by b." + SecurityIntf.Authority.Code.FieldName;

            return CommandText;
        }

        public string GetCommandText_UnGrant(int ARoleID, int AAuthorityTypeID)
        {
            // A type ID above zero narrows the list to that authority type. Zero or any negative
            // value falls to the else branch and lists ungranted authorities of every type.
            if (AAuthorityTypeID > 0)
            {
                // Lists authorities with no link row for this role. The not exists subquery looks
                // for SecurityIntf.RoleAuthority rows that match both the authority ID and
                // ARoleID, so for role 3 an authority already linked to role 3 is left out, while
                // one linked only to role 4 stays.
                return 
                " select   a." + SecurityIntf.Authority.ID.FieldName +
                "\n        , a." + SecurityIntf.Authority.Code.FieldName + 
                "\n        , a." + SecurityIntf.Authority.Name.FieldName +
                "\n        , a." + SecurityIntf.Authority.AuthorityTypeID.FieldName +
                "\n        , b." + SecurityIntf.AuthorityType.Name.FieldName + " as " + SecurityIntf.Authority.AuthorityTypeName.FieldName +
                "\n from     " + SecurityIntf.Authority.TableName + " a " +
                "\n        , " + SecurityIntf.AuthorityType.TableName + " b " +
                "\n where  a." + SecurityIntf.Authority.AuthorityTypeID.FieldName + " = b." + SecurityIntf.AuthorityType.ID.FieldName + 
                "\n    and a." + SecurityIntf.Authority.AuthorityTypeID.FieldName + " = " + AAuthorityTypeID.ToString() +
                "\n    and not exists (" +
                "\n        select x.* from " + SecurityIntf.RoleAuthority.TableName + " x " +
                "\n        where x." + SecurityIntf.RoleAuthority.AuthorityID.FieldName + " = a." + SecurityIntf.Authority.ID.FieldName + 
                "\n          and x." + SecurityIntf.RoleAuthority.RoleID.FieldName + " = " + ARoleID.ToString() +
                "\n        )" +
                "\n order by a." + SecurityIntf.Authority.Code.FieldName;
            }
            else 
            {
                // Same query without the type filter; changes to the select list or join have to
                // be made in both branches to keep them alike.
                return 
                " select   a." + SecurityIntf.Authority.ID.FieldName +
                "\n        , a." + SecurityIntf.Authority.Code.FieldName + 
                "\n        , a." + SecurityIntf.Authority.Name.FieldName +
                "\n        , a." + SecurityIntf.Authority.AuthorityTypeID.FieldName +
                "\n        , b." + SecurityIntf.AuthorityType.Name.FieldName + " as " + SecurityIntf.Authority.AuthorityTypeName.FieldName +
                "\n from     " + SecurityIntf.Authority.TableName + " a " +
                "\n        , " + SecurityIntf.AuthorityType.TableName + " b " +
                "\n where  a." + SecurityIntf.Authority.AuthorityTypeID.FieldName + " = b." + SecurityIntf.AuthorityType.ID.FieldName + 
                "\n    and not exists (" +
                "\n        select x.* from " + SecurityIntf.RoleAuthority.TableName + " x " +
                "\n        where x." + SecurityIntf.RoleAuthority.AuthorityID.FieldName + " = a." + SecurityIntf.Authority.ID.FieldName + 
                "\n          and x." + SecurityIntf.RoleAuthority.RoleID.FieldName + " = " + ARoleID.ToString() +
                "\n        )" +
                "\n order by a." + SecurityIntf.Authority.Code.FieldName;
            }

        }

        /// <summary>
        /// Insert() 
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="ARoleID"></param>
        /// <param name="AAuthorityID"></param>
        /// <param name="AState"></param>
        /// <returns></returns>
        public int Insert(WSConnection Connection, int ARoleID, int AAuthorityID, AuthorityState.DataType AState)
        {
           // The array holds only role ID, authority ID and state, in that order; the code, name
           // and state-label columns come from the joins in GetCommandText and are not passed
           // here.
           return Insert(Connection, new object[] { ARoleID, AAuthorityID, AState });
        }
		
        /// <summary>
        /// Update()
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="KeyValue"></param>
        /// <param name="AState"></param>
        public void Update(WSConnection Connection, object KeyValue, AuthorityState.DataType AState)
        {
            // KeyValue goes first and the new state second; the role and authority IDs are not in
            // the array.
            Update(Connection, new object[] { KeyValue, AState });
        }
    }
}
