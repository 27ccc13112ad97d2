/*
 * Writes log entries to text files, with a timestamp and level tag on each entry. The static
 * Logger.Log formats an entry and appends it under a lock shared by every Logger call. Logger
 * instances add an on/off switch and a target file. LoggerStatic keeps its switch, file and
 * per-key detail switches in static fields, so every instance and Inst() share one state. Failures
 * while logging are swallowed, so logging never throws to callers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace SOLRITO.Utils.ErrorHandling
{

	/// <summary>
	/// Levels only choose the tag written into each entry; nothing here filters messages by level.
	/// </summary>
	public enum eLogLevel
	{
		Doc,
		Error,
		Warn,
		Trace
	}

	public class Logger
	{

		/// <summary>
		/// Static so that appends from all Logger instances and LoggerStatic are serialized on one
		/// lock.
		/// </summary>
		private static object _sync = new object();

		public bool Active { get; set; }
		public string LogFile { get; set; }

		public Logger()
		{
			Active = true;
			LogFile = "";
		}


		public static void Log(string strPathFile, eLogLevel eLevel, string strMsg)
		{

			try
			{
				strMsg = Conv.FStr(strMsg);
				// Empty messages write nothing.
				if (strMsg.Length == 0)
				{
					return;
				}
				// The newline is added before the size check, so it counts towards the 100000
				// limit.
				strMsg += Environment.NewLine;

				// Messages of 100000 characters or more are written as they are, without the
				// timestamp and level prefix.
				if (strMsg.Length < 100000)
				{
					// The prefix looks like "yyyy-MM-dd HH:mm:ss.fff|ERR|", using invariant
					// culture so the format does not depend on machine settings.
					string pref = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
					switch (eLevel)
					{
						case eLogLevel.Doc:
							pref += "|DOC|";
							break;

						case eLogLevel.Error:
							pref += "|ERR|";
							break;

						case eLogLevel.Warn:
							pref += "|WAR|";
							break;

						case eLogLevel.Trace:
							pref += "|TRC|";
							break;

						default:
							break;
					}
					strMsg = Strs.IdentedText(pref, strMsg, true);
				}

				Log(strPathFile, strMsg);
			}
			catch { }
		}

		/// <summary>
		/// This method log a entry on the file passed, always ending the entry with a carriage return.
		/// </summary>
		/// <param name="strPathFile">File that will be used as log file</param>
		/// <param name="strMsg">String that contains the text to be saved</param>
		public static void Log(string strPathFile, string strMsg)
		{

			try
			{

				strMsg = Conv.FStr(strMsg);
				if (strMsg.Length == 0)
				{
					return;
				}
				// If the target's directory does not exist, the entry is silently dropped; no
				// folder is created here.
				if (!Folder.Exists(Path.GetDir(strPathFile)))
				{
					return;
				}
				lock (_sync)
				{
					TextFile.AppendLine(strPathFile, strMsg, false, true, null);
				}
			}
			catch { }
		}

		public void LogMsg(string Msg)
		{
			// An inactive logger or an empty LogFile turns every instance method into a no-op.
			if (Active == false || LogFile.Length == 0)
			{
				return;
			}

			eLogLevel eLevel = eLogLevel.Trace;
			Log(LogFile, eLevel, Msg);
		}

		public void LogMsg(eLogLevel eLevel, string Msg)
		{
			if (Active == false || LogFile.Length == 0)
			{
				return;
			}

			Log(LogFile, eLevel, Msg);
		}

		public void LogError(string Msg)
		{
			if (Active == false || LogFile.Length == 0)
			{
				return;
			}

			Log(LogFile, eLogLevel.Error, Msg);
		}

		public void LogException(Exception ex)
		{
			if (Active == false || LogFile.Length == 0)
			{
				return;
			}

			// ToString writes the type, message and stack trace at Error level.
			Log(LogFile, eLogLevel.Error, ex.ToString());
		}


	}


	/// <summary>
	/// A named on/off switch used by LoggerStatic to enable detail logging per key.
	/// </summary>
	public class LoggerDetail
	{
		public string Key { get; set; }
		public bool Active { get; set; }

		public LoggerDetail()
		{
		}

		public LoggerDetail(string Key, bool Active)
		{
			this.Key = Conv.FStr(Key);
			this.Active = Active;
		}
	}


	public class LoggerStatic
	{

		/// <summary>
		/// Backing fields are static, so setting Active or LogFile through any instance changes
		/// them for all.
		/// </summary>
		private static bool _Active = false;
		public bool Active
		{
			get { return _Active; }
			set { _Active = value; }
		}

		private static string _LogFile = "";
		public string LogFile
		{
			get { return _LogFile; }
			set { _LogFile = value; }
		}

		private static List<LoggerDetail> _DetailKeys = new List<LoggerDetail>();
		public List<LoggerDetail> DetailKeys
		{
			get { return _DetailKeys; }
			set { _DetailKeys = value; }
		}

		private static Logger Logger { get; set; } = new Logger();
		private static LoggerStatic _inst = null;

		/// <summary>
		/// Created on first call and returned on every later call.
		/// </summary>
		public static LoggerStatic Inst()
		{
			if (_inst == null)
			{
				_inst = new LoggerStatic();
			}

			return _inst;
		}

		/// <summary>
		/// Keys match exactly and case-sensitively; an unknown key counts as off.
		/// </summary>
		public bool GetDetailKey(string Key)
		{
			var kec = Inst().DetailKeys.FirstOrDefault(x => x.Key == Key);
			return (kec != null && kec.Active == true);
		}

		/// <summary>
		/// Updates an existing entry or adds one, so repeated calls do not create duplicate keys.
		/// </summary>
		public void SetDetailKey(string Key, bool Active)
		{
			var kec = Inst().DetailKeys.FirstOrDefault(x => x.Key == Key);
			if (kec == null)
			{
				kec = new LoggerDetail(Key, Active);
				Inst().DetailKeys.Add(kec);
			}
			kec.Active = Active;
		}

		public static void Log(string strPathFile, eLogLevel eLevel, string strMsg)
		{
			Logger.Log(strPathFile, eLevel, strMsg);
		}

		public void LogDebug(string strMsg)
		{
			LogMsg(eLogLevel.Trace, strMsg);
		}

		public void LogMsg(eLogLevel eLevel, string strMsg)
		{
			// Only the shared Active flag gates output here; detail keys are checked by the
			// three-argument LogDebug.
			if (Inst().Active == false)
			{
				return;
			}
			Log(Inst().LogFile, eLevel, strMsg);
		}

		public void LogDebug(eLogLevel eLevel, string strPart, string strMsg)
		{
			// After SetDetailKey("SQL", true), LogDebug(Trace, "SQL", "select") writes
			// "SQL|select" with the TRC tag; with the key off, nothing is written.
			strPart = Conv.FStr(strPart);
			if (Inst().GetDetailKey(strPart) == true)
			{
				LogMsg(eLevel, strPart + "|" + strMsg);
			}
		}

	}

}
