/*
 * Describes a two-column table of ordered items, with a text order column and a text item column,
 * both registered when the table is created.
 */
using Synelix.Database;
using System.Windows.Forms;
using System.Drawing;


namespace Synelix.Framework
{
    /// <summary>
    /// 信息类
    /// </summary>
    public class ManageIntf : TableIntf
    {
        #region 字段
        FieldParam FOrder;
        FieldParam FName;
        #endregion
        #region 重载过程
        protected override void DoCreate()
        {
            // Base setup runs first; Order and Name remain null until this method has run.
            base.DoCreate();
            // The order column is centered; both columns hold strings.
            FOrder = FieldParams.Add("F_Order", typeof(string), 100, "序号", 4, ContentAlignment.MiddleCenter);
            FName = FieldParams.Add("F_Name", typeof(string), 100, "项", 20);
        }
        #endregion
        #region 属性
        /// <summary>
        /// 序号
        /// </summary>
        public FieldParam Order
        {
            get
            {
                return FOrder;
            }
        }
        /// <summary>
        /// 项
        /// </summary>
        public FieldParam Name
        {
            get
            {
                return FName;
            }
        }
        #endregion
    }
}
