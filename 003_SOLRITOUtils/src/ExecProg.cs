using System;
using System.Diagnostics;

namespace SOLRITO.Utils
{
    public class ExecProg
    {
        /// <summary>
        /// Just what it says, opens another program with specified WindowStyle.
        /// If Interactive is false, errors are not thrown and null is returned instead.
        /// If blnWaitCompletion is true, this will wait until the program closes.
        /// If intTimeout is not 0, stop waiting after intTimeout milliseconds.
        /// </summary>
        public static Process OpenProgram(string strAppName, string strAppCmdArgs = "", ProcessWindowStyle WindowStyle = ProcessWindowStyle.Normal,
            bool blnInteractive = true, bool blnWaitCompletion = false, int intTimeout = 0)
        {
            try
            {
                strAppName   = Conv.FStr(strAppName);
                strAppCmdArgs = Conv.FStr(strAppCmdArgs);

                // Either part alone is enough to try starting; only when both are empty does it
                // return null without an error.
                if (strAppName.Length == 0 && strAppCmdArgs.Length == 0)
                    return null;

                // UseShellExecute is true, so the file name may also be a document or link opened
                // by its associated program, and Process.Start can return null when no new process
                // is started.
                Process proc = Process.Start(new ProcessStartInfo()
                                                {
                                                    FileName = strAppName,
                                                    Arguments = strAppCmdArgs,
                                                    WindowStyle = WindowStyle,
                                                    UseShellExecute = true,
                                                    CreateNoWindow = blnInteractive
                                                });

                if (proc == null)
                    return null;

                // WaitForInputIdle throws when the started program has no message loop; the
                // program was still started, so that case is not treated as an error.
                try
                {
                    proc.WaitForInputIdle();
                }
                catch (InvalidOperationException)
                {
                }

                if (blnWaitCompletion)
                {
                    // A zero timeout means wait forever. If a timeout runs out, the process is
                    // still returned while it keeps running.
                    if (intTimeout != 0)
                        proc.WaitForExit(intTimeout);
                    else
                        proc.WaitForExit();
                }
                return proc;
            }
            catch (Exception ex)
            {
                // When not interactive, every failure gives null, so a caller cannot tell an empty
                // request from a failed start.
                if (blnInteractive)
                    throw new Exception(string.Format("Error Opening Application: [{0}], with args: [{1}].", strAppName, strAppCmdArgs), ex);
                else
                    return null;
            }
        }

        /// <summary>
        /// Forcibly terminates process, returns true if successful or not interactive.
        /// </summary>
        public static bool KillProgram(Process proc, bool blnInteractive = true)
        {
            try
            {
                if(proc == null) return true;
                proc.Kill();
                return true;
            }
            catch (Exception ex)
            {
                if (blnInteractive)
                    throw new Exception(string.Format("Error Killing Application: [{0}].", proc.ProcessName), ex);
                else
                    return false;
            }
        }
        /// <summary>
        /// Forcibly terminates process by name, returns true if successful or not interactive.
        /// </summary>
        public static bool KillProgram(string strProgName, bool blnInteractive = true)
        {
            try
            {
                Process[] pa = Process.GetProcessesByName(strProgName);
                foreach(Process p in pa)
                    if(p != null)
                        KillProgram(p, true);
                return true;
            }
            catch (Exception ex)
            {
                if (blnInteractive)
                    throw new Exception(string.Format("Error Killing Application: [{0}].", strProgName), ex);
                else
                    return false;
            }
        }

        public static Process[] GetProcessesByName(string ProcName)
        {
            // An empty name gives null rather than an empty array, so callers must check for both.
            if (ProcName.Length == 0) return null;

            return Process.GetProcessesByName(ProcName);
        }
    }
}
