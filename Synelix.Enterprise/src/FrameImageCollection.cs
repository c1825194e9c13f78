/*
 * Keeps an ordered list of FrameImageItem entries owned by one AssemblyItem, looks entries up by
 * FrameTypeName, FrameName or DisplayName, and writes them to and reads them from XML. Only the
 * four-argument Add rejects a FrameTypeName already present; Add(FrameImageItem) appends without
 * checking. LoadFromXmlNode first clears the list, then rebuilds each entry through the checked
 * Add and lets each entry's VerbList read its own part of the same element, mirroring the layout
 * SaveToXmlNode writes.
 */
using System;
using System.Collections;
using System.Xml;

namespace Synelix.Enterprise
{
    public class FrameImageCollection : ICollection
    {
        /// <summary>
        /// Untyped list; the indexer casts each element back to FrameImageItem.
        /// </summary>
        private ArrayList FInnerList;
        /// <summary>
        /// Owner set once in the constructor and exposed read-only through AssemblyItem.
        /// </summary>
        private AssemblyItem FAssemblyItem; 
	
        public FrameImageCollection(AssemblyItem assemblyitem) {
            FInnerList = new ArrayList();
            FAssemblyItem = assemblyitem;
        }

        public void Add(FrameImageItem Value) {
            // No duplicate check here, unlike the four-argument overload.
            FInnerList.Add(Value);
        }

        public FrameImageItem Add(String FrameTypeName, String FrameName, String DisplayName, Int32 ImageIndex)
        {
            // The check compares strings with ==, so it is case-sensitive; the duplicate is
            // reported by throwing, leaving the list unchanged.
            if (IndexOfFrameTypeName(FrameTypeName)!=-1)
                throw new Exception(String.Format("类型[{0}]已经存在!", FrameTypeName));

            // Each new item is built with this collection as its owner.
            FrameImageItem iFrame = new FrameImageItem(this);
            iFrame.FrameTypeName = FrameTypeName;
            iFrame.FrameName = FrameName;
            iFrame.DisplayName = DisplayName;
            iFrame.ImageIndex = ImageIndex;
            FInnerList.Add(iFrame);

            return iFrame;
        }

        public virtual void Delete(Int32 Index) {
            // Goes through the virtual Remove, so an override sees deletions by index too; an
            // out-of-range index throws from the indexer.
            Remove(this[Index]);
        }

        public virtual void Remove(FrameImageItem Value) {
            // Removes the first element equal to Value; nothing happens if it is absent.
            FInnerList.Remove(Value);
        }

        public virtual void Clear() {
            // Removes from the last element down through the virtual Remove, so an override is
            // called once per item before the list is emptied.
            while(Count>0)
            {
                // 全部删除
                this.Remove(this[Count-1]);
            }                
            FInnerList.Clear();
        }

        public int IndexOf(FrameImageItem Value)
        {
            return FInnerList.IndexOf(Value);
        }

        public Int32 IndexOfFrameTypeName(String FrameTypeName)
        {
            // Linear scan that returns the first match; IndexOfFrameName and IndexOfDisplayName
            // use the same pattern, and -1 means no match.
            for (int i=0; i<Count; i++)
            {
                if (this[i].FrameTypeName==FrameTypeName)
                    return i;
            }

            return -1;
        }

        public FrameImageItem ItemOfFrameTypeName(String FrameTypeName)
        {
            Int32 i = IndexOfFrameTypeName(FrameTypeName);
            if (i==-1)
                return null;
            else
                return this[i];
        }

        public Int32 IndexOfFrameName(String FrameName)
        {
            for (int i=0; i<Count; i++)
            {
                if (this[i].FrameName==FrameName)
                    return i;
            }

            return -1;
        }

        public FrameImageItem ItemOfFrameName(String FrameName)
        {
            Int32 i = IndexOfFrameName(FrameName);
            if (i==-1)
                return null;
            else
                return this[i];
        }

        public Int32 IndexOfDisplayName(String DisplayName)
        {
            for (int i=0; i<Count; i++)
            {
                if (this[i].DisplayName==DisplayName)
                    return i;
            }

            return -1;
        }

        public FrameImageItem ItemOfDisplayName(String DisplayName)
        {
            Int32 i = IndexOfDisplayName(DisplayName);
            if (i==-1)
                return null;
            else
                return this[i];
        }

        public Object[] GetObjects()
        {
            // Snapshot array of length Count, in list order.
            Object[] o = new Object[Count];
            CopyTo(o, 0);
            return o;
        }

        // 将帧集合存储到XML节点上
        public void SaveToXmlNode(XmlElement Node)
        {
            for (Int32 i=0; i<this.Count; i++)
            {
                // Each entry becomes an Item child appended after whatever Node already holds, so
                // saving twice into the same node gives two sets of entries.
                XmlElement FrameTag = Node.OwnerDocument.CreateElement("Item");
                Node.AppendChild(FrameTag);
                
                FrameTag.SetAttribute("FrameTypeName", this[i].FrameTypeName);
                FrameTag.SetAttribute("FrameName", this[i].FrameName);
                FrameTag.SetAttribute("DisplayName", this[i].DisplayName);                
                // The same element then also receives the verb data, which LoadFromXmlNode reads
                // back from it.
                FrameTag.SetAttribute("ImageIndex", this[i].ImageIndex.ToString());

                // 存储动作
                this[i].VerbList.SaveToXmlNode(FrameTag);
            }
        }

        // 从XML节点里面加载
        public void LoadFromXmlNode(XmlElement Node)
        {
            // 清空原有的集合
            Clear();

            // Every child node must be an element, as SaveToXmlNode produces, because the loop
            // reads attributes from each one.
            for (Int32 i=0; i<Node.ChildNodes.Count; i++)
            {
                // 获取节点
                XmlElement FrameTag = Node.ChildNodes[i] as XmlElement;

                // 读入节点类型
                String iFrameTypeName = FrameTag.GetAttribute("FrameTypeName");
                String iFrameName = FrameTag.GetAttribute("FrameName");
                String iDisplayName = FrameTag.GetAttribute("DisplayName");
                Int32 iImageIndex = XmlUtils.GetAttributeAsInt32(FrameTag, "ImageIndex", 0);

                // 创建帧
                FrameImageItem iFrameItem = Add(iFrameTypeName, iFrameName, iDisplayName, iImageIndex);

                // 加载动作
                iFrameItem.VerbList.LoadFromXmlNode(FrameTag);
            }
        }

        public virtual FrameImageItem this[Int32 Index] {
            get {
                // ArrayList throws ArgumentOutOfRangeException for an index outside 0 to Count-1.
                return (FrameImageItem)FInnerList[Index];
            }
        }

        public AssemblyItem AssemblyItem {
            get {
                return FAssemblyItem;
            }
        }

        #region ICollection 成员
    	
        public void CopyTo(Array array, int index) {
            FInnerList.CopyTo(array, index);
        }

        public int Count {
            get {
                if (Object.ReferenceEquals(FInnerList, null))
                    return 0;
                else
                    return FInnerList.Count;
            }
        }

        public bool IsSynchronized {
            get {
                // No locking is done; callers sharing the collection between threads must
                // synchronize on SyncRoot themselves.
                return false;
            }
        }

        public object SyncRoot {
            get {
                // The collection itself serves as the lock object.
                return this;
            }
        }

        #endregion

        #region IEnumerable 成员
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Changing the list while enumerating makes the ArrayList enumerator throw
            // InvalidOperationException.
            return (System.Collections.IEnumerator)FInnerList.GetEnumerator();
        }
        #endregion
    }
}
