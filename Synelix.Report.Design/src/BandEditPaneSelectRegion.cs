namespace Synelix.Report.Design {
    /// <summary>
    /// 选区种类
    /// </summary>
    public enum BandMoveType {
        /// <summary>
        /// 不移动
        /// </summary>
        None = 0,

        /// <summary>
        /// 左侧移动
        /// </summary>
        Left = 1,

        /// <summary>
        /// 上方移动
        /// </summary>
        Top = 2,
        
        /// <summary>
        /// 右下移动
        /// </summary>
        Right = 3,

        /// <summary>
        /// 下方移动
        /// </summary>
        Bottom = 4
    }

    /// <summary>
    /// 选区类型
    /// </summary>
    public enum BandRegion {
        /// <summary>
        /// 未选中任何对象
        /// </summary>
        None = 0,

        /// <summary>
        /// 左侧
        /// </summary>
        Left = 1,

        /// <summary>
        /// 右侧
        /// </summary>
        Right = 2,

        /// <summary>
        /// 页面区
        /// </summary>
        Page = 3,

        /// <summary>
        /// 顶端
        /// </summary>
        Top = 4,

        /// <summary>
        /// 底部
        /// </summary>
        Bottom = 5,

        /// <summary>
        /// 报表页眉
        /// </summary>
        Header = 6,

        /// <summary>
        /// 主数据区页眉
        /// </summary>
        MasterHeader = 7,

        /// <summary>
        /// 主数据区数据
        /// </summary>
        MasterData = 8,

        /// <summary>
        /// 子数据区页眉
        /// </summary>
        ChildHeader = 9,

        /// <summary>
        /// 子数据区数据
        /// </summary>
        ChildData = 10,

        /// <summary>
        /// 细节区页眉
        /// </summary>
        DetailHeader = 11,

        /// <summary>
        /// 细节区数据
        /// </summary>
        DetailData = 12,

        /// <summary>
        /// 细节区页尾
        /// </summary>
        DetailFooter = 13,
        
        /// <summary>
        /// 子数据区页尾
        /// </summary>
        ChildFooter = 14,

        /// <summary>
        /// 主数据页尾
        /// </summary>
        MasterFooter = 15,

        /// <summary>
        /// 报表页尾
        /// </summary>
        Footer = 16
    }
}
