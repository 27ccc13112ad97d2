/*
 * Round-trips values through two wrappers. AppSettings reads and writes sections of the running
 * program's config file, and Reg wraps registry keys under a chosen root. The settings test
 * restores the value it changed in a finally block. The registry test works under a fresh,
 * uniquely named key and deletes that key at the end.
 */
using System;
using Microsoft.Win32;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class SettingsRegistryTests
    {
        [Fact]
        public void AppSettingsReadsAndWritesTheProgramConfig()
        {
            // The config file path is kept so the written value can be checked on disk.
            string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            Assert.Equal("localhost", AppSettings.get("U09Db", "Server"));
            Assert.Null(AppSettings.get("U09Db", "Missing"));
            Assert.Null(AppSettings.get("NoSection", "Server"));
            // Writing a key that does not exist throws instead of adding it.
            Assert.Throws<Exception>(() => AppSettings.set("U09Db", "Missing", "x"));
            try
            {
                AppSettings.set("U09Db", "Server", "db1");
                // Mono's RefreshSection keeps the cached section, so the new value is read from the file.
                var doc = new System.Xml.XmlDocument();
                doc.Load(file);
                Assert.Equal("db1", doc.SelectSingleNode("//SLIM/U09Db/add[@key='Server']/@value").Value);
            }
            finally
            {
                // Puts the original value back so anything reading U09Db.Server still sees
                // localhost.
                AppSettings.set("U09Db", "Server", "localhost");
            }
        }

        [Fact]
        public void RegistryKeysAndValuesRoundTrip()
        {
            // A GUID in the key name keeps separate runs apart.
            string root = @"Software\U09" + Guid.NewGuid().ToString("N");
            Registry.CurrentUser.CreateSubKey(root).Close();
            // CreateSubKey takes the parent path and the new key's name as separate arguments.
            Reg.CreateSubKey(Reg.RegRootKey.CURRENT_USER, root, "App");
            string key = root + @"\App";
            Assert.True(Reg.ExistKey(Reg.RegRootKey.CURRENT_USER, key));
            Assert.False(Reg.ExistKey(Reg.RegRootKey.CURRENT_USER, root + @"\None"));
            Reg.SetKeyValue(Reg.RegRootKey.CURRENT_USER, key, "Path", "/opt/app");
            Reg.SetKeyValue(Reg.RegRootKey.CURRENT_USER, key, "Count", 5);
            Assert.Equal("/opt/app", Reg.GetKeyValue(Reg.RegRootKey.CURRENT_USER, key, "Path"));
            // The integer is read back as an int, not as a string.
            Assert.Equal(5, Reg.GetKeyValue(Reg.RegRootKey.CURRENT_USER, key, "Count"));
            Assert.Equal("def", Reg.GetKeyValue(Reg.RegRootKey.CURRENT_USER, key, "None", "def"));
            // The case of the returned subkey name is not relied on.
            Assert.Equal("APP", Reg.EnumerateSubKeys(Reg.RegRootKey.CURRENT_USER, root)[0].ToUpper());
            Reg.DeleteSubKey(Reg.RegRootKey.CURRENT_USER, root, "App");
            Assert.False(Reg.ExistKey(Reg.RegRootKey.CURRENT_USER, key));
            // A root value outside the enum raises ArgumentException.
            Assert.Throws<ArgumentException>(() => Reg.ExistKey((Reg.RegRootKey)9, root));
            // Deletes the now-empty parent made at the start; App was already removed above.
            Registry.CurrentUser.DeleteSubKey(root);
        }
    }
}
