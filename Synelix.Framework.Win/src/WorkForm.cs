/*
 * Base class for work forms. It holds the BSFrame given to its constructor, and DataFrame,
 * DataSetFrame and Connection are all derived from that frame. Form events are turned into four
 * virtual hooks. DoCreated runs on Load. On each Shown, DoShowOnce runs the first time only and
 * DoShown runs every time. DoClosed runs before the FormClosed event is raised. Exceptions from
 * the first three hooks go to Application.OnThreadException, so the form stays usable. An
 * exception from DoClosed propagates normally.
 */
namespace Synelix.Framework.Win
{
    using System;
    using System.Windows.Forms;
    using Synelix.Database;
    using Synelix.Enterprise;

    /// <summary>
    /// 工作窗体的基类：持有业务框架，并提供创建、显示、关闭各阶段的处理方法。
    /// </summary>
    public class WorkForm : AncestorForm
    {
        private BSFrame FDataFrame;
        /// <summary>
        /// Set to true before DoShowOnce runs, so a hook that throws is still not called again on a
        /// later show.
        /// </summary>
        private bool FShowedOnce;

        #region 构造函数
        public WorkForm()
        {
        }

        public WorkForm(BSFrame frame)
            : this()
        {
            this.FDataFrame = frame;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 业务框架
        /// </summary>
        public BSFrame DataFrame
        {
            get { return this.FDataFrame; }
        }

        /// <summary>
        /// 数据集业务框架；业务框架不是BSDataSetFrame时为null
        /// </summary>
        public BSDataSetFrame DataSetFrame
        {
            // The as cast yields null both for a frame of another type and for a missing frame.
            get { return this.FDataFrame as BSDataSetFrame; }
        }

        /// <summary>
        /// 业务框架的数据库连接
        /// </summary>
        public WSConnection Connection
        {
            // Null unless the frame is a BSDataSetFrame; otherwise the value is that frame's
            // connection.
            get { return (this.DataSetFrame != null) ? this.DataSetFrame.Connection : null; }
        }
        #endregion

        #region 虚方法
        /// <summary>
        /// 窗体装载时（控件均已建立）
        /// </summary>
        protected virtual void DoCreated()
        {
        }

        /// <summary>
        /// 窗体第一次显示时
        /// </summary>
        protected virtual void DoShowOnce()
        {
        }

        /// <summary>
        /// 窗体每次显示时
        /// </summary>
        protected virtual void DoShown()
        {
        }

        /// <summary>
        /// 窗体关闭后
        /// </summary>
        protected virtual void DoClosed()
        {
        }
        #endregion

        #region 窗体事件
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad runs first, so Load event subscribers see the form before DoCreated
            // runs.
            base.OnLoad(e);
            try
            {
                this.DoCreated();
            }
            catch (Exception ex)
            {
                // This raises Application.ThreadException, or shows the standard error dialog when
                // nothing handles that event.
                Application.OnThreadException(ex);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // As on the message loop: an exception surfaces as the program's message
            // (Application.ThreadException) and the form stays usable.
            try
            {
                if (!this.FShowedOnce)
                {
                    this.FShowedOnce = true;
                    this.DoShowOnce();
                }
                this.DoShown();
            }
            catch (Exception ex)
            {
                Application.OnThreadException(ex);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // DoClosed runs before FormClosed subscribers are notified, and it is not wrapped in
            // try, so its exceptions reach the caller.
            this.DoClosed();
            base.OnFormClosed(e);
        }
        #endregion
    }
}
