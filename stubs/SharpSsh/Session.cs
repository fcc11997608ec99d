// Stand-in for SharpSSH's Session: one SSH.NET connection, its timeout and its remote port forwardings.
using System;
using Renci.SshNet;

namespace Tamir.SharpSsh
{
	public class Session
	{
		private readonly JSch m_jsch;
		private readonly string m_host;
		private readonly string m_user;
		private readonly string m_password;
		private int m_timeout;
		private SshClient m_client;

		internal Session(JSch jsch, string host, string user, string password)
		{
			m_jsch = jsch;
			m_host = host;
			m_user = user;
			m_password = password;
		}

		/// <summary>
		/// Gets the timeout in milliseconds; 0 is none.
		/// </summary>
		public int getTimeout()
		{
			return m_timeout;
		}

		public void setTimeout(int timeout)
		{
			m_timeout = timeout;
		}

		public bool isConnected()
		{
			return m_client != null && m_client.IsConnected;
		}

		public string getServerVersion()
		{
			return m_client.ConnectionInfo.ServerVersion;
		}

		public string getCipher()
		{
			return m_client.ConnectionInfo.CurrentServerEncryption;
		}

		/// <summary>
		/// Opens a port on the server that leads to host:lport on this side.
		/// </summary>
		public void setPortForwardingR(int rport, java.String host, int lport)
		{
			ForwardedPortRemote forward = new ForwardedPortRemote("localhost", (uint)rport, host, (uint)lport);
			m_client.AddForwardedPort(forward);
			forward.Start();
		}

		public void delPortForwardingR(int rport)
		{
			foreach (ForwardedPort port in m_client.ForwardedPorts)
			{
				ForwardedPortRemote remote = port as ForwardedPortRemote;
				if (remote != null && remote.BoundPort == rport)
				{
					remote.Stop();
					m_client.RemoveForwardedPort(remote);
					return;
				}
			}
		}

		internal SshClient connect(int port)
		{
			AuthenticationMethod auth = m_password == null
				? (AuthenticationMethod)new NoneAuthenticationMethod(m_user)
				: new PasswordAuthenticationMethod(m_user, m_password);
			ConnectionInfo info = new ConnectionInfo(m_host, port, m_user, auth);
			if (m_timeout > 0)
			{
				info.Timeout = TimeSpan.FromMilliseconds(m_timeout);
			}
			m_client = new SshClient(info);
			m_client.HostKeyReceived += (sender, e) => e.CanTrust = m_jsch.CheckHostKey(m_host, port, e.HostKeyName, e.HostKey);
			m_client.Connect();
			return m_client;
		}

		internal void disconnect()
		{
			if (m_client != null)
			{
				m_client.Dispose();
			}
		}
	}
}
