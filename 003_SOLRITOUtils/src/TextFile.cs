/*
 * Reads text files into a list, a string or an open reader, and writes lines by appending to a
 * file. Readers either take an encoding, which defaults to UTF-8, or let MLang.Tools.OpenTextFile
 * choose one. Every method except LogLine follows one error rule: a failure raises an exception,
 * and blnIgnoreError turns that into a false or empty return value. The read methods wrap the
 * exception with a message, while WriteFromColl and AppendLine rethrow it unchanged. WriteFromColl
 * builds a file by calling AppendLine once per item, and LogLine adds a timestamp before calling
 * AppendLine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SOLRITO.Utils
{
    public class TextFile
    {
        public static bool Read2ArrayList(string strPathname, ref List<string> pList, bool blnIgnoreError = true, Encoding encoding = null)
        {
            try
            {
                // A null path throws NullReferenceException here, and the catch below handles it
                // the same way as the empty-path exception.
                if (strPathname.Length == 0)
                    throw new Exception("File was not supplied.");
                // The caller's list is replaced before the file is opened, so after a failure it
                // holds an empty or partly filled new list, not its old contents.
                pList = new List<string>();
                if (encoding == null)
                    encoding = Encoding.UTF8; //this doesnt really matter
                // FileShare.ReadWrite lets the file be read while another process still has it
                // open for writing.
                using (FileStream file = new FileStream(strPathname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // A byte order mark in the file overrides the given encoding, because this
                    // StreamReader constructor checks for one.
                    using (StreamReader streamReader = new StreamReader(file, encoding))
                    {
                        while (streamReader.Peek() >= 0)
                        {
                            // ReadLine strips the line terminator, so the list holds bare lines.
                            string strLine = streamReader.ReadLine();
                            pList.Add(strLine);
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                if (!blnIgnoreError)
                    throw new Exception("Error reading Text File to List.", e);
                else
                    return false;
            }
        }
        public static string Read2String(string strPathname, bool blnIgnoreError = true, Encoding encoding = null)
        {
            try
            {
                strPathname = Conv.FStr(strPathname);
                if (strPathname.Length == 0)
                    throw new Exception("File was not supplied.");
                if (encoding == null)
                    encoding = Encoding.UTF8; //this doesnt really matter
                // ReadAllText keeps the file's own line endings, unlike Read2String2 below.
                return System.IO.File.ReadAllText(strPathname, encoding) ?? "";
            }
            catch (Exception e)
            {
                if (!blnIgnoreError)
                    throw new Exception("Error reading Text File to String.", e);
                else
                    return "";
            }
        }
        public static string Read2String2(string strPathname, bool blnIgnoreError = true, Encoding encoding = null)
        {
            string strTmp = "";
            try
            {
                strPathname = Conv.FStr(strPathname);
                if (strPathname.Length == 0)
                    throw new Exception("File was not supplied.");
                if (encoding == null)
                    encoding = Encoding.UTF8; //this doesnt really matter
                var content = new StringBuilder();
                using (StreamReader streamReader = new StreamReader(strPathname, encoding))
                {
                    string line;
                    // Each line is re-terminated with Environment.NewLine, so endings are
                    // normalized and a final newline is always added. On Windows, for example, a
                    // file holding "a\nb" gives "a\r\nb\r\n".
                    while ((line = streamReader.ReadLine()) != null)
                    {
                        content.AppendLine(line);
                    }
                }
                strTmp = content.ToString();
                content.Clear(); content = null;
                return strTmp;
            }
            catch (Exception e)
            {
                if (!blnIgnoreError)
                    throw new Exception("Error reading Text File to String: [" + strPathname + "]", e);
                else
                    return "";
            }
        }

        public static bool Read2ArrayList_GuessEncoding(string strPathname, ref ArrayList list, bool blnIgnoreError = true)
        {
            try
            {
                strPathname = Conv.FStr(strPathname);
                if (strPathname.Length == 0)
                    throw new Exception("File was not supplied.");
                list = new ArrayList();
                // The reader comes from MLang.Tools.OpenTextFile, which picks the encoding. Lines
                // are read until EndOfStream.
                StreamReader streamReader = MLang.Tools.OpenTextFile(strPathname);
                while (!streamReader.EndOfStream)
                {
                    string strLine = streamReader.ReadLine();
                    list.Add(strLine);
                }
                streamReader.Close();

                return true;
            }
            catch (Exception e)
            {
                if (!blnIgnoreError)
                    throw new Exception("Error reading Text File to ArrayList.", e);
                else
                    return false;
            }
        }
        public static string Read2String_GuessEncoding(string strPathname, bool blnIgnoreError = true)
        {
            string strResult = "";
            try
            {
                strPathname = Conv.FStr(strPathname);
                if (strPathname.Length == 0)
                    throw new Exception("File was not supplied.");
                StreamReader streamReader = MLang.Tools.OpenTextFile(strPathname);
                strResult = streamReader.ReadToEnd();
                streamReader.Close();
                return strResult ?? "";
            }
            catch (Exception e)
            {
                if (!blnIgnoreError)
                    throw new Exception("Error reading Text File to String.", e);
                else
                    return "";
            }
        }
        public static bool Read2StreamReader_GuessEncoding(string strPathname, ref StreamReader File, bool blnIgnoreError = true)
        {
            try
            {
                strPathname = Conv.FStr(strPathname);
                if (strPathname.Length == 0)
                    throw new Exception("File was not supplied.");
                // On success the caller owns the open reader and must close it.
                File = MLang.Tools.OpenTextFile(strPathname);
                return true;
            }
            catch (Exception e)
            {
                if (!blnIgnoreError)
                    throw new Exception("Error reading Text File to StreamReader.", e);
                else
                    return false;
            }
        }

        public static bool WriteFromColl(string strPathFile, IEnumerable coll, bool blnIncludeCrLf = true, bool blnIgnoreError = true, bool blnOverwrite = false, Encoding encoding = null)
        {
            try
            {
                if (strPathFile.Length == 0)
                    throw new Exception("File was not supplied.");
                // If the target already exists, blnOverwrite decides between deleting it first and
                // failing with a message that names the path.
                if (File.Exists(strPathFile))
                {
                    if (blnOverwrite)
                        File.Delete(strPathFile, true);
                    else
                        throw new Exception(String.Format("File already exists: [{0}]", strPathFile));
                }


                // Each line reopens the file through AppendLine. A failure partway through leaves
                // a partial file, and with blnIgnoreError the method stops and returns false.
                foreach (var line in coll)
                {
                    // A null item throws NullReferenceException on ToString, which the catch turns
                    // into false or rethrows.
                    string strLine = line.ToString();
                    // blnIgnoreError is passed through, so with it set AppendLine returns false
                    // instead of throwing and the loop stops at that line.
                    if (!TextFile.AppendLine(strPathFile, strLine, blnIncludeCrLf, blnIgnoreError, encoding))
                        return false;
                }
                return true;
            }
            catch (System.Exception e)
            {
                if (!blnIgnoreError)
                    throw;
                else
                    return false;
            }
        }


        /// <summary>
        /// AppendAllText creates the file if it is missing. The default encoding writes no byte
        /// order mark, so every chunk is plain UTF-8. blnIncludeCrLf defaults to false here, but
        /// WriteFromColl passes true.
        /// </summary>
        public static bool AppendLine(string strPathname, string strLine, bool blnIncludeCrLf = false, bool blnIgnoreError = true, Encoding encoding = null)
        {
            try
            {
                if (strPathname.Length == 0)
                    throw new Exception("File was not supplied.");
                if (blnIncludeCrLf)
                    strLine += Environment.NewLine;
                if (encoding == null)
                    encoding = new UTF8Encoding(false);

                System.IO.File.AppendAllText(strPathname, strLine, encoding);
                return true;
            }
            catch (System.Exception e)
            {
                if (!blnIgnoreError)
                    throw;
                else
                    return false;
            }
        }


        /// <summary>
        /// Log a line into Log File
        /// </summary>
        /// <param name="PathFileLog"></param>
        /// <param name="TextLog"></param>
        /// <param name="AppendDateTime"></param>
        public static void LogLine(string PathFileLog, string TextLog, bool AppendDateTime = true)
        {
            // An empty or null log path makes the call do nothing.
            PathFileLog = Conv.FStr(PathFileLog);
            if (PathFileLog.Length == 0)
                return;
            TextLog = Conv.FStr(TextLog);
            if (AppendDateTime)
                TextLog = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ": " + TextLog;
            // AppendLine runs with its defaults: no newline is added after TextLog, and write
            // errors are returned as false, which this method ignores.
            TextFile.AppendLine(PathFileLog, TextLog);
        }



    }
}
