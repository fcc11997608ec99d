using System;
using System.Xml;
using SeldeTor.Client;
using SeldeTor.Logging;

namespace Z4SshClientExample
{
	/// <summary>
	/// Connects to a Z4 hub, fetches the client instance parameters and opens a reverse tunnel until Enter is pressed.
	/// </summary>
	internal static class Program
	{
		private static int Main(string[] args)
		{
			if (args.Length != 6)
			{
				Console.WriteLine("Usage: Z4SshClientExample.exe host port user password hubTunnelPort localPort");
				return 2;
			}
			LogWriter.Instance.OnLog += (message, logType) => Console.Write(message);
			Z4SshClient client = new Z4SshClient(args[0], args[2], args[3]);
			client.Connect(int.Parse(args[1]));
			XmlDocument parameters = client.FetchClientInstanceParameters();
			Console.WriteLine(parameters == null ? "No client instance parameters." : parameters.OuterXml);
			TunnelParameters tunnel = new TunnelParameters();
			tunnel.Direction = TunnelDirection.Reverse;
			tunnel.ForwardPort = int.Parse(args[4]);
			tunnel.ToHost = "localhost";
			tunnel.ToPort = int.Parse(args[5]);
			client.SetPortForwarding(tunnel);
			Console.WriteLine("Tunnel open: " + args[0] + ":" + tunnel.ForwardPort + " -> localhost:" + tunnel.ToPort + ". Press Enter to remove it.");
			Console.ReadLine();
			client.DelPortForwarding(tunnel);
			client.Close();
			return 0;
		}
	}
}
