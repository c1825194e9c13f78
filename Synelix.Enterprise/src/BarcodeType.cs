/*
 * Declares the barcode symbologies as an enum whose members take implicit values from zero upward
 * in declaration order.
 */
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Management;
using System.Windows.Forms;

namespace Synelix.Enterprise
{
    /// <summary>
    /// Values follow position, so inserting or reordering members renumbers every later member. For
    /// example, Code39 is 3.
    /// </summary>
    public enum BarcodeType
    {
        Interleaved25,
        Industrial25,
        Matrix25,
        Code39,
        Code39Extended,
        Code128A,
        Code128B,
        Code128C,
        Code93,
        Code93Extended,
        CodeMSI,
        CodePostNet,
        CodeCodabar,
        CodeEAN8,
        CodeEAN13,
        CodeUPC_A,
        CodeUPC_E0,
        CodeUPC_E1,
        CodeUPC_Supp2,
        CodeUPC_Supp5,
        CodeEAN128A,
        CodeEAN128B,
        CodeEAN128C
    }
}
