#region Using directives

using System;
using SeldeTor;
using SeldeTor.Remoting;
using System.Net.Sockets;
using System.IO;
using SeldeTor.Logging;
using System.Collections;

#endregion

namespace SMARTAgentGUI {
	public class RemotingClient : IDisposable {
		
		private IServiceState _obj;
		private ServiceStateClient _client;
		private LogEventHandler _leh;

		private bool _isRemotingChannelEstablished;
		public bool IsRemotingChannelEstablished {
			get{return _isRemotingChannelEstablished;}
		}

		private Hashtable _cache;

		//Remoted Properties
		public string ServerAddress {
			get{
				try {
					string sa = _obj.ServerAddress;
					_cache["ServerAddress"] = sa;
					return sa;
				} catch(SocketException) {
					_isRemotingChannelEstablished = false;
					return (string)_cache["ServerAddress"];
				} catch(IOException) {
					_isRemotingChannelEstablished = false;
					return (string)_cache["ServerAddress"];
				}
			}
			set{
				try {
					_obj.ServerAddress = value;
					_cache["ServerAddress"] = value;
				} catch(SocketException) {
					_isRemotingChannelEstablished=false;
				} catch(IOException) {
					_isRemotingChannelEstablished=false;
				}
			}
		}

		public int ServerPort{
			get{
				try {
					int sp = _obj.ServerPort;
					_cache["ServerPort"] = sp;
					return sp;
				} catch(SocketException) {
					_isRemotingChannelEstablished=false;
					return (int)_cache["ServerPort"];
				} catch(IOException) {
					_isRemotingChannelEstablished=false;
					return (int)_cache["ServerPort"];
				}
			}
			set{
				try {
					_obj.ServerPort = value;
					_cache["ServerPort"] = value;
				} catch(SocketException) {
					_isRemotingChannelEstablished=false;
				} catch(IOException) {
					_isRemotingChannelEstablished=false;
				}
			}
		}

		public bool IsDebug {
			get{
				try {
					bool d = _obj.IsDebug;
					_cache["IsDebug"] = d;
					return d;
				} catch(SocketException) {
					_isRemotingChannelEstablished=false;
					return (bool)_cache["IsDebug"];
				} catch(IOException) {
					_isRemotingChannelEstablished=false;
					return (bool)_cache["IsDebug"];
				}
			}
		}
		public string UserName {
			get{
				try {
					string temp = _obj.UserName;
					_cache["UserName"] = temp;
					return temp;
				} catch(SocketException) {
					_isRemotingChannelEstablished=false;
					return (string)_cache["UserName"];
				} catch(IOException) {
					_isRemotingChannelEstablished=false;
					return (string)_cache["UserName"];
				}
			}
		}

		public double UpdateInterval{
			get{
				try {
					return _obj.UpdateInterval;
				} catch(SocketException) {
					_isRemotingChannelEstablished=false;
					return (double)_cache["UpdateInterval"];
				} catch(IOException) {
					_isRemotingChannelEstablished=false;
					return (double)_cache["UpdateInterval"];
				}
			}
		}

		public TimeSpan CurrentUpdateInterval{
			get{
				try {
					return _obj.CurrentUpdateInterval;
				} catch(SocketException) {
					_isRemotingChannelEstablished=false;
					return new TimeSpan(0);
				} catch(IOException) {
					_isRemotingChannelEstablished=false;
					return new TimeSpan(0);
				}
			}
		}

		public int ConnectionTimeout{
			get{
				try {
					int ct= _obj.ConnectionTimeout;
					_cache["ConnectionTimeout"] = ct;
					return ct;
				} catch(SocketException) {
					_isRemotingChannelEstablished=false;
					return (int)_cache["ConnectionTimeout"];
				} catch(IOException) {
					_isRemotingChannelEstablished=false;
					return (int)_cache["ConnectionTimeout"];
				}
			}
		}

		public bool IsConnected{
			get{
				try {
					return _obj.IsConnected;
				} catch(SocketException) {
					_isRemotingChannelEstablished=false;
					return false;
				} catch(IOException) {
					_isRemotingChannelEstablished=false;
					return false;
				}
			}
		}

		//Remoted Subroutines
		public void SetCredentials(string username, string password) {
			try {
				_obj.SetCredentials(username,password);
			} catch(SocketException) {
				_isRemotingChannelEstablished=false;
			} catch(IOException) {
				_isRemotingChannelEstablished=false;
			}
		}

		public void SetCredentials(string username) {
			try {
				_obj.SetCredentials(username);
			} catch(SocketException) {
				_isRemotingChannelEstablished=false;
			} catch(IOException) {
				_isRemotingChannelEstablished=false;
			}
		}

		public void Save() {
			try {
				_obj.Save();
			} catch(SocketException) {
				_isRemotingChannelEstablished=false;
			} catch(IOException) {
				_isRemotingChannelEstablished=false;
			}
		}

		public RemotingClient() {
			_cache = new Hashtable();
			_cache.Add("ServerAddress",string.Empty);
			_cache.Add("ServerPort",22);
			_cache.Add("IsDebug",false);
			_cache.Add("UserName",string.Empty);
			_cache.Add("UpdateInterval",120.0);
			_cache.Add("ConnectionTimeout",60);
		}

		public void Start() {
			_leh = new LogEventHandler();
			_client = new ServiceStateClient();
			_client.StartClientChannel();
			_obj = _client.ConnectToServer();
			if (_obj != null) {
				_isRemotingChannelEstablished = true;
			}
			AddLoggingDelegate();
		}

		public bool AddLoggingDelegate() {
			try {
				_obj.OnLog += new SeldeTor.Logging.LogEvent(_leh.HandleLogMessage);
				this._isRemotingChannelEstablished = true;
				return true;
			} catch (Exception ex) {
				Console.WriteLine("Error wiring up OnLog event: " + ex.ToString());
				return false;
			}
		}

		public void RefreshStatus() {
			try{
				bool debug = _obj.IsDebug;
				this._isRemotingChannelEstablished = true;
			} catch(SocketException) {
				this._isRemotingChannelEstablished = false;
			} catch(IOException) {
				this._isRemotingChannelEstablished = false;
			}
		}

		#region IDisposable Members

		public void Dispose() {
			System.Console.WriteLine("Disposing...");
			if (_obj != null) {
				try {
					_client.UnregisterService();
				} catch {}
			}
			if (_leh != null) {
				System.Console.WriteLine("Unsubscribing Event: _obj_OnLog");
				try {
					_obj.OnLog -= new SeldeTor.Logging.LogEvent(_leh.HandleLogMessage);
				} catch {
					System.Console.WriteLine("Error unregestering event. Server may be unavailable");
				}
			}
		}

		#endregion
	}
}
