/*
 * Builds SQL text and runs single-value lookups for the delegation table, and registers its column
 * descriptors and table settings with the TableIntf base. DoCreate has to run before the other
 * members, because every query and lookup reads FieldName or DisplayName from the FieldParam
 * objects it creates. Each query method comes in two forms. The one taking a DataType adds YesOrNo
 * label columns, and most forms join the organisation table for the organisation name. The lookup
 * methods repeat one pattern across three connection types: fetch one column by a key, raise an
 * exception when nothing comes back, and convert the value.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    using Game.Foundation.Database;
    using Synelix.Database;
    using static Synelix.Database.Provider;
    using Province.CYSAVEX.Registration.Database;
    using Province.CYSAVEX.Security.Database;
    using System;
    using System.Data.OleDb;

    /// <summary>
    /// 代表团
    /// </summary>
    public class DelegationIntf : TableIntf, IDelegation
    {
        /// <summary>
        /// These hold the column descriptors created in DoCreate. They stay null until DoCreate
        /// runs, and each one is returned unchanged by the read-only property of the same name
        /// without the leading F.
        /// </summary>
        private FieldParam FGameID;
        private FieldParam FOrder;
        private FieldParam FCode;
        private FieldParam FName;
        private FieldParam FShortName;
        private FieldParam FOrgID;
        private FieldParam FOrgName;
        private FieldParam FProperty;
        private FieldParam FPropertyName;
        private FieldParam FFlag;
        private FieldParam FFlagName;

        /// <summary>
        /// Registers GameID, Order, Code, Name, ShortName, OrgID, Property and Flag. It also
        /// registers three name columns, OrgName, PropertyName and FlagName, which the queries fill
        /// from elsewhere. The ID field that every query and lookup uses is not registered here; it
        /// comes from the base class as base.ID.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            this.FGameID = base.FieldParams.Add("F_GameID", typeof(int), 0, "赛事ID", 0);
            this.FOrder = base.FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            this.FCode = base.FieldParams.Add("F_Code", typeof(string), 3, "代码", 4);
            // The third argument 0x28 is the same value as the 40 written in decimal for ShortName
            // on the next line.
            this.FName = base.FieldParams.Add("F_Name", typeof(string), 0x28, "名称", 40);
            this.FShortName = base.FieldParams.Add("F_ShortName", typeof(string), 40, "简称", 20);
            this.FOrgID = base.FieldParams.Add("F_OrgID", typeof(int), 0, "机构ID", 0);
            this.FOrgName = base.FieldParams.Add("F_OrgName", typeof(string), 0x28, "注册机构", 20);
            this.FProperty = base.FieldParams.Add("F_Property", typeof(int), 0, "列席属性值", 0);
            // PropertyName and FlagName are never read from the table by the queries in this
            // class. Each appears only as the alias of a label expression from
            // YesOrNo.GetEnumCommandText, built over Property or Flag.
            this.FPropertyName = base.FieldParams.Add("F_PropertyName", typeof(string), 0, "列席排行榜", 10);
            this.FFlag = base.FieldParams.Add("F_Flag", typeof(int), 0, "东道主属性值", 0);
            this.FFlagName = base.FieldParams.Add("F_FlagName", typeof(string), 0, "东道主", 6);
            // The display name set here is the {1} placeholder in every lookup error message
            // below. The grant code and the insert, update and delete event names are stored for
            // the base class to use.
            base.TableProps.TableName = "T_Delegation";
            base.TableProps.DisplayName = "代表团";
            base.TableProps.GrantCode = Province.CYSAVEX.GameManage.Database.GameManageIntf.GrantCode.Delegation;
            base.TableProps.InsertEvent = "Delegation_Insert";
            base.TableProps.UpdateEvent = "Delegation_Update";
            base.TableProps.DeleteEvent = "Delegation_Delete";
        }

        /// <summary>
        /// Lists every delegation of every game, ordered by Order. It comma-joins the organisation
        /// table b on a.OrgID = b.ID, so this works as an inner join: a delegation whose OrgID
        /// matches no organisation row does not appear. The organisation's name is returned under
        /// the OrgName column name. For each of Property and Flag, the raw integer and a label
        /// column built for the given DataType are both selected.
        /// </summary>
        public string GetCommandText(DataType pt)
        {
            return string.Concat(new object[] { 
                " select a.", base.ID.FieldName, "\n      , a.", this.Order.FieldName, "\n      , a.", this.Code.FieldName, "\n      , a.", this.Name.FieldName, "\n      , a.", this.ShortName.FieldName, "\n      , a.", this.OrgID.FieldName, "\n      , b.", SecurityIntf.Org.Name.FieldName, " as ", this.OrgName.FieldName, "\n      , a.", this.Property.FieldName, "\n      , ", YesOrNo.GetEnumCommandText(pt, "a." + this.Property.FieldName, this.PropertyName.FieldName), "\n      , a.", this.Flag.FieldName, "\n      , ", YesOrNo.GetEnumCommandText(pt, "a." + this.Flag.FieldName, this.FlagName.FieldName), "\n from ", base.TableName, " a \n    , ", SecurityIntf.Org.TableName, " b \n where a.", this.OrgID.FieldName, " = b.", SecurityIntf.Org.ID.FieldName, "\n order by a.", this.Order.FieldName
             });
        }

        /// <summary>
        /// Reads only from the delegation table, with no join, so it also returns rows whose OrgID
        /// has no organisation. There are no OrgName, PropertyName or FlagName columns and no game
        /// filter.
        /// </summary>
        public string GetCommandText()
        {
            return (" select a." + base.ID.FieldName + "\n      , a." + this.Order.FieldName + "\n      , a." + this.Code.FieldName + "\n      , a." + this.Name.FieldName + "\n      , a." + this.ShortName.FieldName + "\n      , a." + this.OrgID.FieldName + "\n      , a." + this.Property.FieldName + "\n      , a." + this.Flag.FieldName + "\n from " + base.TableName + " a \n order by a." + this.Order.FieldName);
        }

        /// <summary>
        /// Same as the DataType form of GetCommandText, with an extra filter on GameID. AGameID is
        /// written into the text as an integer literal; for example, 5 gives "and a.&lt;GameID
        /// column&gt; = 5".
        /// </summary>
        public string GetCommandText_ByGameID(DataType pt, int AGameID)
        {
            return string.Concat(new object[] { 
                " select a.", base.ID.FieldName, "\n      , a.", this.Order.FieldName, "\n      , a.", this.Code.FieldName, "\n      , a.", this.Name.FieldName, "\n      , a.", this.ShortName.FieldName, "\n      , a.", this.OrgID.FieldName, "\n      , b.", SecurityIntf.Org.Name.FieldName, " as ", this.OrgName.FieldName, "\n      , a.", this.Property.FieldName, "\n      , ", YesOrNo.GetEnumCommandText(pt, "a." + this.Property.FieldName, this.PropertyName.FieldName), "\n      , a.", this.Flag.FieldName, "\n      , ", YesOrNo.GetEnumCommandText(pt, "a." + this.Flag.FieldName, this.FlagName.FieldName), "\n from ", base.TableName, " a \n    , ", SecurityIntf.Org.TableName, " b \n where a.", this.OrgID.FieldName, " = b.", SecurityIntf.Org.ID.FieldName, "\n   and a.", this.GameID.FieldName, " = ", AGameID, "\n order by a.", this.Order.FieldName
             });
        }

        /// <summary>
        /// Reads the delegation table alone, filtered by game and ordered by Order. It has no
        /// organisation join and no label columns.
        /// </summary>
        public string GetCommandText_ByGameID(int AGameID)
        {
            return (" select a." + base.ID.FieldName + "\n      , a." + this.Order.FieldName + "\n      , a." + this.Code.FieldName + "\n      , a." + this.Name.FieldName + "\n      , a." + this.ShortName.FieldName + "\n      , a." + this.OrgID.FieldName + "\n      , a." + this.Property.FieldName + "\n      , a." + this.Flag.FieldName + "\n from " + base.TableName + " a \n where a." + this.GameID.FieldName + " = " + AGameID + "\n order by a." + this.Order.FieldName);
        }

        /// <summary>
        /// Restricts the joined listing to delegations an operator may see, using an EXISTS
        /// subquery. A row is kept only if OperatorRegOrg (x) has a row with OperatorID equal to
        /// AOperatorID whose RelationOrgID equals a RegOrg (y) ID, and that RegOrg's OrgID equals
        /// the delegation's OrgID. For example, with operator 7 and a delegation of organisation
        /// 12, the row survives only if operator 7 is linked to a RegOrg row whose OrgID is 12.
        /// Several matching links do not duplicate the row, because EXISTS only tests for presence.
        /// </summary>
        public string GetCommandText_ByGrant(DataType pt, int AOperatorID)
        {
            return string.Concat(new object[] { 
                " select a.", base.ID.FieldName, "\n      , a.", this.Order.FieldName, "\n      , a.", this.Code.FieldName, "\n      , a.", this.Name.FieldName, "\n      , a.", this.ShortName.FieldName, "\n      , a.", this.OrgID.FieldName, "\n      , b.", SecurityIntf.Org.Name.FieldName, " as ", this.OrgName.FieldName, "\n      , a.", this.Property.FieldName, "\n      , ", YesOrNo.GetEnumCommandText(pt, "a." + this.Property.FieldName, this.PropertyName.FieldName), "\n      , a.", this.Flag.FieldName, "\n      , ", YesOrNo.GetEnumCommandText(pt, "a." + this.Flag.FieldName, this.FlagName.FieldName), "\n from ", base.TableName, " a \n    , ", SecurityIntf.Org.TableName, " b \n where a.", this.OrgID.FieldName, " = b.", SecurityIntf.Org.ID.FieldName, "\n   and exists ( \n                select x.", CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName, "\n                from ", CYSAVEXSecurityIntf.OperatorRegOrg.TableName, " x \n                   , ", RegistrationIntf.RegOrg.TableName, " y \n                where x.", CYSAVEXSecurityIntf.OperatorRegOrg.OperatorID.FieldName, " = ", AOperatorID, "\n                  and x.", CYSAVEXSecurityIntf.OperatorRegOrg.RelationOrgID.FieldName, " = y.", RegistrationIntf.RegOrg.ID.FieldName, "\n                  and y.", RegistrationIntf.RegOrg.OrgID.FieldName, " = a.", this.OrgID.FieldName, "\n               ) \n order by a.", this.Order.FieldName
             });
        }

        /// <summary>
        /// Unlike the other forms without a DataType, this one still joins the organisation table
        /// and returns OrgName. It leaves out only the two label columns.
        /// </summary>
        public string GetCommandText_ByGrant(int AOperatorID)
        {
            return (" select a." + base.ID.FieldName + "\n      , a." + this.Order.FieldName + "\n      , a." + this.Code.FieldName + "\n      , a." + this.Name.FieldName + "\n      , a." + this.ShortName.FieldName + "\n      , a." + this.OrgID.FieldName + "\n      , b." + SecurityIntf.Org.Name.FieldName + " as " + this.OrgName.FieldName + "\n      , a." + this.Property.FieldName + "\n      , a." + this.Flag.FieldName + "\n from " + base.TableName + " a \n    , " + SecurityIntf.Org.TableName + " b \n where a." + this.OrgID.FieldName + " = b." + SecurityIntf.Org.ID.FieldName + "\n   and exists ( \n                select x." + CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName + "\n                from " + CYSAVEXSecurityIntf.OperatorRegOrg.TableName + " x \n                   , " + RegistrationIntf.RegOrg.TableName + " y \n                where x." + CYSAVEXSecurityIntf.OperatorRegOrg.OperatorID.FieldName + " = " + AOperatorID + "\n                  and x." + CYSAVEXSecurityIntf.OperatorRegOrg.RelationOrgID.FieldName + " = y." + RegistrationIntf.RegOrg.ID.FieldName + "\n                  and y." + RegistrationIntf.RegOrg.OrgID.FieldName + " = a." + this.OrgID.FieldName + "\n               ) \n order by a." + this.Order.FieldName);
        }

        /// <summary>
        /// Applies the game filter and the operator's EXISTS filter together. The organisation join
        /// is kept, so a delegation is returned only if all three conditions hold.
        /// </summary>
        public string GetCommandText_ByGrant_ByGameID(DataType pt, int AOperatorID, int AGameID)
        {
            return string.Concat(new object[] { 
                " select a.", base.ID.FieldName, "\n      , a.", this.Order.FieldName, "\n      , a.", this.Code.FieldName, "\n      , a.", this.Name.FieldName, "\n      , a.", this.ShortName.FieldName, "\n      , a.", this.OrgID.FieldName, "\n      , b.", SecurityIntf.Org.Name.FieldName, " as ", this.OrgName.FieldName, "\n      , a.", this.Property.FieldName, "\n      , ", YesOrNo.GetEnumCommandText(pt, "a." + this.Property.FieldName, this.PropertyName.FieldName), "\n      , a.", this.Flag.FieldName, "\n      , ", YesOrNo.GetEnumCommandText(pt, "a." + this.Flag.FieldName, this.FlagName.FieldName), "\n from ", base.TableName, " a \n    , ", SecurityIntf.Org.TableName, " b \n where a.", this.OrgID.FieldName, " = b.", SecurityIntf.Org.ID.FieldName, "\n   and a.", this.GameID.FieldName, " = ", AGameID, "\n   and exists ( \n                select x.", CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName, "\n                from ", CYSAVEXSecurityIntf.OperatorRegOrg.TableName, " x \n                   , ", RegistrationIntf.RegOrg.TableName, " y \n                where x.", CYSAVEXSecurityIntf.OperatorRegOrg.OperatorID.FieldName, " = ", AOperatorID, "\n                  and x.", CYSAVEXSecurityIntf.OperatorRegOrg.RelationOrgID.FieldName, " = y.", RegistrationIntf.RegOrg.ID.FieldName, "\n                  and y.", RegistrationIntf.RegOrg.OrgID.FieldName, " = a.", this.OrgID.FieldName, "\n               ) \n order by a.", this.Order.FieldName
             });
        }

        /// <summary>
        /// The form without a DataType keeps the organisation join and OrgName but drops the label
        /// columns.
        /// </summary>
        public string GetCommandText_ByGrant_ByGameID(int AOperatorID, int AGameID)
        {
            return (" select a." + base.ID.FieldName + "\n      , a." + this.Order.FieldName + "\n      , a." + this.Code.FieldName + "\n      , a." + this.Name.FieldName + "\n      , a." + this.ShortName.FieldName + "\n      , a." + this.OrgID.FieldName + "\n      , b." + SecurityIntf.Org.Name.FieldName + " as " + this.OrgName.FieldName + "\n      , a." + this.Property.FieldName + "\n      , a." + this.Flag.FieldName + "\n from " + base.TableName + " a \n    , " + SecurityIntf.Org.TableName + " b \n where a." + this.OrgID.FieldName + " = b." + SecurityIntf.Org.ID.FieldName + "\n   and a." + this.GameID.FieldName + " = " + AGameID + "\n   and exists ( \n                select x." + CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName + "\n                from " + CYSAVEXSecurityIntf.OperatorRegOrg.TableName + " x \n                   , " + RegistrationIntf.RegOrg.TableName + " y \n                where x." + CYSAVEXSecurityIntf.OperatorRegOrg.OperatorID.FieldName + " = " + AOperatorID + "\n                  and x." + CYSAVEXSecurityIntf.OperatorRegOrg.RelationOrgID.FieldName + " = y." + RegistrationIntf.RegOrg.ID.FieldName + "\n                  and y." + RegistrationIntf.RegOrg.OrgID.FieldName + " = a." + this.OrgID.FieldName + "\n               ) \n order by a." + this.Order.FieldName);
        }

        /// <summary>
        /// Selects at most the delegations whose base ID equals AID, and only when the operator
        /// passes the EXISTS filter. An empty result can therefore mean either that the ID does not
        /// exist or that the operator has no link to its organisation. The order by clause is kept
        /// even though the ID filter narrows the result.
        /// </summary>
        public string GetCommandText_ByGrant_ByID(DataType pt, int AOperatorID, int AID)
        {
            return string.Concat(new object[] { 
                " select a.", base.ID.FieldName, "\n      , a.", this.Order.FieldName, "\n      , a.", this.Code.FieldName, "\n      , a.", this.Name.FieldName, "\n      , a.", this.ShortName.FieldName, "\n      , a.", this.OrgID.FieldName, "\n      , b.", SecurityIntf.Org.Name.FieldName, " as ", this.OrgName.FieldName, "\n      , a.", this.Property.FieldName, "\n      , ", YesOrNo.GetEnumCommandText(pt, "a." + this.Property.FieldName, this.PropertyName.FieldName), "\n      , a.", this.Flag.FieldName, "\n      , ", YesOrNo.GetEnumCommandText(pt, "a." + this.Flag.FieldName, this.FlagName.FieldName), "\n from ", base.TableName, " a \n    , ", SecurityIntf.Org.TableName, " b \n where a.", this.OrgID.FieldName, " = b.", SecurityIntf.Org.ID.FieldName, "\n   and a.", base.ID.FieldName, " = ", AID, "\n   and exists ( \n                select x.", CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName, "\n                from ", CYSAVEXSecurityIntf.OperatorRegOrg.TableName, " x \n                   , ", RegistrationIntf.RegOrg.TableName, " y \n                where x.", CYSAVEXSecurityIntf.OperatorRegOrg.OperatorID.FieldName, " = ", AOperatorID, "\n                  and x.", CYSAVEXSecurityIntf.OperatorRegOrg.RelationOrgID.FieldName, " = y.", RegistrationIntf.RegOrg.ID.FieldName, "\n                  and y.", RegistrationIntf.RegOrg.OrgID.FieldName, " = a.", this.OrgID.FieldName, "\n               ) \n order by a.", this.Order.FieldName
             });
        }

        /// <summary>
        /// This form keeps the organisation join and OrgName but has no label columns.
        /// </summary>
        public string GetCommandText_ByGrant_ByID(int AOperatorID, int AID)
        {
            return (" select a." + base.ID.FieldName + "\n      , a." + this.Order.FieldName + "\n      , a." + this.Code.FieldName + "\n      , a." + this.Name.FieldName + "\n      , a." + this.ShortName.FieldName + "\n      , a." + this.OrgID.FieldName + "\n      , b." + SecurityIntf.Org.Name.FieldName + " as " + this.OrgName.FieldName + "\n      , a." + this.Property.FieldName + "\n      , a." + this.Flag.FieldName + "\n from " + base.TableName + " a \n    , " + SecurityIntf.Org.TableName + " b \n where a." + this.OrgID.FieldName + " = b." + SecurityIntf.Org.ID.FieldName + "\n   and a." + base.ID.FieldName + " = " + AID + "\n   and exists ( \n                select x." + CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName + "\n                from " + CYSAVEXSecurityIntf.OperatorRegOrg.TableName + " x \n                   , " + RegistrationIntf.RegOrg.TableName + " y \n                where x." + CYSAVEXSecurityIntf.OperatorRegOrg.OperatorID.FieldName + " = " + AOperatorID + "\n                  and x." + CYSAVEXSecurityIntf.OperatorRegOrg.RelationOrgID.FieldName + " = y." + RegistrationIntf.RegOrg.ID.FieldName + "\n                  and y." + RegistrationIntf.RegOrg.OrgID.FieldName + " = a." + this.OrgID.FieldName + "\n               ) \n order by a." + this.Order.FieldName);
        }

        /// <summary>
        /// Filters on one organisation and also applies the operator's EXISTS filter. Neither form
        /// of this method joins the organisation table or returns OrgName. Delegations of every
        /// game for that organisation are included, because no GameID condition is added.
        /// </summary>
        public string GetCommandText_ByGrant_ByOrgID(DataType pt, int AOperatorID, int AOrgID)
        {
            return string.Concat(new object[] { 
                " select a.", base.ID.FieldName, "\n      , a.", this.Order.FieldName, "\n      , a.", this.Code.FieldName, "\n      , a.", this.Name.FieldName, "\n      , a.", this.ShortName.FieldName, "\n      , a.", this.OrgID.FieldName, "\n      , a.", this.Property.FieldName, "\n      , ", YesOrNo.GetEnumCommandText(pt, "a." + this.Property.FieldName, this.PropertyName.FieldName), "\n      , a.", this.Flag.FieldName, "\n      , ", YesOrNo.GetEnumCommandText(pt, "a." + this.Flag.FieldName, this.FlagName.FieldName), "\n from ", base.TableName, " a \n where a.", this.OrgID.FieldName, " = ", AOrgID, "\n   and exists ( \n                select x.", CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName, "\n                from ", CYSAVEXSecurityIntf.OperatorRegOrg.TableName, " x \n                   , ", RegistrationIntf.RegOrg.TableName, " y \n                where x.", CYSAVEXSecurityIntf.OperatorRegOrg.OperatorID.FieldName, " = ", AOperatorID, "\n                  and x.", CYSAVEXSecurityIntf.OperatorRegOrg.RelationOrgID.FieldName, " = y.", RegistrationIntf.RegOrg.ID.FieldName, "\n                  and y.", RegistrationIntf.RegOrg.OrgID.FieldName, " = a.", this.OrgID.FieldName, "\n               ) \n order by a.", this.Order.FieldName
             });
        }

        /// <summary>
        /// The plain form of the organisation-filtered query: the delegation table alone, with no
        /// label columns.
        /// </summary>
        public string GetCommandText_ByGrant_ByOrgID(int AOperatorID, int AOrgID)
        {
            return (" select a." + base.ID.FieldName + "\n      , a." + this.Order.FieldName + "\n      , a." + this.Code.FieldName + "\n      , a." + this.Name.FieldName + "\n      , a." + this.ShortName.FieldName + "\n      , a." + this.OrgID.FieldName + "\n      , a." + this.Property.FieldName + "\n      , a." + this.Flag.FieldName + "\n from " + base.TableName + " a \n where a." + this.OrgID.FieldName + " = " + AOrgID + "\n   and exists ( \n                select x." + CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName + "\n                from " + CYSAVEXSecurityIntf.OperatorRegOrg.TableName + " x \n                   , " + RegistrationIntf.RegOrg.TableName + " y \n                where x." + CYSAVEXSecurityIntf.OperatorRegOrg.OperatorID.FieldName + " = " + AOperatorID + "\n                  and x." + CYSAVEXSecurityIntf.OperatorRegOrg.RelationOrgID.FieldName + " = y." + RegistrationIntf.RegOrg.ID.FieldName + "\n                  and y." + RegistrationIntf.RegOrg.OrgID.FieldName + " = a." + this.OrgID.FieldName + "\n               ) \n order by a." + this.Order.FieldName);
        }

        public FieldParam GameID
        {
            get
            {
                return this.FGameID;
            }
        }

        public FieldParam Order
        {
            get
            {
                return this.FOrder;
            }
        }

        public FieldParam Code
        {
            get
            {
                return this.FCode;
            }
        }

        public FieldParam Name
        {
            get
            {
                return this.FName;
            }
        }

        public FieldParam ShortName
        {
            get
            {
                return this.FShortName;
            }
        }

        public FieldParam OrgID
        {
            get
            {
                return this.FOrgID;
            }
        }

        /// <summary>
        /// No query reads this column from the delegation table. It is used only as the alias under
        /// which the organisation table's name column is returned.
        /// </summary>
        public FieldParam OrgName
        {
            get
            {
                return this.FOrgName;
            }
        }

        public FieldParam Property
        {
            get
            {
                return this.FProperty;
            }
        }

        /// <summary>
        /// Its only use in this class is as the alias for the label computed over Property.
        /// </summary>
        public FieldParam PropertyName
        {
            get
            {
                return this.FPropertyName;
            }
        }

        public FieldParam Flag
        {
            get
            {
                return this.FFlag;
            }
        }

        /// <summary>
        /// Its only use in this class is as the alias for the label computed over Flag.
        /// </summary>
        public FieldParam FlagName
        {
            get
            {
                return this.FFlagName;
            }
        }

        /// <summary>
        /// Passes seven values and no GameID. Their order follows the field registration order in
        /// DoCreate, from Order through Flag. The three name columns are never passed, since the
        /// queries derive them.
        /// </summary>
        public int Insert(WSConnection Connection, int AOrder, string ACode, string AName, string AShortName, int AOrgID, int AProperty, int AFlag)
        {
            return base.Insert(Connection, new object[] { AOrder, ACode, AName, AShortName, AOrgID, AProperty, AFlag });
        }

        /// <summary>
        /// The same as the seven-value Insert, but with AGameID in first position, matching
        /// GameID's place as the first field registered in DoCreate.
        /// </summary>
        public int Insert(WSConnection Connection, int AGameID, int AOrder, string ACode, string AName, string AShortName, int AOrgID, int AProperty, int AFlag)
        {
            return base.Insert(Connection, new object[] { AGameID, AOrder, ACode, AName, AShortName, AOrgID, AProperty, AFlag });
        }

        /// <summary>
        /// KeyValue comes first, followed by the same seven values as the Insert without a game.
        /// GameID is not part of the array, so this method gives no way to move a delegation to
        /// another game.
        /// </summary>
        public void Update(WSConnection Connection, object KeyValue, int AOrder, string ACode, string AName, string AShortName, int AOrgID, int AProperty, int AFlag)
        {
            base.Update(Connection, new object[] { KeyValue, AOrder, ACode, AName, AShortName, AOrgID, AProperty, AFlag });
        }

        /// <summary>
        /// Reads the Code column of the row whose base ID equals AID. A null reference result is
        /// treated as a missing row and raises an exception saying the delegation with that ID does
        /// not exist. Any other value is returned through ToString.
        /// </summary>
        public string GetCodeByID(WSConnection Connection, int AID)
        {
            object fieldValue = Connection.GetFieldValue(base.TableName, this.Code.FieldName, base.ID.FieldName, AID);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, base.TableProps.DisplayName));
            }
            return fieldValue.ToString();
        }

        /// <summary>
        /// The same lookup for a plain OleDbConnection, routed through DatabaseUtils.GetFieldValue
        /// instead of a method on the connection.
        /// </summary>
        public string GetCodeByID(OleDbConnection Connection, int AID)
        {
            object fieldValue = DatabaseUtils.GetFieldValue(Connection, base.TableName, this.Code.FieldName, base.ID.FieldName, AID);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, base.TableProps.DisplayName));
            }
            return fieldValue.ToString();
        }

        /// <summary>
        /// The same lookup for a WDOleDbConnection, again routed through
        /// DatabaseUtils.GetFieldValue.
        /// </summary>
        public string GetCodeByID(WDOleDbConnection Connection, int AID)
        {
            object fieldValue = DatabaseUtils.GetFieldValue(Connection, base.TableName, this.Code.FieldName, base.ID.FieldName, AID);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, base.TableProps.DisplayName));
            }
            return fieldValue.ToString();
        }

        /// <summary>
        /// The reverse of GetCodeByID. It searches the Code column for ACode, which is passed to
        /// GetFieldValue as a value and not written into SQL text here. It returns the matching ID.
        /// </summary>
        public int GetIDByCode(WSConnection Connection, string ACode)
        {
            object fieldValue = Connection.GetFieldValue(base.TableName, base.ID.FieldName, this.Code.FieldName, ACode);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, base.TableProps.DisplayName));
            }
            // The value goes through ToString before Convert.ToInt32, so an ID read back as 42
            // becomes the string "42" and then the integer 42. Text that is not a valid integer
            // makes Convert.ToInt32 throw a FormatException.
            return Convert.ToInt32(fieldValue.ToString());
        }

        public int GetIDByCode(OleDbConnection Connection, string ACode)
        {
            object fieldValue = DatabaseUtils.GetFieldValue(Connection, base.TableName, base.ID.FieldName, this.Code.FieldName, ACode);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, base.TableProps.DisplayName));
            }
            return Convert.ToInt32(fieldValue.ToString());
        }

        public int GetIDByCode(WDOleDbConnection Connection, string ACode)
        {
            object fieldValue = DatabaseUtils.GetFieldValue(Connection, base.TableName, base.ID.FieldName, this.Code.FieldName, ACode);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, base.TableProps.DisplayName));
            }
            return Convert.ToInt32(fieldValue.ToString());
        }

        /// <summary>
        /// The same pattern as GetCodeByID, reading the Name column, with the same error message
        /// when no value is found.
        /// </summary>
        public string GetNameByID(WSConnection Connection, int AID)
        {
            object fieldValue = Connection.GetFieldValue(base.TableName, this.Name.FieldName, base.ID.FieldName, AID);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, base.TableProps.DisplayName));
            }
            return fieldValue.ToString();
        }

        public string GetNameByID(OleDbConnection Connection, int AID)
        {
            object fieldValue = DatabaseUtils.GetFieldValue(Connection, base.TableName, this.Name.FieldName, base.ID.FieldName, AID);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, base.TableProps.DisplayName));
            }
            return fieldValue.ToString();
        }

        public string GetNameByID(WDOleDbConnection Connection, int AID)
        {
            object fieldValue = DatabaseUtils.GetFieldValue(Connection, base.TableName, this.Name.FieldName, base.ID.FieldName, AID);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, base.TableProps.DisplayName));
            }
            return fieldValue.ToString();
        }

        /// <summary>
        /// Returns the raw integer stored in Flag, not the label text that the queries build from
        /// it.
        /// </summary>
        public int GetFlagByID(WSConnection Connection, int AID)
        {
            object fieldValue = Connection.GetFieldValue(base.TableName, this.Flag.FieldName, base.ID.FieldName, AID);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, base.TableProps.DisplayName));
            }
            return Convert.ToInt32(fieldValue.ToString());
        }

        public int GetFlagByID(OleDbConnection Connection, int AID)
        {
            object fieldValue = DatabaseUtils.GetFieldValue(Connection, base.TableName, this.Flag.FieldName, base.ID.FieldName, AID);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, base.TableProps.DisplayName));
            }
            return Convert.ToInt32(fieldValue.ToString());
        }

        public int GetFlagByID(WDOleDbConnection Connection, int AID)
        {
            object fieldValue = DatabaseUtils.GetFieldValue(Connection, base.TableName, this.Flag.FieldName, base.ID.FieldName, AID);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, base.TableProps.DisplayName));
            }
            return Convert.ToInt32(fieldValue.ToString());
        }

        /// <summary>
        /// Returns the OrgID stored on the delegation. This is the value the queries match against
        /// the organisation table and the RegOrg rows.
        /// </summary>
        public int GetOrgIDByID(WSConnection Connection, int AID)
        {
            object fieldValue = Connection.GetFieldValue(base.TableName, this.OrgID.FieldName, base.ID.FieldName, AID);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, base.TableProps.DisplayName));
            }
            return Convert.ToInt32(fieldValue.ToString());
        }

        public int GetOrgIDByID(OleDbConnection Connection, int AID)
        {
            object fieldValue = DatabaseUtils.GetFieldValue(Connection, base.TableName, this.OrgID.FieldName, base.ID.FieldName, AID);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, base.TableProps.DisplayName));
            }
            return Convert.ToInt32(fieldValue.ToString());
        }

        public int GetOrgIDByID(WDOleDbConnection Connection, int AID)
        {
            object fieldValue = DatabaseUtils.GetFieldValue(Connection, base.TableName, this.OrgID.FieldName, base.ID.FieldName, AID);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, base.TableProps.DisplayName));
            }
            return Convert.ToInt32(fieldValue.ToString());
        }

        /// <summary>
        /// Looks up the delegation ID by matching two columns at once, OrgID and GameID, passed as
        /// parallel arrays of names and values. The error message names only the table, not the
        /// values that were searched.
        /// </summary>
        public int GetIDByOrgID(WSConnection Connection, int AOrgID, int AGameID)
        {
            object fieldValue = Connection.GetFieldValue(base.TableName, base.ID.FieldName, new string[] { this.OrgID.FieldName, this.GameID.FieldName }, new object[] { AOrgID, AGameID });
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("未找到指定的{0}!", base.TableProps.DisplayName));
            }
            return Convert.ToInt32(fieldValue.ToString());
        }

        public int GetIDByOrgID(OleDbConnection Connection, int AOrgID, int AGameID)
        {
            object fieldValue = DatabaseUtils.GetFieldValue(Connection, base.TableName, base.ID.FieldName, new string[] { this.OrgID.FieldName, this.GameID.FieldName }, new object[] { AOrgID, AGameID });
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("未找到指定的{0}!", base.TableProps.DisplayName));
            }
            return Convert.ToInt32(fieldValue.ToString());
        }

        public int GetIDByOrgID(WDOleDbConnection Connection, int AOrgID, int AGameID)
        {
            object fieldValue = DatabaseUtils.GetFieldValue(Connection, base.TableName, base.ID.FieldName, new string[] { this.OrgID.FieldName, this.GameID.FieldName }, new object[] { AOrgID, AGameID });
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("未找到指定的{0}!", base.TableProps.DisplayName));
            }
            return Convert.ToInt32(fieldValue.ToString());
        }

        /// <summary>
        /// Matches on OrgID alone, with no game condition. The error message includes OrgID's
        /// display name and the value searched, for example organisation 12.
        /// </summary>
        public int GetIDByOrgID(WSConnection Connection, int AOrgID)
        {
            object fieldValue = Connection.GetFieldValue(base.TableName, base.ID.FieldName, this.OrgID.FieldName, AOrgID);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("未找到{0}为{1}指定的{2}!", new object[] { this.OrgID.DisplayName, AOrgID, base.TableProps.DisplayName }));
            }
            return Convert.ToInt32(fieldValue.ToString());
        }

        public int GetIDByOrgID(OleDbConnection Connection, int AOrgID)
        {
            object fieldValue = DatabaseUtils.GetFieldValue(Connection, base.TableName, base.ID.FieldName, this.OrgID.FieldName, AOrgID);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("未找到{0}为{1}指定的{2}!", new object[] { this.OrgID.DisplayName, AOrgID, base.TableProps.DisplayName }));
            }
            return Convert.ToInt32(fieldValue.ToString());
        }

        /// <summary>
        /// Unlike the other WDOleDbConnection overloads, this one calls GetFieldValue on the
        /// connection object itself rather than through DatabaseUtils.
        /// </summary>
        public int GetIDByOrgID(WDOleDbConnection Connection, int AOrgID)
        {
            object fieldValue = Connection.GetFieldValue(base.TableName, base.ID.FieldName, this.OrgID.FieldName, AOrgID);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("未找到{0}为{1}指定的{2}!", new object[] { this.OrgID.DisplayName, AOrgID, base.TableProps.DisplayName }));
            }
            return Convert.ToInt32(fieldValue.ToString());
        }

        /// <summary>
        /// Returns the game a delegation belongs to. This complements the GameID filters in the
        /// query methods.
        /// </summary>
        public int GetGameIDByID(WSConnection Connection, int AID)
        {
            object fieldValue = Connection.GetFieldValue(base.TableName, this.GameID.FieldName, base.ID.FieldName, AID);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, base.TableProps.DisplayName));
            }
            return Convert.ToInt32(fieldValue.ToString());
        }

        public int GetGameIDByID(OleDbConnection Connection, int AID)
        {
            object fieldValue = DatabaseUtils.GetFieldValue(Connection, base.TableName, this.GameID.FieldName, base.ID.FieldName, AID);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, base.TableProps.DisplayName));
            }
            return Convert.ToInt32(fieldValue.ToString());
        }

        public int GetGameIDByID(WDOleDbConnection Connection, int AID)
        {
            object fieldValue = DatabaseUtils.GetFieldValue(Connection, base.TableName, this.GameID.FieldName, base.ID.FieldName, AID);
            if (ReferenceEquals(fieldValue, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, base.TableProps.DisplayName));
            }
            return Convert.ToInt32(fieldValue.ToString());
        }
    }
}
