/*
 * Keeps the sub-verb entries of one verb as an ordered list, each pairing a verb index with a verb
 * name and an image index. Add is the only way entries are created. SaveToXmlNode appends one Item
 * element per entry to a node. LoadFromXmlNode clears the list and refills it from a node's
 * element children, so saving onto an empty node and loading from it reproduces the entries in
 * order.
 */
using System;
using System.Xml;
using System.Collections;

namespace Synelix.Enterprise
{
    #region 子动作图标集合
    /// <summary>
    /// 子动作图标集合: 一个动作下的子动作/图标表项, 存在该动作的Item节点之下
    /// </summary>
    public class SubVerbImageCollection : System.Collections.ICollection
    {
        private ArrayList FInnerList;

        public SubVerbImageCollection()
        {
            FInnerList = new ArrayList();
        }

        public SubVerbImageItem Add(
            int      VerbIndex,
            string   VerbName,
            int      ImageIndex
            )
        {
            // VerbIndex must be unique within this collection.
            if (!object.ReferenceEquals(ItemOfVerbIndex(VerbIndex), null))
            {
                throw new System.Exception(string.Format("索引号[{0}]已经存在！", VerbIndex));
            }

            SubVerbImageItem item = new SubVerbImageItem(this);
            item.VerbIndex  = VerbIndex;
            item.VerbName   = VerbName;
            item.ImageIndex = ImageIndex;

            FInnerList.Add(item);

            return item;
        }

        virtual public void Delete(int Index)
        {
            // The indexer throws for a position outside 0..Count-1; the entry found there is then
            // removed by reference.
            Remove(this[Index]);
        }

        virtual public void Remove(SubVerbImageItem Value)
        {
            // ArrayList.Remove drops the first equal entry and does nothing when the value is
            // absent.
            FInnerList.Remove(Value);
        }

        virtual public void Clear()
        {
            FInnerList.Clear();
        }

        public SubVerbImageItem ItemOfVerbIndex(
            int    VerbIndex
            )
        {
            // Linear search returning the first entry with that index, or null; Add relies on the
            // null for its duplicate check.
            for (int ii = 0; ii < this.Count; ii++)
            {
                if (this[ii].VerbIndex == VerbIndex)
                {
                    return this[ii];
                }
            }

            return null;
        }

        public void SaveToXmlNode(XmlElement Node)
        {
            for (int ii = 0; ii < this.Count; ii++)
            {
                XmlElement xelItem = Node.OwnerDocument.CreateElement("Item");
                Node.AppendChild(xelItem);

                xelItem.SetAttribute("VerbIndex",  this[ii].VerbIndex.ToString());
                xelItem.SetAttribute("VerbName",   this[ii].VerbName);
                xelItem.SetAttribute("ImageIndex", this[ii].ImageIndex.ToString());
            }
        }

        public void LoadFromXmlNode(XmlElement Node)
        {
            Clear();

            for (int ii = 0; ii < Node.ChildNodes.Count; ii++)
            {
                XmlElement xelItem = Node.ChildNodes[ii] as XmlElement;
                if (object.ReferenceEquals(xelItem, null))
                {
                    continue;
                }

                // ii is passed as the default for VerbIndex, so the default is the child's
                // position counting non-element nodes too; the third child node would default to
                // 2.
                int    verbIndex  = XmlUtils.GetAttributeAsInt32(xelItem, "VerbIndex", ii);
                string verbName   = xelItem.GetAttribute("VerbName");
                int    imageIndex = XmlUtils.GetAttributeAsInt32(xelItem, "ImageIndex", 0);

                // A stored or default index that repeats an earlier one makes Add throw, stopping
                // the load with only the earlier entries kept.
                Add(verbIndex, verbName, imageIndex);
            }
        }

        virtual public SubVerbImageItem this[int Index]
        {
            get { return ((SubVerbImageItem)(this.FInnerList[Index])); }
        }

        public void CopyTo(System.Array array, int index)
        {
            this.FInnerList.CopyTo(array, index);
        }

        public int Count
        {
            get { return this.FInnerList.Count; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        public IEnumerator GetEnumerator()
        {
            return this.FInnerList.GetEnumerator();
        }
    }
    #endregion
}
