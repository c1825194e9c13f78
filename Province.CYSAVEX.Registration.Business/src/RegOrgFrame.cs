/*
 * Connects the RegOrg table definition to the generic module and frame. Insert and Update each
 * change the database first, then apply the same change to the frame's local data. Insert uses the
 * ID that the database call returns, so the local row carries the real key.
 */
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.Registration.Database;

namespace Province.CYSAVEX.Registration.Business
{
    public class RegOrgModule : BSModule
    {
        public RegOrgModule()
        {
            this.HasChild = false;
            this.Caption = RegistrationIntf.RegOrg.DisplayName;
            this.ModuleName = RegistrationIntf.RegOrg.TableName;
        }
    }

    public class RegOrgFrame : StandardFrame, IRegOrgLocal
    {
        public RegOrgFrame()
        {
            this.TableIntf = RegistrationIntf.RegOrg;
            this.Caption = (this.TableIntf as RegOrgIntf).DisplayName;
            this.FrameName = (this.TableIntf as RegOrgIntf).TableName;
        }

        #region 回导

        public override string GetCommandText()
        {
            return (base.TableIntf as RegOrgIntf).GetCommandText();
        }

        #endregion
        #region IRegOrgLocal 成员

        public void Insert(int AOrder, int AOrgID)
        {
            int FID = (base.TableIntf as RegOrgIntf).Insert(base.Connection, AOrder, AOrgID);
            // The values are positional: the new ID, then the order, then the organisation ID.
            this.LocalInsert(new object[] { FID, AOrder, AOrgID });
        }

        /// <summary>
        /// Only the order is updated; the local row is found by the same key value.
        /// </summary>
        public void Update(object KeyValue, int AOrder)
        {
            (base.TableIntf as RegOrgIntf).Update(base.Connection, KeyValue, AOrder);
            this.LocalUpdate(base.TableIntf.ID.FieldName, KeyValue,
             new string[] { (base.TableIntf as RegOrgIntf).Order.FieldName },
             new object[] { AOrder });
        }
        #endregion
    }
}
