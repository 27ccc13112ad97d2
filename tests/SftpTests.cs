/*
 * Runs SFTPClient against a live SFTP peer. Its host, port, user, password and keys are read from
 * environment variables through PgDb.Env. Each test makes a fresh remote folder inside the served
 * directory and a fresh local folder, so runs never see each other's files. The tests cover
 * password and key logins, skipping a file that cannot be read, downloading only new files, and
 * fetching the newest file.
 */
using System;
using System.IO;
using SOLRITO.Utils;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class SftpTests
    {
        // The peer serves this machine's SOLRITO_SFTP_DIR, so each test lays its remote files there.
        static string RemoteDir(params string[] files)
        {
            // A GUID suffix gives each call its own folder. Each file holds 'content of ' plus its
            // name, so a download can be checked by its text.
            string dir = System.IO.Path.Combine(PgDb.Env("SOLRITO_SFTP_DIR"), "u20-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string name in files) System.IO.File.WriteAllText(System.IO.Path.Combine(dir, name), "content of " + name);
            return dir;
        }

        static string LocalDir() => TempDir.New("u20-local");

        /// <summary>
        /// Either a password or a key is passed, with an optional passphrase for the key.
        /// </summary>
        static SFTPClient Client(string password, string key, string passPhrase) => new SFTPClient(PgDb.Env("SOLRITO_SFTP_HOST"),
            int.Parse(PgDb.Env("SOLRITO_SFTP_PORT")), PgDb.Env("SOLRITO_SFTP_USER"), password, passPhrase, key);

        [Fact]
        public void DownloadsNewFilesWithPasswordAndSkipsOneThatFails()
        {
            string remote = RemoteDir("ok.txt", "locked.txt");
            // Removing all permissions means the peer cannot read locked.txt, so its download
            // fails.
            System.Diagnostics.Process.Start("chmod", "000 " + System.IO.Path.Combine(remote, "locked.txt")).WaitForExit();
            string local = LocalDir();
            using (var client = Client(PgDb.Env("SOLRITO_SFTP_PASSWORD"), null, null))
            {
                string expected = System.IO.Path.Combine(local, "ok.txt");
                // Only the readable file is returned. The failed one is skipped rather than
                // raised.
                Assert.Equal(new[] { expected }, client.DownloadAllFilesToFolder(local, remote));
                Assert.Equal("content of ok.txt", System.IO.File.ReadAllText(expected));
                // A second call downloads nothing because ok.txt is already in the local folder.
                Assert.Empty(client.DownloadAllFilesToFolder(local, remote));
            }
        }

        [Theory]
        [InlineData("SOLRITO_SFTP_KEY", null)]
        [InlineData("SOLRITO_SFTP_KEY_PP", "SOLRITO_SFTP_KEY_PASSPHRASE")]
        public void FetchesTheNewestFileWithAKeyAgainOverATinyLocalCopy(string keyVar, string passPhraseVar)
        {
            string remote = RemoteDir("old.txt", "new.txt");
            // Moving old.txt an hour back leaves new.txt as the most recent file.
            System.IO.File.SetLastWriteTimeUtc(System.IO.Path.Combine(remote, "old.txt"), DateTime.UtcNow.AddHours(-1));
            string local = LocalDir();
            string expected = System.IO.Path.Combine(local, "new.txt");
            // A local file with the newest file's name but different, shorter content already
            // exists. It is still replaced, as the check after the using block shows.
            System.IO.File.WriteAllText(expected, "stub");
            using (var client = Client(null, PgDb.Env(keyVar), passPhraseVar == null ? null : PgDb.Env(passPhraseVar)))
            {
                Assert.Equal(expected, client.DownloadMostRecentFileToFolder(local, remote));
            }
            Assert.Equal("content of new.txt", System.IO.File.ReadAllText(expected));
        }

        [Fact]
        public void RetryReportsTheDownloadErrorWhenNoLocalFileWasMade()
        {
            string remote = RemoteDir("a.txt");
            string missing = System.IO.Path.Combine(LocalDir(), "missing");
            using (var client = Client(PgDb.Env("SOLRITO_SFTP_PASSWORD"), null, null))
            {
                // The local folder does not exist. The exception reaching the caller is the
                // download's own DirectoryNotFoundException.
                Assert.Throws<DirectoryNotFoundException>(() => client.DownloadMostRecentFileToFolder(missing, remote));
            }
        }
    }
}
