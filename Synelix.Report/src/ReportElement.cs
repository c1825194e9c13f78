/*
 * Provides the abstract root for report elements. It supplies a generic name and display text,
 * plus empty virtual hooks for XML saving, loading, copying and disposal that subclasses fill in.
 */
using System;
using System.Xml;

namespace Synelix.Report
{
    public abstract class ReportElement : IReportElement, IDisposable
    {
        #region 构造与析构
        protected ReportElement() { }
        /// <summary>
        /// The finalizer calls the virtual Dispose, so an override also runs when the object is
        /// collected.
        /// </summary>
        ~ReportElement()
        {
            this.Dispose();
        }
        #endregion

        #region 属性
        public virtual string Name
        {
            get { return "Element"; }
        }
        public virtual string Display
        {
            get { return "元素"; }
        }
        #endregion

        #region 文件
        public virtual void SaveToXmlNode(XmlElement Node)
        {
            // 将当前对象保存到XML文档的节点中
        }
        public virtual void LoadFromXmlNode(XmlElement Node)
        {
            // 从XML文档的节点中加载当前对象
        }
        #endregion

        #region 对象
        public virtual void Assign(ReportElement Source, bool Recursion = false)
        {
            // 从对象中赋值
        }
        #endregion

        /// <summary>
        /// 释放非托管资源
        /// </summary>
        public virtual void Dispose()
        {
            // 释放非托管资源
        }
    }
}
