/*
 * Holds process-wide connection settings for a local and a remote database and persists both to
 * one XML file. SaveToConfig writes a Local element and then a Remote element under the document
 * root, and each ConnectionParams fills its own element. LoadFromConfig reads them back by
 * position, so the two must keep that order. File names are built from path fields that fall back
 * to the application path when empty, and the fallback is written into the field, so later calls
 * reuse it. All members are static, so every caller shares the same parameter objects.
 */
using System;
using Synelix.Database;

using Synelix.Enterprise;
using System.Xml;
using System.IO;

namespace Synelix.Database
{
    public static class GlobalDatabase
    {
        #region 私有数据
        /// <summary>
        /// Created eagerly, so LocalParams and RemoteParams are not null unless a caller assigns
        /// null through the setters; LoadFromConfig fills these instances in place.
        /// </summary>
        private static ConnectionParams FLocalParams = new ConnectionParams();
        private static ConnectionParams FRemoteParams = new ConnectionParams();
        private static VersionInfo FVersionInfo = new VersionInfo();
        #endregion

        #region Public函数
        /// <summary>
        /// 本地数据库连接参数
        /// </summary>
        public static ConnectionParams LocalParams
        {
            get { return FLocalParams; }
            set { FLocalParams = value; }
        }
        /// <summary>
        /// 远程数据库连接参数
        /// </summary>
        public static ConnectionParams RemoteParams
        {
            get { return FRemoteParams; }
            set { FRemoteParams = value; }
        }
        /// <summary>
        /// 软件版本信息
        /// </summary>
        public static VersionInfo VersionInfo
        {
            get { return FVersionInfo; }
            set { FVersionInfo = value; }
        }
        /// <summary>
        /// 得到配置文件名
        /// </summary>
        /// <returns>配置文件名</returns>
        public static string GetConfigFileName()
        {
            // Null or empty both trigger the fallback; the two empty-string tests are the same
            // check. The application path is stored back into Config_FilePath, which
            // GetAppFileName shares, e.g. an empty path becomes the application folder combined
            // with Config.xml.
            if (Config_FilePath == "" || Config_FilePath == null || Config_FilePath == string.Empty)
            {
                Config_FilePath = SysIO.GetApplicationPath();
            }
            return Path.Combine(Config_FilePath, Config_FileName);
        }
        /// <summary>
        /// 得到日志文件名
        /// </summary>
        /// <returns>日志文件名</returns>
        public static string GetConfigLogName()
        {
            // Uses its own Config_LogPath, so the log can sit apart from the configuration file;
            // the fallback is stored back into the field the same way.
            if (Config_LogPath == "" || Config_LogPath == null || Config_LogPath == string.Empty)
            {
                Config_LogPath = SysIO.GetApplicationPath();
            }
            return Path.Combine(Config_LogPath, Config_LogName);
        }
        /// <summary>
        /// 得到软件注册文件名
        /// </summary>
        /// <returns>软件注册文件名</returns>
        public static string GetAppFileName()
        {
            if (Config_FilePath == "" || Config_FilePath == null || Config_FilePath == string.Empty)
            {
                Config_FilePath = SysIO.GetApplicationPath();
            }
            // Shares Config_FilePath with GetConfigFileName, so both files live in one folder
            // unless the path field is changed between calls.
            return Path.Combine(Config_FilePath, Config_AppName);
        }
        /// <summary>
        /// 存储到Xml
        /// </summary>
        public static void SaveToConfig(string filename)
        {
            // Builds a fresh document on each call, so the saved file holds only what the two
            // parameter objects write, not any earlier content of the file.
            XmlDocument XmlDoc = XmlUtils.CreateXMLDocument("1.0", "UTF-8", "Configuration", "Create by Synelix");
            //Local
            XmlElement LocalNode = XmlDoc.CreateElement("Local");
            // Each element is attached to the root before the parameters write into it; Local must
            // stay first because loading reads child 0 as Local.
            XmlDoc.DocumentElement.AppendChild(LocalNode);
            LocalParams.SaveToXmlNode(LocalNode);
            //Remote
            XmlElement RemoteNode = XmlDoc.CreateElement("Remote");
            XmlDoc.DocumentElement.AppendChild(RemoteNode);
            RemoteParams.SaveToXmlNode(RemoteNode);
            //Save file
            XmlDoc.Save(filename);            
        }
        /// <summary>
        /// 存储到Xml
        /// </summary>
        public static void SaveToConfig()
        {
            SaveToConfig(GetConfigFileName());
        }
        /// <summary>
        /// 从Xml中恢复
        /// </summary>
        public static void LoadFromConfig(string filename)
        {
            // A missing file is not an error: the current parameter values stay as they are.
            if (!File.Exists(filename))
            {
                return;
            }
            XmlDocument XmlDoc = new XmlDocument();
            // With no resolver, DTDs and external entities referenced by the file are not fetched
            // while loading.
            XmlDoc.XmlResolver = null;
            // Malformed XML makes Load throw, and the parameters stay untouched because they are
            // read only after this.
            XmlDoc.Load(filename);

            // Children are taken by index, not by name: a non-element node in either position
            // yields null from the as cast, and an index past the last child also yields null.
            LocalParams.LoadFromXmlNode(XmlDoc.DocumentElement.ChildNodes[0] as XmlElement);
            RemoteParams.LoadFromXmlNode(XmlDoc.DocumentElement.ChildNodes[1] as XmlElement);
        }
        /// <summary>
        /// 从Xml中恢复
        /// </summary>
        public static void LoadFromConfig()
        {
            // Loads from the computed default name, so a prior change to Config_FilePath or
            // Config_FileName selects which file is read.
            LoadFromConfig(GetConfigFileName());
        }
        #endregion

        #region 数据库
        /// <summary>
        /// 本地数据库连接
        /// </summary>
        public static WSConnection LocalConnection;
        /// <summary>
        /// 远程数据库连接
        /// </summary>
        public static WSConnection RemoteConnection;
        #endregion

        #region 配置文件
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static string Config_AttrName_ConnectionString = "ConnectionString";
        /// <summary>
        /// 数据库类型
        /// </summary>
        public static string Config_AttrName_ConnectionType = "ConnectionType";
        /// <summary>
        /// 驱动
        /// </summary>
        public static string Config_AttrName_ProviderType = "Provider";
        /// <summary>
        /// 数据库管理员
        /// </summary>
        public static string Config_AttrName_VerifyUser = "VerifyUser";
        /// <summary>
        /// 数据库管理员密码
        /// </summary>
        public static string Config_AttrName_VerifyPassword = "VerifyPassword";
        /// <summary>
        /// 数据库管理员权限
        /// </summary>
        public static string Config_AttrName_VerifyAuthority = "VerifyAuthority";
        /// <summary>
        /// 数据库版本
        /// </summary>
        public static string Config_AttrName_VerifyVersion = "Verifyversion";
        /// <summary>
        /// 通讯协议
        /// </summary>
        public static string Config_AttrName_Protocol = "Protocol";
        /// <summary>
        /// 服务器
        /// </summary>
        public static string Config_AttrName_Server = "Server";
        /// <summary>
        /// 服务
        /// </summary>
        public static string Config_AttrName_Service = "Service";
        /// <summary>
        /// 授权协议
        /// </summary>
        public static string Config_AttrName_Licence = "Licence";
        /// <summary>
        /// 用户代码
        /// </summary>
        public static string Config_AttrName_UserCode = "UserCode";
        /// <summary>
        /// 用户的名称
        /// </summary>
        public static string Config_AttrName_UserName = "UserName";
        /// <summary>
        /// 配置文件路径
        /// </summary>
        public static string Config_FilePath = "";
        /// <summary>
        /// 配置文件名称
        /// </summary>
        public static string Config_FileName = "Config.xml";
        /// <summary>
        /// 应用文件名
        /// </summary>
        public static string Config_AppName = "Application.xml";
        /// <summary>
        /// 日志文件路径
        /// </summary>
        public static string Config_LogPath = "";
        /// <summary>
        /// 日志文件名称
        /// </summary>
        public static string Config_LogName = "WebService.log";
        #endregion
        
        #region Version
        /// <summary>
        /// 内部版本
        /// </summary>
        public static int InnerVersion = 100;
        #endregion

    }
}
