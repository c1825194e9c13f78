/*
 * Registers authority types as a module with no child modules and gives them an editing frame.
 * Each edit is written to the database through the shared AuthorityType table definition and then
 * copied into the frame's local rows. XML import reads the exported code and name, looks for an
 * existing row with that code, and inserts or updates it. Importing the same data twice therefore
 * updates rows rather than duplicating them.
 */
using System;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Enterprise;

namespace Synelix.Security.Business
{
    public class AuthorityTypeModule : BSModule
    {
        public AuthorityTypeModule()
        {
            // Authority types have no child module beneath them, unlike roles.
            this.HasChild = false;

            this.Caption = SecurityIntf.AuthorityType.DisplayName;
            this.ModuleName = SecurityIntf.AuthorityType.TableName;
        }
    }

    public class AuthorityTypeFrame : StandardFrame, IAuthorityTypeLocal
    {
        public AuthorityTypeFrame()
        {
            this.TableIntf = SecurityIntf.AuthorityType;

            this.Caption = SecurityIntf.AuthorityType.DisplayName;
            this.FrameName = SecurityIntf.AuthorityType.TableName;
            // Code and name are the values read back from ExpParams during XML import. The row ID
            // is not among them, so import has to find rows by code.
            this.ExpParams.AddRange(
                SecurityIntf.AuthorityType.Code.FieldName,
                SecurityIntf.AuthorityType.Name.FieldName
                    );
        }

        public override string GetCommandText()
        {
            return SecurityIntf.AuthorityType.GetCommandText();
        }

        #region IAuthorityTypeLocal 成员

        public void Insert(String ACode, String AName)
        {
            // The database insert runs first because its returned ID becomes the key of the local
            // row. If the insert throws, LocalInsert is never reached and the local data is left
            // unchanged.
            int ID = SecurityIntf.AuthorityType.Insert(this.Connection, ACode, AName);
            LocalInsert(ID, ACode, AName);
        }

        public void Update(Object KeyValue, String ACode, String AName)
        {
            (this.TableIntf as AuthorityTypeIntf).Update(Connection, KeyValue, ACode, AName);
            // Refreshes only the code and name columns of the local row whose ID column equals
            // KeyValue, using the values just written to the database.
            LocalUpdate(
                TableIntf.ID.FieldName,
                KeyValue,
                new string[] { 
                    (this.TableIntf as AuthorityTypeIntf).Code.FieldName,
                    (this.TableIntf as AuthorityTypeIntf).Name.FieldName
                        },
                new object[] { ACode, AName }
                );
        }

        #endregion

        #region IXmlData 成员

        public override void DoLoadDataRowFromXMLNode(System.Xml.XmlElement Node)
        {
            // ExpParams is read only after the base call has handled the node.
            base.DoLoadDataRowFromXMLNode(Node);

            string Code = ExpParams.ItemOfName(SecurityIntf.AuthorityType.Code.FieldName).AsString;
            string Name = ExpParams.ItemOfName(SecurityIntf.AuthorityType.Name.FieldName).AsString;

            object KeyValue = this.Connection.GetFieldValue(this.TableIntf.TableName, this.TableIntf.ID.FieldName, SecurityIntf.AuthorityType.Code.FieldName, Code);
            // Example: a code not yet in the table gives a null key and a new row is inserted. A
            // code already present has its name overwritten with the imported one.
            if (KeyValue == null)
                SecurityIntf.AuthorityType.Insert(this.Connection, Code, Name);
            else
                SecurityIntf.AuthorityType.Update(this.Connection, KeyValue, Code, Name);
        }

        #endregion
    }
}
