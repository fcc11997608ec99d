using System;
using System.Diagnostics;
using SeldeTor.Logging;

namespace SeldeTor
{
	/// <summary>
	/// Takes the service's log entries over remoting and writes them to this process's trace listeners.
	/// </summary>
	public class LogEventHandler : MarshalByRefObject
	{
		/// <summary>
		/// Lives as long as the process.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}

		/// <summary>
		/// Writes the entry, as the service formatted it.
		/// </summary>
		/// <param name="message">The formatted entry.</param>
		/// <param name="logType">The type of the entry.</param>
		public void HandleLogMessage(string message, LogType logType)
		{
			Trace.Write(message);
			Trace.Flush();
		}
	}
}
