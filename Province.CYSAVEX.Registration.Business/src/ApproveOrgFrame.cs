/*
 * Connects the ApproveOrg table definition to the generic module and frame. On XML import, after
 * the base loads a row, the frame reads the Code and Order values registered in ExpParams and
 * resolves the organisation ID from the code. It inserts an ApproveOrg row only when no row for
 * that organisation exists yet. Update writes the new order to the database first, then mirrors it
 * into the frame's local data.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Xml;

using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.Registration.Database;
using Synelix.Enterprise;

namespace Province.CYSAVEX.Registration.Business
{
    public class ApproveOrgModule : BSModule
    {
        public ApproveOrgModule()
        {
            this.HasChild = false;
            this.Caption = RegistrationIntf.ApproveOrg.DisplayName;
            this.ModuleName = RegistrationIntf.ApproveOrg.TableName;
        }
    }

    public class ApproveOrgFrame : StandardFrame, IApproveOrgLocal
    {
        public ApproveOrgFrame()
        {
            this.TableIntf = RegistrationIntf.ApproveOrg;
            this.Caption = RegistrationIntf.ApproveOrg.DisplayName;
            this.FrameName = RegistrationIntf.ApproveOrg.TableName;
            // DoLoadDataRowFromXMLNode reads back exactly these two field names from ExpParams by
            // name.
            this.ExpParams.AddRange(new string[] { RegistrationIntf.ApproveOrg.Order.FieldName,
              RegistrationIntf.ApproveOrg.Code.FieldName });
        }

        #region 回导

        public override void DoLoadDataRowFromXMLNode(XmlElement Node)
        {
            // Runs before the ExpParams reads below, which use the values taken from the node.
            base.DoLoadDataRowFromXMLNode(Node);
            string FCode = base.ExpParams.ItemOfName((base.TableIntf as ApproveOrgIntf).Code.FieldName).AsString;
            int FOrder = base.ExpParams.ItemOfName((base.TableIntf as ApproveOrgIntf).Order.FieldName).AsInteger;
            object FOrgID = SecurityIntf.Org.GetIDByCode(base.Connection, FCode, true);
            // Looks up the ID of an ApproveOrg row whose OrgID equals the resolved organisation
            // ID.
            object FValue = base.Connection.GetFieldValue((base.TableIntf as ApproveOrgIntf).TableName, (base.TableIntf as ApproveOrgIntf).ID.FieldName,
               (base.TableIntf as ApproveOrgIntf).OrgID.FieldName, FOrgID);
            // A null result means the organisation has no row yet, so it is inserted; importing
            // the same code again finds the row and inserts nothing. The ID goes through its
            // string form, so an ID of 17 becomes "17" and then 17.
            if (Object.ReferenceEquals(FValue, null))
            {
                (base.TableIntf as ApproveOrgIntf).Insert(base.Connection, Convert.ToInt32(FOrgID.ToString()), FOrder);
            }
        }

        public override string GetCommandText()
        {
            return (base.TableIntf as ApproveOrgIntf).GetCommandText();
        }

        #endregion
        #region IApproveOrgLocal 成员
        /// <summary>
        /// Writes to the database first, then updates the local row keyed by ID with the same order
        /// value.
        /// </summary>
        public void Update(object KeyValue, int AOrder)
        {
            RegistrationIntf.ApproveOrg.Update(base.Connection, KeyValue, AOrder);
            this.LocalUpdate(base.TableIntf.ID.FieldName, KeyValue,
             new string[] { RegistrationIntf.ApproveOrg.Order.FieldName },
             new object[] { AOrder });
        }

        #endregion
    }
}
