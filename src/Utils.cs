/*
 * Builds a machine identifier by querying WMI for a baseboard serial number and a fixed-disk
 * serial number, then joining them. Each query has its own try block, so if one fails the other
 * can still supply its part, and the result is empty when both fail.
 */
using System;

namespace NemoSDK
{
    class Utils
    {
        public static string GetHardwareUniqueId()
        {
            string strBaseBoardId = string.Empty;
            try
            {
                var searcher = new System.Management.ManagementClass("Win32_BaseBoard");
                System.Management.ManagementObjectCollection moc = searcher.GetInstances();
                foreach (System.Management.ManagementObject mo in moc)
                {
                    try
                    {
                        strBaseBoardId = mo["SerialNumber"].ToString().Trim();
                        // Stops at the first board whose trimmed serial is non-empty; a missing
                        // SerialNumber makes ToString throw, the inner catch swallows it, and the
                        // loop moves on.
                        if (strBaseBoardId != null && strBaseBoardId.Length > 0) { break; }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("GetHardwareUniqueId: " + ex);
            }


            string strDiskId = string.Empty;
            try
            {
                var searcher = new System.Management.ManagementClass("Win32_DiskDrive");
                System.Management.ManagementObjectCollection moc = searcher.GetInstances();
                foreach (System.Management.ManagementObject mo in moc)
                {
                    try
                    {
                        // The strDiskId.Length <= 0 check lets the first fixed disk with a
                        // non-empty serial win; the physicaldrive0 break only ends the loop early.
                        if (mo["MediaType"].ToString().Trim().ToLower().IndexOf("fixed hard disk") >= 0 && strDiskId.Length <= 0)
                        {
                            strDiskId = mo["SerialNumber"].ToString().Trim();
                            if (mo["DeviceID"].ToString().Trim().ToLower().IndexOf("physicaldrive0") > 0) { break; }
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("GetHardwareUniqueId: " + ex);
            }

            // The two parts are joined without a separator, so board "AB" and disk "CD" give
            // "ABCD".
            return strBaseBoardId + strDiskId;
        }
    }
}
