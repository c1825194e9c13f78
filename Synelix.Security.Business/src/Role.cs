/*
 * Roles form a module with child modules and a frame that edits roles and exports or imports them
 * as XML together with their authority assignments. Export writes each role's own fields, then
 * adds one Item element under the role node for each authority row, loaded through a
 * RoleAuthorityFrame bound to that role. Import upserts the role by code, then passes each child
 * element to a RoleAuthorityFrame bound to the role's ID. Reports receive the role-authority table
 * alongside the roles.
 */
using System;
using System.Data;
using System.Xml;
using Synelix.Report;
using Synelix.Framework;
using Synelix.Database;
using Synelix.Enterprise;

namespace Synelix.Security.Business
{
    public class RoleModule : BSModule
    {
        public RoleModule()
        {
            this.HasChild = true;

            this.Caption = SecurityIntf.Role.DisplayName;
            this.ModuleName = SecurityIntf.Role.TableName;
        }
    }

    public class RoleFrame : StandardFrame, IRoleLocal
    {
        public RoleFrame()
        {
            this.TableIntf = SecurityIntf.Role;

            this.Caption = SecurityIntf.Role.DisplayName;
            this.FrameName = SecurityIntf.Role.TableName;
            this.ExpParams.AddRange(
                SecurityIntf.Role.Code.FieldName,
                SecurityIntf.Role.Name.FieldName
                    );
        }

        public override string GetCommandText()
        {
            return (this.TableIntf as RoleIntf).GetCommandText();
        }

        #region IRoleLocal 成员

        public void Insert(String ACode, String AName)
        {
            int ID = this.TableIntf.Insert(this.Connection, ACode, AName);
            LocalInsert(ID, ACode, AName);
        }

        public void Update(Object KeyValue, String ACode, String AName)
        {
            (this.TableIntf as RoleIntf).Update(Connection, KeyValue, ACode, AName);
            LocalUpdate(
                TableIntf.ID.FieldName,
                KeyValue,
                new string[] { 
                    (this.TableIntf as RoleIntf).Code.FieldName,
                    (this.TableIntf as RoleIntf).Name.FieldName
                        },
                new object[] { ACode, AName }
                );
        }

        #endregion

        #region IXmlData 成员

        public override void DoSaveDataRowToXMLNode(XmlElement Node, DataRow row)
        {
            base.DoSaveDataRowToXMLNode(Node, row);

            // This separate frame shares the connection. A new frame has no RoleAuthorityModule,
            // so its RoleID getter returns the value set here. That value is assigned before
            // FillDataSet loads the rows.
            RoleAuthorityFrame AuthorityFrame = new RoleAuthorityFrame();
            AuthorityFrame.Connection = this.Connection;
            AuthorityFrame.CreateDataSet();
            AuthorityFrame.RoleID = Convert.ToInt32(row[this.TableIntf.ID.FieldName].ToString());
            AuthorityFrame.FillDataSet();
            for (int i = 0; i < AuthorityFrame.LocalDataSet.Tables[0].Rows.Count; ++i)
            {
                // Each authority row becomes an Item child of the role node, and import reads
                // these children back.
                XmlElement ANode = Node.OwnerDocument.CreateElement("Item");
                Node.AppendChild(ANode);
                AuthorityFrame.DoSaveDataRowToXMLNode(ANode, AuthorityFrame.LocalDataSet.Tables[0].Rows[i]);
            }
        }

        public override void DoLoadDataRowFromXMLNode(XmlElement Node)
        {
            base.DoLoadDataRowFromXMLNode(Node);

            String Code = this.ExpParams.ItemOfName(SecurityIntf.Role.Code.FieldName).AsString;
            String Name = this.ExpParams.ItemOfName(SecurityIntf.Role.Name.FieldName).AsString;

            object KeyValue = this.Connection.GetFieldValue(this.TableIntf.TableName, this.TableIntf.ID.FieldName, SecurityIntf.Role.Code.FieldName, Code);
            // A newly inserted role's ID replaces the null key so the authority rows below can be
            // tied to it.
            if (KeyValue == null)
                KeyValue = (TableIntf as RoleIntf).Insert(this.Connection, Code, Name);
            else
                (TableIntf as RoleIntf).Update(this.Connection, KeyValue, Code, Name);

            RoleAuthorityFrame AuthorityFrame = new RoleAuthorityFrame();
            AuthorityFrame.Connection = this.Connection;
            AuthorityFrame.RoleID = Convert.ToInt32(KeyValue.ToString());

            // Each child element goes to the authority frame, which links it to this role through
            // RoleID. An authority code that is not found there stops the import with an
            // exception.
            for (int i = 0; i < Node.ChildNodes.Count; ++i)
                AuthorityFrame.DoLoadDataRowFromXMLNode(Node.ChildNodes[i] as XmlElement);
        }

        #endregion

        #region IStandardFrame 成员

        public override void LoadReportDataSet(GridReport Report)
        {
            base.LoadReportDataSet(Report);

            // The role-authority data is given its table's name before it is added to the report's
            // source list.
            DataTable AuthorityTable = this.Connection.GetData(SecurityIntf.RoleAuthority.GetCommandText(this.Connection.ProviderType));
            AuthorityTable.TableName = SecurityIntf.RoleAuthority.TableName;
            Report.DataSet.SourceList.Add(AuthorityTable);
        }

        #endregion
    }
}
