/*
 * Helpers for building and loading XmlDocument objects, reading typed attribute values with a
 * fallback, and storing name/value runtime settings in an XML file. The settings file has an
 * Application root whose second child holds one element per environment. WriteRuntimeInfos fills
 * each environment element with Item elements carrying Name and Value attributes, and
 * LoadRuntimeInfoList and GetRuntimeValue read them back. The numeric, boolean and date getters
 * convert the stored text and fall back to a default, or to DateTime.MinValue, when the value is
 * missing or the conversion throws.
 */
using System;
using System.Xml;

using Synelix.Enterprise.Filter;

namespace Synelix.Enterprise {
    /// <summary>
    /// XmlUtils 的摘要说明。
    /// </summary>
    public static class XmlUtils {

        #region 创建Xml文件内存对像方法

        /// <summary>
        /// 创建一个XML内存对象
        /// </summary>
        public static XmlDocument CreateXMLDocument() {
            // Uses XML 1.0, UTF-8, a root element named Synelix and a fixed comment.
            return CreateXMLDocument("1.0", "UTF-8", "Synelix", "Create by Synelix");
        }


        /// <summary>
        /// Same defaults as the parameterless overload, except for the root element name.
        /// </summary>
        public static XmlDocument CreateXMLDocument(string DocumentElementName) {
            return CreateXMLDocument("1.0", "UTF-8", DocumentElementName, "Create by Synelix");
        }

        /// <summary>
        /// The declaration is appended first because XML allows it only at the start; the comment
        /// then sits before the single root element. DocumentElementName must be a valid XML name,
        /// or CreateElement throws.
        /// </summary>
        public static XmlDocument CreateXMLDocument(string version, string EncodingName, string DocumentElementName, string Comment) {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration decl = doc.CreateXmlDeclaration(version, EncodingName, "");
            doc.AppendChild(decl);
            XmlComment comment = doc.CreateComment(Comment);
            doc.AppendChild(comment);
            XmlElement element = doc.CreateElement(DocumentElementName);
            doc.AppendChild(element);
            return doc;
        }
        #endregion

        /// <summary>
        /// 载入Xml文件，支持AutoCreate
        /// </summary>
        public static XmlDocument LoadXmlDocument(String fileName, bool AutoCreate = false, string DocumentElementName = "") {
            // When the file is missing and AutoCreate is false, the returned document is empty and
            // has no DocumentElement. With AutoCreate, the new document exists only in memory
            // until the caller saves it.
            XmlDocument XmlDoc = new XmlDocument();
            if (System.IO.File.Exists(fileName)) {
                XmlDoc.Load(fileName);
            } else {
                if (AutoCreate) {
                    XmlDoc = CreateXMLDocument(DocumentElementName);
                }
            }

            return XmlDoc;
        }

        #region 获取Xml结点属性值方法
        /// <summary>
        /// 获取Int32型
        /// </summary>
        public static int GetAttributeAsInteger(XmlElement XmlNode, String AttributeName, int DefaultValue = 0) {
            // GetAttribute returns an empty string for a missing attribute, and
            // Convert.ToInt32("") throws, so a missing, empty, non-numeric or out-of-range value
            // gives DefaultValue. A null XmlNode throws, because the lookup sits outside the try.
            string Text = XmlNode.GetAttribute(AttributeName);
            try {
                return Convert.ToInt32(Text);
            } catch (Exception) {
                return DefaultValue;
            }
        }

        /// <summary>
        /// 获取Int16型
        /// </summary>
        public static short GetAttributeAsInt16(XmlElement XmlNode, String AttributeName, short DefaultValue = 0) {
            // Same as the Int32 reader but limited to the Int16 range, so "40000" overflows and
            // gives DefaultValue.
            string Text = XmlNode.GetAttribute(AttributeName);
            try {
                return Convert.ToInt16(Text);
            } catch (Exception) {
                return DefaultValue;
            }
        }

        /// <summary>
        /// 获取Int32型
        /// </summary>
        public static int GetAttributeAsInt32(XmlElement XmlNode, String AttributeName, int DefaultValue = 0) {
            // Behaves the same as GetAttributeAsInteger.
            string Text = XmlNode.GetAttribute(AttributeName);
            try {
                return Convert.ToInt32(Text);
            } catch (Exception) {
                return DefaultValue;
            }
        }

        /// <summary>
        /// 获取Int64型
        /// </summary>
        public static long GetAttributeAsInt64(XmlElement XmlNode, String AttributeName, long DefaultValue = 0) {
            // Accepts any Int64 text; only missing, malformed or out-of-range text falls back.
            string Text = XmlNode.GetAttribute(AttributeName);
            try {
                return Convert.ToInt64(Text);
            } catch (Exception) {
                return DefaultValue;
            }
        }

        /// <summary>
        /// 获取布尔型
        /// </summary>
        public static bool GetAttrbuteAsBoolean(XmlElement XmlNode, string AttributeName, bool DefaultValue = false) {
            // Convert.ToBoolean matches "true" or "false", ignoring case and surrounding spaces.
            // "1", "yes" or a missing attribute give DefaultValue.
            string Text = XmlNode.GetAttribute(AttributeName);
            try {
                return Convert.ToBoolean(Text);
            } catch (Exception) {
                return DefaultValue;
            }
        }

        /// <summary>
        /// 获取日期型
        /// </summary>
        public static DateTime GetAttrbuteAsDateTime(XmlElement XmlNode, string AttributeName, DateTime DefaultValue = new DateTime()) {
            // Parses with the current culture's date rules, so the same text can succeed on one
            // machine and fail on another. The fallback defaults to DateTime.MinValue.
            string Text = XmlNode.GetAttribute(AttributeName);
            try {
                return Convert.ToDateTime(Text);
            } catch (Exception) {
                return DefaultValue;
            }
        }

        /// <summary>
        /// 获取字符串
        /// </summary>
        public static string GetAttrbuteAsString(XmlElement XmlNode, string AttributeName, string DefaultValue = null) {
            try {
                // A non-null DefaultValue is returned for a missing attribute, while with a null
                // DefaultValue a missing attribute reads as an empty string. Because the lookup is
                // inside the try, a null XmlNode returns DefaultValue.
                if (DefaultValue != null && !XmlNode.HasAttribute(AttributeName)) {
                    return DefaultValue;
                }
                return XmlNode.GetAttribute(AttributeName);
            } catch (Exception) {
                return DefaultValue;
            }
        }
        #endregion

        #region 在Application结构中记录登入用户参数
        /// <summary>
        /// 写入运行参数数组
        /// </summary>
        public static void WriteRuntimeInfos(string xmlFileName, string Environment, RuntimeInfo[] RuntimeInfos) {
            // With nothing to store, the file is neither created nor rewritten.
            if (object.ReferenceEquals(RuntimeInfos, null) || RuntimeInfos.Length == 0) {
                return;
            }

            // A missing file yields a fresh document with an Application root.
            XmlDocument doc = LoadXmlDocument(xmlFileName, true, "Application");
            XmlElement XmlNode;

            // The root's children are used by position: the first is reserved for login data and
            // the second holds runtime settings. Example: an empty root gets Login (count 1) and
            // then Runtime (count 2), while a root that already has one child gets only Runtime.
            if (doc.DocumentElement.ChildNodes.Count == 0) {
                XmlNode = doc.CreateElement("Login");
                doc.DocumentElement.AppendChild(XmlNode);
            }

            if (doc.DocumentElement.ChildNodes.Count < 2) {
                XmlNode = doc.CreateElement("Runtime");
                doc.DocumentElement.AppendChild(XmlNode);
            }

            // Takes the second child by position, whatever its name.
            XmlNode = doc.DocumentElement.ChildNodes[1] as XmlElement;

            XmlElement runtimeNode = null;
            // Looks for this environment's element so that settings stored for other environments
            // are left untouched.
            for (int i = 0; i < XmlNode.ChildNodes.Count; i++) {
                // Environment is used as an element name, so it must be a valid XML name;
                // otherwise CreateElement below throws XmlException.
                if ((XmlNode.ChildNodes[i] as XmlElement).Name == Environment) {
                    runtimeNode = XmlNode.ChildNodes[i] as XmlElement;
                    break;
                }
            }

            if (object.ReferenceEquals(runtimeNode, null)) {
                runtimeNode = doc.CreateElement(Environment);
                XmlNode.AppendChild(runtimeNode);
            }

            // Removing all children and attributes makes this write a full replacement of the
            // environment's settings, not a merge.
            runtimeNode.RemoveAll();

            for (int i = 0; i < RuntimeInfos.Length; i++) {
                // Writes one Item per entry, in array order. Duplicate names become separate
                // Items, and later lookups return the first of them.
                XmlNode = doc.CreateElement("Item");
                runtimeNode.AppendChild(XmlNode);

                XmlNode.SetAttribute("Name", RuntimeInfos[i].Name);
                // A null Value is stored as an empty string, and any other value as its ToString
                // text.
                XmlNode.SetAttribute("Value", (object.ReferenceEquals(RuntimeInfos[i].Value, null)) ? "" : RuntimeInfos[i].Value.ToString());
            }

            // Saves back to the same path, creating or overwriting the file.
            doc.Save(xmlFileName);
        }

        public static void WriteRuntimeInfoList(string xmlFileName, string Environment, System.Collections.Generic.List<RuntimeInfo> RuntimeInfoList) {
            // Skips the call for an empty list; WriteRuntimeInfos would skip it too.
            if (RuntimeInfoList.Count > 0) {
                WriteRuntimeInfos(xmlFileName, Environment, RuntimeInfoList.ToArray());
            }
        }

        /// <summary>
        /// 装载登陆记录
        /// </summary>
        public static RuntimeInfo[] LoadRuntimeInfos(string xmlFileName, string Environment) {
            // Returns null rather than an empty array when nothing is stored.
            System.Collections.Generic.List<RuntimeInfo> list = LoadRuntimeInfoList(xmlFileName, Environment);

            if (object.ReferenceEquals(list, null) || list.Count == 0) {
                return null;
            }

            return list.ToArray();
        }

        /// <summary>
        /// 装载登陆记录
        /// </summary>
        public static System.Collections.Generic.List<RuntimeInfo> LoadRuntimeInfoList(string xmlFileName, string Environment) {
            // For a missing file, the auto-created document has an empty root, so this returns
            // null without creating the file.
            XmlDocument doc = LoadXmlDocument(xmlFileName, true, "Application");
            // Fewer than two root children means no Runtime slot has been written yet.
            if (doc.DocumentElement.ChildNodes.Count < 2) {
                return null;
            }

            XmlElement XmlNode = doc.DocumentElement.ChildNodes[1] as XmlElement;

            XmlElement runtimeNode = null;
            int i;
            for (i = 0; i < XmlNode.ChildNodes.Count; i++) {
                if ((XmlNode.ChildNodes[i] as XmlElement).Name == Environment) {
                    runtimeNode = XmlNode.ChildNodes[i] as XmlElement;
                    break;
                }
            }
            // Returns null, not an empty list, when the environment element is absent or holds no
            // items.
            if (object.ReferenceEquals(runtimeNode, null) || runtimeNode.ChildNodes.Count == 0) {
                return null;
            }
            System.Collections.Generic.List<RuntimeInfo> list = new System.Collections.Generic.List<RuntimeInfo>();
            for (i = 0; i < runtimeNode.ChildNodes.Count; i++) {
                string name = (runtimeNode.ChildNodes[i] as XmlElement).GetAttribute("Name");
                // Values come back as the stored attribute text, so a number written earlier is
                // read as a string and a null written earlier reads as an empty string.
                object value = (runtimeNode.ChildNodes[i] as XmlElement).GetAttribute("Value");
                list.Add(new RuntimeInfo(name, value));
            }

            return list;
        }
        #endregion


        #region 装载并返回一个RuntimeInfo的指定属性值
        /// <summary>
        /// 装载并返回一个RuntimeInfo的指定属性值
        /// </summary>
        public static object GetRuntimeValue(string xmlFileName, string Environment, string AttributeName) {
            // Parses the file again on every call. To read several values, loading once with
            // LoadRuntimeInfoList and using the list overload avoids repeated reads.
            XmlDocument doc = LoadXmlDocument(xmlFileName, true, "Application");
            if (doc.DocumentElement.ChildNodes.Count < 2) {
                return null;
            }

            XmlElement XmlNode = doc.DocumentElement.ChildNodes[1] as XmlElement;

            // Matches the environment by element name, in the same way as the writer.
            XmlElement runtimeNode = null;
            for (int i = 0; i < XmlNode.ChildNodes.Count; i++) {
                if ((XmlNode.ChildNodes[i] as XmlElement).Name == Environment) {
                    runtimeNode = XmlNode.ChildNodes[i] as XmlElement;
                    break;
                }
            }

            if (object.ReferenceEquals(runtimeNode, null) || runtimeNode.ChildNodes.Count == 0) {
                return null;
            }

            object value;
            for (int i = 0; i < runtimeNode.ChildNodes.Count; i++) {
                // Returns the Value text of the first Item whose Name matches exactly, or null
                // when no Item matches.
                if ((runtimeNode.ChildNodes[i] as XmlElement).GetAttribute("Name") == AttributeName) {
                    value = (runtimeNode.ChildNodes[i] as XmlElement).GetAttribute("Value");
                    return value;
                }
            }

            return null;
        }

        /// <summary>
        /// 从数组里返回一个RuntimeInfo的指定属性值
        /// </summary>
        public static object GetRuntimeValue(RuntimeInfo[] RuntimeInfos, string AttributeName) {
            // Returns the stored Value object unchanged, which may be of any type when the array
            // was built in memory; the first exact name match wins.
            for (int i = 0; i < RuntimeInfos.Length; i++) {
                if (RuntimeInfos[i].Name == AttributeName) {
                    return RuntimeInfos[i].Value;
                }
            }
            return null;
        }

        /// <summary>
        /// 从列表里返回一个RuntimeInfo的指定属性值
        /// </summary>
        public static object GetRuntimeValue(System.Collections.Generic.List<RuntimeInfo> RuntimeInfoList, string AttributeName) {
            // List counterpart of the array lookup, with the same first-match rule.
            for (int i = 0; i < RuntimeInfoList.Count; i++) {
                if (RuntimeInfoList[i].Name == AttributeName) {
                    return RuntimeInfoList[i].Value;
                }
            }
            return null;
        }
        #endregion

        #region 从RuntimeInfo中根据指定属性装载为Integer
        /// <summary>
        /// 从RuntimeInfo中根据指定属性装载为Integer
        /// </summary>
        public static int GetRuntimeValueAsInteger(string xmlFileName, string Environment, string AttributeName, int DefaultValue = 0) {
            object value = GetRuntimeValue(xmlFileName, Environment, AttributeName);
            try {
                // A missing entry makes value null, so value.ToString() throws and DefaultValue is
                // returned. For example, stored "12" gives 12 and "abc" gives DefaultValue.
                return System.Convert.ToInt32(value.ToString());
            } catch (Exception) {
                return DefaultValue;
            }
        }

        /// <summary>
        /// 从数组里根据指定属性装载为Integer
        /// </summary>
        public static int GetRuntimeValueAsInteger(RuntimeInfo[] RuntimeInfos, string AttributeName, int DefaultValue = 0) {
            // Applies the same fallback rule as the file overload to the array lookup.
            object value = GetRuntimeValue(RuntimeInfos, AttributeName);
            try {
                return System.Convert.ToInt32(value.ToString());
            } catch (Exception) {
                return DefaultValue;
            }
        }

        /// <summary>
        /// 从列表里根据指定属性装载为Integer
        /// </summary>
        public static int GetRuntimeValueAsInteger(System.Collections.Generic.List<RuntimeInfo> RuntimeInfoList, string AttributeName, int DefaultValue = 0) {
            // List lookup with the same fallback rule.
            object value = GetRuntimeValue(RuntimeInfoList, AttributeName);
            try {
                return System.Convert.ToInt32(value.ToString());
            } catch (Exception) {
                return DefaultValue;
            }
        }
        #endregion

        #region 从RuntimeInfo中根据指定属性装载为Int16
        /// <summary>
        /// 从RuntimeInfo中根据指定属性装载为Int16
        /// </summary>
        public static short GetRuntimeValueAsInt16(string xmlFileName, string Environment, string AttributeName, short DefaultValue = 0) {
            object value = GetRuntimeValue(xmlFileName, Environment, AttributeName);
            try {
                // Limited to the Int16 range: stored "70000" overflows and yields DefaultValue.
                return System.Convert.ToInt16(value.ToString());
            } catch (Exception) {
                return DefaultValue;
            }
        }

        /// <summary>
        /// 从数组里根据指定属性装载为Int16
        /// </summary>
        public static short GetRuntimeValueAsInt16(RuntimeInfo[] RuntimeInfos, string AttributeName, short DefaultValue = 0) {
            // Array lookup with the Int16 range check.
            object value = GetRuntimeValue(RuntimeInfos, AttributeName);
            try {
                return System.Convert.ToInt16(value.ToString());
            } catch (Exception) {
                return DefaultValue;
            }
        }

        /// <summary>
        /// 从列表里根据指定属性装载为Int16
        /// </summary>
        public static short GetRuntimeValueAsInt16(System.Collections.Generic.List<RuntimeInfo> RuntimeInfoList, string AttributeName, short DefaultValue = 0) {
            // List lookup with the Int16 range check.
            object value = GetRuntimeValue(RuntimeInfoList, AttributeName);
            try {
                return System.Convert.ToInt16(value.ToString());
            } catch (Exception) {
                return DefaultValue;
            }
        }
        #endregion

        #region 从RuntimeInfo中根据指定属性装载为Int32
        /// <summary>
        /// 从RuntimeInfo中根据指定属性装载为Int32
        /// </summary>
        public static int GetRuntimeValueAsInt32(string xmlFileName, string Environment, string AttributeName, int DefaultValue = 0) {
            object value = GetRuntimeValue(xmlFileName, Environment, AttributeName);
            try {
                // Same as GetRuntimeValueAsInteger, including the path from a null value to
                // DefaultValue.
                return System.Convert.ToInt32(value.ToString());
            } catch (Exception) {
                return DefaultValue;
            }
        }

        /// <summary>
        /// 从数组里根据指定属性装载为Int32
        /// </summary>
        public static int GetRuntimeValueAsInt32(RuntimeInfo[] RuntimeInfos, string AttributeName, int DefaultValue = 0) {
            object value = GetRuntimeValue(RuntimeInfos, AttributeName);
            try {
                // An int held in the array converts through its text form, so the value comes back
                // unchanged.
                return System.Convert.ToInt32(value.ToString());
            } catch (Exception) {
                return DefaultValue;
            }
        }

        /// <summary>
        /// 从列表里根据指定属性装载为Int32
        /// </summary>
        public static int GetRuntimeValueAsInt32(System.Collections.Generic.List<RuntimeInfo> RuntimeInfoList, string AttributeName, int DefaultValue = 0) {
            // List lookup with the same Int32 rule.
            object value = GetRuntimeValue(RuntimeInfoList, AttributeName);
            try {
                return System.Convert.ToInt32(value.ToString());
            } catch (Exception) {
                return DefaultValue;
            }
        }
        #endregion

        #region 从RuntimeInfo中根据指定属性装载为Int64
        /// <summary>
        /// 从RuntimeInfo中根据指定属性装载为Int64
        /// </summary>
        public static long GetRuntimeValueAsInt64(string xmlFileName, string Environment, string AttributeName, long DefaultValue = 0) {
            object value = GetRuntimeValue(xmlFileName, Environment, AttributeName);
            try {
                // Accepts the full Int64 range; missing or malformed text gives DefaultValue.
                return System.Convert.ToInt64(value.ToString());
            } catch (Exception) {
                return DefaultValue;
            }
        }

        /// <summary>
        /// 从数组里根据指定属性装载为Int64
        /// </summary>
        public static long GetRuntimeValueAsInt64(RuntimeInfo[] RuntimeInfos, string AttributeName, long DefaultValue = 0) {
            // Array lookup over the full Int64 range.
            object value = GetRuntimeValue(RuntimeInfos, AttributeName);
            try {
                return System.Convert.ToInt64(value.ToString());
            } catch (Exception) {
                return DefaultValue;
            }
        }

        /// <summary>
        /// 从列表里根据指定属性装载为Int64
        /// </summary>
        public static long GetRuntimeValueAsInt64(System.Collections.Generic.List<RuntimeInfo> RuntimeInfoList, string AttributeName, long DefaultValue = 0) {
            // List lookup over the full Int64 range.
            object value = GetRuntimeValue(RuntimeInfoList, AttributeName);
            try {
                return System.Convert.ToInt64(value.ToString());
            } catch (Exception) {
                return DefaultValue;
            }
        }
        #endregion

        #region 从RuntimeInfo中根据指定属性装载Boolean
        /// <summary>
        /// 从RuntimeInfo中根据指定属性装载Boolean
        /// </summary>
        public static bool GetRuntimeValueAsBoolean(string xmlFileName, string Environment, string AttributeName, bool DefaultValue = false) {
            object value = GetRuntimeValue(xmlFileName, Environment, AttributeName);
            try {
                // Converts the text without regard to case, so "True" and "false" work while "1"
                // falls back to DefaultValue.
                return System.Convert.ToBoolean(value.ToString());
            } catch (Exception) {
                return DefaultValue;
            }
        }

        /// <summary>
        /// 从数组里根据指定属性装载Boolean
        /// </summary>
        public static bool GetRuntimeValueAsBoolean(RuntimeInfo[] RuntimeInfos, string AttributeName, bool DefaultValue = false) {
            object value = GetRuntimeValue(RuntimeInfos, AttributeName);
            try {
                // The array may already hold a bool; its ToString gives "True" or "False", which
                // converts back.
                return System.Convert.ToBoolean(value.ToString());
            } catch (Exception) {
                return DefaultValue;
            }
        }

        /// <summary>
        /// 从列表里根据指定属性装载Boolean
        /// </summary>
        public static bool GetRuntimeValueAsBoolean(System.Collections.Generic.List<RuntimeInfo> RuntimeInfoList, string AttributeName, bool DefaultValue = false) {
            // List lookup with the same case-insensitive text rule.
            object value = GetRuntimeValue(RuntimeInfoList, AttributeName);
            try {
                return System.Convert.ToBoolean(value.ToString());
            } catch (Exception) {
                return DefaultValue;
            }
        }
        #endregion

        #region 从RuntimeInfo中根据指定属性装载DateTime
        /// <summary>
        /// 从RuntimeInfo中根据指定属性装载DateTime
        /// </summary>
        public static DateTime GetRuntimeValueAsDateTime(string xmlFileName, string Environment, string AttributeName) {
            object value = GetRuntimeValue(xmlFileName, Environment, AttributeName);
            try {
                // There is no default parameter: a missing entry, or text that does not parse
                // under the current culture, gives DateTime.MinValue.
                return System.Convert.ToDateTime(value.ToString());
            } catch (Exception) {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// 从数组里根据指定属性装载DateTime
        /// </summary>
        public static DateTime GetRuntimeValueAsDateTime(RuntimeInfo[] RuntimeInfos, string AttributeName) {
            object value = GetRuntimeValue(RuntimeInfos, AttributeName);
            try {
                // A DateTime held in the array is turned into text and parsed back with the
                // current culture, which can drop fractions of a second.
                return System.Convert.ToDateTime(value.ToString());
            } catch (Exception) {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// 从列表里根据指定属性装载DateTime
        /// </summary>
        public static DateTime GetRuntimeValueAsDateTime(System.Collections.Generic.List<RuntimeInfo> RuntimeInfoList, string AttributeName) {
            // List lookup with the same MinValue fallback.
            object value = GetRuntimeValue(RuntimeInfoList, AttributeName);
            try {
                return System.Convert.ToDateTime(value.ToString());
            } catch (Exception) {
                return DateTime.MinValue;
            }
        }
        #endregion

        #region 从RuntimeInfo中根据指定属性装载为String
        /// <summary>
        /// 从RuntimeInfo中根据指定属性装载为String
        /// </summary>
        public static String GetRuntimeValueAsString(string xmlFileName, string Environment, string AttributeName, String DefaultValue = "") {
            object value = GetRuntimeValue(xmlFileName, Environment, AttributeName);
            try {
                return System.Convert.ToString(value);
            } catch (Exception) {
                return DefaultValue;
            }
        }

        /// <summary>
        /// 从数组里根据指定属性装载String
        /// </summary>
        public static string GetRuntimeValueAsString(RuntimeInfo[] RuntimeInfos, string AttributeName, String DefaultValue = "") {
            // A value held in the array is returned as its own ToString text, so non-string values
            // are formatted rather than cast.
            object value = GetRuntimeValue(RuntimeInfos, AttributeName);
            try {
                return System.Convert.ToString(value);
            } catch (Exception) {
                return DefaultValue;
            }
        }

        /// <summary>
        /// 从列表里根据指定属性装载String
        /// </summary>
        public static string GetRuntimeValueAsString(System.Collections.Generic.List<RuntimeInfo> RuntimeInfoList, string AttributeName, String DefaultValue = "") {
            object value = GetRuntimeValue(RuntimeInfoList, AttributeName);
            try {
                return System.Convert.ToString(value);
            } catch (Exception) {
                return DefaultValue;
            }
        }
        #endregion
    }




}
