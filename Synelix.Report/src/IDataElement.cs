/*
 * Contract for a value that knows its default and can restore it, converts to and from strings,
 * saves to and loads from an XML element under a name prefix, and copies another DataElement.
 */
using System.Xml;

namespace Synelix.Report
{
    public interface IDataElement
    {
        bool IsDefault { get; }
        string ToDefaultString();
        string ToLocalString();
        void RestoreToDefault();
        void FromString(string Value);
        void SaveToXmlNode(XmlElement Node, string Prefix);
        void LoadFromXmlNode(XmlElement Node, string Prefix);
        void Assign(DataElement Source);
    }
}
