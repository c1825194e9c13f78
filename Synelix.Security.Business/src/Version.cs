/*
 * Maintains version records, each holding an order, code, name and version number, through a
 * module with child modules and an editing frame. Inserts and updates are written to the database
 * first and then copied into the frame's local rows. XML import reads the four exported values and
 * upserts by code. An imported code that already exists therefore has its order, name and version
 * overwritten.
 */
using System;
using System.Data;
using Synelix.Framework;
using Synelix.Enterprise;
using Synelix.Database;

namespace Synelix.Security.Business
{
    public class VersionModule : BSModule
    {
        public VersionModule()
        {
            this.HasChild = true;

            this.Caption = SecurityIntf.Version.DisplayName;
            this.ModuleName = SecurityIntf.Version.TableName;
        }
    }

    public class VersionFrame : StandardFrame, IVersionLocal
    {
        public VersionFrame()
        {
            this.TableIntf = SecurityIntf.Version;

            this.Caption = SecurityIntf.Version.DisplayName;
            this.FrameName = SecurityIntf.Version.TableName;
            // XML import reads these four fields back. The ID is not included, so rows are matched
            // by code instead.
            this.ExpParams.AddRange(
                SecurityIntf.Version.Order.FieldName,
                SecurityIntf.Version.Code.FieldName,
                SecurityIntf.Version.Name.FieldName,
                SecurityIntf.Version.Version.FieldName
                    );
        }

        public override string GetCommandText()
        {
            return (this.TableIntf as VersionIntf).GetCommandText();
        }

        #region IVersionLocal 成员

        public void Insert(Int32 AOrder, String ACode, String AName, Int32 AVersion)
        {
            // The ID returned by the database insert becomes the local row's key, followed by the
            // four values in the same order as the insert.
            int ID = this.TableIntf.Insert(this.Connection, AOrder, ACode, AName, AVersion);
            LocalInsert(ID, AOrder, ACode, AName, AVersion);
        }

        public void Update(Object KeyValue, Int32 AOrder, String ACode, String AName, Int32 AVersion)
        {
            (this.TableIntf as VersionIntf).Update(Connection, KeyValue, AOrder, ACode, AName, AVersion);
            // Refreshes the four edited columns of the local row whose ID column equals KeyValue.
            LocalUpdate(
                TableIntf.ID.FieldName,
                KeyValue,
                new string[] { 
                    (this.TableIntf as VersionIntf).Order.FieldName,
                    (this.TableIntf as VersionIntf).Code.FieldName,
                    (this.TableIntf as VersionIntf).Name.FieldName,
                    (this.TableIntf as VersionIntf).Version.FieldName
                        },
                new object[] { AOrder, ACode, AName, AVersion }
                );
        }

        #endregion
        #region IXmlData 成员


        public override void DoLoadDataRowFromXMLNode(System.Xml.XmlElement Node)
        {
            // ExpParams is read only after the base call has handled the node.
            base.DoLoadDataRowFromXMLNode(Node);

            int Order = ExpParams.ItemOfName(SecurityIntf.Version.Order.FieldName).AsInteger;
            string Code = ExpParams.ItemOfName(SecurityIntf.Version.Code.FieldName).AsString;
            string Name = ExpParams.ItemOfName(SecurityIntf.Version.Name.FieldName).AsString;
            int Version = ExpParams.ItemOfName(SecurityIntf.Version.Version.FieldName).AsInteger;

            // The lookup matches the code field by the field name taken from the Version definition.
            object KeyValue = this.Connection.GetFieldValue(this.TableIntf.TableName, this.TableIntf.ID.FieldName, SecurityIntf.Version.Code.FieldName, Code);
            // Example: importing a code that is stored with version 1 but exported with version 2
            // updates the row to version 2. A code not yet present creates a new row.
            if (KeyValue == null)
                KeyValue = SecurityIntf.Version.Insert(this.Connection, Order, Code, Name, Version);
            else
                (this.TableIntf as VersionIntf).Update(this.Connection, KeyValue, Order, Code, Name, Version);
        }

        #endregion        
    }
}
