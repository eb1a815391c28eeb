/*
 * Reads each WMI network adapter configuration and returns the MAC address of the first IP-enabled
 * adapter found, or an empty string if none is.
 */
using System;
using System.Management;

namespace WELDAVIK.SystemUtils
{
    public static class Management
    {
        #region Identify NetWork Adapter MAC Address (first in list)
        public static string FindMACAddress(bool stringformat)
        {
            ManagementClass mc =
                new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            string MACAddress = String.Empty;
            foreach (ManagementObject mo in moc)
            {
                // Once a MAC is taken, later adapters are skipped but each is still disposed.
                if (MACAddress == String.Empty && (bool)mo["IPEnabled"])
                    MACAddress = mo["MacAddress"].ToString();
                mo.Dispose();
            }
            // True strips the colons, e.g. "00:1A:2B:3C:4D:5E" becomes "001A2B3C4D5E".
            if (stringformat)
                MACAddress = MACAddress.Replace(":", "");
            return MACAddress;
        }
        public static string FindMACAddress()
        {
            return FindMACAddress(false);
        }
        #endregion
    }
}
