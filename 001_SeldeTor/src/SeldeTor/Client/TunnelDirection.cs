using System;

namespace SeldeTor.Client
{
	/// <summary>
	/// The direction of a port tunnel.
	/// </summary>
	public enum TunnelDirection
	{
		Forward,
		Reverse
	}
}
