/*
 * Frame for the match groups of one schedule item. The ScheduleItemID property, which starts at 0,
 * chooses which rows GetCommandText loads and is the parent key for new rows. Insert and Update
 * first write to the database through the MatchGroupIntf descriptor, then apply the same change to
 * the local dataset, so the view stays in step without a reload.
 */
using Synelix.Framework;
using Synelix.Database;
using Synelix.Report;
using Province.CYSAVEX.Gather.Database;

namespace Province.CYSAVEX.Gather.Business
{
    public class MatchGroupFrame : BSDataSetFrame, IMatchGroupLocal
    {
        public MatchGroupFrame()
            : base()
        {
            this.TableIntf = GameGatherIntf.MatchGroup;
            this.Caption = GameGatherIntf.MatchGroup.DisplayName;
            this.FrameName = GameGatherIntf.MatchGroup.TableName;
            FScheduleItemID = 0;
        }

        public override string GetCommandText()
        {
            return GameGatherIntf.MatchGroup.GetCommandText_BySchedueItemID(FScheduleItemID);
        }

        public void Insert(int AOrder, string ARemark)
        {
            // The database insert returns the new key. The local row is then built in ID, Order,
            // Remark column order using that key.
            int vID = (this.TableIntf as MatchGroupIntf).Insert(this.Connection, FScheduleItemID, AOrder, ARemark);
            this.LocalInsert(new object[] { vID, AOrder, ARemark });
        }

        public void Update(object KeyValue, int AOrder, string ARemark)
        {
            (this.TableIntf as MatchGroupIntf).Update(this.Connection, KeyValue, AOrder, ARemark);
            // Finds the local row whose ID field equals KeyValue and changes only its Order and
            // Remark columns, so they match what was just written to the database.
            this.LocalUpdate(this.TableIntf.ID.FieldName, KeyValue, new string[] { (this.TableIntf as MatchGroupIntf).Order.FieldName,
                                                                                    (this.TableIntf as MatchGroupIntf).Remark.FieldName},
                                                                    new object[] { AOrder, ARemark });
        }

        private int FScheduleItemID;
        public int ScheduleItemID
        {
            get { return FScheduleItemID; }
            set { FScheduleItemID = value; }
        }



    }
}
