/*
 * Declares the EntryStat module, a GameChildModule whose HasChild flag is true, so child
 * statistics modules can sit below it.
 */
using Synelix.Database;
using Synelix.Framework;
using Synelix.Report;
using Synelix.Enterprise;
using Province.CYSAVEX.GameManage.Business;

namespace Province.CYSAVEX.GameEntry.Business
{
    public class EntryStatModule : GameChildModule
    {
        public EntryStatModule()
        {
            HasChild = true;
            this.Caption = "统计表";
            this.ModuleName = "EntryStat";
        }
    }
}
