using System;

namespace SOLRITO.Utils
{
    public static class IniFile
    {
        /// <summary>
        /// Value of key in [section] of an INI file; section and key ignore case. A missing file,
        /// section or key gives "".
        /// </summary>
        public static string GetFileSectionKeyValue(string strFile, string strSection, string strKey)
        {
            if (!System.IO.File.Exists(strFile)) return "";
            bool blnInSection = false;
            foreach (string strRaw in System.IO.File.ReadAllLines(strFile))
            {
                string strLine = strRaw.Trim();
                if (strLine.StartsWith("[") && strLine.EndsWith("]"))
                {
                    blnInSection = string.Equals(strLine.Substring(1, strLine.Length - 2).Trim(), strSection, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                int intEq = strLine.IndexOf('=');
                if (blnInSection && intEq > 0 && string.Equals(strLine.Substring(0, intEq).Trim(), strKey, StringComparison.OrdinalIgnoreCase))
                    return strLine.Substring(intEq + 1).Trim();
            }
            return "";
        }
    }
}
