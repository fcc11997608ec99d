using System;

namespace SeldeTor.Client
{
	/// <summary>
	/// Describes a port tunnel through the ESRP server.
	/// </summary>
	public class TunnelParameters
	{
		/// <summary>
		/// Gets or sets the direction of the tunnel.
		/// </summary>
		public TunnelDirection Direction { get; set; }

		/// <summary>
		/// Gets or sets the port that is forwarded.
		/// </summary>
		public int ForwardPort { get; set; }

		/// <summary>
		/// Gets or sets the host that the tunnel leads to.
		/// </summary>
		public string ToHost { get; set; }

		/// <summary>
		/// Gets or sets the port that the tunnel leads to.
		/// </summary>
		public int ToPort { get; set; }
	}
}
