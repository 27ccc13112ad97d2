using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Xml;

namespace SOLRITO.Utils
{
    /// <summary>
    /// Static helpers that read and write items kept under the SLIM element of this application's
    /// configuration file.
    /// </summary>
    public static class AppSettings
    {
        /// <summary>
        /// Retrieve the application configuration item from slim(x64).exe.config in the SLIM node of the element from the specified app.exe.config section [SLIM].
        /// </summary>
        /// <param name="strSectionName">Section of [SLIM] node where the item is located.</param>
        /// <param name="strItemName">Item Name (key in the config file).</param>
        /// <returns>String.</returns>
        public static string get(string strSectionName, string strItemName)
        {
            try
            {
                // A missing section, or one that is not a NameValueCollection, yields null instead
                // of an exception.
                if (ConfigurationManager.GetSection("SLIM/" + strSectionName) is NameValueCollection values)
                {
                    // A key that is absent makes Get return null, so ToString throws and the catch
                    // below turns that into null as well.
                    return values.Get(strItemName).ToString();
                }
                else
                {
                    return null;
                }

            }
            catch
            {
                // Every failure reads as null, so callers cannot tell a missing item from an
                // unreadable file.
                return null;
            }
        }

        /// <summary>
        /// Retrieve the application configuration item from slim(x64).exe.config in the standard location (the SLIM section).
        /// </summary>
        /// <param name="strItemName">Item Name (key in the config file).</param>
        /// <returns>String.</returns>
        public static string get(string strItemName)
        {
            // Shorthand for an item directly in the SLIM section.
            return get("SLIM", strItemName);
        }

        /// <summary>
        /// Set the actual value of the configuration item. The value provided is not encrypted.
        /// </summary>
        /// <param name="strSectionName">Section of [SLIM] node where the item is located.</param>
        /// <param name="strItemName">Item Name (key in the config file).</param>
        /// <param name="strValue">Value to be set.</param>
        /// <returns>void.</returns>
        public static void set(string strSectionName, string strItemName, string strValue)
        {
            try
            {
                // The file is edited as raw XML because ConfigurationManager only reads; the
                // process's own config file is loaded and rewritten in place.
                XmlDocument xmlConfigFile = new XmlDocument();
                xmlConfigFile.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

                // The section and key are pasted into the XPath, so a key holding a quote breaks
                // the expression. An item that does not exist yet is never created:
                // SelectSingleNode returns null and the assignment throws.
                xmlConfigFile.SelectSingleNode(@"//SLIM/" + strSectionName + "/add[@key='" + strItemName + "']").Attributes["value"].Value = strValue;
                xmlConfigFile.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

                // Without this refresh, later get calls keep returning the cached value read
                // before the save.
                ConfigurationManager.RefreshSection("SLIM/" + strSectionName);

            }
            catch
            {
                // Any failure, including load, lookup or save, is reported as an invalid section
                // or item, and the underlying exception is lost.
                throw new Exception("Invalid Section or Item on the application configuration file [" + strSectionName + "]/[" + strItemName + "].");
            }
        }

    }
}
