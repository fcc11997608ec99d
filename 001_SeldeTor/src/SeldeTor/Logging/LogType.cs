using System;

namespace SeldeTor.Logging
{
	/// <summary>
	/// The kinds of log entries.
	/// </summary>
	public enum LogType
	{
		Debug,
		Error,
		Information,
		Warning
	}
}
