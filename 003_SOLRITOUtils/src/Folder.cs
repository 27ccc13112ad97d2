using System.Collections.Generic;
using System.IO;

namespace SOLRITO.Utils
{
    public class Folder
    {
        /// <summary>
        /// Checks if a folder exists.
        /// </summary>
        public static bool Exists(string strFolder)
        {
            return Directory.Exists(strFolder);
        }

        /// <summary>
        /// Creates the specified folder.
        /// </summary>
        public static void Create(string strFolder)
        {
            System.IO.Directory.CreateDirectory(strFolder);
        }

        /// <summary>
        /// Deletes the specified folder.
        /// </summary>
        public static void Delete(string strFolder)
        {
            // The recursive flag removes all content. Without it, a folder that is not empty makes
            // the call throw.
            System.IO.Directory.Delete(strFolder, true);
        }

        /// <summary>
        /// Moves a folder (renames the path).
        /// </summary>
        public static void Move(string strSourceFolder, string strDestFodler)
        {
            System.IO.Directory.Move(strSourceFolder, strDestFodler);
        }

        /// <summary>
        /// Checks that a folder holds neither files nor subfolders.
        /// </summary>
        public static bool IsEmpty(string strFolder)
        {
            List<string> lstFiles = null;
            // The empty mask makes FileList take every file. A missing folder throws instead of
            // returning true.
            FileList(strFolder, ref lstFiles, "");

            if (lstFiles.Count != 0) return false;

            lstFiles = null;
            FolderList(strFolder, ref lstFiles);

            if (lstFiles.Count != 0) return false;

            return true;
        }

        /// <summary>
        /// Gets list of files in specified folder.
        /// </summary>
        public static void FileList(string strFolder, ref List<string> pFileList, string strFileMask = "")
        {
            string[] list = null;
            // A null mask throws here, since only the default value is an empty string.
            if(strFileMask.Length > 0)
                list = System.IO.Directory.GetFiles(strFolder, strFileMask);
            else
                list = System.IO.Directory.GetFiles(strFolder);

            pFileList = null;    
            pFileList = new List<string>();

            foreach (string f in list)
                pFileList.Add(f);
        }

        /// <summary>
        /// Gets list of folder names from specified root folder.
        /// </summary>
        public static void FolderList(string strFolder, ref List<string> pFileList)
        {
            string[] list = System.IO.Directory.GetDirectories(strFolder);
            pFileList = null;
            pFileList = new List<string>();

            foreach (string f in list)
                pFileList.Add(f);
        }

        /// <summary>
        /// Copies all folders, subfolders, and files from source folder to destination folder.
        /// Can optionally overwrite files that already exist.
        /// </summary>
        public static void FolderCopy(string strFolderSrc, string strFolderDst, bool blnOverWrite = true)
        {
            // Both paths go through Path.Make, and the code then adds file names straight onto
            // them. This relies on Make ending each path with a separator.
            strFolderSrc = Path.Make(strFolderSrc);
            strFolderDst = Path.Make(strFolderDst);

            if (!Exists(strFolderDst))
                Create(strFolderDst);

            List<string> lstFiles = null;
            FileList(strFolderSrc, ref lstFiles);

            foreach (string f in lstFiles)
            {
                string DstFile = Path.GetFileName(f);
                string Dst = strFolderDst + DstFile;
                // File.Copy ignores errors by default, so a file that fails to copy is skipped
                // without notice.
                File.Copy(f, Dst, blnOverWrite);
            }

            List<string> lstFolders = null;
            FolderList(strFolderSrc, ref lstFolders);

            foreach (string f in lstFolders)
            {
                string sDstFolder = "";
                // Only the last folder name is kept, so each subfolder is rebuilt under the
                // destination with the same name.
                Path.GetLastSubDir(f, ref sDstFolder);

                string sDst = strFolderDst + sDstFolder + System.IO.Path.DirectorySeparatorChar;

                FolderCopy(f, sDst, blnOverWrite);
            }
        }

        public static void XCopy(string strFolderSrc, string strFolderDst, bool blnOverWrite = true)
        {
            FolderCopy(strFolderSrc, strFolderDst, blnOverWrite);
        }

        /// <summary>
        /// Deletes a folder and all its subfolders, with optional Deletion of subfolders themselves.
        /// </summary>
        public static void FolderDelete(string strFolder, bool blnDeleteFolders = true)
        {
            if (!Exists(strFolder)) return;

            // With deletion on, one recursive delete does everything, so the loops below only run
            // for files-only clears.
            if (blnDeleteFolders)
            {
                System.IO.Directory.Delete(strFolder, true);
                return;
            }

            List<string> lstFiles = null;
            FileList(strFolder, ref lstFiles);

            foreach (string f in lstFiles)
                File.Delete(f);

            List<string> lstFolders = null;
            FolderList(strFolder, ref lstFolders);

            foreach (string f in lstFolders)
                FolderDelete(f, blnDeleteFolders);

            // Always false here, because the true case returned earlier.
            if (blnDeleteFolders)
                Delete(strFolder);
        }

        /// <summary>
        /// Deletes a folder and all its subfolders, or if blnDeleteFolders is false, just
        /// files in this and subfolders.
        /// </summary>
        public static void XDelete(string strFolder, bool blnDeleteFolders = true)
        {
            FolderDelete(strFolder, blnDeleteFolders);
        }

        /// <summary>
        /// Creates a folder if does not exist, only for one level deep (parent MUST exist)
        /// </summary>
        public static bool CreateOk(string strFolder)
        {
            try
            {
                strFolder = Conv.FStr(strFolder);
                if (strFolder.Length == 0) return false;

                // The folder is created only when it does not exist yet. Any failure gives false
                // instead of an error.
                if (!Exists(strFolder))
                    Create(strFolder);

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
