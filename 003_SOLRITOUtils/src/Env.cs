using System;

namespace SOLRITO.Utils
{
    /// <summary>
    /// Facts about the machine and the user's environment.
    /// </summary>
    public class Env
    {
        /// <summary>
        /// A new, empty file in the user's temporary folder.
        /// </summary>
        public static string UserTempFilename()
        {
            return System.IO.Path.GetTempFileName();
        }

        /// <summary>
        /// Replaces each %NAME% with the value of that environment variable.
        /// </summary>
        public static string ExpandEnvironmentVars(string strText)
        {
            return Environment.ExpandEnvironmentVariables(Conv.FStr(strText));
        }

        public static bool Is64BitOperatingSystem()
        {
            return Environment.Is64BitOperatingSystem;
        }

        /// <summary>
        /// Reads the driver and port of a printer from the user's printer devices list
        /// ("driver,port" under HKCU\Software\Microsoft\Windows NT\CurrentVersion\Devices).
        /// </summary>
        public static void GetPrinterDriverPort(string strPrinter, ref string strDriver, ref string strPort)
        {
            string[] parts = Conv.FStr(Reg.GetKeyValue(Reg.RegRootKey.CURRENT_USER, @"Software\Microsoft\Windows NT\CurrentVersion\Devices", strPrinter, "")).Split(',');
            strDriver = parts[0];
            strPort = parts.Length > 1 ? parts[1] : "";
        }
    }
}
