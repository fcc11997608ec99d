// Stand-in for the JaldaZa SMART Agent Service, which is not in the sources: publishes its IServiceState over TCP
// remoting on localhost and keeps connecting to the Z4 hub with the settings saved through it.
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using SeldeTor.Logging;
using SeldeTor.Remoting;

namespace SMARTAgentService
{
	internal static class Program
	{
		private static void Main()
		{
			ServiceState state = new ServiceState();
			ChannelServices.RegisterChannel(ServiceStateClient.CreateChannel(ServiceStateClient.Port), false);
			RemotingServices.Marshal(state, ServiceStateClient.ObjectUri, typeof(IServiceState));
			LogWriter.Instance.WriteEntry("JaldaZa SMART Agent Service started.", LogType.Information);
			state.Run();
		}
	}
}
