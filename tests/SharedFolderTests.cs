/*
 * Checks that SharedFoldersUtils.CreateSharedFolder creates the folder even when sharing it fails.
 * On that failure it sets ok to false and fills the error text before rethrowing.
 */
using System;
using System.IO;
using SOLRITO.Utils;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class SharedFolderTests
    {
        // The share itself needs the Windows share API; here the call fails after the folder is made.
        [Fact]
        public void CreatesTheFolderAndReportsTheFailedShareBeforeRethrowing()
        {
            // A GUID-named root under the temp path is removed in finally, whatever the outcome.
            string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "u23-" + Guid.NewGuid().ToString("N"));
            try
            {
                bool ok = true;
                string error = "";
                string single = System.IO.Path.Combine(root, "single");
                // ok starts true and error starts empty, so the asserts show that the method
                // changed both.
                Assert.ThrowsAny<Exception>(() => SharedFoldersUtils.CreateSharedFolder(single, "U23single", "test", "", "nobody", true, ref ok, ref error));
                Assert.True(Directory.Exists(single));
                Assert.False(ok);
                Assert.NotEmpty(error);
            }
            finally
            {
                if (Directory.Exists(root)) Directory.Delete(root, true);
            }
        }
    }
}
