/*
 * Keeps the list of embeddable object types that the report designer can offer, each entry pairing
 * a type with a display name and an icon. The collection wraps an ArrayList in insertion order.
 * Its lookups scan that list from the start and return the first match, or null. Each entry holds
 * a back-reference to the collection that created it, and can build an instance of its type for a
 * given report cell through reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using Synelix.Report;
using Synelix.Enterprise;

namespace Synelix.Report
{
	/// <summary>
    /// 报表打印设计器可用嵌入对象类型的注册器集合类
	/// </summary>
	public sealed class EmbedRegistryCollection
    {
        /// <summary>
        /// Untyped list in which every element is an EmbedRegistryItem, which the indexer casts
        /// back.
        /// </summary>
        private ArrayList FInnerList;
        /// <summary>
        /// 创建可用嵌入对象类型的注册器集合类的实例
        /// </summary>
        public EmbedRegistryCollection()
        {
            FInnerList = new ArrayList();
        }

        /// <summary>
        /// 添加一个嵌入对象类型到集合中
        /// </summary>
        /// <param name="EmbedType">嵌入对象类型</param>
        /// <param name="EmbedName">嵌入对象名称</param>
        /// <param name="ImageData">嵌入对象图标的Base64协议字符串</param>
        public void Add(Type EmbedType, string EmbedName, string ImageData)
        {
            // The item is bound to this collection on construction. Neither Add overload checks
            // for an existing entry with the same type or name, so duplicates are appended and
            // lookups return the earlier one.
            EmbedRegistryItem FItem = new EmbedRegistryItem(this);
            FItem.EmbedType = EmbedType;
            FItem.EmbedName = EmbedName;
            // The icon is decoded from the Base64 string by ConvertTool.ToImage before it is
            // stored.
            FItem.Image = ConvertTool.ToImage(ImageData);
            FInnerList.Add(FItem);
        }

        /// <summary>
        /// 添加一个嵌入对象类型到集合中
        /// </summary>
        /// <param name="EmbedType">嵌入对象类型</param>
        /// <param name="EmbedName">嵌入对象名称</param>
        /// <param name="ImageData">嵌入对象图标对象</param>
        public void Add(Type EmbedType, string EmbedName, Image ImageData)
        {
            EmbedRegistryItem FItem = new EmbedRegistryItem(this);
            FItem.EmbedType = EmbedType;
            FItem.EmbedName = EmbedName;
            FItem.Image = ImageData;
            FInnerList.Add(FItem);
        }

        /// <summary>
        /// 从集合中删除一个嵌入对象类型
        /// </summary>
        /// <param name="Index">嵌入对象的索引</param>
        public void Delete(int Index)
        {
            // The index is resolved through the indexer, so an out-of-range index throws there;
            // the item is then removed by value.
            EmbedRegistryItem FItem = this[Index];
            Remove(FItem);
        }

        /// <summary>
        /// 从集合中删除一个嵌入对象类型
        /// </summary>
        /// <param name="Value">嵌入对象的实例</param>
        public void Remove(EmbedRegistryItem Value)
        {
            // ArrayList.Remove removes only the first equal element and does nothing if the value
            // is absent.
            FInnerList.Remove(Value);
        }

        /// <summary>
        /// 清空嵌入对象类型的集合
        /// </summary>
        public void Clear()
        {
            FInnerList.Clear();
        }

        /// <summary>
        /// 获得指定的嵌入对象类型在集合中的索引
        /// </summary>
        /// <param name="Value">嵌入对象类型</param>
        public int IndexOf(EmbedRegistryItem Value)
        {
            return FInnerList.IndexOf(Value);
        }

        /// <summary>
        /// 查找指定嵌入对象名称的嵌入对象类型
        /// </summary>
        /// <param name="EmbedName">嵌入对象的名字</param>
        public EmbedRegistryItem ItemOf(string EmbedName)
        {
            for (int i = 0; i < Count; i++)
            {
                // String == is an ordinal, case-sensitive comparison.
                if (this[i].EmbedName == EmbedName) return this[i];
            }
            return null;
        }

        /// <summary>
        /// 查找指定嵌入对象类型的嵌入对象类型
        /// </summary>
        /// <param name="EmbedType">嵌入对象的类型</param>
        public EmbedRegistryItem ItemOfType(Type EmbedType)
        {
            for (int i = 0; i < Count; i++)
            {
                // Type objects are compared for equality, so a subclass of a registered type does
                // not match.
                if (this[i].EmbedType == EmbedType) return this[i];
            }
            return null;
        }

        /// <summary>
        /// 查找指定嵌入对象类型全名的嵌入对象类型
        /// </summary>
        /// <param name="EmbedType">嵌入对象的类型</param>
        public EmbedRegistryItem ItemOfType(String EmbedType)
        {
            for (int i = 0; i < Count; i++)
            {
                // Matches on Type.FullName, namespace included, so a bare class name finds
                // nothing.
                if (this[i].EmbedType.FullName == EmbedType) return this[i];
            }
            return null;
        }

        /// <summary>
        /// 获得嵌入对象的数组
        /// </summary>
        public Object[] GetObjects()
        {
            // Returns a new array of the entries, so changes to the array do not alter the
            // collection.
            Object[] FObjects = new Object[Count];
            this.CopyTo(FObjects, 0);
            return FObjects;
        }

        /// <summary>
        /// 从指定的索引开始，复制集合内的全部嵌入对象类型到指定数组里
        /// </summary>
        /// <param name="array">目标数组</param>
        /// <param name="index">目标数组内的起始索引</param>
        public void CopyTo(Array array, int index)
        {
            FInnerList.CopyTo(array, index);
        }

        /// <summary>
        /// 按指定的索引获取在集合中的嵌入对象的类型
        /// </summary>
        /// <param name="Index">索引</param>
        /// <returns>返回指定的嵌入对象的类型</returns>
        public EmbedRegistryItem this[int Index]
        {
            get { return (EmbedRegistryItem)FInnerList[Index]; }
        }

        /// <summary>
        /// 获得嵌入对象类型的个数
        /// </summary>
        public int Count
        {
            get
            {
                if (object.ReferenceEquals(FInnerList, null)) return 0;
                return FInnerList.Count;    
            }
        }
    }


    /// <summary>
    /// 可用嵌入对象类型的注册条目类
    /// </summary>
    public sealed class EmbedRegistryItem
    {
        private Type FEmbedType;
        private String FEmbedName;
        private Image FImage;
        private EmbedRegistryCollection FCollection;

        /// <summary>
        /// 创建可用嵌入对象类型的注册条目类的实例
        /// </summary>
        /// <param name="collection">所在的集合</param>
        public EmbedRegistryItem(EmbedRegistryCollection collection)
        {
            // The owning collection is set only here, since Collection has no setter.
            FCollection = collection;
        }

        /// <summary>
        /// Creates an instance by full type name from the type's own assembly, with Cell as the
        /// only constructor argument. The type therefore needs a public constructor that takes a
        /// ReportCell, as ReportRectangle has. The result is null when the created object is not an
        /// EmbedObject.
        /// </summary>
        public EmbedObject CreateInstance(ReportCell Cell)
        {
            return FEmbedType.Assembly.CreateInstance(FEmbedType.FullName, false, BindingFlags.Default, null, new object[] { Cell }, null, null) as EmbedObject;
        }

        /// <summary>
        /// 获取或设置嵌入对象类型
        /// </summary>
        public Type EmbedType
        {
            set { FEmbedType = value; }
            get { return FEmbedType; }
        }

        /// <summary>
        /// 获取或设置嵌入对象名称
        /// </summary>
        public string EmbedName
        {
            set { FEmbedName = value; }
            get { return FEmbedName; }
        }

        /// <summary>
        /// 获取或设置嵌入对象图标
        /// </summary>
        public Image Image
        {
            set { FImage = value; }
            get { return FImage; }
        }

        /// <summary>
        /// 获取所在的可用嵌入对象类型的注册器集合类类实例
        /// </summary>
        public EmbedRegistryCollection Collection
        {
            get { return FCollection; }
        }
       
    }
}
