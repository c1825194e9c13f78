/*
 * Pairs a Type with a string code; both are set by the constructor and can be reassigned
 * afterwards.
 */
using System;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.Gather.Database
{
    public class CompetitorModuleItem
    {
        public CompetitorModuleItem(Type type, String code)
        {
            this.ModuleType = type;
            this.ModuleCode = code;
        }

        public Type ModuleType { get; set; }
        public String ModuleCode { get; set; }
    }
}
