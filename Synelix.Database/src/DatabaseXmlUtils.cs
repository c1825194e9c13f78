/*
 * Persists the list of remembered login users in an XML file and reads it back. The writer and the
 * reader both treat the first child of the document root as the Login element. That element keeps
 * the SaveUser and SavePassword flags as attributes and holds one User child per user, with a Code
 * attribute and an optional Password attribute. The List and array variants are thin wrappers:
 * WriteLoginUserInfoList forwards to WriteLoginUserInfos, and LoadLoginUserInfos forwards to
 * LoadLoginUserInfoList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Synelix.Enterprise;
using System.Xml;

namespace Synelix.Database
{
    //扩展函数,用以丰富Xml修改和写入操作的功能,针对与数据库相关;
    public static class DatabaseXmlUtils
    {
        //写入用户登录信息;
        //samples:						xml格式
        /*
          <Application>	
            <Login SaveUser="True" SavePassword="True">
                <User Code="user1" Password="********"/>
                <User Code="user2" Password="********"/>
            </Login>
          </Application>            
         */
        public static void WriteLoginUserInfos(string xmlFileName, UserInfo[] UserInfos, 
        	bool SaveUser = true, bool SavePassword = true)
        {
            // A null array returns before the file is opened, so the existing file stays
            // unchanged; an empty array instead rewrites the Login element with no users.
            if (UserInfos == null)
            {
                return;
            }
            XmlDocument xmlDoc = XmlUtils.LoadXmlDocument(xmlFileName,true,"Application");
            XmlElement xeLogin;
            // Whatever element is first under the root is reused as the Login element without
            // checking its name; only an empty root gets a new Login element.
            if (xmlDoc.DocumentElement.ChildNodes.Count > 0)
            {
                xeLogin = xmlDoc.DocumentElement.ChildNodes[0] as XmlElement;
            }
            else
            {
                xeLogin = xmlDoc.CreateElement("Login");
                xmlDoc.DocumentElement.AppendChild(xeLogin);
            }
            // RemoveAll drops every attribute and child of the element, so the file ends up
            // holding exactly the users passed in, not a merge with earlier ones.
            xeLogin.RemoveAll();
            // Flags are stored as bool.ToString text, "True" or "False"; SaveUser is only recorded
            // here and does not stop users from being written.
            xeLogin.SetAttribute("SaveUser", SaveUser.ToString());
            xeLogin.SetAttribute("SavePassword", SavePassword.ToString());
            //保存用户信息来;
            for (int i = 0; i < UserInfos.Length; i++)
            {
                // Users whose code is empty or whitespace are not written.
                if (UserInfos[i].Code.Trim().Length > 0)
                {
                    XmlElement xe = xmlDoc.CreateElement("User");
                    xeLogin.AppendChild(xe);
                    xe.SetAttribute("Code", UserInfos[i].Code);
                    if (SavePassword)
                    {
                        xe.SetAttribute("Password", UserInfos[i].Password);
                    }
                }
            }
            xmlDoc.Save(xmlFileName);            
        }
        
        //写入用户登录信息;
        public static void WriteLoginUserInfoList(string xmlFileName, List<UserInfo> UserInfoList, 
        	bool SaveUser = true, bool SavePassword = true)
        {
            // A null list is ignored, which matches the array overload's rule for null.
            if (UserInfoList != null)
            {
                WriteLoginUserInfos(xmlFileName, UserInfoList.ToArray(), SaveUser, SavePassword);
            }
        }
        
        //读取用户登录信息,使用UserInfos结构;
        public static UserInfo[] LoadLoginUserInfos(string xmlFileName, 
        	out bool SaveUser, out bool SavePassword)
        {
            List<UserInfo> UserInfos = LoadLoginUserInfoList(xmlFileName, out SaveUser, out SavePassword);
            // An empty list is also turned into null, so callers only need to test for null.
            if ((UserInfos == null) || (UserInfos.Count == 0))
            {
                return null;
            }
            return UserInfos.ToArray();
        }
        
        //读取用户登录信息,使用列表;       
        public static List<UserInfo> LoadLoginUserInfoList(string xmlFileName, 
        	out bool SaveUser, out bool SavePassword)
        {
            XmlDocument xmlDoc = XmlUtils.LoadXmlDocument(xmlFileName, true, "Application");
            // With no child under the root, both flags come back false and the result is null, not
            // an empty list.
            if (xmlDoc.DocumentElement.ChildNodes.Count == 0)
            {
                SaveUser = false;
                SavePassword = false;
                return null;
            }
            XmlElement xe = xmlDoc.DocumentElement.ChildNodes[0] as XmlElement;
            // A missing attribute reads as false through the default passed to
            // XmlUtils.GetAttrbuteAsBoolean.
            SaveUser = XmlUtils.GetAttrbuteAsBoolean(xe, "SaveUser", false);
            SavePassword = XmlUtils.GetAttrbuteAsBoolean(xe, "SavePassword", false);
            List<UserInfo> UserInfos = new List<UserInfo>();
            for (int i = 0; i < xe.ChildNodes.Count; i++)
            {
                UserInfo userInfo = new UserInfo();
                XmlElement xeUser = xe.ChildNodes[i] as XmlElement;
                if (xeUser.HasAttribute("Code"))
                {
                    userInfo.Code = (xe.ChildNodes[i] as XmlElement).GetAttribute("Code");
                }
                if (xeUser.HasAttribute("Password"))
                {
                    userInfo.Password = (xe.ChildNodes[i] as XmlElement).GetAttribute("Password");
                }
                // Entries whose Code attribute is absent or blank are dropped, mirroring the
                // writer's rule.
                if (userInfo.Code.Trim().Length > 0)
                {
                    UserInfos.Add(userInfo);
                }
            }
            return UserInfos;            
        }
    }
}
