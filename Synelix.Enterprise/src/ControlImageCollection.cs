/*
 * Holds a list of image entries, each linking a form name and a control name to an image index and
 * a background flag, with lookups and XML persistence. Entries sit in an ArrayList in insertion
 * order, and every lookup scans from the front and returns the first match. ItemOfControlTypeName
 * matches by type: it resolves each entry's form name in the assembly named by the owning
 * AssemblyItem. The other lookups compare names as plain strings. SaveToXmlNode writes one Control
 * element per entry, and LoadFromXmlNode replaces the contents from such elements.
 */
using System;
using System.Xml;
using System.Collections;
using System.Reflection;

namespace Synelix.Enterprise
{
    /// <summary>
    /// Button图标表的集合。
    /// </summary>
    public class ControlImageCollection : ICollection
    {
        /// <summary>
        /// 列表数组。
        /// </summary>
        private ArrayList FInnerList;

        /// <summary>
        /// 配置集。
        /// </summary>
        private AssemblyItem FAssemblyItem;

        /// <summary>
        /// 初始化。
        /// </summary>
        /// <param name="assemblyitem">配置集。</param>
        public ControlImageCollection(AssemblyItem assemblyitem)
        {
            FInnerList = new ArrayList();
            FAssemblyItem = assemblyitem;
        }

        /// <summary>
        /// 添加一个图标表项。
        /// </summary>
        /// <param name="Value">图标表项对象。</param>
        public void Add(ControlImageItem Value)
        {
            // The entry is stored exactly as given, and this collection is not passed to it here,
            // unlike in the value-based Add.
            FInnerList.Add(Value);
        }

        /// <summary>
        /// 添加一个图标表项。
        /// </summary>
        /// <param name="FormName">窗口名。</param>
        /// <param name="ButtonName">按钮名。</param>
        /// <param name="DisplayName">显示名。</param>
        /// <param name="ImageIndex">图标表索引。</param>
        /// <param name="ApplyToBackground">是否用作背景。</param>
        public ControlImageItem Add(string FormName, string ButtonName, string DisplayName, int ImageIndex, bool ApplyToBackground)
        {
            // The new entry is built with this collection passed to its constructor, then appended
            // at the end.
            ControlImageItem item = new ControlImageItem(this);
            item.FormName = FormName;
            item.ControlName = ButtonName;
            item.DisplayName = DisplayName;
            item.ImageIndex = ImageIndex;
            item.Background = ApplyToBackground;
            FInnerList.Add(item);
            return item;
        }

        /// <summary>
        /// 删除指定索引的图标表项。
        /// </summary>
        /// <param name="Index">图标表项索引。</param>
        public virtual void Delete(int Index)
        {
            // Gets the entry at Index, then removes the first entry that ArrayList.Remove finds
            // equal to it; an index out of range throws from the indexer.
            Remove(this[Index]);
        }

        /// <summary>
        /// 删除指定图标表项。
        /// </summary>
        /// <param name="Value">图标表项对象。</param>
        public virtual void Remove(ControlImageItem Value)
        {
            FInnerList.Remove(Value);
        }

        /// <summary>
        /// 清除图标表项。
        /// </summary>
        public virtual void Clear()
        {
            FInnerList.Clear();
        }

        /// <summary>
        /// 获取指定图标表项对象的索引。
        /// </summary>
        /// <param name="Value">图标表项对象。</param>
        /// <returns>图标表项索引。</returns>
        public int IndexOf(ControlImageItem Value)
        {
            return FInnerList.IndexOf(Value);
        }

        /// <summary>
        /// Returns the first entry that passes three checks: its form type, resolved by name in the
        /// configured assembly, is FormType or a base of FormType, and its control name and
        /// background flag both match.
        /// </summary>
        public ControlImageItem ItemOfControlTypeName(Type FormType, string FormName, string ControlName, bool IsBackground)
        {
            try
            {
                // The assembly is loaded once per call, and any exception here or in the loop is
                // caught, so the method returns null.
                Assembly asmOfRunning = Assembly.Load(this.AssemblyItem.AssemblyName);
                for (int i = 0; i < this.Count; i++)
                {
                    // GetType returns null for a name not found in that assembly, and such entries
                    // are skipped. Example: an entry for a base form type matches when a derived
                    // form type is passed as FormType.
                    Type realType = asmOfRunning.GetType(this[i].FormName);
                    if ((!object.ReferenceEquals(realType, null)) && realType.IsAssignableFrom(FormType))
                        if ((this[i].ControlName == ControlName) && (this[i].Background == IsBackground))
                            return this[i];
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// 根据按钮名寻找此按钮对应的图标表索引。
        /// </summary>
        /// <param name="FormName">窗体名。</param>
        /// <param name="ControlName">按钮名。</param>
        /// <returns>图标元素索引。</returns>
        public int IndexOfButtonTypeName(string FormName, string ControlName)
        {
            for (int i = 0; i < this.Count; i++)
            {
                // Both names must match exactly. The background flag is not checked, so the first
                // entry of either kind is returned.
                if (this[i].FormName == FormName && this[i].ControlName == ControlName)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 根据按钮名寻找此按钮对应的图标表项。
        /// </summary>
        /// <param name="FormName">窗体名。</param>
        /// <param name="ControlName">按钮名。</param>
        /// <returns>图标表项。</returns>
        public ControlImageItem ItemOfButtonTypeName(string FormName, string ControlName)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].FormName == FormName && this[i].ControlName == ControlName)
                    return this[i];
            }
            return null;
        }

        /// <summary>
        /// Copies the entries into a new object array of length Count, in list order.
        /// </summary>
        public object[] GetObjects()
        {
            object[] Temp = new Object[this.Count];
            this.CopyTo(Temp, 0);
            return Temp;
        }

        /// <summary>
        /// 将内存中图标表的数据保存为Xml格式的数据。
        /// </summary>
        /// <param name="Node">Xml元素。</param>
        public void SaveToXmlNode(XmlElement Node)
        {
            for (int i = 0; i < this.Count; i++)
            {
                // Each entry becomes a Control child appended to Node. Existing children are left
                // in place, so saving twice into the same element writes the entries twice.
                XmlElement subNode = Node.OwnerDocument.CreateElement("Control");
                Node.AppendChild(subNode);
                subNode.SetAttribute("FormName", this[i].FormName);
                subNode.SetAttribute("ControlName", this[i].ControlName);
                subNode.SetAttribute("DisplayName", this[i].DisplayName);
                subNode.SetAttribute("ImageIndex", this[i].ImageIndex.ToString());
                // bool.ToString writes "True" or "False".
                subNode.SetAttribute("Background", this[i].Background.ToString());
            }
        }

        /// <summary>
        /// 将Xml格式的数据放入内存图标表中。
        /// </summary>
        /// <param name="Node">Xml元素。</param>
        public void LoadFromXmlNode(XmlElement Node)
        {
            // Existing entries are dropped first, so loading replaces the contents instead of
            // merging with them.
            Clear();
            for (int i = 0; i < Node.ChildNodes.Count; i++)
            {
                XmlElement subNode = Node.ChildNodes[i] as XmlElement;
                // Child nodes that are not elements, such as comments or whitespace text, are
                // skipped.
                if (subNode == null)
                    continue;

                string FormName = subNode.GetAttribute("FormName");
                string ControlName = subNode.GetAttribute("ControlName");
                string DisplayName = subNode.GetAttribute("DisplayName");
                // ImageIndex and Background are read through XmlUtils, with 0 and false passed as
                // the defaults.
                int ImageIndex = XmlUtils.GetAttributeAsInt32(subNode, "ImageIndex", 0);
                bool Background = XmlUtils.GetAttrbuteAsBoolean(subNode, "Background", false);

                // Each entry is rebuilt through the value-based Add, so each is constructed with
                // this collection.
                Add(FormName, ControlName, DisplayName, ImageIndex, Background);
            }
        }

        /// <summary>
        /// 获取图标表的指定项。
        /// </summary>
        /// <param name="Index">项索引。</param>
        /// <returns>项对象。</returns>
        public virtual ControlImageItem this[int Index]
        {
            get { return (ControlImageItem)FInnerList[Index]; }
        }

        /// <summary>
        /// 获取配置集。
        /// </summary>
        public AssemblyItem AssemblyItem
        {
            get { return FAssemblyItem; }
        }

        /// <summary>
        /// 将元素复制到数组。
        /// </summary>
        /// <param name="array">数组。</param>
        /// <param name="index">索引。</param>
        public void CopyTo(System.Array array, int index)
        {
            FInnerList.CopyTo(array, index);
        }

        /// <summary>
        /// 获取元素的数量。
        /// </summary>
        public int Count
        {
            get
            {
                if (object.ReferenceEquals(FInnerList, null))
                    return 0;
                else
                    return FInnerList.Count;
            }
        }

        /// <summary>
        /// 获取同步化标志。
        /// </summary>
        public bool IsSynchronized
        {
            // Reports that access is not synchronized; SyncRoot returns the collection itself for
            // callers that lock on it.
            get { return false; }
        }

        /// <summary>
        /// 获取同步化的委托对象。
        /// </summary>
        public object SyncRoot
        {
            get { return this; }
        }

        /// <summary>
        /// 获取枚举数。
        /// </summary>
        /// <returns>枚举数。</returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return FInnerList.GetEnumerator();
        }

    }
}
