/*
 * Declares two enums: a choice between Time and Value result formats, and ascending or descending
 * sort order.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters.Binary;

using System.Security.Cryptography;
using System.Management;
using System.Windows.Forms;


namespace Synelix.Enterprise.Tools
{
    public enum ResultFormat
    {
        Time,
        Value
    }

    public enum SortMode
    {
        ASC,
        DESC
    }
}
