using System;
using System.Collections.Generic;
using System.IO;

namespace SOLRITO.Utils
{
    /// <summary>
    /// High level class to provide convenient static methods to perform most common file operations
    /// without neeing to import System.IO library.
    /// </summary>
    public class File
    {
        /// <summary>
        /// Checks if the specified file exists.
        /// </summary>
        public static bool Exists(string PathFile)
        {
            PathFile = Conv.FStr(PathFile);
            if (PathFile.Length == 0) return false;
            return System.IO.File.Exists(PathFile);
        }
        /// <summary>
        /// Checks to see if any files in the specified Path match the FileMask and Exist.
        /// </summary>
        public static bool Exists(string Path, string FileMask)
        {
            // Unlike the single-path overload, a null argument here throws instead of returning
            // false.
            if (Path.Length == 0) return false;
            if (FileMask.Length == 0) return false;
            return Directory.GetFiles(Path, FileMask).Length != 0;
        }

        /// <summary>
        /// Deletes the specified file if it exists, and if not, optionally ignores the error.
        /// </summary>
        public static void Delete(string strPathFile, bool blnIgnoreError = true)
        {
            try
            {
                strPathFile = Conv.FStr(strPathFile);
                if (strPathFile.Length == 0) return;

                // Variables are expanded only after the empty check, so a path made only of a
                // variable that expands to nothing still reaches Exists, which returns false.
                strPathFile = Env.ExpandEnvironmentVars(strPathFile);

                if (Exists(strPathFile))
                    System.IO.File.Delete(strPathFile);
            }
            catch (Exception ex)
            {
                // throw ex resets the stack trace to this line.
                if (!blnIgnoreError) throw ex;
            }
        }

        /// <summary>
        /// Deletes files in specified path matching file mask, without subfolders.
        /// Can optionally ignore errors, for instance if already deleted.
        /// </summary>
        public static void Delete(string strPath, string strFileMask, bool blnIgnoreError = true)
        {
            strPath = Conv.FStr(strPath);
            strFileMask = Conv.FStr(strFileMask);
            if (strPath.Length == 0) return;
            if (strFileMask.Length == 0) return;

            // A missing folder throws here, whatever blnIgnoreError says, because this lookup is
            // outside any try block.
            string[] list = System.IO.Directory.GetFiles(strPath, strFileMask);
            foreach (string f in list)
                Delete(f, blnIgnoreError);
        }

        /// <summary>
        /// Delete all files in a path list, optionally ignoring single errors (for instance if a file does not exist).
        /// if no list is passed (invalid or empty) does nothing.
        /// </summary>
        public static void Delete(List<string> pFiles, bool blnIgnoreError = true)
        {
            if (pFiles == null)
                return;

            foreach (string f in pFiles)
                Delete(f, blnIgnoreError);

        }

        /// <summary>
        /// Retrieves detailed timing information about the file.
        /// </summary>
        public static void GetFileTimes(string PathFile, ref DateTime datCreationTime, ref DateTime datLastAccessTime, ref DateTime datLastWriteTime)
        {
            if (!Exists(PathFile))
                throw new Exception(string.Format("File does not exist: [{0}]", PathFile));

            datCreationTime = System.IO.File.GetCreationTime(PathFile);
            datLastAccessTime = System.IO.File.GetLastAccessTime(PathFile);
            datLastWriteTime = System.IO.File.GetLastWriteTime(PathFile);
        }

        /// <summary>
        /// Returns the size in bytes of the given file.
        /// </summary>
        public static long Size(string PathFile)
        {
            // No existence check: a missing file makes FileInfo.Length throw.
            FileInfo fileInfo = new FileInfo(PathFile);
            return fileInfo.Length;
        }

        /// <summary>
        /// Copies the source file to the destination file. Throws an exception if an error occurs, unless
        /// blnIgnoreError is set.
        /// </summary>
        public static void Copy(string strSourceFile, string strDestFile, bool blnOverwrite = true, bool blnIgnoreError = true)
        {
            try
            {
                if (!Exists(strSourceFile))
                    throw new Exception(string.Format("Source File does not exist: [{0}]", strSourceFile));

                // A null destination throws here too and, like every other error, is swallowed
                // unless blnIgnoreError is false.
                if (strDestFile.Length == 0) throw new Exception("Destination File does was not supplied.");

                System.IO.File.Copy(strSourceFile, strDestFile, blnOverwrite);
            }
            catch (Exception ex)
            {
                if (!blnIgnoreError) throw;
            }
        }

        /// <summary>
        /// Renames (Moves) a file, optionally overwriting the destination file and ignoring system errors.
        /// </summary>
        public static void Move(string strSourceFile, string strDestFile, bool blnOverwrite = true, bool blnIgnoreError = true)
        {
            try
            {
                // The destination is deleted only when the source exists and its path differs from
                // the source, so moving a file onto itself is not a delete. The comparison uses full
                // paths and, on Windows, ignores case, so two spellings of one path count as the same.
                if (Exists(strDestFile) && Exists(strSourceFile) && !SamePath(strSourceFile, strDestFile))
                {
                    if (blnOverwrite)
                        Delete(strDestFile);
                    else
                        throw new Exception(string.Format("Destination File already exists: [{0}]", strDestFile));
                }

                System.IO.File.Move(strSourceFile, strDestFile);
            }
            catch (Exception ex)
            {
                if (!blnIgnoreError) throw;
            }
        }

        /// <summary>
        /// Renames (Moves if different) a file, optionally overwriting the destination file and ignoring system errors.
        /// </summary>
        public static void Rename(string strSourceFile, string strDestFile, bool blnOverwrite = true, bool blnIgnoreError = true)
        {
            try
            {
                // An identical path returns at once.
                if (strSourceFile == strDestFile) return;

                if (Exists(strDestFile) && Exists(strSourceFile) && !SamePath(strSourceFile, strDestFile))
                {
                    if (blnOverwrite)
                        Delete(strDestFile);
                    else
                        throw new Exception(string.Format("Destination File already exists: [{0}]", strDestFile));
                }

                System.IO.File.Move(strSourceFile, strDestFile);
            }
            catch (Exception ex)
            {
                if (!blnIgnoreError) throw;
            }
        }

        private static bool SamePath(string a, string b)
        {
            // Only Windows file systems ignore case, as in Path.Make.
            return string.Equals(System.IO.Path.GetFullPath(a), System.IO.Path.GetFullPath(b),
                System.IO.Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
        }

    };
}
