/*
 * Holds database connection settings and the licence details that go with them, copies them
 * between instances, and saves them to or restores them from the attributes of one XML
 * configuration element. ConnectionParams owns one LicenceInfo, and its Assign copies into that
 * object field by field instead of replacing it. Saving encrypts the connection string and writes
 * the licence code, name and ID as plain text. Loading reverses this and uses the constructor
 * default for each missing attribute it reads. It then decides whether the licence counts as
 * registered by hashing the code, name and this machine's CPU information and comparing the result
 * with the stored ID.
 */
using System;
using Synelix.Enterprise;

namespace Synelix.Database
{
    /// <summary>
    /// 注册信息
    /// </summary>
    public class LicenceInfo
    {
        /// <summary>
        /// 实际生成的注册码
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 单位代码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 单位全称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 许可证类型
        /// </summary>
        public LicenceType.DataType LicenceDataType { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public LicenceInfo()
        {
            // Strings start empty rather than null, so callers can concatenate or trim them
            // without null checks.
            ID = "";
            Code = "";
            Name = "";
            // An unloaded or unverified licence is treated as the training edition until
            // LoadFromXmlNode proves otherwise.
            LicenceDataType = LicenceType.DataType.Training;
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="source">源对象</param>
        public void Assign(LicenceInfo source)
        {
            // A null source throws NullReferenceException here, before any field has changed.
            ID = source.ID;
            Code = source.Code;
            Name = source.Name;
            // LicenceDataType is copied as it stands, not re-verified, so a copy keeps the
            // source's verdict even if its fields would hash differently on this machine.
            LicenceDataType = source.LicenceDataType;
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        public void Clear()
        {
            // Resets to exactly the constructor's defaults, so a cleared object matches a freshly
            // built one.
            ID = "";
            Code = "";
            Name = "";
            LicenceDataType = LicenceType.DataType.Training;
        }
    }



    /// <summary>
    /// 数据连接参数
    /// </summary>
    public class ConnectionParams
    {
        /// <summary>
        /// 连接类型
        /// </summary>
        public ConnectionInfo.ConnectionType ConnectionType { get; set; }

        /// <summary>
        /// 连接字符串
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// 提供者类型
        /// </summary>
        public Provider.DataType ProviderType { get; set; }


        #region 数据库服务地址

        /// <summary>
        /// 协议类型
        /// </summary>
        public string Protocol { get; set; }

        /// <summary>
        /// 服务器地址
        /// </summary>
        public string Server { get; set; }

        /// <summary>
        /// 服务名称
        /// </summary>
        public string Service { get; set; }

        #endregion

        #region 验证数据库密码

        /// <summary>
        /// 验证特殊数据库的密码            
        /// </summary>
        public bool Delphi_PasswordVerify { get; set; }

        #endregion

        #region 验证读取数据库中的相关信息

        /// <summary>
        /// 验证用户信息
        /// </summary>
        public bool VerifyUser { get; set; }

        /// <summary>
        /// 验证用户密码信息
        /// </summary>
        public bool VerifyPassword { get; set; }

        #endregion

        #region 验证权限信息

        /// <summary>
        /// 验证权限        
        /// </summary>
        public bool VerifyAuthority { get; set; }

        #endregion


        #region 验证版本号
        
        /// <summary>
        /// 验证版本            
        /// 验证程序的版本号
        /// </summary>
        public bool VerifyVersion { get; set; }

        #endregion

        /// <summary>
        /// 许可证信息
        /// </summary>
        public LicenceInfo LicenceInfo { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ConnectionParams()
        {
            ConnectionType = ConnectionInfo.ConnectionType.Local;
            ConnectionString = "";
            // These defaults match the fallbacks LoadFromXmlNode uses for missing attributes, so
            // loading an element with no attributes gives the same state as construction.
            ProviderType = Provider.DataType.Oracle;

            Protocol = "";
            Server = "";
            Service = "";

            // This flag is neither written by SaveToXmlNode nor read by LoadFromXmlNode, so it
            // keeps whatever value it had before a load.
            Delphi_PasswordVerify = false;

            VerifyUser = false;
            VerifyPassword = false;
            VerifyAuthority = false;
            VerifyVersion = false;

            // Created here so Assign and LoadFromXmlNode can write into LicenceInfo without null
            // checks; the property setter can still replace it with null.
            LicenceInfo = new LicenceInfo();
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="source">源对象</param>
        public void Assign(ConnectionParams source)
        {
            ConnectionType = source.ConnectionType;
            ConnectionString = source.ConnectionString;
            ProviderType = source.ProviderType;

            Protocol = source.Protocol;
            Server = source.Server;
            Service = source.Service;

            Delphi_PasswordVerify = source.Delphi_PasswordVerify;

            VerifyUser = source.VerifyUser;
            VerifyPassword = source.VerifyPassword;
            VerifyAuthority = source.VerifyAuthority;
            VerifyVersion = source.VerifyVersion;

            // Copies into the existing LicenceInfo, so both objects keep separate licence
            // instances; a null source.LicenceInfo throws.
            this.LicenceInfo.Assign(source.LicenceInfo);
        }

        /// <summary>
        /// 取得URL地址
        /// </summary>
        public string URL
        {
            get
            {
                return string.Format("{0}://{1}/{2}", Protocol, Server, Service);
            }
        }

        /// <summary>
        /// 保存数据连接对象到配置节点中
        /// </summary>
        /// <param name="Node">XmlElement</param>
        public void SaveToXmlNode(System.Xml.XmlElement Node)
        {
            // Only the connection string is encrypted; LoadFromXmlNode must decrypt it with the
            // matching DESDecryptBase64 call or the value will not round-trip.
            Node.SetAttribute(GlobalDatabase.Config_AttrName_ConnectionString, DESCryptography.DESEncryptBase64(ConnectionString));
            Node.SetAttribute(GlobalDatabase.Config_AttrName_ConnectionType, ConnectionInfo.ToValue(ConnectionType));
            Node.SetAttribute(GlobalDatabase.Config_AttrName_Protocol, Protocol);
            Node.SetAttribute(GlobalDatabase.Config_AttrName_Server, Server);
            Node.SetAttribute(GlobalDatabase.Config_AttrName_Service, Service);
            Node.SetAttribute(GlobalDatabase.Config_AttrName_ProviderType, Provider.ToValue(ProviderType));
            // bool.ToString writes "True" or "False", which Convert.ToBoolean in LoadFromXmlNode
            // parses back.
            Node.SetAttribute(GlobalDatabase.Config_AttrName_VerifyUser, VerifyUser.ToString());
            Node.SetAttribute(GlobalDatabase.Config_AttrName_VerifyPassword, VerifyPassword.ToString());
            Node.SetAttribute(GlobalDatabase.Config_AttrName_VerifyAuthority, VerifyAuthority.ToString());
            Node.SetAttribute(GlobalDatabase.Config_AttrName_VerifyVersion, VerifyVersion.ToString());

            // LicenceDataType is not saved; it is recomputed from these three values each time the
            // element is loaded.
            Node.SetAttribute(GlobalDatabase.Config_AttrName_UserCode, this.LicenceInfo.Code);
            Node.SetAttribute(GlobalDatabase.Config_AttrName_UserName, this.LicenceInfo.Name);

            Node.SetAttribute(GlobalDatabase.Config_AttrName_Licence, this.LicenceInfo.ID);
        }

        /// <summary>
        /// 从配置节点中读取数据连接对象
        /// </summary>
        /// <param name="Node">XmlElement</param>
        public void LoadFromXmlNode(System.Xml.XmlElement Node)
        {
            // HasAttribute is checked first because GetAttribute returns an empty string for a
            // missing attribute, and an empty string must not be sent to the decryptor.
            if (Node.HasAttribute(GlobalDatabase.Config_AttrName_ConnectionString))
            {
                this.ConnectionString = Node.GetAttribute(GlobalDatabase.Config_AttrName_ConnectionString);
                this.ConnectionString = DESCryptography.DESDecryptBase64(this.ConnectionString);
            }
            else
            {
                // A missing attribute resets the field instead of keeping its previous value, so
                // loading fully replaces the earlier state.
                this.ConnectionString = "";
            }

            if (Node.HasAttribute(GlobalDatabase.Config_AttrName_Protocol))
            {
                this.Protocol = Node.GetAttribute(GlobalDatabase.Config_AttrName_Protocol);
            }
            else
            {
                this.Protocol = "";
            }

            if (Node.HasAttribute(GlobalDatabase.Config_AttrName_Server))
            {
                this.Server = Node.GetAttribute(GlobalDatabase.Config_AttrName_Server);
            }
            else
            {
                this.Server = "";
            }

            if (Node.HasAttribute(GlobalDatabase.Config_AttrName_Service))
            {
                this.Service = Node.GetAttribute(GlobalDatabase.Config_AttrName_Service);
            }
            else
            {
                this.Service = "";
            }
            
            if (Node.HasAttribute(GlobalDatabase.Config_AttrName_ConnectionType))
            {
                // The stored text is the form ConnectionInfo.ToValue wrote in SaveToXmlNode.
                this.ConnectionType = ConnectionInfo.ToConnectionType(Node.GetAttribute(GlobalDatabase.Config_AttrName_ConnectionType));
            }
            else
            {
                this.ConnectionType = ConnectionInfo.ConnectionType.Local;
            }

            if (Node.HasAttribute(GlobalDatabase.Config_AttrName_ProviderType))
            {
                // Reverses Provider.ToValue from SaveToXmlNode.
                this.ProviderType = Provider.ToDataType(Node.GetAttribute(GlobalDatabase.Config_AttrName_ProviderType));
            }
            else
            {
                this.ProviderType = Provider.DataType.Oracle;
            }

            if (Node.HasAttribute(GlobalDatabase.Config_AttrName_VerifyUser))
            {
                // Convert.ToBoolean accepts "True" or "False" in any letter case with surrounding
                // spaces; any other text, including an empty attribute, throws FormatException and
                // stops the load part way through.
                this.VerifyUser = Convert.ToBoolean(Node.GetAttribute(GlobalDatabase.Config_AttrName_VerifyUser));
            }
            else
            {
                this.VerifyUser = false;
            }

            if (Node.HasAttribute(GlobalDatabase.Config_AttrName_VerifyPassword))
            {
                this.VerifyPassword = Convert.ToBoolean(Node.GetAttribute(GlobalDatabase.Config_AttrName_VerifyPassword));
            }
            else
            {
                this.VerifyPassword = false;
            }

            if (Node.HasAttribute(GlobalDatabase.Config_AttrName_VerifyAuthority))
            {
                this.VerifyAuthority = Convert.ToBoolean(Node.GetAttribute(GlobalDatabase.Config_AttrName_VerifyAuthority));
            }
            else
            {
                this.VerifyAuthority = false;
            }

            if (Node.HasAttribute(GlobalDatabase.Config_AttrName_VerifyVersion))
            {
                this.VerifyVersion = Convert.ToBoolean(Node.GetAttribute(GlobalDatabase.Config_AttrName_VerifyVersion));
            }
            else
            {
                this.VerifyVersion = false;
            }

            // The licence fields must be loaded before the hash check below, which reads all
            // three.
            if (Node.HasAttribute(GlobalDatabase.Config_AttrName_UserCode))
            {
                this.LicenceInfo.Code = Node.GetAttribute(GlobalDatabase.Config_AttrName_UserCode);
            }
            else
            {
                this.LicenceInfo.Code = "";
            }

            if (Node.HasAttribute(GlobalDatabase.Config_AttrName_UserName))
            {
                this.LicenceInfo.Name = Node.GetAttribute(GlobalDatabase.Config_AttrName_UserName);
            }
            else
            {
                this.LicenceInfo.Name = "";
            }

            if (Node.HasAttribute(GlobalDatabase.Config_AttrName_Licence))
            {
                this.LicenceInfo.ID = Node.GetAttribute(GlobalDatabase.Config_AttrName_Licence);
            }
            else
            {
                this.LicenceInfo.ID = "";
            }

            // The CPU information ties the stored ID to one computer, so the same configuration
            // moved to a machine whose CPU information differs fails the check below.
            string strCpuInfo = SystemTool.GetCPUInfo();
            // The hash input is Code, Name and CPU information joined with no separator, the same
            // input LicenceType.GetLicenceCode uses. Unlike LicenceType.CheckLicenceWithCPU, this
            // check does not reject a blank Code or Name.
            if (MD5Cryptography.GetMD5_32(this.LicenceInfo.Code + this.LicenceInfo.Name + strCpuInfo) == this.LicenceInfo.ID)
            {
                // Set only when the computed MD5 string equals the stored ID exactly; the ==
                // comparison is case-sensitive.
                this.LicenceInfo.LicenceDataType = LicenceType.DataType.Licence;
            }
            else
            {
                // Any mismatch, including a missing licence attribute, yields the training edition
                // rather than an error.
                this.LicenceInfo.LicenceDataType = LicenceType.DataType.Training;
            }
        }
    }
}
