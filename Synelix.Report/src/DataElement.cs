/*
 * Defines an abstract base for report values that can be reset to defaults, turned into strings,
 * copied and stored as prefixed XML attributes, plus an image-holding subclass that adds
 * alignment, fill mode and transparent colour settings. The base methods do nothing, so a subclass
 * only gets persistence and copying where it overrides them. EmbedObject keeps its three settings
 * in fields and writes them under attributes named from a caller-supplied prefix. It leaves the
 * image and its edit object to overridable getters that return null here. Editing goes through a
 * modal form that hands the edited object back to the caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Synelix.Report
{
    public abstract class DataElement : IDataElement, IDisposable
    {
        #region 构造与析构
        protected DataElement() { }
        /// <summary>
        /// The finalizer forwards to the virtual Dispose, so a subclass override also runs when an
        /// undisposed instance is collected.
        /// </summary>
        ~DataElement()
        {
            this.Dispose();
        }
        #endregion
        public abstract Boolean IsDefault { get; }
        /// <summary>
        /// Unless overridden, the string members return an empty string and the reset and parse
        /// members do nothing.
        /// </summary>
        public virtual String ToDefaultString() { return ""; }
        public virtual String ToLocalString() { return ""; }
        public virtual void RestoreToDefault() { }
        public virtual void FromString(String Value)
        {

        }
        #region 文件
        /// <summary>
        /// Attribute names are built as Prefix, a dot and a property name, so several elements can
        /// be stored on one XML element under different prefixes.
        /// </summary>
        public virtual void SaveToXmlNode(XmlElement Node, String Prefix)
        {
            // 将当前对象保存到XML文档的节点中
            // 节点前缀字符串，各属性将为“Prefix.Type”的形式
        }
        public virtual void LoadFromXmlNode(XmlElement Node, String Prefix)
        {
            // 从XML文档的节点中加载当前对象
            // 节点前缀字符串，各属性将为“Prefix.Type”的形式
        }
        #endregion
        #region 对象
        public virtual void Assign(DataElement Source)
        {
            // 从对象中赋值
        }
        #endregion
        /// <summary>
        /// 释放非托管资源
        /// </summary>
        public virtual void Dispose() { }
    }
    public class EmbedObject : DataElement
    {
        #region 字段
        /// <summary>
        /// The owning cell is set only by the second constructor and is never copied by Assign, so
        /// it stays null for objects made with the parameterless constructor.
        /// </summary>
        private ReportCell FCell;
        private ContentAlignment FAlignment;
        private ImageFillMode.DataType FFillMode;
        private ReportColor FTransparent;
        #endregion

        #region 构造
        /// <summary>
        /// Starts with MiddleCenter alignment, Vertical fill and a transparent colour, the
        /// combination IsDefault checks, but without a cell.
        /// </summary>
        public EmbedObject() : base()
        {
            this.FAlignment = ContentAlignment.MiddleCenter;
            this.FFillMode = ImageFillMode.DataType.Vertical;
            this.FTransparent = ReportColor.Transparent;
        }
        public EmbedObject(ReportCell cell) : base()
        {
            this.FCell = cell;
            this.FAlignment = ContentAlignment.MiddleCenter;
            this.FFillMode = ImageFillMode.DataType.Vertical;
            this.FTransparent = ReportColor.Transparent;
        }
        #endregion
        #region 虚方法
        /// <summary>
        /// GetImage, SetImage and GetEditObject back the Image and EditObject properties; at this
        /// level reading gives null and writing is discarded.
        /// </summary>
        protected virtual Image GetImage()
        {
            return null;
        }
        protected virtual void SetImage(Image value)
        {
        }
        protected virtual Object GetEditObject()
        {
            return null;
        }
        #endregion
        /// <summary>
        /// True only when all three settings match their constructor values; the cell and the image
        /// play no part.
        /// </summary>
        public override Boolean IsDefault
        {
            get
            {
                return this.FAlignment == ContentAlignment.MiddleCenter && this.FFillMode == ImageFillMode.DataType.Vertical && this.FTransparent == ReportColor.Transparent;
            }
        }
        public override void RestoreToDefault()
        {
            this.FAlignment = ContentAlignment.MiddleLeft;
            this.FFillMode = ImageFillMode.DataType.Vertical;
            this.FTransparent = ReportColor.Transparent;
        }
        #region 文件
        /// <summary>
        /// Alignment is written only when it differs from MiddleLeft, and fill mode only when it
        /// differs from Vertical, both as integers from the converter classes. LoadFromXmlNode
        /// reads a missing attribute as exactly those values, so an omitted attribute reads back
        /// unchanged: MiddleCenter is stored, while MiddleLeft leaves no Alignment attribute.
        /// </summary>
        public override void SaveToXmlNode(XmlElement Node, String Prefix)
        {
            // 将当前对象保存到XML文档的节点中
            // 节点前缀字符串，各属性将为“Prefix.Type”的形式
            if (this.FAlignment != ContentAlignment.MiddleLeft)
            {
                Node.SetAttribute(Prefix + ".Alignment", ReportTextAlign.ToInteger(this.FAlignment).ToString());
            }
            if (this.FFillMode != ImageFillMode.DataType.Vertical)
            {
                Node.SetAttribute(Prefix + ".FillMode", ImageFillMode.ToInteger(this.FFillMode).ToString());
            }
            // The transparent colour is always handed the node under the longer prefix ending in
            // .Transparent and decides for itself what to write.
            this.FTransparent.SaveToXmlNode(Node, Prefix + ".Transparent");
        }
        /// <summary>
        /// Every setting is overwritten. A present attribute is converted back from text, and an
        /// absent one resets to the value SaveToXmlNode skips, so loading the same node twice gives
        /// the same state.
        /// </summary>
        public override void LoadFromXmlNode(XmlElement Node, String Prefix)
        {
            if (Node.HasAttribute(Prefix + ".Alignment"))
            {
                this.FAlignment = ReportTextAlign.ToDataType(Node.GetAttribute(Prefix + ".Alignment"));
            }
            else
            {
                this.FAlignment = ContentAlignment.MiddleLeft;
            }
            if (Node.HasAttribute(Prefix + ".FillMode"))
            {
                this.FFillMode = ImageFillMode.ToDataType(Node.GetAttribute(Prefix + ".FillMode"));
            }
            else
            {
                this.FFillMode = ImageFillMode.DataType.Vertical;
            }
            this.FTransparent.LoadFromXmlNode(Node, Prefix + ".Transparent");
        }
        #endregion
        #region 对象
        /// <summary>
        /// Copies only the three settings, and only from another EmbedObject; any other source
        /// leaves this object unchanged, and the cell is never copied.
        /// </summary>
        public override void Assign(DataElement Source)
        {
            if (Source is EmbedObject)
            {
                this.FAlignment = (Source as EmbedObject).FAlignment;
                this.FFillMode = (Source as EmbedObject).FFillMode;
                this.FTransparent = (Source as EmbedObject).FTransparent;
            }
        }
        #endregion
        #region 属性
        /// <summary>
        /// Reads and writes go straight to the virtual hooks, so what this holds depends entirely
        /// on the subclass.
        /// </summary>
        [DisplayName("图像")]
        [Category("数据")]
        [Description("图像数据")]
        public Image Image
        {
            get
            {
                return this.GetImage();
            }

            set
            {
                this.SetImage(value);
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ContentAlignment Alignment
        {
            get
            {
                return this.FAlignment;
            }
            set
            {
                if (this.FAlignment != value)
                {
                    this.FAlignment = value;
                }
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ImageFillMode.DataType FillMode
        {
            get
            {
                return this.FFillMode;
            }
            set
            {
                if (this.FFillMode != value)
                {
                    this.FFillMode = value;
                }
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ReportColor Transparent
        {
            get
            {
                return this.FTransparent;
            }

            set
            {
                if (this.FTransparent != value)
                {
                    this.FTransparent = value;
                }

            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ReportCell Cell
        {
            get
            {
                return this.FCell;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Object EditObject
        {
            get { return this.GetEditObject(); }
        }
        #endregion
        #region 方法
        /// <summary>
        /// Shows the edit form for this object, and the using block disposes the form before
        /// returning. Any result other than OK is reported as Cancel with Obj set to null. On OK,
        /// Obj is the form's EmbedObject.
        /// </summary>
        public virtual DialogResult ShowEdit(out EmbedObject Obj)
        {
            using (EmbedObjectEditForm Form = new EmbedObjectEditForm())
            {
                if (Form.ShowEdit(this) == DialogResult.OK)
                {
                    Obj = Form.EmbedObject;
                    return DialogResult.OK;
                }
                else
                {
                    Obj = null;
                    return DialogResult.Cancel;
                }
            }
        }
        #endregion
    }
}
