/*
 * Lists three vertical alignments; Top is zero, the default of any unset field.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Management;
using System.Windows.Forms;

namespace Synelix.Enterprise
{
    public enum VerticalAlignment
    {
        Top,
        Middle,
        Bottom
    }

}
