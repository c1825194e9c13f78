/*
 * Collects web service call records in an in-memory XML document and writes them out as an XML
 * file, an HTML page or an HTML string. Each WriteLog overload appends one Log element under the
 * root of a document that the XmlDoc property creates on first use. Nothing reaches disk until a
 * save method runs. SaveToHTML and SaveToString copy the same Log attributes into an embedded XML
 * data island, which a data-bound table pages through twenty rows at a time, so the two methods
 * must change together.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;
using System.Xml;
using Synelix.Enterprise;

namespace Synelix.Database
{
    /// <summary>
    /// 目前就是本地Web Service的日志.可以把Web Service的所有方法调用都写入日志
    /// 包括提供对日志的处理功能.
    /// <para>
    /// 本类可以用来写Web Service的日志记录,可以记录当前的操作,总记录和在线记录.
    /// 可以通过本类记录日志,并把日志保存为XML文件、HTML文件或字符串.
    /// 系统管理员可以用它做一些系统优化分析.
    /// 方法分类：日志,结果集
    /// </para>
    /// </summary>
    public class ServerLog
    {
        /// <summary>
        /// Backing store for XmlDoc. It stays null until the property is first read, and from then
        /// on holds every Log element written by this instance. No method of this class removes
        /// entries, so the document keeps every record written since it was created.
        /// </summary>
        private XmlDocument FXmlDoc;

        #region HTML处理函数
        /// <summary>
        /// Encodes S as UTF-8 and writes the bytes at the stream's current position. No line
        /// terminator is added despite the name, so line breaks in the output come only from \n
        /// characters already inside S. GetBytes emits no byte-order mark, and the page declares
        /// UTF-8 in its meta tag to match.
        /// </summary>
        private void WriteLine(FileStream Stream, string S)
        {
            byte[] tempBuffer = Encoding.UTF8.GetBytes(S);
            Stream.Write(tempBuffer, 0, tempBuffer.Length);
        }

        /// <summary>
        /// Escapes quotes, ampersands and angle brackets so a value can sit inside an attribute.
        /// </summary>
        private static string EscapeAttr(string S)
        {
            // GetAttribute returns an empty string for a missing attribute, so the input here is
            // never null. Example: a value a<b is written as a&lt;b.
            return System.Security.SecurityElement.Escape(S);
        }
        #endregion

        #region 属性

        /// <summary>
        /// 返回XML日志的Document
        /// </summary>
        protected XmlDocument XmlDoc
        {
            get
            {
                // Created lazily on first access. The WriteLog overloads and the save methods all
                // append to or read DocumentElement, so the document returned by
                // XmlUtils.CreateXMLDocument must already have a root element. Inside WriteLog
                // this first access happens under the instance lock taken by the Synchronized
                // attribute.
                if (FXmlDoc == null)
                {
                    FXmlDoc = XmlUtils.CreateXMLDocument("1.0", "UTF-8", "WebService", "Create by Game.ServerLog");
                }
                return FXmlDoc;
            }
        }
        #endregion

        #region 公共方法

        #region 写入日志

        /// <summary>
        /// All three WriteLog overloads append one Log element with the same six attributes
        /// (Method, Operate, Position, Description, Message, Time), and the HTML output reads those
        /// names back, so keep them in step. They run one at a time (the web service's requests
        /// write the one log from several threads).
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void WriteLog(string AMethodName, ServerOperate.OperateType AOperateType, string APosition,
            string ADescription, string AMessage)
        {
            XmlElement tempLog = XmlDoc.CreateElement("Log");
            tempLog.SetAttribute("Method", AMethodName);
            // Operate stores the display text returned by ServerOperate.ToChinese, not the enum's
            // numeric value.
            tempLog.SetAttribute("Operate", ServerOperate.ToChinese(AOperateType));
            tempLog.SetAttribute("Position", APosition);
            tempLog.SetAttribute("Description", ADescription);
            tempLog.SetAttribute("Message", AMessage);
            // DateTime.Now.ToString() uses local time and the current thread's culture, so the
            // Time text follows the server's regional settings. The HTML writers copy it verbatim.
            tempLog.SetAttribute("Time", DateTime.Now.ToString());
            // Appending to DocumentElement keeps records in call order. The HTML ID of each row is
            // its zero-based position in this list.
            XmlDoc.DocumentElement.AppendChild(tempLog);
        }

        /// <summary>
        /// Error overload taking a message string. The caller supplies no description; one is built
        /// from the operate label and the position, and the error text is placed behind a fixed
        /// prefix in Message.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void WriteLog(string AMethodName, ServerOperate.OperateType AOperateType, string APosition,
            string AErrorMsg)
        {
            // The label, APosition and a fixed suffix are concatenated with no separator. With
            // label A and position B, the result is AB followed directly by the suffix.
            string tempDescription = string.Format("{0}{1}错误", ServerOperate.ToChinese(AOperateType), APosition);
            string tempMessage = string.Format("错误信息:{0}", AErrorMsg);
            XmlElement tempLog = XmlDoc.CreateElement("Log");
            tempLog.SetAttribute("Method", AMethodName);
            tempLog.SetAttribute("Operate", ServerOperate.ToChinese(AOperateType));
            tempLog.SetAttribute("Position", APosition);
            tempLog.SetAttribute("Description", tempDescription);
            tempLog.SetAttribute("Message", tempMessage);
            tempLog.SetAttribute("Time", DateTime.Now.ToString());
            XmlDoc.DocumentElement.AppendChild(tempLog);
        }

        /// <summary>
        /// Same as the string overload, but the error text comes from AException.Message. A null
        /// AException throws NullReferenceException before any element is created, so the log stays
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void WriteLog(string AMethodName, ServerOperate.OperateType AOperateType, string APosition,
            Exception AException)
        {
            string tempDescription = string.Format("{0}{1}错误", ServerOperate.ToChinese(AOperateType), APosition);
            string tempMessage = string.Format("错误信息:{0}", AException.Message);
            XmlElement tempLog = XmlDoc.CreateElement("Log");
            tempLog.SetAttribute("Method", AMethodName);
            tempLog.SetAttribute("Operate", ServerOperate.ToChinese(AOperateType));
            tempLog.SetAttribute("Position", APosition);
            tempLog.SetAttribute("Description", tempDescription);
            tempLog.SetAttribute("Message", tempMessage);
            tempLog.SetAttribute("Time", DateTime.Now.ToString());
            XmlDoc.DocumentElement.AppendChild(tempLog);
        }

        #endregion

        #region 日志保存到XML、HTML文件

        /// <summary>
        /// 写日志到默认的文件名.
        /// </summary>
        public void SaveToFile()
        {
            // Uses the name from GlobalDatabase.GetConfigLogName(). SaveToHTML falls back to the
            // same name when it is given no file name.
            SaveToFile(GlobalDatabase.GetConfigLogName());
        }

        /// <summary>
        /// 日志记录到XML文件
        /// </summary>
        /// <param name="FileName">记录日志的文件名.</param>
        public void SaveToFile(string FileName)
        {
            // XmlDocument.Save overwrites an existing file. It also writes any Total and Online
            // attributes that an earlier call to the three-argument overload left on the root.
            XmlDoc.Save(FileName);
        }

        /// <summary>
        /// Stamps the caller's totals on the root before saving. SetAttribute replaces earlier
        /// values, so the root carries only the latest pair. Because those attributes stay in
        /// memory, later saves without totals write them again.
        /// </summary>
        public void SaveToFile(string FileName, int Total, int Online)
        {
            XmlDoc.DocumentElement.SetAttribute("Total", Total.ToString());
            XmlDoc.DocumentElement.SetAttribute("Online", Online.ToString());
            XmlDoc.Save(FileName);
        }

        /// <summary>
        /// Writes the log page to a file in this order: a head with the paging script and styles,
        /// an XML data island with one Log row per record, a table bound to that island, and four
        /// paging buttons. FileMode.Create truncates an existing file or creates a new one. A null
        /// or empty HtmlFile falls back to the configured log name.
        /// </summary>
        public void SaveToHTML(string HtmlFile)
        {
            FileStream Stream = new FileStream(
                string.IsNullOrEmpty(HtmlFile) ? GlobalDatabase.GetConfigLogName() : HtmlFile, FileMode.Create);
            WriteLine(Stream, "<!-- WebServicelog : from Braderen.Enterprise.WebService -->");
            WriteLine(Stream, "<html>");
            WriteLine(Stream, "<head>");
            WriteLine(Stream, "<title>查看Web Service日志</title>");
            // Paging script run at load and after each button press. It sets the table's page size
            // from the island's pageSize and computes totalPage as ceil(recordCount / pageSize);
            // with 45 records and size 20 that is ceil(2.25) = 3. num 0 resets to page 1, -2 jumps
            // to the last page, and 1 or -1 moves by one page. The pp and np buttons are disabled
            // at the ends. CurrentPage and totalPage are globals kept between calls.
            string setPage =
                "<script language=\"JavaScript\">\n" +
                "  function ShowRecords(num)\n" +
                "  {\n" +
                "    log.dataPageSize = logdb.pageSize;\n" +
                "    totalPage = Math.ceil(logdb.recordset.recordCount / log.dataPageSize);\n" +
                "    if (num == 0)\n" +
                "      {\n" +
                "        CurrentPage = 1;\n" +
                "        pp.disabled = true;\n" +
                "        np.disabled = false;\n" +
                "        if(totalPage == 1)\n" +
                "           np.disabled = true;\n" +
                "      }\n" +
                "    else\n" +
                "      {\n" +
                "      if (num == -2)\n" +
                "          CurrentPage = totalPage;\n" +
                "        else\n" +
                "          CurrentPage += num;\n" +
                "        np.disabled = false;\n" +
                "        pp.disabled = false;\n" +
                "        if (CurrentPage == totalPage)\n" +
                "        np.disabled = true;\n" +
                "        if (CurrentPage == 1)\n" +
                "        pp.disabled = true;\n" +
                "      }\n" +
                "    pagenum.innerText =\n" +
                "      \"当前第 \" + CurrentPage+\" 页   共 \" + totalPage + \" 页\";\n" +
                "  }\n" +
                " </script> " +
                "";
            WriteLine(Stream, setPage);
            WriteLine(Stream, "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\">");
            string style =
                "<style type=\"text/css\">\n" +
                "\t<!--\n" +
                "\t  body,td,th {\n" +
                "\t\t  font-size: 12px;\n" +
                "\t\t  padding-left:5px;\n" +
                "\t\t  border-left:none;\n" +
                "\t\t  border-right:none;\n" +
                "\t\t  border-top:thin;\n" +
                "\t  }\n" +
                "\t.tableHead{\n" +
                "\t  border-bottom-color:#CCCCCC;\n" +
                "\t  background-color:#F3F3F3\n" +
                "\t}\n" +
                "</style>";
            WriteLine(Stream, style);
            WriteLine(Stream, "</head>");
            // onLoad runs ShowRecords(0) after the island and table are in the page, so the first
            // page and the page counter appear at load.
            WriteLine(Stream, "<body onLoad=\"ShowRecords(0)\">");
            // pageSize=20 on the island sets the number of rows per page, and the script reads it
            // through logdb.pageSize. SaveToString repeats the same value.
            WriteLine(Stream, "<xml id=\"logdb\" encoding=\"UTF-8\" pageSize=20 ?>");
            WriteLine(Stream, "<WebSevice>");
            // ChildNodes.Count is read on every pass. With no records, the island contains only
            // its root.
            for (int Index = 0; Index < XmlDoc.DocumentElement.ChildNodes.Count; Index++)
            {
                // The cast assumes every child of the root is an element, and WriteLog only
                // appends Log elements. Only Method, Position, Description, Message and Time are
                // copied, plus the loop index as ID; Operate is not written to the page.
                XmlElement node = (XmlElement)XmlDoc.DocumentElement.ChildNodes[Index];
                // Attribute values are escaped before being put into the markup, so quotes and
                // angle brackets do not change the structure of the embedded data.
                WriteLine(Stream,
                    string.Format(
                        "<Log ID = \"{0}\" Method = \"{1}\" Position = \"{2}\" Description = \"{3}\" Message = \"{4}\" Time = \"{5}\" />",
                        Index.ToString(),
                        EscapeAttr(node.GetAttribute("Method")),
                        EscapeAttr(node.GetAttribute("Position")),
                        EscapeAttr(node.GetAttribute("Description")),
                        EscapeAttr(node.GetAttribute("Message")),
                        node.GetAttribute("Time")));
            }

            WriteLine(Stream, "</WebSevice>");
            WriteLine(Stream, "</xml>");
            WriteLine(Stream, "<div align=\"center\">");
            WriteLine(Stream, "<font size=\"5\"><b>Web Service 日志</b></font><hr width=\"90%\">");
            // datasrc="#logdb" binds the table to the island by its id. The single tr below serves
            // as the row template repeated for each record of the current page, and each datafld
            // names a Log attribute written above, so those names must match.
            WriteLine(Stream,
                "<table id=\"log\" datasrc=\"#logdb\" width=\"90%\" cellpadding=\"0\" cellspacing=\"0\" border=\"1\">");
            WriteLine(Stream, "<thead>");
            WriteLine(Stream, "<th width=\"6%\" height=\"21\" class=\"tableHead\">ID</th>");
            WriteLine(Stream, "<th width=\"10%\" align=\"left\" class=\"tableHead\">Method</th>");
            WriteLine(Stream, "<th width=\"12%\" align=\"left\" class=\"tableHead\">Position</th>");
            WriteLine(Stream, "<th width=\"20%\" align=\"left\" class=\"tableHead\">Description</th>");
            WriteLine(Stream, "<th width=\"40%\" align=\"left\" class=\"tableHead\">Message</th>");
            WriteLine(Stream, "<th width=\"12%\" align=\"left\" class=\"tableHead\">Time</th>");
            WriteLine(Stream, "</thead>");
            WriteLine(Stream, "<tr bordercolor=\"#CCCCCC\" bgcolor=\"#FFFFFF\">");
            // ID is the zero-based loop index, so the first record shows 0.
            WriteLine(Stream, "<td height=\"24\"><div align=\"center\" datafld=\"ID\"/></td>");
            WriteLine(Stream, "<td align=\"left\"><div datafld=\"Method\"/></td>");
            WriteLine(Stream, "<td align=\"left\"><div datafld=\"Position\"/></td>");
            WriteLine(Stream, "<td align=\"left\"><div datafld=\"Description\"/></td>");
            WriteLine(Stream, "<td align=\"left\"><div datafld=\"Message\"/></td>");
            WriteLine(Stream, "<td align=\"left\"><div datafld=\"Time\"/></td>");
            WriteLine(Stream, "</tr>");
            WriteLine(Stream, "</table>");
            // pagenum is the span the script fills with the current and total page numbers.
            WriteLine(Stream, "<br><span id=\"pagenum\"></span></br>");
            // Each button first moves the bound table with firstPage, previousPage, nextPage or
            // lastPage. It then calls ShowRecords with 0, -1, 1 or -2, so the counter and the
            // enabled state of pp and np match the new page.
            WriteLine(Stream, "<input type=\"button\" id=\"fp\" value=\"首页\" onClick=\"log.firstPage();ShowRecords(0)\"/>");
            WriteLine(Stream,
                "<input type=\"button\" id=\"pp\" value=\"上页\" onClick=\"log.previousPage();ShowRecords(-1)\"/>");
            WriteLine(Stream, "<input type=\"button\" id=\"np\" value=\"下页\" onClick=\"log.nextPage();ShowRecords(1)\"/>");
            WriteLine(Stream, "<input type=\"button\" id=\"lp\" value=\"尾页\" onClick=\"log.lastPage();ShowRecords(-2)\"/>");
            WriteLine(Stream, "</div>");
            WriteLine(Stream, "</body>");
            WriteLine(Stream, "</body>");
            WriteLine(Stream, "</html>");
            // Close flushes the buffered bytes and releases the file handle.
            Stream.Close();
        }

        /// <summary>
        /// Returns the same page as SaveToHTML as one string, without touching the disk. The
        /// appended pieces run together, with line breaks only from the \n inside the script and
        /// style. Any change to the page markup here needs the same change in SaveToHTML, and the
        /// other way round.
        /// </summary>
        public string SaveToString()
        {
            // The StringBuilder is named Stream but only collects text; no file is written.
            StringBuilder Stream = new StringBuilder();
            Stream.Append("<!-- WebServicelog : from Braderen.Enterprise.WebService -->");
            Stream.Append("<html>");
            Stream.Append("<head>");
            Stream.Append("<title>查看Web Service日志</title>");
            string setPage =
                "<script language=\"JavaScript\">\n" +
                "  function ShowRecords(num)\n" +
                "  {\n" +
                "    log.dataPageSize = logdb.pageSize;\n" +
                "    totalPage = Math.ceil(logdb.recordset.recordCount / log.dataPageSize);\n" +
                "    if (num == 0)\n" +
                "      {\n" +
                "        CurrentPage = 1;\n" +
                "        pp.disabled = true;\n" +
                "        np.disabled = false;\n" +
                "        if(totalPage == 1)\n" +
                "           np.disabled = true;\n" +
                "      }\n" +
                "    else\n" +
                "      {\n" +
                "      if (num == -2)\n" +
                "          CurrentPage = totalPage;\n" +
                "        else\n" +
                "          CurrentPage += num;\n" +
                "        np.disabled = false;\n" +
                "        pp.disabled = false;\n" +
                "        if (CurrentPage == totalPage)\n" +
                "        np.disabled = true;\n" +
                "        if (CurrentPage == 1)\n" +
                "        pp.disabled = true;\n" +
                "      }\n" +
                "    pagenum.innerText =\n" +
                "      \"当前第 \" + CurrentPage+\" 页   共 \" + totalPage + \" 页\";\n" +
                "  }\n" +
                " </script> " +
                "";
            Stream.Append(setPage);
            Stream.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\">");
            string style =
                "<style type=\"text/css\">\n" +
                "\t<!--\n" +
                "\t  body,td,th {\n" +
                "\t\t  font-size: 12px;\n" +
                "\t\t  padding-left:5px;\n" +
                "\t\t  border-left:none;\n" +
                "\t\t  border-right:none;\n" +
                "\t\t  border-top:thin;\n" +
                "\t  }\n" +
                "\t.tableHead{\n" +
                "\t  border-bottom-color:#CCCCCC;\n" +
                "\t  background-color:#F3F3F3\n" +
                "\t}\n" +
                "</style>";
            Stream.Append(style);
            Stream.Append("</head>");
            Stream.Append("<body onLoad=\"ShowRecords(0)\">");
            Stream.Append("<xml id=\"logdb\" encoding=\"UTF-8\" pageSize=20 ?>");
            Stream.Append("<WebSevice>");
            // Same row loop as SaveToHTML: zero-based ID, escaped Method, Position, Description
            // and Message, and Time copied as stored.
            for (int Index = 0; Index < XmlDoc.DocumentElement.ChildNodes.Count; Index++)
            {
                XmlElement node = (XmlElement)XmlDoc.DocumentElement.ChildNodes[Index];
                Stream.Append(
                    string.Format(
                        "<Log ID = \"{0}\" Method = \"{1}\" Position = \"{2}\" Description = \"{3}\" Message = \"{4}\" Time = \"{5}\" />",
                        Index.ToString(),
                        EscapeAttr(node.GetAttribute("Method")),
                        EscapeAttr(node.GetAttribute("Position")),
                        EscapeAttr(node.GetAttribute("Description")),
                        EscapeAttr(node.GetAttribute("Message")),
                        node.GetAttribute("Time")));
            }
            Stream.Append("</WebSevice>");
            Stream.Append("</xml>");
            Stream.Append("<div align=\"center\">");
            Stream.Append("<font size=\"5\"><b>Web Service 日志</b></font><hr width=\"90%\">");
            Stream.Append("<table id=\"log\" datasrc=\"#logdb\" width=\"90%\" cellpadding=\"0\" cellspacing=\"0\" border=\"1\">");
            Stream.Append("<thead>");
            Stream.Append("<th width=\"6%\" height=\"21\" class=\"tableHead\">ID</th>");
            Stream.Append("<th width=\"10%\" align=\"left\" class=\"tableHead\">Method</th>");
            Stream.Append("<th width=\"12%\" align=\"left\" class=\"tableHead\">Position</th>");
            Stream.Append("<th width=\"20%\" align=\"left\" class=\"tableHead\">Description</th>");
            Stream.Append("<th width=\"40%\" align=\"left\" class=\"tableHead\">Message</th>");
            Stream.Append("<th width=\"12%\" align=\"left\" class=\"tableHead\">Time</th>");
            Stream.Append("</thead>");
            Stream.Append("<tr bordercolor=\"#CCCCCC\" bgcolor=\"#FFFFFF\">");
            Stream.Append("<td height=\"24\"><div align=\"center\" datafld=\"ID\"/></td>");
            Stream.Append("<td align=\"left\"><div datafld=\"Method\"/></td>");
            Stream.Append("<td align=\"left\"><div datafld=\"Position\"/></td>");
            Stream.Append("<td align=\"left\"><div datafld=\"Description\"/></td>");
            Stream.Append("<td align=\"left\"><div datafld=\"Message\"/></td>");
            Stream.Append("<td align=\"left\"><div datafld=\"Time\"/></td>");
            Stream.Append("</tr>");
            Stream.Append("</table>");
            Stream.Append("<br><span id=\"pagenum\"></span></br>");
            Stream.Append("<input type=\"button\" id=\"fp\" value=\"首页\" onClick=\"log.firstPage();ShowRecords(0)\"/>");
            Stream.Append("<input type=\"button\" id=\"pp\" value=\"上页\" onClick=\"log.previousPage();ShowRecords(-1)\"/>");
            Stream.Append("<input type=\"button\" id=\"np\" value=\"下页\" onClick=\"log.nextPage();ShowRecords(1)\"/>");
            Stream.Append("<input type=\"button\" id=\"lp\" value=\"尾页\" onClick=\"log.lastPage();ShowRecords(-2)\"/>");
            Stream.Append("</div>");
            Stream.Append("</body>");
            Stream.Append("</body>");
            Stream.Append("</html>");

            // ToString copies the accumulated markup into the returned string.
            return Stream.ToString();
        }
        #endregion
        #endregion
    }
}
