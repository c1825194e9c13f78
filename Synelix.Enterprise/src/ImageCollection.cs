/*
 * Keeps an ordered list of images that can be saved to XML, restored from it, and copied into a
 * Windows Forms ImageList. SaveToXmlNode writes one Item element per image, holding the picture as
 * Base64 PNG text. LoadFromXmlNode clears the list before rebuilding it from those elements, so a
 * load replaces the contents rather than appending to them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Synelix.Enterprise {
    /// <summary>
    /// 图像列表(注意一定要定义为Object列表,而不是Bitmap列表或Image列表)
    /// </summary>
    public class ImageCollection : ICollection {
        private ArrayList FInnerList;

        public ImageCollection() {
            FInnerList = new ArrayList();
        }

        /// <summary>
        /// 添加一个图像
        /// </summary>
        public void Add(Image Value) {
            // There is no duplicate check, so the same image can appear more than once.
            FInnerList.Add(Value);
        }

        /// <summary>
        /// 删除一个图像
        /// </summary>
        public virtual void Delete(int Index) {
            // Looks up the image at Index and removes the first equal entry. An out-of-range Index
            // throws ArgumentOutOfRangeException from the indexer.
            FInnerList.Remove(this[Index]);
        }

        /// <summary>
        /// 删除一个图像
        /// </summary>
        public virtual void Remove(Image Value) {
            FInnerList.Remove(Value);
        }

        /// <summary>
        /// 根据内容获取索引号
        /// </summary>
        public int IndexOf(Image Value) {
            return FInnerList.IndexOf(Value);
        }

        /// <summary>
        /// 清除全部图像
        /// </summary>
        public virtual void Clear() {
            FInnerList.Clear();
        }

        public object[] GetObjects() {
            object[] RtnObjects = new object[Count];
            CopyTo(RtnObjects, 0);
            return RtnObjects;
        }

        /// <summary>
        /// 保存到Xml结构
        /// </summary>
        public void SaveToXmlNode(XmlElement Node) {
            for (int i = 0; i < Count; i++) {
                XmlElement item = Node.OwnerDocument.CreateElement("Item");
                Node.AppendChild(item);
                // Each image is encoded as PNG, whatever its original format, before being stored
                // as text.
                String PngString = ConvertTool.ToBase64String(this[i], System.Drawing.Imaging.ImageFormat.Png);
                item.SetAttribute("Image", PngString);
            }
        }

        /// <summary>
        /// 从Xml结构中装载
        /// </summary>
        public void LoadFromXmlNode(XmlElement Node) {
            Clear();

            // Expects every child to be an element carrying an Image attribute, which is the shape
            // SaveToXmlNode produces.
            for (int i = 0; i < Node.ChildNodes.Count; i++) {
                XmlElement item = Node.ChildNodes[i] as XmlElement;
                String PngString = item.GetAttribute("Image");
                Image img = ConvertTool.ToImage(PngString);
                Add(img);
            }
        }

        public void Replace(int Index, Image Value) {
            // Overwrites the entry in place and keeps its position; Index must already exist.
            FInnerList[Index] = Value;
        }

        public void CopyToImageList(ImageList List) {
            // Clears the target first so that it ends up holding exactly this collection's images,
            // in the same order.
            List.Images.Clear();
            for (int i = 0; i < Count; i++) {
                List.Images.Add(this[i]);
            }
        }

        #region ICollection 成员
        public virtual Image this[int Index] {
            get { return (Image)FInnerList[Index]; }
        }

        public void CopyTo(Array array, int index) {
            FInnerList.CopyTo(array, index);
        }

        public int Count {
            get {
                if (object.ReferenceEquals(FInnerList, null)) {
                    return 0;
                } else {
                    return FInnerList.Count;
                }
            }
        }

        public bool IsSynchronized {
            get { return false; }
        }

        public object SyncRoot {
            get { return this; }
        }
        #endregion

        #region IEnumerable 成员
        public IEnumerator GetEnumerator() {
            return FInnerList.GetEnumerator();
        }
        #endregion 
    }
}
