using System.IO;
using Xunit;
using UPath = SOLRITO.Utils.Path;

namespace SOLRITO.Utils.Tests
{
    public class U15FilesPathsTests
    {
        static string NewDir()
        {
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "u15_" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void MakeEndsWithPlatformSeparatorAndKeepsCase()
        {
            Assert.Equal("/tmp/Ab/", UPath.Make("/tmp/Ab"));
            Assert.Equal("/tmp/Ab/", UPath.Make("/tmp/Ab/"));
            string strOut = "";
            UPath.ComputePathFileResult("/x/In.txt", ref strOut, "p_", "", "/tmp/Out", "csv");
            Assert.Equal("/tmp/Out/p_In.csv", strOut);
            Assert.Equal("Dir", UPath.GetDir(@"Dir\a.txt"));
            Assert.Equal(@"a\b", UPath.GetFileNameWithoutExtension(@"/tmp/a\b.txt"));
        }

        [Fact]
        public void FolderCopyCopiesFilesAndSubfolders()
        {
            string src = NewDir(), dst = NewDir() + "/Copy";
            Directory.CreateDirectory(src + "/Sub");
            System.IO.File.WriteAllText(src + "/a.txt", "A");
            System.IO.File.WriteAllText(src + "/Sub/b.txt", "B");
            Folder.FolderCopy(src, dst);
            Assert.Equal("A", System.IO.File.ReadAllText(dst + "/a.txt"));
            Assert.Equal("B", System.IO.File.ReadAllText(dst + "/Sub/b.txt"));
        }
    }
}
