/*
 * Mirrors TcpLink for a remote endpoint, but Exchange always uses the UDP creation call, while
 * Send uses the same connect call as TcpLink. Before each native call the address is converted to
 * a string, and the port to an invariant-culture decimal string.
 */
using System.Globalization;
using System.Net;

namespace Messages
{
	internal class UdpLink : CommLink
	{
		public const int AnyPort = 0;

		public const int SecondaryPort = 6555;

		private IPEndPoint localEndPoint;

		private IPEndPoint baseEndPoint;

		/// <summary>
		/// Same 10 second timeout as TcpLink, against 30 seconds for CirronetLink.
		/// </summary>
		public override uint TimeoutMs => 10000u;

		public override string Description => $"{base.Name} to {RemoteEndpoint.Address.ToString()}:{RemoteEndpoint.Port}";

		public IPEndPoint LocalEndpoint
		{
			get
			{
				return localEndPoint;
			}
			private set
			{
				localEndPoint = value;
			}
		}

		public IPEndPoint RemoteEndpoint
		{
			get
			{
				return baseEndPoint;
			}
			private set
			{
				baseEndPoint = value;
			}
		}

		public static IPEndPoint EphemeralEndpoint = new IPEndPoint(IPAddress.Loopback, 0);

		/// <summary>
		/// Port 6555 is the value TcpLink.Exchange also routes to UDP.
		/// </summary>
		public static IPEndPoint SecondaryEndpoint = new IPEndPoint(IPAddress.Loopback, 6555);

		/// <summary>
		/// Stores both endpoints as given, without null checks.
		/// </summary>
		public UdpLink(IPEndPoint localEndPoint, IPEndPoint baseEndPoint)
			: base("UdpLink")
		{
			LocalEndpoint = localEndPoint;
			RemoteEndpoint = baseEndPoint;
		}

		public override int Send(uint connectionTimeOut, XnpNativeMethods.DataReceivedCallback dataReceived, XnpNativeMethods.LinkEventCallback linkEvent, ref uint xnpHandle, ref uint instrumentType, uint reserved)
		{
			return XnpNativeMethods.ConnectLinkExWithCallbacks(RemoteEndpoint.Address.ToString(), RemoteEndpoint.Port.ToString(CultureInfo.InvariantCulture), connectionTimeOut, dataReceived, linkEvent, ref xnpHandle, ref instrumentType, reserved);
		}

		public override int Exchange(XnpNativeMethods.DataReceivedCallback dataReceived, XnpNativeMethods.LinkEventCallback linkEvent, ref uint xnpHandle, uint reserved)
		{
			return XnpNativeMethods.CreateUdpLinkWithCallbacks(RemoteEndpoint.Address.ToString(), RemoteEndpoint.Port.ToString(CultureInfo.InvariantCulture), dataReceived, linkEvent, ref xnpHandle, reserved);
		}

		public override int Transmit(uint xnpHandle, uint timeout, uint reserved)
		{
			return XnpNativeMethods.SwitchLinkToTcp(xnpHandle, RemoteEndpoint.Address.ToString(), RemoteEndpoint.Port.ToString(CultureInfo.InvariantCulture), timeout, reserved);
		}
	}
}
