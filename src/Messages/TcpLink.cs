/*
 * Describes a link to a remote IP endpoint and routes the three native calls to it. The address is
 * passed as text and the port as an invariant-culture decimal string. Send connects with a caller
 * timeout, Exchange creates a link with callbacks, and Transmit switches an open handle to this
 * endpoint. The constructor accepts endpoints without checks, so a null remote endpoint fails only
 * when Description or a native call reads it.
 */
using System.Globalization;
using System.Net;

namespace Messages
{
	internal class TcpLink : CommLink
	{
		public const int AnyPort = 0;

		public const int DefaultPort = 5555;

		private IPEndPoint localEndPoint;

		private IPEndPoint baseEndPoint;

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

		/// <summary>
		/// Public static fields, so any caller can replace them.
		/// </summary>
		public static IPEndPoint EphemeralEndpoint = new IPEndPoint(IPAddress.Loopback, 0);

		public static IPEndPoint DefaultEndpoint = new IPEndPoint(IPAddress.Loopback, 5555);

		public TcpLink(IPEndPoint localEndPoint, IPEndPoint baseEndPoint)
			: base("TcpLink")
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
			// Port 6555, the same value as UdpLink.SecondaryPort, goes through the UDP creation
			// call instead of TCP.
			if (RemoteEndpoint.Port == 6555)
			{
				return XnpNativeMethods.CreateUdpLinkWithCallbacks(RemoteEndpoint.Address.ToString(), RemoteEndpoint.Port.ToString(CultureInfo.InvariantCulture), dataReceived, linkEvent, ref xnpHandle, reserved);
			}
			return XnpNativeMethods.CreateTcpLinkWithCallbacks(RemoteEndpoint.Address.ToString(), RemoteEndpoint.Port.ToString(CultureInfo.InvariantCulture), dataReceived, linkEvent, ref xnpHandle, reserved);
		}

		public override int Transmit(uint xnpHandle, uint timeout, uint reserved)
		{
			return XnpNativeMethods.SwitchLinkToTcp(xnpHandle, RemoteEndpoint.Address.ToString(), RemoteEndpoint.Port.ToString(CultureInfo.InvariantCulture), timeout, reserved);
		}
	}
}
