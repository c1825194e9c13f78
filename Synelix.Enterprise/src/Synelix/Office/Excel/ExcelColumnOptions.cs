using System;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Synelix.Office.Excel
{
    /// <summary>
    /// 定义Microsoft Excel 控件(ActiveX)的列选项枚举项
    /// </summary>
    [Flags()]
    public enum ExcelColumnOptions
    {
        /// <summary>
        /// 表格列使用默认的文本列
        /// </summary>
        Default = 0x00000,
        /// <summary>
        /// 表格列使用一般的文本列
        /// </summary>
        TextBoxColumn = 0x00001,
        /// <summary>
        /// 表格列使用按钮列, 其按钮文字为列名
        /// </summary>
        ButtonColumn = 0x00002,
        /// <summary>
        /// 表格列使用图片复选列
        /// </summary>
        CheckBoxColumn = 0x00004,
        /// <summary>
        /// 表格列使用组合列
        /// </summary>
        ComboBoxColumn = 0x00008,
        /// <summary>
        /// 表格列使用图片
        /// </summary>
        ImageColumn = 0x00010,
        /// <summary>
        /// 表格列使用链接文本列
        /// </summary>
        LinkColumn = 0x00020,
        /// <summary>
        /// 表格列使用隐藏列
        /// </summary>
        HiddenColumn = 0x00040
    }
}
