/*
 * Splits file paths held as strings into folder, name and extension, and builds them back up.
 * Split does the parsing, and most of the other methods call it and either return one of its parts
 * or recombine them with new values. Folders that come from Split have no trailing separator,
 * while Make and GetParentDir return folders that end in exactly one. The remaining helpers find a
 * path root or the last subfolder, match a name against a wildcard mask, and remove characters the
 * platform forbids.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using SOLRITO.Utils;

namespace SOLRITO.Utils
{
    public class Path
    {
        #region Public Methods

        /// <summary>
        /// All three outputs are reset first, so the early return on empty input leaves them empty.
        /// The folder part leaves out the last separator, and the extension leaves out its dot.
        /// Only the last dot counts, so "C:\dir\a.tar.gz" gives "C:\dir", "a.tar" and "gz".
        /// </summary>
        public static void Split(string strFullPath, ref string strPath, ref string strFile, ref string strExt)
        {
            try
            {
                strPath = "";
                strFile = "";
                strExt = "";
                strFullPath = Conv.FStr(strFullPath);
                if (strFullPath.Length == 0) return;
                string strFilePart;
                // The platform separator takes precedence (a backslash on Windows), and the other
                // slash is used only when it is not present at all.
                char chSep = System.IO.Path.DirectorySeparatorChar;
                int index = strFullPath.LastIndexOf(chSep);
                if (index < 0) index = strFullPath.LastIndexOf(chSep == '\\' ? '/' : '\\');
                // With no separator of either kind, the whole input is the file part and the
                // folder stays empty.
                if (index >= 0)
                {
                    strFilePart = strFullPath.Substring(index + 1);
                    strPath = strFullPath.Substring(0, index);
                }
                else
                {
                    strFilePart = strFullPath;
                    strPath = "";
                }
                if (strFilePart.LastIndexOf(".") >= 0)
                {
                    // index + 1 is where the file part starts in strFullPath, and the dot's
                    // position inside the file part is the name's length. "C:\dir\a.txt" gives
                    // index 6 and the dot at 1, so the name is Substring(7, 1) = "a". A leading
                    // dot, as in ".cfg", gives an empty name and the extension "cfg".
                    strFile = strFullPath.Substring(index + 1, strFilePart.LastIndexOf("."));
                    strExt = strFilePart.Substring(strFilePart.LastIndexOf(".") + 1);
                }
                else
                {
                    // When there is no dot, the whole file part is the name.
                    strFile = strFullPath.Substring(index + 1, strFilePart.Length);
                    strExt = "";
                }
            }
            catch { throw; }
        }

        public static string GetFileNameWithoutExtension(string str)
        {
            string strPath = "";
            string strFileNameOnly = "";
            string strExt = "";
            SOLRITO.Utils.Path.Split(str, ref strPath, ref strFileNameOnly, ref strExt);
            return strFileNameOnly;
        }

        public static string GetRootPart(string strFolder)
        {
            // Input that comes back empty from Conv.FStr returns "" without calling GetPathRoot.
            strFolder = Conv.FStr(strFolder);
            if (strFolder.Length == 0) return "";
            var str = System.IO.Path.GetPathRoot(strFolder); 
            return str;
        }

        public static string GetFileName(string str)
        {
            string strPath = "";
            string strFileNameOnly = "";
            string strExt = "";
            SOLRITO.Utils.Path.Split(str, ref strPath, ref strFileNameOnly, ref strExt);
            // The dot is put back only when the extension is non-empty, so "a." comes back as "a".
            return strExt.Length > 0 ? string.Format("{0}.{1}", strFileNameOnly, strExt) : strFileNameOnly;
        }

        public static string GetDir(string str)
        {
            string strPath = "";
            string strFile = "";
            string strExt = "";
            SOLRITO.Utils.Path.Split(str, ref strPath, ref strFile, ref strExt);
            return strPath;
        }

        public static string GetExt(string str)
        {
            string strPath = "";
            string strFile = "";
            string strExt = "";
            SOLRITO.Utils.Path.Split(str, ref strPath, ref strFile, ref strExt);
            return strExt;
        }

        /// <summary>
        /// Returns the folder ending in exactly one platform separator. On Windows, whose file
        /// system ignores case, it is also upper-cased, so "c:\tmp" becomes "C:\TMP\"; elsewhere the
        /// case is kept, so "/tmp/a" becomes "/tmp/a/".
        /// </summary>
        public static string Make(string strPath)
        {
            strPath = Conv.FStr(strPath);
            if (strPath.Length == 0) return "";

            string strSep = System.IO.Path.DirectorySeparatorChar.ToString();
            // Only one separator is checked, so an input that already ends in one gets nothing
            // added.
            if (strPath.Substring(strPath.Length - 1, 1) != strSep)
                strPath = strPath + strSep;

            return strSep == @"\" ? strPath.ToUpper() : strPath;
        }

        /// <summary>
        /// Builds an output name from the input file. Any option left empty keeps the part taken
        /// from the input. The platform separator is added only when the folder is non-empty and
        /// lacks it, so an empty folder gives just "name.ext".
        /// </summary>
        public static void ComputePathFileResult(string strFileIn, ref string strFileOut, string strNewFilePrefix = "", string strNewFileSufix = "", string strNewFolder = "", string strNewExtension = "")
        {
            string strPath = "";
            string strFileNameOnly = "";
            string strExt = "";

            // Prefix, suffix, folder and extension are applied to separate parts, so the order of
            // the steps below does not change the result.
            Split(strFileIn, ref strPath, ref strFileNameOnly, ref strExt);

            if (strNewFilePrefix.Length > 0)
                strFileNameOnly = strNewFilePrefix + strFileNameOnly;

            if (strNewFolder.Length > 0)
                strPath = strNewFolder;

            if (strNewFileSufix.Length > 0)
                strFileNameOnly = strFileNameOnly + strNewFileSufix;

            if (strNewExtension.Length > 0)
                strExt = strNewExtension;

            // A folder from Split never ends in a separator, so one is inserted. A replacement
            // folder that already ends in one is used as given. For example, "C:\in\data.csv" with
            // prefix "x_", suffix "_v2" and extension "txt" gives "C:\in\x_data_v2.txt".
            if (strPath.Length > 0 && strPath.Substring(strPath.Length - 1, 1) != System.IO.Path.DirectorySeparatorChar.ToString())
                strFileOut = string.Format(@"{0}{3}{1}.{2}", strPath, strFileNameOnly, strExt, System.IO.Path.DirectorySeparatorChar);
            else
                strFileOut = string.Format(@"{0}{1}.{2}", strPath, strFileNameOnly, strExt);

        }

        public static void GetLastSubDir(string strFullPath, ref string strSubDir)
        {
            try
            {
                if (strFullPath.Length == 0) throw new ArgumentException("Path\\File was not supplied.");
                int index;

                // One trailing slash or backslash is dropped first, so "C:\a\b\" gives "b" rather
                // than an empty name.
                String strPathEndingCharacter = strFullPath.Substring(strFullPath.Length - 1, 1);
                if (strPathEndingCharacter == "\\" || strPathEndingCharacter == "/")
                    strFullPath = strFullPath.Substring(0, strFullPath.Length - 1);

                // The backslash is searched first on every platform, and the slash only when there
                // is no backslash. A path with neither gives "".
                index = strFullPath.LastIndexOf(@"\");
                if (index < 0) index = strFullPath.LastIndexOf("/");

                if (index >= 0)
                {
                    strSubDir = strFullPath.Substring(index + 1);
                }
                else
                {
                    strSubDir = "";
                }
            }
            catch { throw; }
        }

        public static string GetParentDir(string strDir)
        {
            try
            {
                if (strDir.Length == 0) throw new ArgumentException("Path was not supplied.");
                // The parent is normalised through Make, so it comes back with a trailing
                // separator (and upper-cased on Windows).
                return SOLRITO.Utils.Path.Make(Directory.GetParent(strDir).FullName);
            }
            catch { throw; }
        }
        public static bool FileIncludedInMask(String strFileName, String strFileMask)
        {
            // Both name and mask are upper-cased, so the match ignores case. An empty name or mask
            // never matches.
            strFileName = Conv.FStr(strFileName).ToUpper();
            strFileMask = Conv.FStr(strFileMask).ToUpper();

            if (strFileName.Length == 0 || strFileMask.Length == 0)
                return false;

            if (strFileMask == "*" || strFileMask == "*.*") return true;
            // Dots must be bracketed before the wildcards are expanded. Otherwise the dots that
            // "*" and "?" introduce would become literal dots too. "*.TXT" becomes "^.*[.]TXT$".
            strFileMask = "^" + strFileMask.Replace(".", "[.]").Replace("*", ".*").Replace("?", ".") + "$";
            // The "^" and "$" anchors make the mask match the whole name, so "*.TXT" does not
            // match "A.TXT.BAK".
            Regex re = new Regex(strFileMask);
            return (re.IsMatch(strFileName));
        }

        public static string RemoveIllegalFileNameChars(string strFilename, string pReplacementText = "")
        {
            // The invalid file-name characters and the invalid path characters are joined into one
            // set.
            string invalidChars = new string(System.IO.Path.GetInvalidFileNameChars()) + new string(System.IO.Path.GetInvalidPathChars());
            // The set is escaped and placed in a single character class, so each forbidden
            // character is replaced on its own. With the default empty replacement text, forbidden
            // characters are simply removed.
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(string.Format("[{0}]", System.Text.RegularExpressions.Regex.Escape(invalidChars)));
            return r.Replace(strFilename, pReplacementText);
        }
        #endregion

    }
}
