/*
 * Edits which authorities a role holds and whether each is read-only or writable. The frame takes
 * its role from the hosting RoleAuthorityModule's Params, or from a value set directly when the
 * role frame uses it for XML export and import. A GetValueEvent handler can narrow the query by
 * authority type and state. Of the four verbs, the first two come from the base frame and the
 * other two switch the current row's state. Each of those two is enabled only for an editable row
 * that is in the opposite state. Import adds missing role-authority links by authority code and
 * leaves existing links unchanged.
 */
using System;
using System.Data;
using System.Xml;
using Synelix.Framework;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Report;

namespace Synelix.Security.Business
{
    public class RoleAuthorityModule : BSModule
    {
        public RoleAuthorityModule()
        {
            this.HasChild = false;

            this.Caption = SecurityIntf.RoleAuthority.DisplayName;
            this.ModuleName = SecurityIntf.RoleAuthority.TableName;
        }
    }

    public class RoleAuthorityFrame : CrossFrame, IRoleAuthorityLocal
    {
        /// <summary>
        /// Used when no RoleAuthorityModule hosts the frame. Otherwise it is overwritten each time
        /// RoleID is read.
        /// </summary>
        private int FRoleID;

        public RoleAuthorityFrame()
        {
            this.TableIntf = SecurityIntf.RoleAuthority;

            this.Caption = SecurityIntf.RoleAuthority.DisplayName;
            this.FrameName = SecurityIntf.RoleAuthority.TableName;
            this.ExpParams.AddRange(
                SecurityIntf.RoleAuthority.AuthorityCode.FieldName,
                SecurityIntf.RoleAuthority.State.FieldName
                    );
        }

        protected virtual AuthorityState.DataType GetCurrentState()
        {
            // With no page table, a negative row index or an index past the last row, Readonly is
            // returned.
            if (this.PageTable != null && this.RowIndex >= 0 && this.PageTable.Rows.Count > this.RowIndex)
            {
                // The state column is converted through its string form to an integer and then
                // cast to the enum.
                return (AuthorityState.DataType)Convert.ToInt32(this.PageTable.Rows[this.RowIndex][(this.TableIntf as RoleAuthorityIntf).State.FieldName].ToString());
            }
            return AuthorityState.DataType.Readonly;
        }

        public override int GetVerbCount()
        {
            // Two base verbs plus the read-write and read-only verbs.
            return 4;
        }

        public override string GetVerbTitle(Int32 Index)
        {
            // Verbs 2 and 3 are titled read-write and read-only. Any index outside 0 to 3 gets an
            // empty title.
            switch (Index)
            {
                case 0:
                case 1:
                    return base.GetVerbTitle(Index);
                case 2:
                    return "读写";
                case 3:
                    return "只读";
                default:
                    return "";
            }
        }

        public override void ExecuteVerb(Int32 Index)
        {
            switch (Index)
            {
                case 0:
                    base.ExecuteVerb(Index);
                    break;
                case 2:
                    SetWrite();
                    break;
                case 3:
                    SetReadOnly();
                    break;
            }
        }

        public override bool GetVerbStatus(Int32 Index)
        {
            switch (Index)
            {
                case 0:
                case 1:
                    return base.GetVerbStatus(Index);
                case 2:
                    // Read-write is offered only for a read-only row and read-only only for a
                    // writable one, so for a given row at most one of the two is enabled.
                    return CanEdit && GetCurrentState() == AuthorityState.DataType.Readonly;
                case 3:
                    return CanEdit && GetCurrentState() == AuthorityState.DataType.Write;
                default:
                    return false;
            }
        }

        public override string GetCommandText()
        {
            string CommandText = (this.TableIntf as RoleAuthorityIntf).GetCommandText(this.Connection.ProviderType, this.RoleID);
            // The handler returns an int array: index 0 is an authority type ID, filtered when
            // above 0, and index 1 is a state, filtered when 0 or above. The base query is wrapped
            // as subquery T under "where 1 = 1" so each condition can start with "and". Example:
            // {0, -1} adds no condition, while {3, 1} keeps rows of authority type 3 with state 1.
            if (this.GetValueEvent != null)
            {
                int[] Values = (int[])this.GetValueEvent(this, null);
                int AuthorityType = Values[0], State = Values[1];
                CommandText = " select * from ( " + CommandText + " ) T where 1 = 1";
                if (AuthorityType > 0) CommandText += " and " + SecurityIntf.Authority.AuthorityTypeID.FieldName + " = " + AuthorityType;
                if (State >= 0) CommandText += " and " + SecurityIntf.RoleAuthority.State.FieldName + " = " + State;
            }
            return CommandText;
        }

        #region IRoleAuthorityLocal 成员

        /// <summary>
        /// 修改权限
        /// </summary>
        public void Update(Object KeyValue, AuthorityState.DataType AState)
        {
            // The state is written to the database first. Then the local row's state column and
            // its display name from AuthorityState.ToLocal are refreshed.
            TableIntf.Update(Connection, KeyValue, AState);
            LocalUpdate(
                TableIntf.ID.FieldName,
                KeyValue,
                new string[] { (TableIntf as RoleAuthorityIntf).State.FieldName, (TableIntf as RoleAuthorityIntf).StateName.FieldName },
                new object[] { AState, AuthorityState.ToLocal(AState) }
                );
        }

        #endregion

        #region IRoleAuthorityLocal 成员


        public virtual void SetWrite()
        {
        }

        public virtual void SetReadOnly()
        {
        }

        #endregion

        #region IXmlData 成员

        public override void DoSaveDataRowToXMLNode(XmlElement Node, DataRow row)
        {
            base.DoSaveDataRowToXMLNode(Node, row);
        }

        public override void DoLoadDataRowFromXMLNode(XmlElement Node)
        {
            base.DoLoadDataRowFromXMLNode(Node);

            string AuthorityCode = ExpParams.ItemOfName(SecurityIntf.RoleAuthority.AuthorityCode.FieldName).AsString;
            int AState = ExpParams.ItemOfName(SecurityIntf.RoleAuthority.State.FieldName).AsInteger;

            // The authority is found by its code. An unknown code aborts the import with an
            // exception whose message names that code.
            object AuthorityID = Connection.GetFieldValue(SecurityIntf.Authority.TableName, SecurityIntf.Authority.ID.FieldName, SecurityIntf.Authority.Code.FieldName, AuthorityCode);
            if (AuthorityID == null)
                throw new Exception(
                    string.Format("未找到代码为[{0}]的工作权限!", AuthorityCode)
                    );

            // A link is looked up by the pair of role ID and authority ID. A new link with the
            // imported state is inserted only when none exists, so an existing link keeps its
            // current state.
            object KeyValue = this.Connection.GetFieldValue(this.TableIntf.TableName, this.TableIntf.ID.FieldName, new string[] { SecurityIntf.RoleAuthority.RoleID.FieldName, SecurityIntf.RoleAuthority.AuthorityID.FieldName }, new object[] { RoleID, AuthorityID });
            if (KeyValue == null) 
                (this.TableIntf as RoleAuthorityIntf).Insert(this.Connection, RoleID, Convert.ToInt32(AuthorityID), (AuthorityState.DataType)AState);
        }

        #endregion

        #region IRoleAuthorityLocal 成员


        public int RoleID
        {
            get
            {
                // Under a RoleAuthorityModule the role comes from the module's role ID parameter
                // on every read, overwriting any value set directly.
                if (this.Module is RoleAuthorityModule)
                {
                    FRoleID = this.Module.Params.ItemOfName(SecurityIntf.Role.ID.FieldName).AsInteger;
                }
                return FRoleID;
            }
            set
            {
                FRoleID = value;
            }
        }

        #endregion
    }
}
