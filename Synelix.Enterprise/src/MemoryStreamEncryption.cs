using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Management;
using System.Windows.Forms;

namespace Synelix.Enterprise
{
}
