using System;

namespace Synelix.Enterprise
{
    /// <summary>
    /// 运行参数(名称和值), 由XmlUtils记录在Application结构的Runtime节点中
    /// </summary>
    [Serializable]
    public class RuntimeInfo
    {
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="name">参数名称</param>
        /// <param name="value">参数值</param>
        public RuntimeInfo(string name, object value)
        {
            this.FName = name;
            this.FValue = value;
        }

        private string FName;
        private object FValue;

        /// <summary>
        /// 参数名称
        /// </summary>
        public string Name
        {
            get { return FName; }
            set { FName = value; }
        }

        /// <summary>
        /// 参数值
        /// </summary>
        public object Value
        {
            get { return FValue; }
            set { FValue = value; }
        }
    }
}
