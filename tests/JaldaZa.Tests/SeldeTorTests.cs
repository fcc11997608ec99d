using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using SeldeTor.Client;
using SeldeTor.Logging;
using SeldeTor.Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JaldaZa.Tests
{
	/// <summary>
	/// The Z4 hub stand-in's settings, as test.sh exports them from stubs/z4hub/z4hub.conf; and waiting.
	/// </summary>
	public static class Hub
	{
		public static readonly string Host = Environment.GetEnvironmentVariable("Z4_HOST");
		public static readonly int Port = int.Parse(Environment.GetEnvironmentVariable("Z4_PORT"));
		public static readonly string User = Environment.GetEnvironmentVariable("Z4_USER");
		public static readonly string Password = Environment.GetEnvironmentVariable("Z4_PASSWORD");

		public static bool WaitUntil(Func<bool> condition, int seconds = 20)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!condition())
			{
				if (watch.Elapsed.TotalSeconds > seconds)
				{
					return false;
				}
				System.Windows.Forms.Application.DoEvents();
				Thread.Sleep(50);
			}
			return true;
		}
	}

	public class Z4SshClientTests
	{
		[Fact]
		public void Connects_and_fetches_the_parameters_for_the_library_version()
		{
			Z4SshClient client = new Z4SshClient(Hub.Host, Hub.User, Hub.Password);
			client.Connect(Hub.Port);
			Assert.True(client.IsConnected);
			XmlDocument parameters = client.FetchClientInstanceParameters();
			Assert.Equal(VersionInfo.Instance.AssemblyVersion, parameters.DocumentElement.GetAttribute("version"));
			client.Close();
		}

		[Fact]
		public void Reverse_tunnel_reaches_the_local_port_until_it_is_removed()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			TunnelParameters tunnel = new TunnelParameters();
			tunnel.Direction = TunnelDirection.Reverse;
			tunnel.ForwardPort = FreePort();
			tunnel.ToHost = "localhost";
			tunnel.ToPort = ((IPEndPoint)listener.LocalEndpoint).Port;
			Z4SshClient client = new Z4SshClient(Hub.Host, Hub.User, Hub.Password);
			client.Connect(Hub.Port);
			client.SetPortForwarding(tunnel);

			using (TcpClient sender = new TcpClient(Hub.Host, tunnel.ForwardPort))
			{
				sender.GetStream().Write(new byte[] { 42 }, 0, 1);
				using (TcpClient received = listener.AcceptTcpClient())
				{
					Assert.Equal(42, received.GetStream().ReadByte());
				}
			}

			client.DelPortForwarding(tunnel);
			Assert.Throws<SocketException>(() => new TcpClient(Hub.Host, tunnel.ForwardPort));
			client.Close();
			listener.Stop();
		}

		private static int FreePort()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}
	}

	public class InputValidationTests
	{
		[Theory]
		[InlineData("hub.example.com", true)]
		[InlineData("ab", false)]
		[InlineData("bad host!", false)]
		[InlineData(null, false)]
		public void Domains(string domain, bool valid)
		{
			Assert.Equal(valid, InputValidation.ValidateDomain(domain));
		}

		[Fact]
		public void Domain_lengths_up_to_255()
		{
			Assert.True(InputValidation.ValidateDomain(new string('a', 255)));
			Assert.False(InputValidation.ValidateDomain(new string('a', 256)));
		}

		[Theory]
		[InlineData("0.0.0.0", true)]
		[InlineData("255.255.255.255", true)]
		[InlineData("256.1.1.1", false)]
		[InlineData("1.2.3", false)]
		[InlineData(null, false)]
		public void IpAddresses(string address, bool valid)
		{
			Assert.Equal(valid, InputValidation.ValidateIpAddress(address));
		}

		[Theory]
		[InlineData("1", true)]
		[InlineData("65534", true)]
		[InlineData("0", false)]
		[InlineData("65535", false)]
		[InlineData("port", false)]
		public void Ports(string port, bool valid)
		{
			Assert.Equal(valid, InputValidation.ValidatePort(port));
		}
	}

	public class LogWriterTests
	{
		[Fact]
		public void Subscribers_get_the_formatted_entry_and_its_type_and_Debug_only_when_IsDebug()
		{
			string message = null;
			LogType type = LogType.Debug;
			LogEvent handler = (m, t) => { message = m; type = t; };
			LogWriter.Instance.OnLog += handler;
			try
			{
				LogWriter.Instance.WriteEntry("disk low", LogType.Warning);
				Assert.Matches("^\\S+ \\S+( [AP]M)?\tWarning\tdisk low\r\n$", message);
				Assert.Equal(LogType.Warning, type);

				message = null;
				LogWriter.Instance.IsDebug = false;
				LogWriter.Instance.WriteEntry("detail", LogType.Debug);
				Assert.Null(message);
				LogWriter.Instance.IsDebug = true;
				LogWriter.Instance.WriteEntry("detail", LogType.Debug);
				Assert.EndsWith("\tDebug\tdetail\r\n", message);
			}
			finally
			{
				LogWriter.Instance.IsDebug = false;
				LogWriter.Instance.OnLog -= handler;
			}
		}

		[Fact]
		public void Bypassing_subscribers_still_traces()
		{
			bool called = false;
			LogEvent handler = (m, t) => called = true;
			StringWriter traced = new StringWriter();
			TextWriterTraceListener listener = new TextWriterTraceListener(traced);
			LogWriter.Instance.OnLog += handler;
			Trace.Listeners.Add(listener);
			try
			{
				LogWriter.Instance.WriteEntry("quiet", LogType.Error, true);
				Assert.False(called);
				Assert.Contains("\tError\tquiet", traced.ToString());
			}
			finally
			{
				Trace.Listeners.Remove(listener);
				LogWriter.Instance.OnLog -= handler;
			}
		}
	}
}
