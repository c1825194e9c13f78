namespace Synelix.Enterprise
{
    /// <summary>
    /// 状态类
    /// </summary>
    public struct ComponentState
    {
        /// <summary>
        /// 运行状态
        /// </summary>
        public enum DataType
        {
            /// <summary>
            /// 设计期
            /// </summary>
            Designing,
            /// <summary>
            /// 初始化
            /// </summary>
            Loading,
            /// <summary>
            /// 运行期
            /// </summary>
            RunTime,
            /// <summary>
            /// 销毁时
            /// </summary> 
            Destroying,
        }

        /// <summary>
        /// 本地化
        /// </summary>
        /// <param name="dt">值</param>
        /// <returns>文本值</returns>
        public static string ToLocal(ComponentState.DataType dt)
        {
            // Values outside the four members fall through to the default below.
            switch (dt)
            {
                case ComponentState.DataType.Designing: return "设计期";
                case ComponentState.DataType.Loading: return "初始化";
                case ComponentState.DataType.RunTime: return "运行期";
                case ComponentState.DataType.Destroying: return "销毁时";
                default:
                    break;
            }
            // An out-of-range value reads the same as Designing.
            return "设计期";
        }
        /// <summary>
        /// 本地化
        /// </summary>
        /// <param name="dt">值</param>
        /// <returns>文本值</returns>
        public static string ToLocal(int dt)
        {
            // There is no range check. For example, ToLocal(7) casts to an undefined member and
            // returns "设计期".
            return ToLocal((ComponentState.DataType)dt);
        }

        /// <summary>
        /// 字符串列表
        /// </summary>
        /// <returns></returns>
        public string[] GetNameList()
        {
            // The readable names come from ToLocal, passed in as a delegate.
            return StringTool.GetEnumNameList(typeof(ComponentState.DataType), new GetEnumNameEventHandle(ToLocal));
        }

    }

}
