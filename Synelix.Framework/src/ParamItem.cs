/*
 * Holds one named parameter value together with the collection that owns it, and reads that value
 * back as a string, integer, date, float or boolean. The owning collection is fixed by the
 * constructor and has no setter, while name and value can change freely. Typed reads go through
 * ConvertTool and never change the stored value.
 */
using System;
using Synelix.Enterprise;
using Synelix.Database;

namespace Synelix.Framework
{
    /// <summary>
    /// 参数项目类
    /// </summary>
    public class ParamItem : IDisposable
    {
        #region 成员变量
        /// <summary>
        /// 名称
        /// </summary>
        private String FParamName;
        /// <summary>
        /// 值
        /// </summary>
        private Object FParamValue;
        /// <summary>
        /// 集合
        /// </summary>
        private ParamCollection FCollection;
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="collection">集合</param>
        public ParamItem(Synelix.Framework.ParamCollection collection)
        {
            // The back-reference is kept for the item's lifetime; Dispose does not clear it.
            FCollection = collection;
        }
        #endregion
        #region 析构函数
        /// <summary>
        /// 析构函数
        /// </summary>
        public void Dispose()
        {
            // Resets name and value so the item holds no data, but leaves it usable and still
            // attached to its collection.
            FParamName = "";
            FParamValue = null;
        }
        #endregion
        #region 属性
        /// <summary>
        /// 名称
        /// </summary>
        public String ParamName
        {
            get
            {
                return FParamName;
            }
            set
            {
                FParamName = value;
            }
        }
        /// <summary>
        /// 值
        /// </summary>
        public Object ParamValue
        {
            get
            {
                return FParamValue;
            }
            set
            {
                FParamValue = value;
            }
        }
        /// <summary>
        /// 集合
        /// </summary>
        public Synelix.Framework.ParamCollection Collection
        {
            get
            {
                return FCollection;
            }
        }
        #region 数据转换
        /// <summary>
        /// 转换为字符串
        /// </summary>
        public String AsString
        {
            get
            {
                // A null value reads as an empty string instead of throwing.
                if (Object.ReferenceEquals(FParamValue, null))
                    return "";
                else
                    return FParamValue.ToString();
            }
        }
        /// <summary>
        /// 转换为整数
        /// </summary>
        public int AsInteger
        {
            get
            {
                int ret = 0;
                // The result is whatever TryToInt32 writes through its out argument; its own
                // return value is not consulted.
                ConvertTool.TryToInt32(FParamValue, out ret);
                return ret;
            }
        }
        /// <summary>
        /// 转换为日期时间
        /// </summary>
        public DateTime AsDateTime
        {
            get
            {
                DateTime ret = DateTime.MinValue;
                // Same pattern as AsInteger, starting from DateTime.MinValue.
                ConvertTool.TryToDateTime(FParamValue, out ret);
                return ret;
            }
        }
        /// <summary>
        /// 转换为浮点数
        /// </summary>
        public float AsFloat 
        {
            get
            {
                float ret = 0;
                // Same pattern as AsInteger, for a float.
                ConvertTool.TryToFloat(FParamValue, out ret);
                return ret;
            }
        }
        /// <summary>
        /// 转换为布尔类型
        /// </summary>
        public bool AsBoolean
        {
            get
            {
                bool ret = false;
                // The result is taken from the out argument, as with the other typed reads.
                ConvertTool.TryToBoolean(FParamValue, out ret);
                return ret;
            }
        }
        #endregion
        #endregion
    }
}
