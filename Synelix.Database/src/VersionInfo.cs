/*
 * Holds a code, a name and a numeric version value, with a constructor that blanks them and Assign
 * to copy another instance's values.
 */
namespace Synelix.Database
{
    /// <summary>
    /// VersionInfo
    /// </summary>
    public class VersionInfo
    {
        #region 数据结构
        /// <summary>
        /// 代码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 版本值
        /// </summary>
        public int Number { get; set; }
        #endregion

        #region 构造和析构函数
        public VersionInfo()
        {
            Code = "";
            Name = "";
            Number = 0;
        }
        #endregion

        #region 赋值函数
        /// <summary>
        /// Takes the three values from source; a null source throws NullReferenceException, and
        /// reassigning source's properties afterwards leaves this instance unchanged.
        /// </summary>
        public void Assign(VersionInfo source)
        {
            Code = source.Code;
            Name = source.Name;
            Number = source.Number;
        }
        #endregion
    }
}
