/*
 * Routes log messages to named listeners, each with its own medium, severity and content filters,
 * and message template. AddListenerFile and AddListenerEvtLog both call AddListenerCommon, then
 * store medium-specific settings in the listener's SpecParams table. Context properties fill
 * #Name# tokens in templates. LogEntry visits each listener whose medium bit is in the requested
 * mask, checks EvaluateLogFilter, formats with EvaluateLogMsgFormat, and passes the text to
 * LogSpecific, which appends to a file or writes an event log entry. LogEntry swallows every
 * failure, so it never throws to its caller.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;

namespace SOLRITO.Utils
{
    /// <summary>
    /// Templates to write log in different media.
    /// </summary>
    public class Log : IDisposable
    {
        /// <summary>
        /// Listeners keyed by the name given when they were added. AddListenerCommon creates the
        /// table, so it stays null until the first listener is registered.
        /// </summary>
        private Hashtable mcolListeners;
        /// <summary>
        /// Name/value pairs that replace #Name# tokens in message formats; created by the first
        /// AddContextProperty.
        /// </summary>
        private BaseFields mcolContext;

        #region IDisposable Support

        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// Only drops the references to the listener and context tables. disposedValue is set on
        /// every call, so later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (mcolListeners != null)
                        mcolListeners = null;

                    if (mcolContext != null)
                        mcolContext = null;
                }
            }
            this.disposedValue = true;
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code.  Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        // -------- Methods ---------------------------------------------
        public void AddContextProperty(string strProperty, string strValue)
        {
            if (mcolContext == null) mcolContext = new BaseFields();
            mcolContext.Add(strProperty, strValue);
        }

        /// <summary>
        /// Compares names case-insensitively but removes by the stored name, and returns straight
        /// after removing so enumeration does not continue over the changed collection. An unknown
        /// name does nothing.
        /// </summary>
        public void RemoveContextProperty(string strProperty)
        {
            if (mcolContext == null) return ;
            foreach (BaseField objField in mcolContext)
            {
                if (objField.Name.ToUpper() == strProperty.ToUpper())
                {
                    mcolContext.Remove(objField.Name);
                    return ;
                }
            }
        }

        /// <summary>
        /// Any failure in the lookup, such as a name that is not present, yields an empty string;
        /// EvaluateLogMsgFormat puts that in place of the token.
        /// </summary>
        public String GetContextProperty(string strProperty)
        {
            if (mcolContext == null) return "";
            try
            {
                return System.Convert.ToString(mcolContext[strProperty].Value);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// The order matters: AddListenerCommon creates the listener table that the Add below uses.
        /// Hashtable.Add throws ArgumentException for a key already in use, so each key must be new
        /// until RemoveListener frees it.
        /// </summary>
        public void AddListenerFile(string KeyName
                              , string FilterSeverity
                              , string FilterContent
                              , string MsgFormat
                              , string FilenameFormat
                              , string Folder)
        {
            LogListener clsLogListener = AddListenerCommon(KeyName, enuLog_ListType.LOG_ListType_FILE, FilterSeverity, FilterContent, MsgFormat);
            ConfigListenerFile(ref clsLogListener, FilenameFormat, Folder);
            mcolListeners.Add(KeyName, clsLogListener);            
        }

        /// <summary>
        /// Same flow as AddListenerFile, except the settings step opens the event log once here and
        /// keeps the EventLog object for every later write.
        /// </summary>
        public void AddListenerEvtLog(string KeyName
                              , string FilterSeverity
                              , string FilterContent
                              , string MsgFormat
                              , string EvtLogSource
                              , string EvtLogName
                              , System.Diagnostics.OverflowAction OverflowPolicy = System.Diagnostics.OverflowAction.OverwriteAsNeeded
                              , long MaxSize = 26144L)
        {
            LogListener clsLogListener = AddListenerCommon(KeyName, enuLog_ListType.LOG_ListType_EVLOG, FilterSeverity, FilterContent, MsgFormat);
            ConfigListenerEvtLog(ref clsLogListener, EvtLogSource, EvtLogName, OverflowPolicy, MaxSize);
            mcolListeners.Add(KeyName, clsLogListener);
        }

        /// <summary>
        /// Fills the settings every medium shares and makes sure the listener table exists. The
        /// caller adds the listener only after medium setup, so a failing setup leaves nothing
        /// registered.
        /// </summary>
        private LogListener AddListenerCommon(string strKey
                                   , enuLog_ListType eListType
                                   , string FilterSeverity
                                   , string FilterContent
                                   , string MsgFormat)

        {
            LogListener clsLogListener = new LogListener();

            if (mcolListeners == null) mcolListeners = new Hashtable();

            clsLogListener.ListType          = eListType;
            clsLogListener.key               = strKey;
            clsLogListener.FilterBySeverity  = FilterSeverity;
            clsLogListener.FilterByContent   = FilterContent;
            clsLogListener.MsgFormat         = MsgFormat;

            return clsLogListener;
        }

        /// <summary>
        /// An unknown key, or a table that was never created, is ignored.
        /// </summary>
        public void RemoveListener(string strKey)
        {
            if (mcolListeners == null) return ;
            if (!mcolListeners.Contains(strKey)) return ;
            mcolListeners.Remove(strKey);
        }

        /// <summary>
        /// Swaps in an empty table, so LogEntry then finds no listeners while new ones can still be
        /// added.
        /// </summary>
        public void RemoveAllListeners()
        {
            if (mcolListeners != null) mcolListeners = null;
            mcolListeners = new Hashtable();            
        }

        /// <summary>
        /// Enum: Log_Type
        /// </summary>
        public enum enuLog_ListType
        {
            /// <summary>
            /// Each value is one bit, so a mask can name several media. LOG_ListType_ALL is 63, the
            /// sum of all six bits, and LogEntry tests each listener with a bitwise AND.
            /// </summary>
            LOG_ListType_FILE   = 1
          , LOG_ListType_SCREEN = 2
          , LOG_ListType_EVLOG  = 4
          , LOG_ListType_DB     = 8
          , LOG_ListType_Mail   = 16
          , LOG_ListType_SMS    = 32
          , LOG_ListType_ALL    = 63
        }


        /// <summary>
        /// Numbered 1 (TRACE) to 5 (FATAL) in rising order; EvaluateLogFilter compares these
        /// numbers directly.
        /// </summary>
        public enum enuLog_MsgSeverity
        {
            LOG_SEV_TRACE   = 1
          , LOG_SEV_INFO    = 2
          , LOG_SEV_WARNING = 3
          , LOG_SEV_ERROR   = 4
          , LOG_SEV_FATAL   = 5
        }

        /// <summary>
        /// intListType is a mask of enuLog_ListType bits; for example, passing 5 (FILE | EVLOG)
        /// reaches file and event log listeners only. With no listener registered the table is
        /// null, and the exception that follows is swallowed, so nothing is logged.
        /// </summary>
        public void LogEntry(enuLog_MsgSeverity eLogMsgSeverity
                           , int intListType
                           , string strMsg)
        {
            try
            {
                string FormattedMsg;

                foreach (LogListener clsLogListener in mcolListeners.Values)
                {
                    if ((System.Convert.ToInt32(clsLogListener.ListType) & intListType) != 0)
                    {
                        if (EvaluateLogFilter(eLogMsgSeverity
                                        , strMsg
                                        , clsLogListener.FilterBySeverity
                                        , clsLogListener.FilterByContent))
                        {
                            FormattedMsg = EvaluateLogMsgFormat(eLogMsgSeverity, strMsg, clsLogListener.MsgFormat);
                            LogSpecific(eLogMsgSeverity, clsLogListener.ListType, FormattedMsg, clsLogListener.SpecParams);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each label is five characters, with INFO and WARN padded by a space, so they line up in
        /// output. These labels differ from the names EvaluateLogFilter accepts, which spell
        /// WARNING in full.
        /// </summary>
        public static string MsgSeverityDesc(enuLog_MsgSeverity eLogMsgSeverity)
        {
            try
            {

                switch (eLogMsgSeverity)
                {
                    case enuLog_MsgSeverity.LOG_SEV_TRACE:
                        return "TRACE";

                    case enuLog_MsgSeverity.LOG_SEV_INFO:
                        return "INFO ";

                    case enuLog_MsgSeverity.LOG_SEV_WARNING:
                        return "WARN ";

                    case enuLog_MsgSeverity.LOG_SEV_ERROR:
                        return "ERROR";

                    case enuLog_MsgSeverity.LOG_SEV_FATAL:
                        return "FATAL";

                    default:
                        return "";
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Stores the file name template and the folder under the keys FilenameFormat and Folder,
        /// which LogSpecific reads back by those exact names. The type check rejects a listener of
        /// any other medium.
        /// </summary>
        private static void ConfigListenerFile( ref LogListener clsLogListener
                                         ,      string          strFileName
                                         ,      string          Folder)
        {
            try
            { 

                Hashtable colTemp = new Hashtable();

                if (clsLogListener.ListType != enuLog_ListType.LOG_ListType_FILE)
                {
                    throw new Exception(
                        string.Format("Listener must me [File] type, but is [{0}].", clsLogListener.ListType));
                }

                colTemp.Add("FilenameFormat", strFileName);
                colTemp.Add("Folder", Folder);
                clsLogListener.SpecParams = colTemp;
                colTemp = null;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <param name="OverflowPolicy">
        ///               OverflowPolicy value       Description
        ///               OverwriteAsNeeded          Specifies that new entries overwrite old entries when the log is full.
        ///               OverwriteOlder             Specifies that new entries overwrite the log entries older then 7 days old.
        ///               DoNotOverwrite             Specifies that new entries are discarded and old entries are retained (if the log is full).
        ///               
        ///               Default = OverflowAction.OverwriteAsNeeded
        /// </param>
        private static void ConfigListenerEvtLog(ref LogListener clsLogListener
                                          , string EvtLogSource
                                          , string EvtLogName
                                          , OverflowAction OverflowPolicy = OverflowAction.OverwriteAsNeeded
                                          , long MaxSize = 26144L)
        {

            try
            { 
                Hashtable colTemp = new Hashtable();
                EventLog  EvtLog;

                if (clsLogListener.ListType != enuLog_ListType.LOG_ListType_EVLOG)
                {
                    throw new Exception(
                        string.Format("Listener must me [EventLog] type, but is [{0}].", clsLogListener.ListType));
                }

                // The EventLog opened here is stored under the key EvtLog for LogSpecific, so the
                // log and source are set up once at registration, not per message.
                EvtLog = EvLog.InitializeEventLog(EvtLogName, EvtLogSource, null, OverflowPolicy, MaxSize);

                colTemp.Add("EvtLog", EvtLog);
                clsLogListener.SpecParams = colTemp;
                colTemp = null;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// TRACE and INFO both map to Information, and ERROR and FATAL both map to Error. An
        /// unknown value throws, and LogSpecific's catch then drops the message.
        /// </summary>
        private static EventLogEntryType CastLogMsgSeverityToEventLogEntryType(enuLog_MsgSeverity eLogMsgSeverity)
        {
            switch (eLogMsgSeverity)
            {
                case enuLog_MsgSeverity.LOG_SEV_TRACE:
                    return EventLogEntryType.Information;

                case enuLog_MsgSeverity.LOG_SEV_INFO:
                    return EventLogEntryType.Information;

                case enuLog_MsgSeverity.LOG_SEV_WARNING:
                    return EventLogEntryType.Warning;

                case enuLog_MsgSeverity.LOG_SEV_ERROR:
                    return EventLogEntryType.Error;

                case enuLog_MsgSeverity.LOG_SEV_FATAL:
                    return EventLogEntryType.Error;

                default:
                    throw new ExpectedException(string.Format("Unknown Log Msg Severity value: [{0}]", eLogMsgSeverity));
            }
        }

        /// <summary>
        /// A severity filter is an operator followed by a severity name. The two-character
        /// operators &lt;&gt;, &gt;= and &lt;= are tried first; otherwise one character is taken.
        /// For '&lt;=WARNING' iSev is 3, so an ERROR message (4) fails 4 &lt;= 3 and is dropped,
        /// while INFO (2) passes. Blank filters accept everything; a null filter string makes Trim
        /// throw, and the catch rejects the message.
        /// </summary>
        private static bool EvaluateLogFilter(enuLog_MsgSeverity eLogMsgSeverity
                                      , string strMsg
                                      , string strFilterBySeverity
                                      , string strFilterByContent)
        {
            try
            {
                string sOperSev;
                string Sev;
                int iSev = 0;
                int iMessageSev;
                bool bRetFilter = true;

                strFilterBySeverity = strFilterBySeverity.Trim().ToUpper();
                strFilterByContent  = strFilterByContent.Trim().ToUpper();

                if (strFilterBySeverity.Length > 0)
                {
                    string sFilterOper = Strs.SubString(strFilterBySeverity, 0, 2);
                    if (sFilterOper == "<>" || sFilterOper == ">=" || sFilterOper == "<=")
                    {
                        sOperSev = sFilterOper;
                    }
                    else
                    {
                        sOperSev = Strs.SubString(strFilterBySeverity, 0, 1);
                    }

                    strFilterBySeverity = Strs.SubString(strFilterBySeverity, sOperSev.Length, strFilterBySeverity.Length);

                    Sev = strFilterBySeverity;
                    // An unrecognised name leaves iSev at 0, so '>' then passes every severity and
                    // '<' passes none.
                    switch (Sev)
                    {
                        case "TRACE"   :
                            iSev = 1;
                            break;
                        case "INFO"    :
                            iSev = 2;
                            break;
                        case "WARNING" :
                            iSev = 3;
                            break;
                        case "ERROR"   :
                            iSev = 4;
                            break;
                        case "FATAL"   :
                            iSev = 5;
                            break;
                    }

                    iMessageSev = System.Convert.ToInt32(eLogMsgSeverity);
                    switch (sOperSev)
                    {
                        case ">" :
                            bRetFilter &= iMessageSev > iSev;
                            break;
                        case "<" :
                            bRetFilter &= iMessageSev < iSev;
                            break;
                        case "=" :
                            bRetFilter &= iMessageSev == iSev;
                            break;
                        case "<>":
                            bRetFilter &= iMessageSev != iSev;
                            break;
                        case ">=":
                            bRetFilter &= iMessageSev >= iSev;
                            break;
                        case "<=":
                            bRetFilter &= iMessageSev <= iSev;
                            break;
                        // A filter that does not start with a known operator, such as plain
                        // 'ERROR', rejects every message.
                        default :
                            bRetFilter = false;
                            break;
                    }
                }

                if (strFilterByContent.Length > 0)
                {
                    // Case-insensitive substring test, since both the filter and the message are
                    // upper-cased.
                    bRetFilter &= (strMsg.ToUpper().IndexOf(strFilterByContent) >= 0);
                }

                return bRetFilter;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Continuation lines of a multi-line message are indented by three spaces. An empty format
        /// returns the message alone. Otherwise date and time templates are applied first, then
        /// #SEV#, then every remaining #Name# but #MSG# is replaced with that context property, or
        /// with nothing when it is missing; #MSG# goes in last, so '#' in the message is kept.
        /// </summary>
        private string EvaluateLogMsgFormat(enuLog_MsgSeverity eLogMsgSeverity, string strMsg, string strFormat)
        {
            
            string          strSev;
            string          strContext;
            Object          objContext;
            int             intPosIni;
            int             intPosFim;
            try
            {
                // Runs before the empty-format check, so the indent applies even when the bare
                // message is returned.
                strMsg = strMsg.Replace(Environment.NewLine, Environment.NewLine + "   ");
                if (strFormat.Length == 0)
                {
                    return strMsg;
                }
                strFormat = Strs.TemplateDateTime(strFormat);
                strSev    = Log.MsgSeverityDesc(eLogMsgSeverity);

                strFormat = strFormat.Replace("#SEV#", strSev);

                // Example: format '#SEV# [#User#] #MSG#' with context User=bob becomes 'ERROR
                // [#User#] #MSG#' after #SEV#. The first # pair, at 7 and 12, encloses User, which
                // is replaced everywhere by bob. Scanning resumes at 7 + 3 = 10, finds #MSG# at 12
                // to 16 and skips past it. The final Replace then inserts the message text.
                intPosIni = strFormat.IndexOf("#");
                intPosFim = intPosIni + 1;
                if (intPosIni >= 0)
                {
                    intPosFim = strFormat.IndexOf("#", intPosIni + 1);
                }
                else
                {
                    intPosFim = 0;
                }
                while (intPosFim > 0)
                {
                    strContext = strFormat.Substring(intPosIni + 1, intPosFim - intPosIni - 1);
                    // For an empty token, ##, or #MSG#, scanning resumes after the second #, leaving
                    // both in place.
                    int intNextPos = intPosFim + 1;

                    if (strContext.Length > 0 && strContext != "MSG")
                    {
                        objContext = GetContextProperty(strContext);
                        string strValue = System.Convert.ToString(objContext);
                        strFormat = strFormat.Replace("#" + strContext + "#", strValue);
                        // Resuming right after the inserted value means a # inside that value is
                        // never read as the start of a token.
                        intNextPos = intPosIni + strValue.Length;
                    }

                    intPosIni = strFormat.IndexOf("#", intNextPos);
                    intPosFim = 0;
                    if (intPosIni >= 0) intPosFim = strFormat.IndexOf("#", intPosIni + 1);
                }
                return strFormat.Replace("#MSG#", strMsg);
            }
            catch (Exception)
            {
                // Any failure yields an empty line, not an exception.
                return "";
            }
        }

        /// <summary>
        /// File names get the same date-time templates and #SEV#, so a format containing #SEV#
        /// writes one file per severity. Context tokens are not expanded in file names.
        /// </summary>
        private static string EvaluateFileName(Log.enuLog_MsgSeverity eLogMsgSeverity, string strFormat)
        {
            string      strSev;            

            try
            {
                strFormat  = Strs.TemplateDateTime(strFormat);
                strSev     = Log.MsgSeverityDesc(eLogMsgSeverity);

                strFormat  = strFormat.Replace("#SEV#"      , strSev);
                return strFormat;
            }
            catch (Exception)
            {
                return "";
            }
        }

        private static void LogSpecific(enuLog_MsgSeverity eLogMsgSeverity, enuLog_ListType eListType, string FormattedMsg, Hashtable ListenerParams)
        {
            try
            {
                switch(eListType)
                {
                    case enuLog_ListType.LOG_ListType_FILE   : 
                    {
                        string strFilenameFormat;
                        string strFilename;
                        string strFolder;

                        strFilenameFormat = System.Convert.ToString(ListenerParams["FilenameFormat"]);
                        strFolder         = System.Convert.ToString(ListenerParams["Folder"]);

                        // An empty Folder setting falls back to the directory of the running
                        // executable, and the folder is created if it does not exist before the
                        // line is appended.
                        if (strFolder.Length == 0) strFolder = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                        strFilename       = EvaluateFileName(eLogMsgSeverity, strFilenameFormat);
                        strFilename       = Path.Make(strFolder) + strFilename;

                        if (!Folder.Exists(strFolder))
                        {
                            Folder.Create(strFolder);
                        }
                        TextFile.AppendLine(strFilename, FormattedMsg, true);                        
                        break;
                    }
                    // Screen, DB, Mail and SMS listeners are accepted but write nothing.
                    case enuLog_ListType.LOG_ListType_SCREEN : 
                        break;
                    case enuLog_ListType.LOG_ListType_EVLOG  : 
                    {
                        EventLog            EvtLog;
                        EventLogEntryType   EvLogType;
                        // Reuses the EventLog object that ConfigListenerEvtLog opened, for every
                        // entry.
                        EvtLog             = (EventLog)ListenerParams["EvtLog"];
                        EvLogType          = CastLogMsgSeverityToEventLogEntryType(eLogMsgSeverity);
                        EvLog.WriteEventLog(FormattedMsg, EvLogType, EvtLog);
                        break;
                    }

                    case enuLog_ListType.LOG_ListType_DB     : 
                        break;
                    case enuLog_ListType.LOG_ListType_Mail   : 
                        break;
                    case enuLog_ListType.LOG_ListType_SMS    : 
                        break;
                }
            }
            catch
            {
                // Don't even write to file or event log, 
                // I don't want to create a loop! 
            }
        }

    }

    /// <summary>
    /// Log Listener Settings
    /// </summary>
    class LogListener
    {
        /// <summary>
        /// Settings for one listener; the class has no access modifier, so it is internal to the
        /// assembly.
        /// </summary>
        private Log.enuLog_ListType mListType;
        public Log.enuLog_ListType ListType
        {
            get { return mListType; }
            set { mListType = value; }
        }

        private string mKey;
        public string key
        {
            get { return mKey; }
            set { mKey = value; }
        }

        /// <summary>
        /// Raw filter text such as '&gt;=WARNING', parsed again on every LogEntry call.
        /// </summary>
        private string mFilterBySeverity;
        public string FilterBySeverity
        {
            get { return mFilterBySeverity; }
            set { mFilterBySeverity = value; }
        }

        private string mFilterByContent;
        public string FilterByContent
        {
            get { return mFilterByContent; }
            set { mFilterByContent = value; }
        }

        /// <summary>
        /// Template using date-time tokens, #SEV#, #MSG# and #Name# context tokens; an empty
        /// template means the bare message.
        /// </summary>
        private string mMsgFormat;
        public string MsgFormat
        {
            get { return mMsgFormat; }
            set { mMsgFormat = value; }
        }

        /// <summary>
        /// Medium-specific values: FilenameFormat and Folder for file listeners, EvtLog for event
        /// log listeners.
        /// </summary>
        private Hashtable mcolSpecParams;
        public Hashtable SpecParams
        {
            get { return mcolSpecParams; }
            set { mcolSpecParams = value; }
        }

    }
}
