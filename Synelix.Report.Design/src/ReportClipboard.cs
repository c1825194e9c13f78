/*
 * Copies report cells or a whole page to the Windows clipboard as XML text and pastes them back.
 * The root element carries a flag attribute whose value tells cell data apart from page data.
 * CanPaste and PasteFromClipboard parse the clipboard text, accept only documents that carry that
 * attribute, and then dispatch on its value to the cell or page loader. Parse and load errors are
 * swallowed and treated as nothing to paste.
 */
using System.Xml;
using Synelix.Report.Design.Properties;
using Synelix.Enterprise;
using Synelix.Report;
using Synelix.Report.DataSet;
using System.Windows.Forms;

namespace Synelix.Report.Design
{
    public class ReportClipboard
    {
        public ReportClipboard() { }

        /// <summary>
        /// Fills each selected cell in turn from the copied cell elements and wraps back to the
        /// first element when they run out. For example, 2 copied cells pasted onto 5 selected
        /// cells use elements 0, 1, 0, 1, 0.
        /// </summary>
        private void PasteCellFromClipboard(XmlElement Node, ReportPage Page)
        {
            int CellNodeIndex = 0;
            for (int i = 0; i < Page.Selection.Count; i++)
            {
                Page.Selection[i].LoadFromXmlNode(Node.ChildNodes[CellNodeIndex] as XmlElement);
                CellNodeIndex++;
                if (CellNodeIndex > (Node.ChildNodes.Count - 1))
                {
                    CellNodeIndex = 0;
                }
            }
        }

        public void PastePageFromClipboard(XmlElement Node, ReportPage Page)
        {
            // After the page loads, the selection is reset so that it holds only the page's
            // selected cell.
            Page.LoadFromXmlNode(Node);
            Page.Selection.Clear();
            Page.Selection.Add(Page.SelectedCell);
        }

        public bool CanPaste()
        {
            IDataObject CBData = Clipboard.GetDataObject();
            if (CBData.GetDataPresent(typeof(string)))
            {
                XmlDocument XmlDoc = new XmlDocument();
                // Setting XmlResolver to null means parsing does not fetch external DTDs or
                // entities.
                XmlDoc.XmlResolver = null;
                // Text that is not XML, or XML without the flag attribute, yields false.
                try
                {
                    XmlDoc.LoadXml(Clipboard.GetText(TextDataFormat.UnicodeText));
                    if (XmlDoc.DocumentElement.HasAttribute(ReportGlobal.ReportEnvironment.Report_Clipboard_Flag_Name))
                    {
                        return true;
                    }
                }
                catch
                {
                    ;
                }
                finally
                {
                    XmlDoc = null;
                }
            }
            return false;
        }

        public void CopyToClipboard(CellSelection Selection)
        {
            // An empty selection leaves the clipboard unchanged.
            if (Selection.Count == 0)
            {
                return;
            }
            
            XmlDocument XmlDoc = XmlUtils.CreateXMLDocument();
            try
            {
                //写入标识号
                XmlDoc.DocumentElement.SetAttribute(ReportGlobal.ReportEnvironment.Report_Clipboard_Flag_Name, ReportGlobal.ReportEnvironment.Report_Cell_Clipboard_Flag);

                for (int i = 0; i < Selection.Count; i++)
                {
                    // Writes one Cell element per selected cell, in selection order; pasting
                    // cycles through the elements in that order.
                    XmlElement Node = XmlDoc.CreateElement(@"Cell");
                    XmlDoc.DocumentElement.AppendChild(Node);
                    Selection[i].SaveToXmlNode(Node);
                }
                Clipboard.SetDataObject(XmlDoc.OuterXml);
            }
            finally
            {
                XmlDoc = null;
            }
        }

        public void CopyToClipboard(ReportPage Page)
        {
            XmlDocument XmlDoc = XmlUtils.CreateXMLDocument();
            try
            {
                XmlDoc.DocumentElement.SetAttribute(ReportGlobal.ReportEnvironment.Report_Clipboard_Flag_Name, ReportGlobal.ReportEnvironment.Report_Page_Clipboard_Flag);
                // Page content is written directly into the root element, which is the node
                // PastePageFromClipboard loads from.
                Page.SaveToXmlNode(XmlDoc.DocumentElement);
                Clipboard.SetDataObject(XmlDoc.OuterXml);
            }
            finally
            {
                XmlDoc = null;
            }
        }

        /// <summary>
        /// Returns true only after a page paste. A cell paste, an unknown flag value, or any parse
        /// or load error all return false.
        /// </summary>
        public bool PasteFromClipboard(ReportPage Page)
        {
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.XmlResolver = null;
            try
            {
                XmlDoc.LoadXml(Clipboard.GetText(TextDataFormat.UnicodeText));
                if (XmlDoc.DocumentElement.HasAttribute(ReportGlobal.ReportEnvironment.Report_Clipboard_Flag_Name))
                {
                    string ClipboardType = XmlDoc.DocumentElement.GetAttribute(ReportGlobal.ReportEnvironment.Report_Clipboard_Flag_Name);
                    if (ClipboardType == ReportGlobal.ReportEnvironment.Report_Cell_Clipboard_Flag)
                    {
                        PasteCellFromClipboard(XmlDoc.DocumentElement, Page);
                    }
                    else if (ClipboardType == ReportGlobal.ReportEnvironment.Report_Page_Clipboard_Flag)
                    {
                        PastePageFromClipboard(XmlDoc.DocumentElement, Page);
                        return true;
                    }
                }
            }
            catch
            {
                ;
            }

            return false;
        }
    }
}
