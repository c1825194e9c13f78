/*
 * Sets up a management frame with the security caption and name, and fills its page table with
 * seven numbered pages, from authority types through to system configuration.
 */
using System;
using Synelix.Framework;
using Synelix.Database ;

namespace Synelix.Security.Business
{
    public class SecurityFrame : ManageFrame 
    {
        public SecurityFrame()
        {
            Caption = SecurityIntf.Caption;
            FrameName = SecurityIntf.ModuleName;
        }

        protected override void DoCreateChildren()
        {
            // Each row holds an index and a display name, and the indexes run from 1 to 7 in the
            // order the rows are added.
            PageTable.Rows.Add(new object[] {1 , SecurityIntf.AuthorityType.DisplayName});
            PageTable.Rows.Add(new object[] { 2, SecurityIntf.Authority.DisplayName });
            PageTable.Rows.Add(new object[] { 3, SecurityIntf.Role.DisplayName });
            PageTable.Rows.Add(new object[] { 4, SecurityIntf.Org.DisplayName});
            PageTable.Rows.Add(new object[] { 5, SecurityIntf.Operator.DisplayName});
            PageTable.Rows.Add(new object[] { 6 ,SecurityIntf.Version.DisplayName});
            PageTable.Rows.Add(new object[] { 7, SecurityIntf.SysConfig.DisplayName });
        }
    }
}
