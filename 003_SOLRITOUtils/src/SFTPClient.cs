/*
 * Downloads files from an SFTP server into a local folder through SSH.NET, using password and/or
 * private-key authentication built once in the constructor. Each download method connects on
 * demand and disconnects when it finishes, so one instance can be reused for several calls until
 * Dispose. Local files that already exist are not overwritten; a download counts as new only when
 * it created the local file. Per-file failures are sent to the optional Log callback and, in the
 * bulk download, skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Sftp;
using SOLRITO.Utils;

namespace SOLRITO.Utils
{
    public class SFTPClient : IDisposable
    {
        public string ServerUrl { get; set; }
        public int Port { get; set; }

        public string Username { get; set; }
        public string Password { get; set; }

        public string PrivateKeyPassPhrase { get; set; }
        public string PrivateKeyFilePath { get; set; }

        /// <summary>
        /// Optional sink for trace and error text; every use checks for null.
        /// </summary>
        public Action<string> Log { get; set; }

        private SftpClient client;
        public SFTPClient(string ServerUrl, int Port, string Username, string Password, string PrivateKeyPassPhrase, string PrivateKeyFilePath)
        {
            this.ServerUrl = ServerUrl;
            this.Port = Port;
            this.Username = Username;
            this.Password = Password;
            this.PrivateKeyPassPhrase = PrivateKeyPassPhrase;
            this.PrivateKeyFilePath = PrivateKeyFilePath;
            // Authentication methods are fixed here from the constructor arguments, so changing
            // the credential properties later has no effect on the existing client.
            client = NewSftpClient();
        }
        /// <summary>
        /// Downloads every regular file in strDirectory (directories and links are skipped) and
        /// returns only the paths of files newly created locally; a file that fails is logged and
        /// left out.
        /// </summary>
        public List<string> DownloadAllFilesToFolder(string strFolder, string strDirectory = "/")
        {
            this.Log?.Invoke("DownloadAllFilesToFolder :: ENTER");            
            if (!client.IsConnected)
            {
                client.Connect();
            }
            List<string> ldownloaded = new List<string>();
            foreach (var f in client.ListDirectory(strDirectory))
            {
                if (f.IsRegularFile)
                {
                    string pathFile = DownloadFileToFolderNoThrow(f, strFolder, out bool blnNewFile);
                    if (blnNewFile)
                    {
                        ldownloaded.Add(pathFile);
                    }
                }
            }
            client.Disconnect();
            this.Log?.Invoke("DownloadAllFilesToFolder :: LEAVE");
            return ldownloaded;
        }

        /// <summary>
        /// Picks the remote regular file with the latest LastWriteTimeUtc and downloads it with one
        /// retry; returns "" when the directory holds no regular file, and the local path even if
        /// that file already existed.
        /// </summary>
        public string DownloadMostRecentFileToFolder(string strFolder, string strDirectory = "/")
        {
            if (!client.IsConnected)
            {
                client.Connect();
            }            
            SftpFile remoteFile = client.ListDirectory(strDirectory)
                .Where(f => f.IsRegularFile).OrderByDescending(f => f.LastWriteTimeUtc)
                .FirstOrDefault();
            string strResult = string.Empty;
            if (remoteFile != null)
            {
                strResult = DownloadFileToFolderExtended(remoteFile, strFolder, out bool blnNewFile);
            }         
            client.Disconnect();
            return strResult;
        }

        /// <summary>
        /// A local copy under 10 bytes is removed first so it gets downloaded again. The first
        /// attempt logs failures; the retry uses the throwing variant, so a second failure reaches
        /// the caller.
        /// </summary>
        public string DownloadFileToFolderExtended(SftpFile pFile, string strFolder, out bool blnNewFile)
        {
            string strPathFile = GetLocalPathFile(pFile, strFolder);
            if (File.Exists(strPathFile))
            {
                DeleteFileIfZeroBytes(strPathFile);
            }
            string Result = DownloadFileToFolderNoThrow(pFile, strFolder, out blnNewFile);
            if (Result == null)
            {
                DeleteFileIfZeroBytes(strPathFile);
                Result = DownloadFileToFolder(pFile, strFolder, out blnNewFile);
            }
            return Result;
        }
        private string DownloadFileToFolderNoThrow(SftpFile pFile, string strFolder, out bool blnNewFile)
        {
            blnNewFile = false;
            try
            {
                return DownloadFileToFolder(pFile, strFolder, out blnNewFile);
            }
            catch (Exception Error)
            {
                this.Log?.Invoke("DownloadFileToFolderNoThrow :: " + Error.ToString());
            }
            return null;
        }
        /// <summary>
        /// Rejects empty, "." and ".." names and any invalid file-name character; path separators
        /// are among those characters, so the name cannot add a directory level below strFolder.
        /// </summary>
        private static string GetLocalPathFile(SftpFile pFile, string strFolder)
        {
            string strName = pFile.Name ?? "";
            if (strName.Length == 0 || strName == "." || strName == ".."
                || strName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
            {
                throw new ArgumentException(string.Format("Invalid remote file name: [{0}]", strName));
            }
            return Path.Make(strFolder) + strName;
        }

        /// <summary>
        /// An existing local file is left alone and reported with blnNewFile false; CreateNew also
        /// throws if the file appears between the check and the open.
        /// </summary>
        private string DownloadFileToFolder(SftpFile pFile, string strFolder, out bool blnNewFile)
        {
            string strPathFile = GetLocalPathFile(pFile, strFolder);
            blnNewFile = false;
            if (!File.Exists(strPathFile))
            {
                using (var fs = new FileStream(strPathFile, FileMode.CreateNew))
                {
                    try
                    {
                        this.client.DownloadFile(pFile.FullName, fs);
                    }
                    catch
                    {
                        // The stream is closed before deleting so the partial file is not held
                        // open, then the original exception is rethrown.
                        fs.Dispose();
                        File.Delete(strPathFile, true);
                        throw;
                    }
                }
                blnNewFile = true;
            }
            return strPathFile;
        }

        private bool DeleteFileIfZeroBytes(string strPathFile)
        {
            bool reseult = false;
            FileInfo fi = new FileInfo(strPathFile);
            // Any file shorter than 10 bytes counts as empty, not only zero-length ones.
            if (fi.Exists && fi.Length < 10)
            {
                File.Delete(strPathFile, true);
                this.Log?.Invoke($"DownloadFileToFolder :: File [{strPathFile}] deleted due size being 0kb.");
                reseult = true;
            }
            return reseult;
        }

        private void BackupFile(string strPathFile)
        {
            var strFile = Path.GetFileNameWithoutExtension(strPathFile);
            var strExt = Path.GetExt(strPathFile);
            // New name is the file name, a dash, a UTC timestamp down to milliseconds, then the
            // extension; "hh" is the 12-hour clock.
            var strFileNew = strFile + "-" + DateTime.UtcNow.ToString("yyyyMMddhhmmssfff") + "." + strExt;
            File.Move(strPathFile, strFileNew, true, true);
        }
        private SftpClient NewSftpClient()
        {
            List<AuthenticationMethod> authMethods = new List<AuthenticationMethod>();
            // The two key-based flags differ only in the passphrase test, so at most one of them
            // holds and the list has at most two methods, password first; a blank username
            // disables all of them.
            bool withPasswordAuthentication = !string.IsNullOrWhiteSpace(Username) && !string.IsNullOrWhiteSpace(Password);
            bool withPrivateKeyNoPassPhraseAuthentication = !string.IsNullOrWhiteSpace(Username) && File.Exists(PrivateKeyFilePath) && string.IsNullOrWhiteSpace(PrivateKeyPassPhrase);
            bool withPrivateKeyAndPassPhraseAuthentication = !string.IsNullOrWhiteSpace(Username) && File.Exists(PrivateKeyFilePath) && !string.IsNullOrWhiteSpace(PrivateKeyPassPhrase);            
            if (withPasswordAuthentication)
            {
                authMethods.Add(new PasswordAuthenticationMethod(Username, Password));
            }
            if (withPrivateKeyNoPassPhraseAuthentication)
            {
                // PrivateKeyFile reads and parses the key file here, so a bad key file fails in
                // the constructor rather than at connect time.
                authMethods.Add(new PrivateKeyAuthenticationMethod(Username, new PrivateKeyFile(PrivateKeyFilePath)));
            }
            if (withPrivateKeyAndPassPhraseAuthentication)
            {
                authMethods.Add(new PrivateKeyAuthenticationMethod(Username, new PrivateKeyFile(PrivateKeyFilePath, PrivateKeyPassPhrase)));
            }
            return new SftpClient(new ConnectionInfo(ServerUrl, Port, Username, authMethods.ToArray()));
        }

        public void Dispose()
        {
            client.Dispose();
        }
    }
}
