/*
 * Holds loopback endpoints and a timeout as mutable static fields, all set once in the static
 * constructor before first use.
 */
using System;
using System.Net;

namespace Messages
{
	internal static class LegacyTcpDefaults
	{
		[Obsolete("Use values from Brimeto.Xnp.Wrapper.XnpTcpLinkInfo instead")]
		public const int LegacyZeroPort = 0;

		[Obsolete("Use values from Brimeto.Xnp.Wrapper.XnpTcpLinkInfo instead")]
		public const int LegacyPort = 5555;

		[Obsolete("Use values from Brimeto.Xnp.Wrapper.XnpTcpLinkInfo instead")]
		public static IPEndPoint AnyLoopbackEndpoint;

		[Obsolete("Use values from Brimeto.Xnp.Wrapper.XnpTcpLinkInfo instead")]
		public static IPEndPoint LegacyEndpoint;

		public static uint Timeout;

		static LegacyTcpDefaults()
		{
			AnyLoopbackEndpoint = new IPEndPoint(IPAddress.Loopback, 0);
			// Built from LegacyPort, 5555, while AnyLoopbackEndpoint uses port 0 like
			// LegacyZeroPort.
			LegacyEndpoint = new IPEndPoint(IPAddress.Loopback, LegacyPort);
			// Timeout is not marked obsolete, unlike the other members.
			Timeout = 30u;
		}
	}
}
