using System;

namespace SeldeTor.Logging
{
	/// <summary>
	/// Handles a log entry.
	/// </summary>
	/// <param name="message">The formatted entry.</param>
	/// <param name="logType">The type of the entry.</param>
	public delegate void LogEvent(string message, LogType logType);
}
