using System.Management;//Management的引用

namespace Synelix.Enterprise
{
    /// <summary>
    /// 通用码
    /// </summary>
    public static class SystemTool
    {

       /// <summary>
       /// Returns the ProcessorID of the first processor WMI reports, or an empty string when there
       /// is none.
       /// </summary>
       public static string GetCPUInfo()
        {
            string cpuInfo = "";
            ManagementClass cimobject1;
            ManagementObjectCollection moc1;
            try
            {
                cimobject1 = new ManagementClass("Win32_Processor");
                moc1 = cimobject1.GetInstances();
                foreach (ManagementObject mo1 in moc1)
                {
                    // A processor without a ProcessorID value would throw here, since Value is
                    // null before ToString.
                    cpuInfo = (string)mo1.Properties["ProcessorID"].Value.ToString();
                    break;
                }
            }
            catch (System.NotImplementedException)
            {
                // Where WMI is not implemented (Mono) no processor is reported, the same as when
                // WMI lists none.
            }
            return cpuInfo;
        }
    }
}
