using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.Win32;

namespace SOLRITO.Utils
{
    /// <summary>
    /// Allows access to Microsoft' Registery where various application flags and OS Settings are stored.
    /// </summary>
    public class Reg
    {
        /// <summary>
        /// These numbers belong to this library; they are not the Windows HKEY handle values.
        /// </summary>
        public enum RegRootKey
        {
            LOCAL_MACHINE = 0,
            CURRENT_USER = 1,
            CLASSES_ROOT = 2,
            USERS = 3,
            CURRENT_CONFIG = 4
        }

        /// <summary>
        /// Opens a specified subkey of the Root Key
        /// </summary>
        /// <param name="root">Root Key</param>
        /// <param name="PathKey">Path to the Key</param>
        /// <param name="WriteKey">Key object with the provided accesses</param>
        /// <returns></returns>
        public static RegistryKey OpenKey(RegRootKey root, string PathKey, bool WriteKey)
        {
            // OpenSubKey returns null instead of throwing when the path does not exist. A key
            // opened with WriteKey false rejects writes with UnauthorizedAccessException.
            RegistryKey pKey = null;
            switch (root)
            {
                case RegRootKey.LOCAL_MACHINE:
                    // On x64 machines, this key goes to "HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node"
                    pKey = Registry.LocalMachine.OpenSubKey(PathKey, WriteKey);
                    break;

                case RegRootKey.CURRENT_USER:
                    // Equivalent of HKEY_CURRENT_USER
                    pKey = Registry.CurrentUser.OpenSubKey(PathKey, WriteKey);
                    break;

                case RegRootKey.CLASSES_ROOT:
                    // Equivalent of HKEY_CLASSES_ROOT
                    pKey = Registry.ClassesRoot.OpenSubKey(PathKey, WriteKey);
                    break;

                case RegRootKey.USERS:
                    // Equivalent of HKEY_USERS
                    pKey = Registry.Users.OpenSubKey(PathKey, WriteKey);
                    break;

                case RegRootKey.CURRENT_CONFIG:
                    // Equivalent of HKEY_CURRENT_CONFIG
                    pKey = Registry.CurrentConfig.OpenSubKey(PathKey, WriteKey);
                    break;

                default:
                    // Reached only when an integer outside 0–4 is cast to RegRootKey.
                    throw new ArgumentException(string.Format("Invalid/unknown Registry Root Key: {0}", root.ToString()));
            }
            return pKey;
        }
        
        public static void CloseKey(RegistryKey regKey)
        {
            // Close the Key after reading or setting the values in the Subkey
            regKey.Close();
        }

        /// <summary>
        /// Denied access is caught below and gives false, so false means the key is either missing
        /// or unreadable. An invalid root key, or another ArgumentException from OpenSubKey, still
        /// propagates.
        /// </summary>
        public static bool ExistKey(RegRootKey root, string PathKey)
        {
            RegistryKey pKey = null;
            try
            {
                switch (root)
                {
                    case RegRootKey.LOCAL_MACHINE:
                        // On x64 machines, this key goes to "HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node"
                        pKey = Registry.LocalMachine.OpenSubKey(PathKey, false);
                        break;

                    case RegRootKey.CURRENT_USER:
                        // Equivalent of HKEY_CURRENT_USER
                        pKey = Registry.CurrentUser.OpenSubKey(PathKey, false);
                        break;

                    case RegRootKey.CLASSES_ROOT:
                        // Equivalent of HKEY_CLASSES_ROOT
                        pKey = Registry.ClassesRoot.OpenSubKey(PathKey, false);
                        break;

                    case RegRootKey.USERS:
                        // Equivalent of HKEY_USERS
                        pKey = Registry.Users.OpenSubKey(PathKey, false);
                        break;

                    case RegRootKey.CURRENT_CONFIG:
                        // Equivalent of HKEY_CURRENT_CONFIG
                        pKey = Registry.CurrentConfig.OpenSubKey(PathKey, false);
                        break;

                    default:
                        throw new ArgumentException(string.Format("Invalid/unknown Registry Root Key: {0}", root.ToString()));
                }
                if (pKey == null)
                    return false;
                
                return true;
            }
            catch (ArgumentException e)
            {
                throw;
            }
            catch (Exception e)
            {
                return false;
            }
            finally
            {
                pKey = null;
            }
        }
        /// <summary>
        /// Read a value in Registry subkey
        /// </summary>
        /// <param name="root">HKEY to read</param>
        /// <param name="SubKey">The subkey in the HKEY that contains the value</param>
        /// <param name="ValueName">Value's Name to retrive.</param>
        /// <param name="ValueDefault">Default Value of value, if the value name did not exist. If no default is supplied, then it returns nothing</param>
        /// <returns>object holding the value of interest. NULL if failed.</returns>
        public static object GetKeyValue(RegRootKey root, string PathKey, string ValueName, object ValueDefault = null)
        {
            RegistryKey pKey = Reg.OpenKey(root, PathKey, false);
            if (pKey == null)
                return ValueDefault;
            // The default is returned when the value name or the key itself is missing.
            // The runtime type follows the stored kind: DWORD gives int, SZ gives string,
            // and EXPAND_SZ comes back with environment variables expanded.
            object objValue = pKey.GetValue(ValueName, ValueDefault);

            // Close the Key after reading or setting the values in the Subkey
            Reg.CloseKey(pKey);
            return objValue; 
        }
        
        public static object GetKeyValue(RegistryKey regKey, string ValueName, object ValueDefault = null)
        {
            object objValue = regKey.GetValue(ValueName, ValueDefault);
            return objValue;
        }
        /// <summary>
        /// Set an object's value in Registry subkey
        /// </summary>
        /// <param name="root">HKEY to read</param>
        /// <param name="SubKey">The subkey in the HKEY that contains the value</param>
        /// <param name="ValueName">Value's Name to retrive.</param>
        /// <param name="ValueObj">The object's value to set. Might be a long value.</param>
        public static void SetKeyValue(RegRootKey root, string PathKey, string ValueName, object ValueObj)
        {
            // Open subkey with write access
            RegistryKey pKey = Reg.OpenKey(root, PathKey, true);
            // The value kind is chosen from the object: int is stored as DWORD, string[] as
            // MULTI_SZ and byte[] as BINARY. Anything else, a long included, is stored as a
            // string.
            pKey.SetValue(ValueName, ValueObj);

            // Close the Key after reading or setting the values in the Subkey
            Reg.CloseKey(pKey);
        }

        public static void SetKeyValue(RegistryKey regKey, string ValueName, object ValueObj = null)
        {
            regKey.SetValue(ValueName, ValueObj);
        }

        public static void CreateSubKey(RegRootKey root, string PathKey, string SubKey)
        {
            // Open subkey with write access
            RegistryKey pKey = Reg.OpenKey(root, PathKey, true);
            // Opens the subkey if it already exists, otherwise creates it. Nested paths such as
            // "A\B" are created in one call.
            pKey.CreateSubKey(SubKey);

            // Close the Key after reading or setting the values in the Subkey
            Reg.CloseKey(pKey);
        }
        
        public static RegistryKey CreateSubKey(RegistryKey regKey, string SubKey)
        {
            // Open subkey with write access
            return regKey.CreateSubKey(SubKey);
        }

        public static void DeleteSubKey(RegRootKey root, string PathKey, string SubKey)
        {
            // Open subkey with write access
            RegistryKey pKey = Reg.OpenKey(root, PathKey, true);
            // Throws if the subkey still has child keys or does not exist.
            pKey.DeleteSubKey(SubKey);

            // Close the Key after reading or setting the values in the Subkey
            Reg.CloseKey(pKey);
        }

        public static void DeleteSubKey(RegistryKey regKey, string SubKey)
        {
            regKey.DeleteSubKey(SubKey);
        }

        public static string[] EnumerateSubKeys(RegRootKey root, string PathKey)
        {
            // The key is opened read-only, so listing needs only read permission on it.
            RegistryKey pKey = Reg.OpenKey(root, PathKey, false);
            string[] strSubKeys = pKey.GetSubKeyNames();
            Reg.CloseKey(pKey);
            return strSubKeys;
        }

        public static string[] EnumerateSubKeys(RegistryKey regKey)
        {
            return regKey.GetSubKeyNames();
        }
    }
}
