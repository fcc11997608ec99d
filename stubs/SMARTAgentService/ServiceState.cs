// Stand-in for the JaldaZa SMART Agent Service: its state, its settings file and its connection to the Z4 hub.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using SeldeTor.Client;
using SeldeTor.Logging;
using SeldeTor.Remoting;

namespace SMARTAgentService
{
	/// <summary>
	/// Keeps the settings in SMARTAgentService.settings beside the program (one "name=value" a line), connects to the
	/// Z4 hub with them and fetches the client instance parameters every update interval.
	/// </summary>
	public class ServiceState : MarshalByRefObject, IServiceState
	{
		private static readonly string SettingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SMARTAgentService.settings");

		private readonly List<LogEvent> _subscribers = new List<LogEvent>();
		private readonly AutoResetEvent _settingsSaved = new AutoResetEvent(false);
		private string _serverAddress = String.Empty;
		private int _serverPort = 22;
		private string _userName = String.Empty;
		private string _password = String.Empty;
		private double _updateInterval = 120;
		private int _connectionTimeout = 60;
		private bool _isDebug;
		private DateTime _lastUpdate = DateTime.Now;
		private volatile Z4SshClient _client;

		public ServiceState()
		{
			if (File.Exists(SettingsFile))
			{
				foreach (string line in File.ReadAllLines(SettingsFile))
				{
					string[] setting = line.Split(new char[] { '=' }, 2);
					switch (setting[0])
					{
						case "ServerAddress": _serverAddress = setting[1]; break;
						case "ServerPort": _serverPort = int.Parse(setting[1]); break;
						case "UserName": _userName = setting[1]; break;
						case "Password": _password = setting[1]; break;
						case "UpdateInterval": _updateInterval = double.Parse(setting[1]); break;
						case "ConnectionTimeout": _connectionTimeout = int.Parse(setting[1]); break;
						case "IsDebug": _isDebug = bool.Parse(setting[1]); break;
					}
				}
			}
			LogWriter.Instance.IsDebug = _isDebug;
			LogWriter.Instance.OnLog += new LogEvent(Publish);
		}

		/// <summary>
		/// A subscriber that is already subscribed is not added twice; one that can't be reached is dropped.
		/// </summary>
		public event LogEvent OnLog
		{
			add { lock (_subscribers) { _subscribers.Remove(value); _subscribers.Add(value); } }
			remove { lock (_subscribers) { _subscribers.Remove(value); } }
		}

		public string ServerAddress
		{
			get { return _serverAddress; }
			set { _serverAddress = value; }
		}

		public int ServerPort
		{
			get { return _serverPort; }
			set { _serverPort = value; }
		}

		public bool IsDebug
		{
			get { return _isDebug; }
		}

		public string UserName
		{
			get { return _userName; }
		}

		public double UpdateInterval
		{
			get { return _updateInterval; }
		}

		public TimeSpan CurrentUpdateInterval
		{
			get { return DateTime.Now - _lastUpdate; }
		}

		public int ConnectionTimeout
		{
			get { return _connectionTimeout; }
		}

		public bool IsConnected
		{
			get { Z4SshClient client = _client; return client != null && client.IsConnected; }
		}

		public void SetCredentials(string userName, string password)
		{
			_userName = userName;
			_password = password;
		}

		public void SetCredentials(string userName)
		{
			_userName = userName;
		}

		public void Save()
		{
			File.WriteAllLines(SettingsFile, new string[] {
				"ServerAddress=" + _serverAddress, "ServerPort=" + _serverPort, "UserName=" + _userName, "Password=" + _password,
				"UpdateInterval=" + _updateInterval, "ConnectionTimeout=" + _connectionTimeout, "IsDebug=" + _isDebug });
			LogWriter.Instance.WriteEntry("Settings saved.", LogType.Information);
			_settingsSaved.Set();
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}

		/// <summary>
		/// Connects to the hub and fetches the client instance parameters every update interval; after each save,
		/// connects again with the new settings.
		/// </summary>
		public void Run()
		{
			bool reconnect = true;
			while (true)
			{
				if (reconnect || !IsConnected)
				{
					Connect();
				}
				if (IsConnected)
				{
					try
					{
						_client.FetchClientInstanceParameters();
						_lastUpdate = DateTime.Now;
					}
					catch (Exception ex)
					{
						LogWriter.Instance.WriteEntry("Unable to fetch the client instance parameters: " + ex.Message, LogType.Error);
					}
				}
				reconnect = _settingsSaved.WaitOne(TimeSpan.FromSeconds(_updateInterval));
			}
		}

		private void Connect()
		{
			if (_client != null)
			{
				_client.Close();
				_client = null;
			}
			if (_serverAddress.Length == 0)
			{
				return;
			}
			Z4SshClient client = new Z4SshClient(_serverAddress, _userName, _password);
			try
			{
				client.ConnectionTimeout = _connectionTimeout * 1000;
				client.Connect(_serverPort);
				_client = client;
			}
			catch (Exception ex)
			{
				client.Close();
				LogWriter.Instance.WriteEntry("Unable to connect to the Z4 hub: " + ex.Message, LogType.Error);
			}
		}

		private void Publish(string message, LogType logType)
		{
			LogEvent[] subscribers;
			lock (_subscribers)
			{
				subscribers = _subscribers.ToArray();
			}
			foreach (LogEvent subscriber in subscribers)
			{
				try
				{
					subscriber(message, logType);
				}
				catch (Exception)
				{
					OnLog -= subscriber;
				}
			}
		}
	}
}
