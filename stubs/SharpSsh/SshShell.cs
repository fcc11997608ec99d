// Stand-in for SharpSSH's SshShell: the members Z4SshClient uses, handing the SSH work on to SSH.NET.
using System;
using Renci.SshNet;

namespace Tamir.SharpSsh
{
	/// <summary>
	/// An interactive SSH shell on a pty.
	/// </summary>
	public class SshShell
	{
		protected string m_host;
		private string m_user;
		private string m_password;
		protected JSch m_jsch;
		protected Session m_session;
		private ShellStream m_shell;

		public SshShell(string host, string user)
			: this(host, user, null)
		{
		}

		public SshShell(string host, string user, string password)
		{
			m_host = host;
			m_user = user;
			m_password = password;
			Init();
		}

		protected virtual void Init()
		{
			m_jsch = new JSch();
			m_session = new Session(m_jsch, m_host, m_user, m_password);
		}

		public virtual void Connect()
		{
			OpenShell(22);
		}

		public virtual void Connect(int tcpPort)
		{
			OpenShell(tcpPort);
		}

		/// <summary>
		/// Reads until the pattern arrives; the session's timeout, if any, bounds the wait.
		/// </summary>
		/// <returns>What arrived up to and including the pattern.</returns>
		public string Expect(string pattern)
		{
			int timeout = m_session.getTimeout();
			return m_shell.Expect(pattern, TimeSpan.FromMilliseconds(timeout > 0 ? timeout : -1))
				?? throw new TimeoutException("Timed out waiting for '" + pattern + "'.");
		}

		public void WriteLine(string data)
		{
			m_shell.WriteLine(data);
		}

		public void Close()
		{
			m_session.disconnect();
		}

		private void OpenShell(int tcpPort)
		{
			m_shell = m_session.connect(tcpPort).CreateShellStream("dumb", 200, 24, 0, 0, 4096);
		}
	}
}
