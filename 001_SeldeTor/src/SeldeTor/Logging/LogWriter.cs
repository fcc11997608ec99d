using System;
using System.Text;
using System.Diagnostics;

namespace SeldeTor.Logging
{
	/// <summary>
	/// Provides the capability to write log entries consistantly to the NT event log.
	/// </summary>
	public class LogWriter
	{
		#region Member Variables
		private EventLog _jaldaZaLog;
		private bool _isDebug = false;
		#endregion

		#region Events

		/// <summary>
		/// Occurs when anything is logged.
		/// </summary>
		public event LogEvent OnLog;

		#endregion

		#region Constructors

		/// <summary>
		/// Prevents a default instance of the <see cref="LogWriter"/> class from being created.
		/// </summary>
		private LogWriter()
		{
			// Creating an event source usually needs administrator rights. This runs in the static
			// initializer, so a failure here surfaces as TypeInitializationException on the first
			// use of Instance.
			if (!EventLog.SourceExists("JaldaZa SMART Agent"))
			{
				EventLog.CreateEventSource("JaldaZa SMART Agent", "JaldaZa SMART Agent");
			}
			_jaldaZaLog = new EventLog("JaldaZa SMART Agent");
			_jaldaZaLog.Source = "JaldaZa SMART Agent";
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets a value indicating whether the logged output should include debugging information.
		/// </summary>
		/// <value><c>true</c> if this instance is debug; otherwise, <c>false</c>.</value>
		public bool IsDebug
		{
			get { return _isDebug; }
			set { _isDebug = value; }
		}

		/// <summary>
		/// Gets the instance of the <see cref="LogWriter"/> class.
		/// </summary>
		/// <value>The instance.</value>
		public static LogWriter Instance
		{
			get { return _instance; }
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Writes the entry.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="logtype">The logtype.</param>
		public void WriteEntry(string value, LogType logtype)
		{
			// Goes through the singleton. Since the constructor is private, this is always the
			// same object.
			Instance.WriteEntry(value, logtype, false);
		}

		/// <summary>
		/// Writes the entry.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="logtype">The logtype.</param>
		/// <param name="bypassSubscribers">if set to <c>true</c> [bypass subscribers].</param>
		public void WriteEntry(string value, LogType logtype, bool bypassSubscribers)
		{
			// Debug entries are dropped unless IsDebug is set. Every other type is always written.
			if (logtype != LogType.Debug || _isDebug)
			{
				StringBuilder sb = new StringBuilder(1024);
				sb.Append(DateTime.Now.ToShortDateString());
				sb.Append(" ");
				sb.Append(DateTime.Now.ToShortTimeString());
				sb.Append("\t");
				sb.Append(logtype.ToString());
				sb.Append("\t");
				sb.Append(value);
				sb.Append("\r\n");
				string entryValue = sb.ToString();
				// Subscribers run before the event log write. An exception thrown by a handler
				// stops the event log and trace writes.
				if (!bypassSubscribers && OnLog != null)
				{
					OnLog(entryValue, logtype);
				}

				// Event log failures are caught and sent to Trace, so logging never throws from
				// here.
				try
				{
					_jaldaZaLog.WriteEntry(entryValue, GetEventLogType(logtype));
				}
				catch (Exception ex)
				{
					Trace.Write("There was an error writing to the event log: " + ex.ToString());
				}
				// Skips tracing and flushing when no listeners are attached.
				if (Trace.Listeners.Count > 0)
				{
					Trace.Write(entryValue);
					Trace.Flush();
				}
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Translates a LogType to an EventLogEntryType.
		/// </summary>
		/// <param name="type">The LogType to translate.</param>
		/// <returns>The translated EventLogEntryType.</returns>
		private EventLogEntryType GetEventLogType(LogType type)
		{
			switch (type)
			{
				// EventLogEntryType has no debug level, so Debug entries are logged as
				// Information.
				case LogType.Debug:
					return EventLogEntryType.Information;
				case LogType.Error:
					return EventLogEntryType.Error;
				case LogType.Information:
					return EventLogEntryType.Information;
				case LogType.Warning:
					return EventLogEntryType.Warning;
				default:
					return EventLogEntryType.Information;
			}
		}
		#endregion

		#region Static Variables
		/// <summary>
		/// Created once during type initialization, which the CLR makes thread-safe.
		/// </summary>
		private static readonly LogWriter _instance = new LogWriter();
		#endregion
	}
}
