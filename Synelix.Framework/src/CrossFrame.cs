/*
 * Supplies a two-item menu for a data-set frame: item 0 inserts a row, and item 1 deletes rows
 * through three sub-items. Each override answers one question about a menu index, so count, title,
 * shortcut, status and execute must agree on one numbering. Index 0 is insert and index 1 is
 * delete, and delete sub-items 0 to 2 act on the current, selected and all rows. The insert and
 * delete work is done by base-class methods; this class only routes to them and gates them by
 * CanInsert and CanDelete.
 */
using System;
using System.Windows.Forms;


namespace Synelix.Framework
{
    /// <summary>
    /// 交叉栏窗体类
    /// </summary>
    public class CrossFrame : BSDataSetFrame
    {
        #region 公共方法
        #region 菜单
        /// <summary>
        /// 返回主菜单项数目
        /// </summary>
        /// <returns></returns>
        public override int GetVerbCount()
        {
            // Two top-level items, indices 0 and 1; changing this count requires matching cases in
            // every other menu override here.
            return 2;
        }
        /// <summary>
        /// 返回主菜单项标题
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public override String GetVerbTitle(int Index)
        {
            switch (Index)
            {
                case 0: return "新建";
                case 1: return "删除";
                default: return "";
            }
        }
        /// <summary>
        /// 返回主菜单项快捷键
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public override System.Windows.Forms.Keys GetVerbShortcutKeys(int Index)
        {
            // Only insert gets a shortcut, Ctrl+N; the two key flags are combined with bitwise OR.
            if (Index == 0)
                return System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control;
            else
                return System.Windows.Forms.Keys.None;
        }
        /// <summary>
        /// 执行菜单项
        /// </summary>
        /// <param name="Index"></param>
        public override void ExecuteVerb(int Index)
        {
            // Index 1 has no case because deleting is only reachable through its sub-items in
            // ExecuteSubVerb.
            switch (Index)
            {
                case 0: base.ShowInsert(); break;
            }
        }
        /// <summary>
        /// 返回子菜单项数目
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public override int GetSubVerbCount(int Index)
        {
            if (Index == 1) return 3;
            return 0;
        }
        /// <summary>
        /// 执行默认菜单项
        /// </summary>
        public override void ExecuteDefaultVerb()
        {
            // The default action is the same insert as item 0.
            base.ShowInsert();
        }
        /// <summary>
        /// 返回子菜单项标题
        /// </summary>
        /// <param name="Index"></param>
        /// <param name="SubIndex"></param>
        /// <returns></returns>
        public override String GetSubVerbTitle(int Index, int SubIndex)
        {
            if (Index == 1)
            {
                switch (SubIndex)
                {
                    case 0: return "当前行";
                    case 1: return "选中行";
                    case 2: return "全部行";
                    // Out-of-range sub-indices fall back to the first title rather than an empty
                    // string.
                    default: return "当前行";
                }
            }
            return "";
        }
        /// <summary>
        /// 执行子菜单项
        /// </summary>
        /// <param name="Index"></param>
        /// <param name="SubIndex"></param>
        public override void ExecuteSubVerb(int Index, int SubIndex)
        {
            if (Index == 1)
            {
                switch (SubIndex)
                {
                    case 0: base.DeleteCurrentRow(); break;
                    case 1: base.DeleteSelectedRows(); break;
                    case 2: base.DeleteRows(); break;
                }
            }
        }
        /// <summary>
        /// 返回主菜单项状态
        /// </summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public override bool GetVerbStatus(int Index)
        {
            switch (Index)
            {
                case 0: return this.CanInsert;
                case 1: return this.CanDelete;
                default: return false;
            }
        }
        /// <summary>
        /// 返回子菜单项状态
        /// </summary>
        /// <param name="Index"></param>
        /// <param name="SubIndex"></param>
        /// <returns></returns>
        public override bool GetSubVerbStatus(int Index, int SubIndex)
        {
            // All three delete sub-items share one state, whatever the SubIndex: true only under
            // item 1 and only while CanDelete holds.
            return (Index == 1) && this.CanDelete;
        }
        #endregion
        #endregion
    }
}
