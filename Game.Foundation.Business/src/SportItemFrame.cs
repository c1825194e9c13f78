using Synelix.Framework;
using Game.Foundation.Database;

namespace Game.Foundation.Business
{
    /// <summary>
    /// 小项业务框架：the sport items of all sports, with their gender and match type names.
    /// </summary>
    public class SportItemFrame : StandardFrame
    {
        public SportItemFrame()
        {
            this.TableIntf = FoundationIntf.SportItem;
            this.Caption = FoundationIntf.SportItem.DisplayName;
            this.FrameName = FoundationIntf.SportItem.TableName;
        }

        public override string GetCommandText()
        {
            return (TableIntf as SportItemIntf).GetCommandText(Connection.ProviderType);
        }
    }
}
