/*
 * Gathers the machine facts that the stats file records: a GUID from LicenseUtils, the OS caption
 * and version from WMI, physical memory and the logical processor count.
 */
using System;
using System.Management;
using Alretec.License.Common;
using Microsoft.VisualBasic.Devices;

namespace Alretec.License.MachineKeyTool
{
    public static class MachineStatsUtils
    {
        internal static string GetMachineGuid()
        {
            return LicenseUtils.GetMachineGuid();
        }       

        internal static string GetWindowsVersion()
        {
            // Each Win32_OperatingSystem instance adds one "Caption Version" line. Trim removes
            // the trailing newline. If there are no instances, the result is an empty string.
            string os = string.Empty;
            ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
            foreach (ManagementObject mo in mc.GetInstances())
            {
                os += string.Format("{0} {1}\n", mo.Properties["Caption"].Value, mo.Properties["Version"].Value);
            }
            return os.Trim();
        }

        internal static ulong GetMachineMemoryInMegabytes()
        {
            // Integer division truncates, so 8589934592 bytes gives 8192 and any partial megabyte
            // is dropped.
            return new ComputerInfo().TotalPhysicalMemory / 1024 / 1024;
        }

        internal static int GetMachineProcessorCount()
        {
            return Environment.ProcessorCount;
        }
    }

}
