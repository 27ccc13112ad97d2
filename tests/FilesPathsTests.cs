/*
 * Checks the path, folder, text-file and binary-file helpers on real files in per-test temporary
 * folders. It also checks the encoding guess when reading text written in code page 1252. UPath
 * aliases SOLRITO.Utils.Path so it does not clash with System.IO.Path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;
using UPath = SOLRITO.Utils.Path;

namespace SOLRITO.Utils.Tests
{
    public class FilesPathsTests
    {
        static string NewDir() => TempDir.New("u15");

        [Fact]
        public void MakeEndsWithPlatformSeparatorAndKeepsCase()
        {
            // Make adds a trailing separator only when one is missing.
            Assert.Equal("/tmp/Ab/", UPath.Make("/tmp/Ab"));
            Assert.Equal("/tmp/Ab/", UPath.Make("/tmp/Ab/"));
            string strOut = "";
            // The prefix goes before the base name, the extension is swapped for csv, and the
            // output folder replaces the input's.
            UPath.ComputePathFileResult("/x/In.txt", ref strOut, "p_", "", "/tmp/Out", "csv");
            Assert.Equal("/tmp/Out/p_In.csv", strOut);
            // GetDir treats the backslash as a separator, while GetFileNameWithoutExtension keeps
            // it inside the name.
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
            // A file without an extension is copied too.
            System.IO.File.WriteAllText(src + "/README", "R");
            Folder.FolderCopy(src, dst);
            Assert.Equal("A", System.IO.File.ReadAllText(dst + "/a.txt"));
            Assert.True(System.IO.File.Exists(dst + "/README"));
            Assert.Equal("B", System.IO.File.ReadAllText(dst + "/Sub/b.txt"));
        }

        [Fact]
        public void FileNamesAndMasks()
        {
            Assert.Equal("README", UPath.GetFileName("/tmp/README"));
            Assert.Equal("a.tar.gz", UPath.GetFileName("/tmp/a.tar.gz"));
            Assert.Equal("gz", UPath.GetExt("/tmp/a.tar.gz"));
            // Masks ignore case and ? stands for one character. The whole name must match, so
            // extra characters before or after fail.
            Assert.True(UPath.FileIncludedInMask("a.txt", "*.TXT"));
            Assert.True(UPath.FileIncludedInMask("a1.txt", "A?.txt"));
            Assert.False(UPath.FileIncludedInMask("XA.TXTX", "A.TXT"));
            Assert.False(UPath.FileIncludedInMask("a.txt.bak", "*.txt"));
        }

        [Fact]
        public void CreateOkCreatesAMissingFolderUnderAnExistingParent()
        {
            string dir = NewDir() + "/New";
            Assert.True(Folder.CreateOk(dir));
            Assert.True(Folder.IsEmpty(dir));
            // An existing folder also counts as success, and an empty path returns false.
            Assert.True(Folder.CreateOk(dir));
            Assert.False(Folder.CreateOk(""));
        }

        [Fact]
        public void TextAndBinaryFilesRoundTrip()
        {
            string dir = NewDir(), f = dir + "/t.txt";
            Assert.True(TextFile.WriteFromColl(f, new[] { "one", "two" }));
            // WriteFromColl does not overwrite an existing file and returns false. The later read
            // of m.txt still shows the first content.
            Assert.False(TextFile.WriteFromColl(f, new[] { "x" }));
            TextFile.AppendLine(f, "three");
            List<string> lines = null;
            Assert.True(TextFile.Read2ArrayList(f, ref lines));
            Assert.Equal(new[] { "one", "two", "three" }, lines);
            Assert.True(SOLRITO.Utils.File.Exists(dir, "*.txt"));
            SOLRITO.Utils.File.Copy(f, dir + "/c.txt");
            SOLRITO.Utils.File.Move(dir + "/c.txt", dir + "/m.txt");
            // A missing source leaves the destination in place.
            SOLRITO.Utils.File.Move(dir + "/gone.txt", dir + "/m.txt");
            // The mask removes t.txt by pattern.
            SOLRITO.Utils.File.Delete(dir, "t.*");
            Assert.False(System.IO.File.Exists(f));
            // Copying from the now missing source with these flags throws.
            Assert.Throws<Exception>(() => SOLRITO.Utils.File.Copy(f, dir + "/x.txt", true, false));
            FileBinary.Write(dir + "/b.bin", new byte[] { 0, 1, 255 });
            FileBinary.Copy(dir + "/b.bin", dir + "/b2.bin");
            Assert.Equal(new byte[] { 0, 1, 255 }, FileBinary.Read(dir + "/b2.bin"));
            // Lines are joined with the platform newline, and no newline follows the last one.
            Assert.Equal("one\ntwo\nthree".Replace("\n", Environment.NewLine), TextFile.Read2String(dir + "/m.txt"));
        }

        [Fact]
        public void GuessEncodingReadersDetectTheFileEncoding()
        {
            string f = NewDir() + "/l.txt";
            // The text is written in code page 1252, so the accented letters are single bytes the
            // reader has to recognise. The \n stays a bare line feed.
            System.IO.File.WriteAllText(f, "Informação sobre a ação\nsegunda linha", Encoding.GetEncoding(1252));
            Assert.Equal("Informação sobre a ação\nsegunda linha", TextFile.Read2String_GuessEncoding(f));
            ArrayList list = null;
            Assert.True(TextFile.Read2ArrayList_GuessEncoding(f, ref list));
            Assert.Equal("segunda linha", list[1]);
            // With false, a missing file throws instead of returning a value.
            Assert.Throws<Exception>(() => TextFile.Read2String_GuessEncoding(f + ".none", false));
        }
    }
}
