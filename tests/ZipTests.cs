/*
 * Exercises the ZIP helpers on files in a fresh temp folder. The tests cover a GZip round trip and
 * password-protected zips of one file, a folder and a file list. Empty passwords produce
 * unencrypted entries, and extraction refuses an entry whose name leads outside the target folder.
 * Archives are opened with Ionic.Zip to check each entry's encryption flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class ZipTests
    {
        static string NewDir() => TempDir.New("u17");

        [Fact]
        public void GZipRoundTrip()
        {
            string dir = NewDir();
            System.IO.File.WriteAllText(dir + "/a.txt", new string('x', 5000));
            ZIP.CompressFile_GZIP(dir + "/a.txt", dir + "/a.gz");
            // 5000 repeated characters shrinking below 500 bytes shows the data was actually
            // compressed.
            Assert.True(new FileInfo(dir + "/a.gz").Length < 500);
            ZIP.UncompressFile_GZIP(dir + "/a.gz", dir + "/b.txt");
            Assert.Equal(new string('x', 5000), System.IO.File.ReadAllText(dir + "/b.txt"));
            // A missing source throws an IOException or subtype, and b.txt from the earlier step
            // still exists afterwards.
            Assert.ThrowsAny<IOException>(() => ZIP.UncompressFile_GZIP(dir + "/none.gz", dir + "/b.txt"));
            Assert.True(System.IO.File.Exists(dir + "/b.txt"));
        }

        [Fact]
        public void ZipWithPasswordRoundTrip()
        {
            string dir = NewDir();
            Directory.CreateDirectory(dir + "/src/sub");
            System.IO.File.WriteAllText(dir + "/src/sub/a.txt", "secret");
            // "in" becomes the folder inside the archive, so the entry extracts to out/in/a.txt.
            ZIP.CompressFile(dir + "/src/sub/a.txt", dir + "/one.zip", "in", "pw");
            // A wrong password makes extraction throw.
            Assert.ThrowsAny<Exception>(() => ZIP.unZipFolder(dir + "/bad", dir + "/one.zip", "wrong"));
            ZIP.unZipFolder(dir + "/out", dir + "/one.zip", "pw");
            Assert.Equal("secret", System.IO.File.ReadAllText(dir + "/out/in/a.txt"));
            // CompressFolder stores paths relative to src, as all/sub/a.txt at 384 shows.
            ZIP.CompressFolder(dir + "/src", dir + "/enc.zip", "pw");
            Assert.ThrowsAny<Exception>(() => ZIP.unZipFolder(dir + "/bad2", dir + "/enc.zip", "wrong"));
            ZIP.CompressFiles(new List<string> { dir + "/src/sub/a.txt" }, dir + "/files.zip", "pw");
            using (var zip = Ionic.Zip.ZipFile.Read(dir + "/files.zip"))
                Assert.True(zip[0].UsesEncryption);
        }

        [Fact]
        public void EmptyPasswordWritesPlainArchives()
        {
            string dir = NewDir();
            Directory.CreateDirectory(dir + "/src/sub");
            System.IO.File.WriteAllText(dir + "/src/sub/a.txt", "plain");
            // The overload without folder and password arguments writes an unencrypted entry, like
            // the empty-password calls after it.
            ZIP.CompressFile(dir + "/src/sub/a.txt", dir + "/one.zip");
            ZIP.CompressFiles(new List<string> { dir + "/src/sub/a.txt" }, dir + "/files.zip", "");
            ZIP.CompressFolder(dir + "/src", dir + "/all.zip", "");
            foreach (string name in new[] { "one", "files", "all" })
                using (var zip = Ionic.Zip.ZipFile.Read(dir + "/" + name + ".zip"))
                    foreach (var entry in zip)
                        Assert.False(entry.UsesEncryption, name + ": " + entry.FileName);
            ZIP.unZipFolder(dir + "/all", dir + "/all.zip", "");
            Assert.Equal("plain", System.IO.File.ReadAllText(dir + "/all/sub/a.txt"));
        }

        [Fact]
        public void UnzipRejectsEntriesOutsideTheFolder()
        {
            string dir = NewDir();
            using (var zip = new Ionic.Zip.ZipFile())
            {
                // The entry name climbs one level above whatever folder it is extracted into.
                zip.AddEntry("../evil.txt", "x");
                zip.Save(dir + "/evil.zip");
            }
            // Extraction throws InvalidDataException, and 397 checks that nothing was written into
            // dir, the parent of out.
            Assert.Throws<InvalidDataException>(() => ZIP.unZipFolder(dir + "/out", dir + "/evil.zip", ""));
            Assert.False(System.IO.File.Exists(dir + "/evil.txt"));
        }
    }
}
