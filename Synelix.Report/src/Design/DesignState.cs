/*
 * Names, as a nested enumeration, six stages a report can be in: load, design, input, preview,
 * print and destroy.
 */
using System.Windows.Forms;

namespace Synelix.Report.Design
{
    public static class DesignState
    {
        public enum DataType
        {
            Load,
            Design,
            Input,
            Preview,
            Print,
            Destroy,
        }
    }
}
