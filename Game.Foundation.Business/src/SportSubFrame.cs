/*
 * Shows the sub items of one sport item through a StandardFrame, passing the SportItemID property
 * into SportSubIntf's query text each time the frame asks for it.
 */
using Synelix.Framework;
using Game.Foundation.Database;

namespace Game.Foundation.Business
{
    /// <summary>
    /// 分项业务框架：the sub items of one sport item. Set SportItemID before the frame loads.
    /// </summary>
    public class SportSubFrame : StandardFrame
    {
        private int FSportItemID;

        public SportSubFrame()
        {
            this.TableIntf = FoundationIntf.SportSub;
            this.Caption = FoundationIntf.SportSub.DisplayName;
            this.FrameName = FoundationIntf.SportSub.TableName;
            // Zero until a caller sets SportItemID, so the first query uses 0 if nothing is
            // assigned.
            FSportItemID = 0;
        }

        public override string GetCommandText()
        {
            return (TableIntf as SportSubIntf).GetCommandText(SportItemID);
        }

        public int SportItemID
        {
            get { return FSportItemID; }
            set { FSportItemID = value; }
        }
    }
}
