/*
 * Binds the sports table interface to a StandardFrame, taking the frame's caption and name from
 * that interface and its query text from SportIntf.
 */
using Synelix.Framework;
using Game.Foundation.Database;

namespace Game.Foundation.Business
{
    /// <summary>
    /// 大项业务框架：the sports list.
    /// </summary>
    public class SportFrame : StandardFrame
    {
        public SportFrame()
        {
            this.TableIntf = FoundationIntf.Sport;
            this.Caption = FoundationIntf.Sport.DisplayName;
            this.FrameName = FoundationIntf.Sport.TableName;
        }

        public override string GetCommandText()
        {
            // If TableIntf is reassigned to another type, the as cast yields null and this call
            // throws.
            return (TableIntf as SportIntf).GetCommandText();
        }
    }
}
