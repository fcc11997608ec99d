// Stand-in for SharpSSH's JSch: keeps the known_hosts file that each connection's host key is checked against.
using System;
using System.IO;

namespace Tamir.SharpSsh
{
	public class JSch
	{
		private string m_knownHosts;

		public void setKnownHosts(string file)
		{
			m_knownHosts = file;
		}

		/// <summary>
		/// A host listed with another key is refused; a host not listed is added to the file.
		/// </summary>
		internal bool CheckHostKey(string host, int port, string keyName, byte[] key)
		{
			string entry = port == 22 ? host : "[" + host + "]:" + port;
			string line = entry + " " + keyName + " " + Convert.ToBase64String(key);
			if (File.Exists(m_knownHosts))
			{
				foreach (string known in File.ReadAllLines(m_knownHosts))
				{
					if (known.Split(' ')[0] == entry)
					{
						return known == line;
					}
				}
			}
			File.AppendAllText(m_knownHosts, line + "\n");
			return true;
		}
	}
}
