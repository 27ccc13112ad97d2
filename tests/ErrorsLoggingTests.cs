/*
 * Covers exception building and message extraction, the file Logger and its shared LoggerStatic
 * instance, and the Log class with file and event-log listeners. Each test writes into its own
 * temporary folder. The event-log test points Mono's local event store at such a folder through an
 * environment variable.
 */
using System;
using System.Diagnostics;
using System.IO;
using SOLRITO.Utils.ErrorHandling;
using Xunit;

namespace SOLRITO.Utils.Tests
{
    public class ErrorsLoggingTests
    {
        static string NewDir() => TempDir.New("u08");

        [Fact]
        public void ExceptionsBuildAndExtractMessages()
        {
            var inner = new InvalidOperationException("disk full");
            var ex = new SolritoException("E42", "Save failed", inner);
            // ToString carries the code and the detail, with the inner message in parentheses.
            Assert.Contains("Code: E42", ex.ToString());
            Assert.Contains("Detail: Save failed (disk full)", ex.ToString());
            // The innermost message is found through a chain three levels deep.
            Assert.Equal("disk full", Exceptions.GetExceptionInnerMostMessage(new Exception("a", new Exception("b", inner))));
            Assert.IsType<ExpectedException>(Exceptions.BuildNewException("only text", null));
            // When given an ExpectedException, its message is appended to the context text. Any
            // other exception is kept as the InnerException instead.
            Assert.Equal("Ctx: bad", Exceptions.BuildNewException("Ctx: ", new ExpectedException("bad")).Message);
            Assert.Same(inner, Exceptions.BuildNewException("Ctx", inner).InnerException);
            // With false the two messages are joined by " / " rather than parentheses.
            Assert.Equal("Save failed / disk full", Exceptions.ExtractError(ex, false));
        }

        [Fact]
        public void ExtractErrorWithEmptyOuterMessageDoesNotRepeatInner()
        {
            var ex = new Exception("", new Exception("middle", new Exception("root")));
            // An empty outer message is skipped, so "middle" leads and "root" follows in
            // parentheses. With no deeper level nothing is appended.
            Assert.Equal("middle (root)", Exceptions.ExtractError(ex));
            Assert.Equal("middle", Exceptions.ExtractError(new Exception("", new Exception("middle"))));
        }

        [Fact]
        public void LoggerWritesLevelPrefixedLinesOnlyIntoExistingFolders()
        {
            string file = NewDir() + "/app.log";
            var logger = new Logger { LogFile = file };
            logger.LogError("boom");
            LoggerStatic.Inst().LogFile = file;
            LoggerStatic.Inst().Active = true;
            // Only detail keys that are switched on are written, so the "OFF" line is dropped.
            LoggerStatic.Inst().SetDetailKey("SQL", true);
            LoggerStatic.Inst().LogDebug(eLogLevel.Warn, "SQL", "select 1");
            LoggerStatic.Inst().LogDebug(eLogLevel.Warn, "OFF", "hidden");
            string text = System.IO.File.ReadAllText(file);
            // Lines carry a three-letter level code, then the key for debug lines, then the text.
            Assert.Contains("|ERR|boom", text);
            Assert.Contains("|WAR|SQL|select 1", text);
            Assert.DoesNotContain("hidden", text);
            // Logging into a folder that does not exist must not throw.
            Logger.Log(NewDir() + "/missing/x.log", "lost");
            logger.Active = false;
            logger.LogError("inactive");
            LoggerStatic.Inst().Active = false;
            LoggerStatic.Inst().LogDebug(eLogLevel.Warn, "SQL", "inactive");
            // Once Active is false, neither logger writes anything.
            Assert.DoesNotContain("inactive", System.IO.File.ReadAllText(file));
        }

        [Fact]
        public void LogFileListenerFiltersBySeverityAndFillsTokens()
        {
            string dir = NewDir() + "/Logs";
            using (var log = new Log())
            {
                log.AddContextProperty("User", "ana");
                // ">=WARNING" admits WARNING and worse. #User# comes from the context property,
                // the unknown #Missing# becomes empty, and "#12" in the message is kept literally.
                log.AddListenerFile("f", ">=WARNING", "", "#SEV#|#User#|#MSG#|#Missing#.", "app.log", dir);
                log.LogEntry(Log.enuLog_MsgSeverity.LOG_SEV_INFO, (int)Log.enuLog_ListType.LOG_ListType_ALL, "info line");
                log.LogEntry(Log.enuLog_MsgSeverity.LOG_SEV_ERROR, (int)Log.enuLog_ListType.LOG_ListType_FILE, "Order #12 and #34 done");
                // This listener filters on "order". The TRACE line lacks that word and the "ORDER"
                // line goes only to the event-log list type, so other.log is never created.
                log.AddListenerFile("g", "", "order", "#MSG#", "other.log", dir);
                log.LogEntry(Log.enuLog_MsgSeverity.LOG_SEV_TRACE, (int)Log.enuLog_ListType.LOG_ListType_FILE, "no match");
                log.LogEntry(Log.enuLog_MsgSeverity.LOG_SEV_TRACE, (int)Log.enuLog_ListType.LOG_ListType_EVLOG, "ORDER wrong type");
            }
            Assert.Equal("ERROR|ana|Order #12 and #34 done|." + Environment.NewLine, System.IO.File.ReadAllText(dir + "/app.log"));
            Assert.False(System.IO.File.Exists(dir + "/other.log"));
        }

        [Fact]
        public void LogEventLogListenerWritesToTheLocalStore()
        {
            string store = NewDir();
            // Mono reads MONO_EVENTLOG_TYPE, and "local:" plus a folder keeps entries in files
            // there.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + store);
            string source = "U08Src" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var log = new Log())
            {
                log.AddListenerEvtLog("e", "", "", "#SEV# #MSG#", source, "U08Log");
                log.LogEntry(Log.enuLog_MsgSeverity.LOG_SEV_WARNING, (int)Log.enuLog_ListType.LOG_ListType_EVLOG, "Disk #1 low");
            }
            using (var evl = new EventLog("U08Log", ".", source))
            {
                var entry = evl.Entries[evl.Entries.Count - 1];
                // #SEV# renders as "WARN " padded to five characters, hence the two spaces. The
                // entry type follows the severity.
                Assert.Equal("WARN  Disk #1 low", entry.Message);
                Assert.Equal(EventLogEntryType.Warning, entry.EntryType);
            }
        }
    }
}
