/*
 * An ArrayList-backed collection holds VerbImageItem entries, each with its own SubVerbList, and
 * writes them to or reads them from an XML element. The keyed Add builds items owned by this
 * collection and rejects a VerbIndex already present. LoadFromXmlNode goes through that Add, so a
 * loaded list has unique verb indexes, while the Add taking a ready item appends without the
 * check.
 */
using System;
using System.Xml;
using System.Collections;
using System.IO.Compression;
using System.Drawing.Design;

namespace Synelix.Enterprise
{
    public class VerbImageCollection : System.Collections.ICollection
    {
        private ArrayList FInnerList;

        public VerbImageCollection()
        {
            FInnerList = new ArrayList();
        }

        public void Add(VerbImageItem Value)
        {
            FInnerList.Add(Value);
        }

        /// <summary>
        /// Throws when ItemOfVerbIndex finds the index already in use; otherwise it creates the
        /// item with this collection as owner and appends it.
        /// </summary>
        public VerbImageItem Add(
            int      VerbIndex,
            string   VerbName,
            int      ImageIndex
            )
        {
            if (!object.ReferenceEquals(ItemOfVerbIndex(VerbIndex), null))
            {
                throw new System.Exception(string.Format("索引号[{0}]已经存在！", VerbIndex));
            }

            VerbImageItem item = new VerbImageItem(this);
            item.VerbIndex  = VerbIndex;
            item.VerbName   = VerbName;
            item.ImageIndex = ImageIndex;

            FInnerList.Add(item);

            return item;
        }

        /// <summary>
        /// Removes by position through the item found there; an index outside 0..Count-1 throws
        /// from the ArrayList indexer.
        /// </summary>
        virtual public void Delete(int Index)
        {
            Remove(this[Index]);
        }

        /// <summary>
        /// Removes the first matching reference; an item not in the list leaves it unchanged.
        /// </summary>
        virtual public void Remove(VerbImageItem Value)
        {
            FInnerList.Remove(Value);
        }

        virtual public void Clear()
        {
            FInnerList.Clear();
        }

        public int IndexOf(VerbImageItem Value)
        {
            return FInnerList.IndexOf(Value);
        }

        /// <summary>
        /// Linear search that returns the first item with the given VerbIndex, or null when none
        /// matches.
        /// </summary>
        public VerbImageItem ItemOfVerbIndex(
            int    VerbIndex
            )
        {
            for (int ii = 0; ii < this.Count; ii++)
            {
                if (this[ii].VerbIndex == VerbIndex)
                {
                    return this[ii];
                }
            }

            return null;
        }

        public object[] GetObjects()
        {
            object[] array = new object[this.Count];
            
            this.CopyTo(array, 0);
            
            return array;
        }

        /// <summary>
        /// Appends one Item element per entry, in list order, with its sub-verbs nested inside;
        /// existing children of Node are kept.
        /// </summary>
        public void SaveToXmlNode(XmlElement Node)
        {
            for (int ii = 0; ii < this.Count; ii++)
            {
                XmlElement xelItem = Node.OwnerDocument.CreateElement("Item");
                Node.AppendChild(xelItem);

                xelItem.SetAttribute("VerbIndex",  this[ii].VerbIndex.ToString());
                xelItem.SetAttribute("VerbName",   this[ii].VerbName);
                xelItem.SetAttribute("ImageIndex", this[ii].ImageIndex.ToString());

                this[ii].SubVerbList.SaveToXmlNode(xelItem);
            }
        }

        public void LoadFromXmlNode(XmlElement Node)
        {
            // Clears first, so loading replaces the contents rather than merging with them.
            Clear();

            for (int ii = 0; ii < Node.ChildNodes.Count; ii++)
            {
                XmlElement xelItem = Node.ChildNodes[ii] as XmlElement;

                // Passes the child's position as the third argument for VerbIndex and 0 for
                // ImageIndex.
                int    verbIndex  = XmlUtils.GetAttributeAsInt32(xelItem, "VerbIndex", ii);
                string verbName   = xelItem.GetAttribute("VerbName");
                int    imageIndex = XmlUtils.GetAttributeAsInt32(xelItem, "ImageIndex", 0);

                // A repeated VerbIndex in the XML makes this keyed Add throw.
                VerbImageItem item = Add(verbIndex, verbName, imageIndex);

                item.SubVerbList.LoadFromXmlNode(xelItem);
            }
        }

        virtual public VerbImageItem this[int Index]
        {
            get { return ((VerbImageItem)(this.FInnerList[Index])); }
        }

        public void CopyTo(System.Array array, int index)
        {
            this.FInnerList.CopyTo(array, index);
        }

        public int Count
        {
            get
            {
                if (object.ReferenceEquals(this.FInnerList, null))
                {
                    return 0;
                }
                else
                {
                    return this.FInnerList.Count;
                }
            }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        /// <summary>
        /// Access is reported as unsynchronized; callers that lock use the collection itself as
        /// SyncRoot.
        /// </summary>
        public object SyncRoot
        {
            get { return this; }
        }

        public IEnumerator GetEnumerator()
        {
            return this.FInnerList.GetEnumerator();
        }
    }
}
