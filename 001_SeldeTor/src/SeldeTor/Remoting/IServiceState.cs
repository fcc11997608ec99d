using System;
using SeldeTor.Logging;

namespace SeldeTor.Remoting
{
	/// <summary>
	/// The state and settings of the JaldaZa SMART Agent Service, as it serves them over remoting.
	/// </summary>
	public interface IServiceState
	{
		/// <summary>
		/// Occurs when the service logs anything.
		/// </summary>
		event LogEvent OnLog;

		/// <summary>
		/// Gets or sets the address of the Z4 hub.
		/// </summary>
		string ServerAddress { get; set; }

		/// <summary>
		/// Gets or sets the port of the Z4 hub.
		/// </summary>
		int ServerPort { get; set; }

		/// <summary>
		/// Gets a value indicating whether the service logs debugging information.
		/// </summary>
		bool IsDebug { get; }

		/// <summary>
		/// Gets the user name the service logs in to the Z4 hub with.
		/// </summary>
		string UserName { get; }

		/// <summary>
		/// Gets the time in seconds between two updates from the Z4 hub.
		/// </summary>
		double UpdateInterval { get; }

		/// <summary>
		/// Gets the time since the last update from the Z4 hub.
		/// </summary>
		TimeSpan CurrentUpdateInterval { get; }

		/// <summary>
		/// Gets the connection timeout in seconds.
		/// </summary>
		int ConnectionTimeout { get; }

		/// <summary>
		/// Gets a value indicating whether the service is connected to the Z4 hub.
		/// </summary>
		bool IsConnected { get; }

		/// <summary>
		/// Sets the user name and password.
		/// </summary>
		void SetCredentials(string userName, string password);

		/// <summary>
		/// Sets the user name and keeps the stored password.
		/// </summary>
		void SetCredentials(string userName);

		/// <summary>
		/// Saves the settings; the service then uses them.
		/// </summary>
		void Save();
	}
}
