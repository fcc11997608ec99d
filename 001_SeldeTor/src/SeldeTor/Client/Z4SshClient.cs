using System;
using System.IO;
using System.Xml;

using Tamir.SharpSsh;
using SeldeTor.Logging;
using SeldeTor.Utility;

namespace SeldeTor.Client
{
	/// <summary>
	/// Provides a specialized set of SSH client capabilities that are specifically
	/// used by the ESRP client to function. This client can be used directly
	/// to connect to an ESRP server without any additional setup.
	/// </summary>
	public class Z4SshClient : Tamir.SharpSsh.SshShell
	{
		#region Private Members
		private string m_knownHostsFile = null;

		private string _z4clientVersion;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new instance of the <see cref="Z4SshClient"/> class.
		/// </summary>
		/// <param name="host">The host address of the client.</param>
		/// <param name="user">The user name of the client.</param>
		public Z4SshClient(string host, string user)
			: base(host, user)
		{
		}

		/// <summary>
		/// Creates a new instance of the <see cref="Z4SshClient"/> class.
		/// </summary>
		/// <param name="host">The host address of the client.</param>
		/// <param name="user">The user name of the client.</param>
		/// <param name="password">The password of the client.</param>
		public Z4SshClient(string host, string user, string password)
			: base(host, user, password)
		{
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Gets or sets the amount of time in milliseconds to blcok for the SSH connection.
		/// </summary>
		public int ConnectionTimeout
		{
			get { return m_session.getTimeout(); }
			set { m_session.setTimeout(value); }
		}

		/// <summary>
		/// Gets a value indicating wether or not the client is connected.
		/// </summary>
		public bool IsConnected
		{
			get { return m_session.isConnected(); }
		}

		/// <summary>
		/// Initializes the <see cref="Z4SshClient"/> class.
		/// </summary>
		protected override void Init()
		{
			base.Init();
			// The known_hosts file is looked up in the executable's folder, not the current
			// working directory, so it stays the same however the process is launched.
			m_knownHostsFile = Path.Combine(System.Windows.Forms.Application.StartupPath, "known_hosts");
			_z4clientVersion = VersionInfo.Instance.AssemblyVersion;
		}

		/// <summary>
		/// Opens the SSH connection to the host using the specified tcp port.
		/// </summary>
		/// <param name="tcpPort">The tcp host port to connect as.</param>
		public override void Connect(int tcpPort)
		{
			LogWriter.Instance.WriteEntry("Loading known_hosts file: " + m_knownHostsFile, LogType.Information);
			// Host keys must be loaded before base.Connect, so the server key is checked against
			// this file during the handshake.
			m_jsch.setKnownHosts(m_knownHostsFile);
			LogWriter.Instance.WriteEntry("Connecting to " + m_host + " on port " + tcpPort, LogType.Information);
			base.Connect(tcpPort);
			LogWriter.Instance.WriteEntry("Server: " + m_session.getServerVersion(), LogType.Information);
			LogWriter.Instance.WriteEntry("Cipher: " + m_session.getCipher(), LogType.Information);
			// Waits for the first z4> prompt, so the banner is consumed and the next Expect
			// returns only that command's output.
			string data = base.Expect("z4>");
			LogWriter.Instance.WriteEntry(data, LogType.Information);
		}

		/// <summary>
		/// Opens the SSH connection to the host.
		/// </summary>
		public override void Connect()
		{
			LogWriter.Instance.WriteEntry("Loading known_hosts file: " + m_knownHostsFile, LogType.Information);
			// Host keys must be loaded before base.Connect, as in the port overload.
			m_jsch.setKnownHosts(m_knownHostsFile);
			LogWriter.Instance.WriteEntry("Connecting to " + m_host + " on default port.", LogType.Information);
			base.Connect();
			LogWriter.Instance.WriteEntry("Server: " + m_session.getServerVersion(), LogType.Information);
			LogWriter.Instance.WriteEntry("Cipher: " + m_session.getCipher(), LogType.Information);
			// Reads up to the first prompt, so the banner does not leak into the next command's
			// reply.
			string data = base.Expect("z4>");
			LogWriter.Instance.WriteEntry(data, LogType.Information);
		}

		/// <summary>
		/// Fetches the clients instance parameters.
		/// Returns null if parsing fails.
		/// </summary>
		/// <returns>The client instance parameters.</returns>
		public XmlDocument FetchClientInstanceParameters()
		{
			// The version is part of the command, and the echo removed below must match this exact
			// text.
			WriteLine("fetchz4clientInstanceParameters " + _z4clientVersion);
			string data = base.Expect("z4>");
			// The reply comes back with the echoed command and the trailing prompt around it. Both
			// are removed so only the XML body reaches the parser.
			data = data.Replace("z4>", String.Empty);
			// This must match the text written above; if they differ, the echo stays in the data
			// and parsing fails.
			data = data.Replace("fetchz4clientInstanceParameters " + _z4clientVersion, String.Empty);
			// Only CR and LF are trimmed, so any other whitespace stays, which matters because the
			// parser keeps whitespace.
			data = data.TrimStart('\n', '\r');
			data = data.TrimEnd('\n', '\r');
			return ParseClientInstanceParameters(data);
		}

		/// <summary>
		/// Sets the port forwarding.
		/// </summary>
		/// <param name="parameters">The tunnel parameters.</param>
		public void SetPortForwarding(TunnelParameters parameters)
		{
			// Reverse is the only direction that adds a tunnel. Forward throws, and any other
			// value returns without doing anything.
			switch (parameters.Direction)
			{
				case TunnelDirection.Forward:
					throw new NotImplementedException("Local port forwarding not implemented.");
				case TunnelDirection.Reverse:
					SetPortForwardingR(parameters.ForwardPort, parameters.ToHost, parameters.ToPort);
					break;
			}
		}

		/// <summary>
		/// Sets the port forwarding for the reverse port tunnel.
		/// </summary>
		/// <param name="rport">The remote port.</param>
		/// <param name="host">The local host.</param>
		/// <param name="lport">The local port.</param>
		public void SetPortForwardingR(int rport, Tamir.SharpSsh.java.String host, int lport)
		{
			// The explicit cast turns the SharpSsh string into a .NET string for the log message.
			LogWriter.Instance.WriteEntry("Adding " + m_host + ":" + rport + " -> " + (string)host + ":" + lport, LogType.Information);
			m_session.setPortForwardingR(rport, host, lport);
		}

		/// <summary>
		/// Removes the port forwarding.
		/// </summary>
		/// <param name="parameters">The tunnel parameters.</param>
		public void DelPortForwarding(TunnelParameters parameters)
		{
			// The tunnel is removed by its forward port only, whatever its direction.
			DelPortForwardingR(parameters.ForwardPort);
		}

		/// <summary>
		/// Removes the remote port forwarding.
		/// </summary>
		/// <param name="rport">The remote port.</param>
		public void DelPortForwardingR(int rport)
		{
			LogWriter.Instance.WriteEntry("Removing remote port: " + rport.ToString(), LogType.Information);
			m_session.delPortForwardingR(rport);
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Parses the client instance parameters returned by the ESRP server.
		/// </summary>
		/// <param name="clientInstanceParameters">The parameters to parse.</param>
		/// <returns>The document containing the parsed parameters.</returns>
		private XmlDocument ParseClientInstanceParameters(String clientInstanceParameters)
		{
			XmlDocument doc = new XmlDocument();
			try
			{
				StringReader reader = new StringReader(clientInstanceParameters);
				// This must be set before Load; it has no effect on a document that is already
				// loaded.
				doc.PreserveWhitespace = true;
				doc.Load(reader);
				LogWriter.Instance.WriteEntry("Client Instance Parameters Refreshed.", LogType.Information);
				return doc;
			}
			catch (Exception ex)
			{
				// Any parse failure, including empty input, is logged with the raw text and
				// returns null, so callers must check for null.
				LogWriter.Instance.WriteEntry("There was a problem parsing the Client Instance parameters:\r\n" + clientInstanceParameters, LogType.Error);
				LogWriter.Instance.WriteEntry(ex.ToString(), LogType.Error);
				return null;
			}
		}
		#endregion
	}
}
