/*
 * Keeps an ordered list of module image entries, each tying a module type name to a module name,
 * display name and image index. It also carries the AssemblyItem passed at construction so callers
 * can read it back. Entries are created only through Add, which refuses a type name already
 * present, so type names stay unique. SaveToXmlNode writes one Item element per entry onto a given
 * node. LoadFromXmlNode clears the list and rebuilds it from a node's element children by calling
 * Add for each.
 */
using System;
using System.Collections;
using System.Xml;

namespace Synelix.Enterprise
{
    /// <summary>
    /// 模块图标表的集合。
    /// </summary>
    public class ModuleImageCollection : ICollection
    {
        private ArrayList FInnerList;
        private AssemblyItem FAssemblyItem;

        public ModuleImageCollection(AssemblyItem assemblyitem)
        {
            FInnerList = new ArrayList();
            FAssemblyItem = assemblyitem;
        }

        public ModuleImageItem Add(String ModuleTypeName, String ModuleName, String DisplayName, Int32 ImageIndex)
        {
            // ModuleTypeName is the unique key; matching is exact and case-sensitive.
            if (IndexOfModuleTypeName(ModuleTypeName) != -1)
                throw new Exception(String.Format("类型[{0}]已经存在!", ModuleTypeName));

            ModuleImageItem iModule = new ModuleImageItem(this);
            iModule.ModuleTypeName = ModuleTypeName;
            iModule.ModuleName = ModuleName;
            iModule.DisplayName = DisplayName;
            iModule.ImageIndex = ImageIndex;
            // The item is appended at the end, so its index equals the Count before the call.
            FInnerList.Add(iModule);

            return iModule;
        }

        public virtual void Clear()
        {
            FInnerList.Clear();
        }

        public int IndexOf(ModuleImageItem Value)
        {
            return FInnerList.IndexOf(Value);
        }

        public Int32 IndexOfModuleTypeName(String ModuleTypeName)
        {
            // Linear scan in list order; the first exact match wins, and -1 means no entry has
            // that name.
            for (int i = 0; i < Count; i++)
            {
                if (this[i].ModuleTypeName == ModuleTypeName)
                    return i;
            }

            return -1;
        }

        public ModuleImageItem ItemOfModuleTypeName(String ModuleTypeName)
        {
            Int32 i = IndexOfModuleTypeName(ModuleTypeName);
            if (i == -1)
                return null;
            else
                return this[i];
        }

        // 将模块集合存储到XML节点上
        public void SaveToXmlNode(XmlElement Node)
        {
            for (Int32 i = 0; i < this.Count; i++)
            {
                // Existing children of Node are left in place; each call appends one more Item
                // element per entry, so saving twice onto the same node repeats every entry.
                XmlElement ModuleTag = Node.OwnerDocument.CreateElement("Item");
                Node.AppendChild(ModuleTag);

                ModuleTag.SetAttribute("ModuleTypeName", this[i].ModuleTypeName);
                ModuleTag.SetAttribute("ModuleName", this[i].ModuleName);
                ModuleTag.SetAttribute("DisplayName", this[i].DisplayName);
                ModuleTag.SetAttribute("ImageIndex", this[i].ImageIndex.ToString());
            }
        }

        // 从XML节点里面加载
        public void LoadFromXmlNode(XmlElement Node)
        {
            // 清空原有的集合
            Clear();

            // Every element child is read whatever its tag name; text, comment and other
            // non-element nodes are skipped by the cast check below.
            for (Int32 i = 0; i < Node.ChildNodes.Count; i++)
            {
                XmlElement ModuleTag = Node.ChildNodes[i] as XmlElement;
                if (ModuleTag == null)
                    continue;

                String iModuleTypeName = ModuleTag.GetAttribute("ModuleTypeName");
                String iModuleName = ModuleTag.GetAttribute("ModuleName");
                String iDisplayName = ModuleTag.GetAttribute("DisplayName");
                // 0 is handed to XmlUtils as the default for ImageIndex.
                Int32 iImageIndex = XmlUtils.GetAttributeAsInt32(ModuleTag, "ImageIndex", 0);

                // Going through Add keeps the uniqueness rule: a repeated ModuleTypeName throws
                // here and leaves the collection holding only the entries read before it.
                Add(iModuleTypeName, iModuleName, iDisplayName, iImageIndex);
            }
        }

        public virtual ModuleImageItem this[Int32 Index]
        {
            get
            {
                return (ModuleImageItem)FInnerList[Index];
            }
        }

        public AssemblyItem AssemblyItem
        {
            get
            {
                return FAssemblyItem;
            }
        }

        #region ICollection 成员

        public void CopyTo(Array array, int index)
        {
            FInnerList.CopyTo(array, index);
        }

        public int Count
        {
            get
            {
                return FInnerList.Count;
            }
        }

        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }

        public object SyncRoot
        {
            get
            {
                // The collection itself is the lock object; IsSynchronized is false, so callers
                // sharing it across threads must lock SyncRoot themselves.
                return this;
            }
        }

        #endregion

        #region IEnumerable 成员
        public System.Collections.IEnumerator GetEnumerator()
        {
            return FInnerList.GetEnumerator();
        }
        #endregion
    }
}
