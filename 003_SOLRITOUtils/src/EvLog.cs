using System.Diagnostics;

namespace SOLRITO.Utils
{
    /// <summary>
    /// Prepares and writes to a machine's event log.
    /// </summary>
    public class EvLog
    {
        /// <summary>
        /// Registers the source in the named log when missing (strMachine null or empty is this
        /// machine) and returns the log with its overflow policy and maximum size (kilobytes) set.
        /// </summary>
        public static EventLog InitializeEventLog(string strLogName, string strSource, string strMachine, OverflowAction OverflowPolicy, long MaxSize)
        {
            strMachine = string.IsNullOrEmpty(strMachine) ? "." : strMachine;
            if (!EventLog.SourceExists(strSource, strMachine))
            {
                EventLog.CreateEventSource(new EventSourceCreationData(strSource, strLogName) { MachineName = strMachine });
            }
            EventLog EvtLog = new EventLog(strLogName, strMachine, strSource);
            try
            {
                EvtLog.MaximumKilobytes = MaxSize;
                EvtLog.ModifyOverflowPolicy(OverflowPolicy, 7);
            }
            catch (System.NotSupportedException)
            {
                // Stores without size or retention settings keep their own.
            }
            return EvtLog;
        }

        public static void WriteEventLog(string strMsg, EventLogEntryType EntryType, EventLog EvtLog)
        {
            EvtLog.WriteEntry(strMsg, EntryType);
        }
    }
}
