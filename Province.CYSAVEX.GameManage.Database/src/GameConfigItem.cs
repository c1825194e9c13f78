namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// 比赛配置项结构
    /// </summary>
    public class GameConfigItem
    {
        /// <summary>
        /// 序号。
        /// </summary>
        public int Order;
        /// <summary>
        /// 配置名称。
        /// </summary>
        public string Name;
        /// <summary>
        /// 配置值。
        /// </summary>
        public string Value;
        /// <summary>
        /// 配置说明。
        /// </summary>
        public string Description;

        /// <summary>
        /// 构造函数
        /// </summary>
        public GameConfigItem()
        {
            
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public GameConfigItem(int order,string name,string value,string description)
        {
            // Stores the arguments as given. Null strings are accepted and are not checked here.
            Order = order;
            Name = name;
            Value = value;
            Description = description;
        }
    }
}
