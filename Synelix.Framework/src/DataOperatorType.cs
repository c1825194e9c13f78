/*
 * Names the three ways a record form can be opened and labels each in Chinese.
 */
using System;

namespace Synelix.Framework
{
    /// <summary>
    /// 数据操作类型类
    /// </summary>
    public class DataOperatorType
    {
        public enum DataType { Insert, Update, Property }
        /// <summary>
        /// 本地描述方法
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static String ToLocal(Synelix.Framework.DataOperatorType.DataType Value)
        {
            switch (Value)
            {
                case DataType.Insert: return "新建";
                case DataType.Update: return "修改";
                // Property, and any value without its own case, is shown with the view-only label.
                default: return "查看";
            }
        }
    }
}
