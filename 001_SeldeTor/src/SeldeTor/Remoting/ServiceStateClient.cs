using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;

namespace SeldeTor.Remoting
{
	/// <summary>
	/// Connects to the <see cref="IServiceState"/> that the JaldaZa SMART Agent Service serves on this machine.
	/// </summary>
	public class ServiceStateClient
	{
		/// <summary>
		/// The TCP port that the service serves its state on.
		/// </summary>
		public const int Port = 8085;

		/// <summary>
		/// The name that the service serves its state under.
		/// </summary>
		public const string ObjectUri = "ServiceState";

		private TcpChannel _channel;

		/// <summary>
		/// Creates a TCP channel on localhost that takes full types, listening on the given port (0: any).
		/// </summary>
		public static TcpChannel CreateChannel(int port)
		{
			IDictionary properties = new Hashtable();
			properties["name"] = String.Empty;
			properties["port"] = port;
			properties["bindTo"] = "127.0.0.1";
			BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
			serverProvider.TypeFilterLevel = TypeFilterLevel.Full;
			return new TcpChannel(properties, new BinaryClientFormatterSinkProvider(), serverProvider);
		}

		/// <summary>
		/// Starts the client's channel, which also takes the service's calls back.
		/// </summary>
		public void StartClientChannel()
		{
			_channel = CreateChannel(0);
			ChannelServices.RegisterChannel(_channel, false);
		}

		/// <summary>
		/// Gets the service's state.
		/// </summary>
		public IServiceState ConnectToServer()
		{
			return (IServiceState)Activator.GetObject(typeof(IServiceState), "tcp://localhost:" + Port + "/" + ObjectUri);
		}

		/// <summary>
		/// Gives the client's channel back.
		/// </summary>
		public void UnregisterService()
		{
			ChannelServices.UnregisterChannel(_channel);
		}
	}
}
