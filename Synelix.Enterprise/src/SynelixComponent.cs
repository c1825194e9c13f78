/*
 * Serves as a base component that tracks a lifecycle state and carries three untyped slots for
 * callers. Construction sets the state to Loading, and Dispose sets it to Destroying without
 * releasing anything else. The state setter is public, so any code may change the state in
 * between.
 */
using System;

namespace Synelix.Enterprise
{
    /// <summary>
    /// 基础组件类
    /// </summary>
    public class SynelixComponent : IDisposable
    {
        #region 属性

        private ComponentState.DataType FState;
        private object FComment;
        private object FTag;
        private object FLodging;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SynelixComponent()
        {
            FState = Synelix.Enterprise.ComponentState.DataType.Loading;
        }

        /// <summary>
        /// 回收接口实现
        /// </summary>
        public virtual void Dispose()
        {
            // Subclasses that override Dispose must call this base method to keep the Destroying
            // marker.
            FState = Synelix.Enterprise.ComponentState.DataType.Destroying;
        }

        #endregion

        #region 公共属性

        /// <summary>
        /// 组件状态
        /// </summary>
        public ComponentState.DataType State
        {
            get { return FState; }
            set { FState = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public object Comment
        {
            get { return FComment; }
            set { FComment = value; }
        }

        /// <summary>
        /// 标记
        /// </summary>
        public object Tag
        {
            get { return FTag; }
            set { FTag = value; }
        }

        /// <summary>
        /// 应用子定义数据
        /// </summary>
        public object Lodging
        {
            get { return FLodging; }
            set { FLodging = value; }
        }

        #endregion
    }
}
