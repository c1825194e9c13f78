/*
 * Internal contract for a named report element with display text that saves to and loads from XML
 * and copies another element, optionally recursively.
 */
using System.Xml;

namespace Synelix.Report
{
    interface IReportElement
    {
        string Name { get; }
        string Display { get; }
        void SaveToXmlNode(XmlElement Node);
        void LoadFromXmlNode(XmlElement Node);
        void Assign(ReportElement Source, bool Recursion = false);
    }
}
