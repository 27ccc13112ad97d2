using System;
using System.IO;

namespace SOLRITO.Utils.Tests
{
    /// <summary>A fresh, uniquely named folder under the temp path for one test.</summary>
    internal static class TempDir
    {
        internal static string New(string prefix)
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), prefix + "_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
