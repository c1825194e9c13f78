using System;

namespace Synelix.Database
{
    /// <summary>
    /// 连接登陆枚举类型.
    /// <para>
    ///  包括登陆情况的所有选项.
    /// </para>
    /// 方法分类：登陆
    /// </summary>
    public static class UserLogin
    {
        /// <summary>
        /// 用户登录状态
        /// </summary>
        public enum DataType
        {
            /// <summary>
            /// 尚未登录
            /// </summary>
            UnLogin,

            /// <summary>
            /// 登录取消
            /// </summary>
            LoginCancel,

            /// <summary>
            /// 用户不存在
            /// </summary>
            UserNotExists,

            /// <summary>
            /// 密码不正确,<seealso cref="PasswordVerifyError"/>
            /// </summary>
            PasswordVerifyError,

            /// <summary>
            /// 用户离职
            /// </summary>
            UserDimission,

            /// <summary>
            /// 软件版本未知
            /// </summary>
            UnknownVersion,

            /// <summary>
            /// 软件版本已过期
            /// <seealso cref="VersionAntiquated"/>
            /// </summary>
            VersionAntiquated,

            /// <summary>
            /// 用户无权进入程序
            /// </summary>
            AuthorityNotExists,

            /// <summary>
            /// 用户无权操作模块
            /// </summary>
            AuthorityNotAllow,

            /// <summary>
            /// 用户无写权限
            /// </summary>
            AuthorityReadonly,

            /// <summary>
            /// 没有错误
            /// <seealso cref="OK"/>
            /// </summary>
            OK
        }

        /// <summary>
        /// 枚举量转成整数
        /// </summary>
        /// <param name="lr">登陆状态</param>
        public static int ToInteger(DataType lr)
        {
            // Values follow declaration order starting at 0, so UnLogin is 0 and OK is 10;
            // inserting or reordering members changes every stored or sent number.
            return (int) lr;
        }

        /// <summary>
        /// 枚举量转成数字字符串
        /// </summary>
        /// <param name="lr">登陆状态</param>
        public static string ToValue(DataType lr)
        {
            return ToInteger(lr).ToString();
        }

        /// <summary>
        /// 整数转成枚举量
        /// </summary>
        /// <param name="lr">登陆状态</param>
        public static DataType ToDataType(int lr)
        {
            // Any int is accepted with no range check, so a number outside 0 to 10 gives a value
            // that ToLocal reports as "未登录".
            return (DataType) lr;
        }

        /// <summary>
        /// 数字字符串转成枚举量
        /// </summary>
        /// <param name="lr">登陆状态</param>
        public static DataType ToDataType(string lr)
        {
            // Convert.ToInt32 returns 0, which is UnLogin, for a null string, and throws on text
            // that is not a number.
            return ToDataType(Convert.ToInt32(lr));
        }

        /// <summary>
        /// 枚举量转成本地化字符串
        /// </summary>
        /// <param name="lr">登陆状态</param>
        public static String ToLocal(DataType lr)
        {
            // Returns the Chinese text shown to users for each outcome; any value that is not a
            // declared member gets the same text as UnLogin.
            switch (lr)
            {
                case DataType.UnLogin:
                    return "未登录";
                case DataType.LoginCancel:
                    return "登录取消";
                case DataType.UserNotExists:
                    return "用户不存在";
                case DataType.PasswordVerifyError:
                    return "密码错误";
                case DataType.UserDimission:
                    return "用户离职";
                case DataType.UnknownVersion:
                    return "不可识别的软件版本";
                case DataType.VersionAntiquated:
                    return "软件版本已经过期";
                case DataType.AuthorityNotExists:
                    return "权限不存在";
                case DataType.AuthorityNotAllow:
                    return "未授权";
                case DataType.AuthorityReadonly:
                    return "没有写操作权限";
                case DataType.OK:
                    return "成功";
                default:
                    return "未登录";
            }
        }
    }

    /// <summary>
    /// 连接登陆事件,可以通过本事件的参数,取得本登陆关键部分的值.
    /// <para>
    /// 本参数类型只包含登陆枚举量.
    /// </para>
    /// <seealso cref="UserLogin"/>
    /// </summary>
    public class ConnectionLoginEventArgs : EventArgs
    {
        #region constructor
        /// <summary>
        /// Carries only the login outcome, so handlers can read or change it with no access to any
        /// other login data.
        /// </summary>
        public ConnectionLoginEventArgs(UserLogin.DataType lr)
        {
            FLoginResult = lr;
        }
        #endregion

        #region private

        private UserLogin.DataType FLoginResult;
        #endregion

        /// <summary>
        /// 返回登陆变量的值，不含密码
        /// </summary>
        public UserLogin.DataType LoginResult
        {
            get { return FLoginResult; }
            set { FLoginResult = value; }
        }
    }
}
