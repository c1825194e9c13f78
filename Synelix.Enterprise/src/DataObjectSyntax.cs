using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Management;
using System.Windows.Forms;

using Synelix.Enterprise;
using Synelix.Office.Excel;

namespace Synelix.Enterprise
{
}
