/*
 * Binds a standard frame to the authority table and filters its query by an authority type ID,
 * which an attached GetValueEvent handler can supply on each read. Insert and Update first write
 * through the AuthorityIntf table object on the frame's Connection, then pass the same values,
 * plus the type name, to LocalInsert or LocalUpdate. Loading from an XML node resolves the type by
 * name and inserts or updates the authority by its code.
 */
using Synelix.Database ;
using System;
using System.Xml;
using Synelix.Framework;

namespace Synelix.Security.Business
{
    public class AuthorityFrame : StandardFrame,IAuthorityLocal
    {
        private int FAuthorityTypeID;
        public AuthorityFrame()
        {
            TableIntf = SecurityIntf.Authority;
            Caption = SecurityIntf.Authority.DisplayName;
            FrameName = SecurityIntf.Authority.TableName;
            ExpParams.AddRange(new[]{SecurityIntf.Authority.Code.FieldName,
                                    SecurityIntf.Authority.Name.FieldName,
                                    SecurityIntf.Authority.AuthorityTypeName.FieldName});
        }

        public override string GetCommandText()
        {
            return (TableIntf as AuthorityIntf).GetCommandTextByAuthorityTypeID(AuthorityTypeID);
        }

        public void Insert(string ACode, string AName, int AAuthorityTypeID , string AAuthorityName)
        {
            int ID = (TableIntf as AuthorityIntf).Insert(Connection , ACode , AName , AAuthorityTypeID);
            LocalInsert(ID , ACode , AName , AAuthorityTypeID , AAuthorityName);
        }

        public void Update(object KeyValue, string ACode, string AName, int AAuthorityTypeID , string AAuthorityName)
        {
            (TableIntf as AuthorityIntf).Update(Connection, KeyValue, ACode, AName, AAuthorityTypeID);
            // The field-name array and the value array pair up by position, so both must keep the
            // same length and order. The type name goes only to LocalUpdate, not to the table
            // update above.
            LocalUpdate(TableIntf.ID.FieldName, KeyValue, new[]{(TableIntf as AuthorityIntf).Code.FieldName,
                                    (TableIntf as AuthorityIntf).Name.FieldName,
                                    (TableIntf as AuthorityIntf).AuthorityTypeID.FieldName,
                                    (TableIntf as AuthorityIntf).AuthorityTypeName.FieldName }, new object[] {ACode , AName , AAuthorityTypeID , AAuthorityName});
        }

        public override void DoLoadDataRowFromXMLNode(XmlElement Node)
        {
            base.DoLoadDataRowFromXMLNode(Node);

            string Code = ExpParams.ItemOfName(SecurityIntf.Authority.Code.FieldName).AsString;
            string Name = ExpParams.ItemOfName(SecurityIntf.Authority.Name.FieldName).AsString;
            string AuthorityTypeName = ExpParams.ItemOfName(SecurityIntf.Authority.AuthorityTypeName.FieldName).AsString;

            // The type is looked up by its name in the AuthorityType table, and an unknown name
            // throws before any authority row is written.
            object AuthorityTypeID = Connection.GetFieldValue(SecurityIntf.AuthorityType.TableName, SecurityIntf.AuthorityType.ID.FieldName, SecurityIntf.AuthorityType.Name.FieldName, AuthorityTypeName);
            if (AuthorityTypeID == null)
                throw new Exception(string.Format("未找到名称为[{0}]的权限类别!" ,AuthorityTypeName));

            // Rows are matched by Code: an existing code is updated in place and a new code is
            // inserted.
            object ID = Connection.GetFieldValue(TableIntf.TableName, TableIntf.ID.FieldName, SecurityIntf.Authority.Code.FieldName, Code);
            if (ID == null)
                (TableIntf as AuthorityIntf).Insert(Connection , Code, Name , Convert.ToInt32(AuthorityTypeID));
            else
                (TableIntf as AuthorityIntf).Update(Connection, ID , Code, Name, Convert.ToInt32(AuthorityTypeID));
        }
        public int AuthorityTypeID
        {
            get
            {
                // With a handler attached, each read passes the cached value to it and stores what
                // it returns, which must be a boxed int for the cast to succeed. Without a
                // handler, the last value set is returned.
                if (GetValueEvent != null)
                {
                    Enterprise.ValueEventArgs e = new Synelix.Enterprise.ValueEventArgs(FAuthorityTypeID);
                    FAuthorityTypeID = (int)GetValueEvent.Invoke(this, e);
                }
                return FAuthorityTypeID;
            }
            set { FAuthorityTypeID = value; }
        }
    }
}
