/*
 * Reads hardware identification values from Windows Management Instrumentation through
 * System.Management. getCPUID and the generic identifier helper each enumerate the instances of
 * one WMI class and keep the first usable value. The other public methods call identifier once per
 * property and join the strings with no separator. Every call runs a fresh enumeration, so nothing
 * is cached between calls.
 */
using System.Management;

namespace DaldaZa
{
    class GetComputerID
    {
        // Return a hardware identifier
        public string getCPUID()
        {
            string cpuInfo = string.Empty;
            // If the machine reports no processor instances, the loop body never runs and the
            // empty string is returned.
            ManagementClass mc = new ManagementClass("win32_processor");
            foreach (ManagementObject mo in mc.GetInstances())
            {
                if (cpuInfo == "")
                {
                    //Get only the first CPU's ID
                    cpuInfo = mo.Properties["processorID"].Value.ToString();
                    break;
                }
            }

            return cpuInfo;
        }

        public string biosId()
        {
            return identifier("Win32_BIOS", "IdentificationCode");
        }

        public string diskId()
        {
            // Each of the four identifier calls enumerates the drives on its own. If the first
            // drive lacks one property, that part of the string can come from a later drive.
            return identifier("Win32_DiskDrive", "Model")
            + identifier("Win32_DiskDrive", "Manufacturer")
            + identifier("Win32_DiskDrive", "Signature")
            + identifier("Win32_DiskDrive", "TotalHeads");
        }

        public string baseId()
        {
            return identifier("Win32_BaseBoard", "Model")
            + identifier("Win32_BaseBoard", "Manufacturer")
            + identifier("Win32_BaseBoard", "Name")
            + identifier("Win32_BaseBoard", "SerialNumber");
        }

        public string videoId()
        {
            return identifier("Win32_VideoController", "DriverVersion")
            + identifier("Win32_VideoController", "Name");
        }

        public string macId()
        {
            return identifier("Win32_NetworkAdapterConfiguration", "MACAddress");
        }

        // Return a hardware identifier
        public string identifier(string wmiClass, string wmiProperty)
        {
            string result = "";
            ManagementClass mc = new ManagementClass(wmiClass);
            foreach (ManagementObject mo in mc.GetInstances())
            {
                if (result == "")
                {
                    // Only get the first one
                    try
                    {
                        // A null property value makes ToString throw. The empty catch then moves
                        // on to the next instance, so macId ends up with the first adapter
                        // configuration that has a MAC address. If no instance yields a value, the
                        // result stays empty.
                        result = mo[wmiProperty].ToString();
                        break;
                    }
                    catch
                    {
                    }
                }
            }
            return result;
        }
    }
}
