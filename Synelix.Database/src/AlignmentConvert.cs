/*
 * Converts a ContentAlignment to a DataGridViewContentAlignment by plain cast, which works because
 * both enums give each alignment the same number.
 */
using System.Drawing;
using System.Windows.Forms;



namespace Synelix.Database
{
    /// <summary>
    /// 对齐方式转换
    /// </summary>
    public class AlignmentConvert
    {
        /// <summary>
        /// 内容布局转单元格内容布局
        /// </summary>
        public static DataGridViewContentAlignment ToDataGridViewContentAlignment(ContentAlignment Value)
        {
            return (DataGridViewContentAlignment)Value;
        }

    }
}
