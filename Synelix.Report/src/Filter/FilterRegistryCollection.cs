/*
 * Holds filter registrations in insertion order. Each is a FilterRegistryItem carrying a filter
 * type, name, document name, default extension and image, plus a back reference to this
 * collection. Items are created only through the two Add overloads, one of which first turns a
 * string into an image with ConvertTool.ToImage. Lookups go by index, by object through IndexOf,
 * or by exact filter name through ItemOf. Nothing stops two registrations from sharing a name, and
 * ItemOf then returns the earlier one.
 */
using System;
using System.Collections;

namespace Synelix.Report.Filter
{
    /// <summary>
    /// 滤波器注册项目列表。
    /// </summary>
    public sealed class FilterRegistryCollection
    {
        /// <summary>
        /// Untyped list; every entry is a FilterRegistryItem because only the Add methods insert
        /// into it, which the indexer's cast relies on.
        /// </summary>
        private ArrayList FInnerList ;

        /// <summary>
        /// 创建一个滤波器注册项目列表的实例。
        /// </summary>
        public FilterRegistryCollection()
        {
            this.FInnerList = new ArrayList() ;
        }

        /// <summary>
        /// 添加一个滤波器配置项目。
        /// </summary>
        /// <param name="FilterType">滤波器类型。</param>
        /// <param name="FilterName">过滤器名称。</param>
        /// <param name="DocumentName">滤波器定义的文档类型名称。</param>
        /// <param name="DefaultExt">滤波器定义的文档默认的扩展名。</param> 
        /// <param name="ImageData">滤波器显示的图标数据字符串。</param> 
        public void Add( Type FilterType , string FilterName , string DocumentName , string DefaultExt , string ImageData )
        {
            // The item is built with this collection as its owner before it is appended.
            FilterRegistryItem item = new FilterRegistryItem( this ) ;
            item.FilterType = FilterType ;
            item.FilterName = FilterName ;
            item.DocumentName = DocumentName ;
            item.DefaultExt = DefaultExt ;
            // The image is produced from the string by ConvertTool.ToImage before the item is
            // stored.
            item.Image = Enterprise.ConvertTool.ToImage( ImageData ) ;
            this.FInnerList.Add( item ) ;
        }

        /// <summary>
        /// 添加一个滤波器配置项目。
        /// </summary>
        /// <param name="FilterType">滤波器类型。</param>
        /// <param name="FilterName">过滤器名称。</param>
        /// <param name="DocumentName">滤波器定义的文档类型名称。</param>
        /// <param name="DefaultExt">滤波器定义的文档默认的扩展名。</param> 
        /// <param name="ImageData">滤波器显示的图标。</param> 
        public void Add( Type FilterType , string FilterName , string DocumentName , string DefaultExt , System.Drawing.Image ImageData )
        {
            FilterRegistryItem item = new FilterRegistryItem( this ) ;
            item.FilterType = FilterType ;
            item.FilterName = FilterName ;
            item.DocumentName = DocumentName ;
            item.DefaultExt = DefaultExt ;
            // The image object is stored as given, with no conversion.
            item.Image = ImageData ;
            this.FInnerList.Add( item ) ;
        }

        /// <summary>
        /// 使用索引删除滤波器注册项目。
        /// </summary>
        /// <param name="Index">滤波器注册项目列表的索引值。</param>
        public void Delete( int Index )
        {
            // An index outside 0 to Count-1 throws from the indexer before anything is removed.
            FilterRegistryItem item = this[Index] ;
            Remove( item ) ;
        }

        /// <summary>
        /// 删除滤波器注册项目。
        /// </summary>
        /// <param name="Value">滤波器注册项目对象。</param>
        public void Remove( FilterRegistryItem Value )
        {
            // Removes the first entry equal to Value; ArrayList.Remove ignores a value that is not
            // in the list.
            this.FInnerList.Remove( Value ) ;
        }

        /// <summary>
        /// 清除所有滤波器注册项目对象。
        /// </summary>
        public void Clear()
        {
            this.FInnerList.Clear() ;
        }

        /// <summary>
        /// 根据滤波器注册项目返回该项目在列表中的位置。
        /// </summary>
        /// <param name="Value">滤波器注册项目对象。</param>
        /// <returns>滤波器项目对象所在列表位置。</returns>
        public int IndexOf( FilterRegistryItem Value )
        {
            return ( this.FInnerList.IndexOf( Value ) ) ;
        }

        /// <summary>
        /// 查找滤波器名称对应的滤波器注册项目对象。
        /// </summary>
        /// <param name="FilterName">滤波器名称。</param>
		/// <returns>滤波器配置项目。</returns>
        public FilterRegistryItem ItemOf( string FilterName )
        {
            // Exact, case-sensitive comparison; returns the first match, or null when none
            // matches.
            for ( int i = 0 ; i < this.Count ; i ++ )
            {
                if ( this[i].FilterName == FilterName )
                {
                    return ( this[i] ) ;
                }
            }
            return ( null ) ;
        }

        /// <summary>
        /// 返回对象数组。
        /// </summary>
        /// <returns>对象数组。</returns>
        public object[] GetObjects()
        {
            // The array is new, but its elements are the same item objects this list holds.
            object[] result = new object[ this.Count ] ;
            this.CopyTo( result , 0 ) ;
            return ( result ) ;
        }

        public void CopyTo( Array array , int index )
        {
            this.FInnerList.CopyTo( array , index ) ;
        }

        /// <summary>
        /// 返回位于指定索引处的项目。
        /// </summary>
        /// <param name="Index">项目所在列表索引值。</param>
        /// <returns>滤波器注册项目。</returns>
        public FilterRegistryItem this[ int Index ]
        {
            get 
            {
                // A bad index throws ArgumentOutOfRangeException from the ArrayList instead of
                // returning null.
                return ( ( FilterRegistryItem )this.FInnerList[ Index ] ) ;
            }
        }

        /// <summary>
        /// 获取滤波器注册项目列表的数量。
        /// </summary>
        public int Count
        {
            get 
            {
                if ( object.ReferenceEquals( this.FInnerList , null ) )
                {
                    return ( 0 ) ;
                }
                return ( this.FInnerList.Count ) ;
            }
        }
    }
}
