using System;
using System.Runtime.InteropServices;
using System.Text;
using Brimeto.Xnp.XnpClient.Interop;

namespace Messages
{
	/// <summary>
	/// Interop to XnpClient.dll
	/// </summary>
	internal class XnpNativeMethods
	{
		// Constants
		public const int DefaultPort = 9000;

		/// <summary>
		/// Every import below binds to this native library name with the Cdecl convention. The
		/// callbacks themselves use StdCall.
		/// </summary>
		public const string LibraryName = "XnpClient";

		/// <summary>
		/// Establish Bluetooth SPP client link.
		/// </summary>
		/// <param name="serverAddress">Bluetooth address of remote server side (for example as reported by BluetoothDevice.DeviceAddress() in Android), use XNP_BLUETOOTH_ANY_SERVER wildcard</param>
		/// <param name="sockName">Name of the port to connect to in app environment (configured as bt_socket_name in ClientConfig.xml). This is SPP port name as stored in HKLM\\Comm\\BthSerial\\LinkDecName registry key in Windows Embedded and in bt_socket_name in Android world.</param>
		/// <param name="timeoutMs">Timeout for this call in milliseconds or INFINITE for no timeout at all.</param>
		/// <param name="onRecvCallback">Callback which receives incoming messages - can be NULL if such notifications are not of interest. If there are events that arrive and no receive callback has been set by application, they are discarded.</param>
		/// <param name="onErrCallback">Callback which receives error notifications - can be NULL if not interested.</param>
		/// <param name="deviceAddress">[OUT] Received value which identifies this link and which is used as deviceAddress in XnpSetupConnectionFunc. This value is computed by applying ADDRESS_FLIP_MASK to the value received.</param>
		/// <param name="theRevision">[OUT] Received revision of XNP used by remote node.</param>
		[DllImport(LibraryName, EntryPoint = "XnpConnectLink", CallingConvention = CallingConvention.Cdecl)]
		public static extern int ConnectLink([In, MarshalAs(UnmanagedType.LPStr)] string serverAddress, [In, MarshalAs(UnmanagedType.LPStr)] string sockName, uint timeoutMs, IntPtr onRecvCallback, IntPtr onErrCallback, ref uint deviceAddress, ref uint theRevision);

		/// <summary>
		/// Establish Bluetooth SPP client link.
		/// </summary>
		/// <param name="serverAddress">Bluetooth address of remote server side (for example as reported by BluetoothDevice.DeviceAddress() in Android), use XNP_BLUETOOTH_ANY_SERVER wildcard</param>
		/// <param name="sockName">Name of the port to connect to in app environment (configured as bt_socket_name in ClientConfig.xml). This is SPP port name as stored in HKLM\\Comm\\BthSerial\\LinkDecName registry key in Windows Embedded and in bt_socket_name in Android world.</param>
		/// <param name="timeoutMs">Timeout for this call in milliseconds or INFINITE for no timeout at all.</param>
		/// <param name="onRecvCallback">Callback which receives incoming messages - can be NULL if such notifications are not of interest. If there are events that arrive and no receive callback has been set by application, they are discarded.</param>
		/// <param name="onErrCallback">Callback which receives error notifications - can be NULL if not interested.</param>
		/// <param name="deviceAddress">[OUT] Received value which identifies this link and which is used as deviceAddress in XnpSetupConnectionFunc. This value is computed by applying ADDRESS_FLIP_MASK to the value received.</param>
		/// <param name="theRevision">[OUT] Received revision of XNP used by remote node.</param>
		/// <param name="FLAGS">Combination of XNPCLIENT_FLAGS.</param>
		[DllImport(LibraryName, EntryPoint = "XnpConnectLinkEx", CallingConvention = CallingConvention.Cdecl)]
		public static extern int ConnectLinkEx([In, MarshalAs(UnmanagedType.LPStr)] string serverAddress, [In, MarshalAs(UnmanagedType.LPStr)] string sockName, uint timeoutMs, IntPtr onRecvCallback, IntPtr onErrCallback, ref uint deviceAddress, ref uint theRevision, uint FLAGS);

		/// <summary>
		/// Establish XNP Cirronet client link.
		/// </summary>
		/// <param name="portName">Port name such as COM11: on PC or 'ttyAMA1' on Raspberry. Be sure to reference port name on the device where C# code is running.</param>
		/// <param name="baudRate">Baud rate, for example 115200. Must match remote partner.</param>
		/// <param name="parity">Parity. Must match remote partner.</param>
		/// <param name="timeoutMs">Timeout for this call in milliseconds or INFINITE for no timeout at all.</param>
		/// <param name="onRecvCallback">Callback which receives incoming messages - can be NULL if such notifications are not of interest. If there are events that arrive and no receive callback has been set by application, they are discarded.</param>
		/// <param name="onErrCallback">Callback which receives error notifications - can be NULL if not interested.</param>
		/// <param name="deviceAddress">[OUT] Received value which identifies this link and which is used as deviceAddress in XnpSetupConnectionFunc. This value is computed by applying ADDRESS_FLIP_MASK to the value received.</param>
		/// <param name="theRevision">[OUT] Received revision of XNP used by remote node.</param>
		/// <param name="FLAGS">Optional flags for Reserved for future use.</param>
		[DllImport(LibraryName, EntryPoint = "XnpConnectLinkCirronet", CallingConvention = CallingConvention.Cdecl)]
		public static extern int ConnectLinkCirronet(
		[In, MarshalAs(UnmanagedType.LPWStr)] string portName, sbyte baudRate, byte parity,
		uint timeoutMs, IntPtr onRecvCallback, IntPtr onErrCallback,
		ref uint deviceAddress, ref uint theRevision, uint FLAGS, CarrierDetectKind ltrSettings);

		/// <summary>
		/// Disconnect previously established link. After this call, the handle is no longer usable.
		/// </summary>
		/// <param name="linkId">XnpLinkId received as out param from one of the XnpConnectLink calls.</param>
		[DllImport(LibraryName, EntryPoint = "XnpDisconnectLink", CallingConvention = CallingConvention.Cdecl)]
		public static extern int DisconnectLink(uint linkId);

		/// <summary>
		/// Finalize link setup.
		/// </summary>
		/// <param name="linkId">Link identifier previously obtained by one of the client connect calls, for example XnpConnectLink*, XnpConnectTcpSocket, and XnpConnectUsbDevice</param>
		/// <param name="deviceAddress">Remote device address to be used internally to identify this link in XNP protocol. Must be non-zero. Value must identify this device uniquely throughout the entire life of the system.</param>
		/// <param name="internalOnRecvCallback">Callback which will be notified whenever new XNP messages are received targeted to this link. Cannot be NULL.</param>
		[DllImport(LibraryName, EntryPoint = "XnpSetupConnection", CallingConvention = CallingConvention.Cdecl)]
		public static extern int SetupConnection(uint linkId, uint deviceAddress, IntPtr internalOnRecvCallback);

		/// <summary>
		/// Delete existing connection, reset all internal state.
		/// </summary>
		/// <param name="linkId">Link identifier previously obtained by one of the client connect calls, for example XnpConnectLink*, XnpConnectTcpSocket, and XnpConnectUsbDevice</param>
		/// <param name="deviceAddress">Remote device address that was used in XnpSetupConnection.</param>
		[DllImport(LibraryName, EntryPoint = "XnpDeleteConnection", CallingConvention = CallingConvention.Cdecl)]
		public static extern int DeleteConnection(uint linkId, uint deviceAddress);

		/// <summary>
		/// The request length is passed as size. The answer buffer is allocated by the caller, and
		/// its capacity goes in answerSize. The count actually written comes back in
		/// pNumberOfBytesRead.
		/// </summary>
		[DllImport(LibraryName, EntryPoint = "XnpSendRequest", CallingConvention = CallingConvention.Cdecl)]
		public static extern int SendRequest(uint linkId, uint deviceAddress, int size, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] request, out int pNumberOfBytesRead, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 4)] byte[] answer, int answerSize);

		/// <summary>
		/// One-way send: it returns no answer, only the result code.
		/// </summary>
		[DllImport(LibraryName, EntryPoint = "XnpSendEvent", CallingConvention = CallingConvention.Cdecl)]
		public static extern int SendEvent(uint linkId, uint deviceAddress, int size, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] message, int flags);

		/// <summary>
		/// A zero pointer for either argument passes no callback for that direction.
		/// </summary>
		[DllImport(LibraryName, EntryPoint = "SetRawCallbacks", CallingConvention = CallingConvention.Cdecl)]
		public static extern int SetRawCallbacks(uint linkId, IntPtr onRecvRawCallback, IntPtr onSendRawCallback);

		/// <summary>
		/// A zero pointer for either argument passes no trace callback for that direction.
		/// </summary>
		[DllImport(LibraryName, EntryPoint = "SetClientTraceCallbacks", CallingConvention = CallingConvention.Cdecl)]
		public static extern int SetClientTraceCallbacks(uint linkId, IntPtr onClientTraceRecvCallback, IntPtr onClientTraceSendCallback);

		/// <summary>
		/// Establish XNP Cirronet client link.
		/// </summary>
		/// <param name="portName">Port name such as COM11: on PC. Be sure to reference port name on the device where C# code is running.</param>
		/// <param name="baudRate">Baud rate, for example 115200. Must match remote partner.</param>
		/// <param name="parity">Parity. Must match remote partner.</param>
		/// <param name="onRecvCallback">Callback which receives incoming messages - can be NULL if such notifications are not of interest. If there are events that arrive and no receive callback has been set by application, they are discarded.</param>
		/// <param name="onErrCallback">Callback which receives error notifications - can be NULL if not interested.</param>
		/// <param name="linkId">[OUT] Received value which identifies this link.</param>
		/// <param name="Flags">Optional flags for Reserved for future use.</param>
		[DllImport(LibraryName, EntryPoint = "XnpCreateLinkCirronet", CallingConvention = CallingConvention.Cdecl)]
		public static extern int CreateLinkCirronet([In, MarshalAs(UnmanagedType.LPWStr)] string portName, sbyte baudRate, byte parity,
			IntPtr onRecvCallback, IntPtr onErrCallback,
			ref uint linkId, uint Flags, CarrierDetectKind ltrSettings);

		/// <summary>
		/// Establish TCP client link. This implementation does not use registry for port resolution
		/// and simply connects local end to a single specific SXView instance using given IP address
		/// and port. It is not affected by ip-port-registry in any way and does not use that.
		/// </summary>
		/// <param name="ipAddr">IP address of remote server.</param>
		/// <param name="serviceName">ASCIIZ string encoding port number.</param>
		/// <param name="onRecvCallback">Callback which receives incoming messages - can be NULL if such notifications are not of interest. If there are events that arrive and no receive callback has been set by application, they are discarded.</param>
		/// <param name="onErrCallback">Callback which receives error notifications - can be NULL if not interested.</param>
		/// <param name="linkId">[OUT] Received value which identifies this link.</param>
		[DllImport(LibraryName, EntryPoint = "XnpCreateLinkTcp", CallingConvention = CallingConvention.Cdecl)]
		public static extern int CreateLinkTcp([In, MarshalAs(UnmanagedType.LPStr)] string ipAddr, [In, MarshalAs(UnmanagedType.LPStr)] string serviceName, IntPtr onRecvCallback, IntPtr onErrCallback, ref uint linkId, uint FLAGS);

		/// <summary>
		/// Establish UDP client link. This implementation does not use registry for port resolution
		/// and simply connects local end to a single specific SXView instance using given IP address
		/// and port. It is not affected by ip-port-registry in any way and does not use that.
		/// </summary>
		/// <param name="ipAddr">IP address of remote server.</param>
		/// <param name="serviceName">ASCIIZ string encoding port number.</param>
		/// <param name="onRecvCallback">Callback which receives incoming messages - can be NULL if such notifications are not of interest. If there are events that arrive and no receive callback has been set by application, they are discarded.</param>
		/// <param name="onErrCallback">Callback which receives error notifications - can be NULL if not interested.</param>
		/// <param name="linkId">[OUT] Received value which identifies this link.</param>
		[DllImport(LibraryName, EntryPoint = "XnpCreateLinkUdp", CallingConvention = CallingConvention.Cdecl)]
		public static extern int CreateLinkUdp([In, MarshalAs(UnmanagedType.LPStr)] string ipAddr, [In, MarshalAs(UnmanagedType.LPStr)] string serviceName, IntPtr onRecvCallback, IntPtr onErrCallback, ref uint linkId, uint FLAGS);
		
		/// <summary>
		/// Dynamically changes interface for an existing link to TCP.
		/// </summary>
		/// <param name="oldLinkId">Already existing link to reconfigure.</param>
		/// <param name="ipAddr">IP address of remote server.</param>
		/// <param name="serviceName">ASCIIZ string encoding port number.</param>
		/// <param name="newLinkId">Value which identifies this link.</param>
		[DllImport(LibraryName, EntryPoint = "SwitchLinkToTcp", CallingConvention = CallingConvention.Cdecl)]
		public static extern int SwitchLinkToTcp(uint oldLinkId, [In, MarshalAs(UnmanagedType.LPStr)] string ipAddr, [In, MarshalAs(UnmanagedType.LPStr)] string serviceName, uint newLinkId, uint FLAGS);

		/// <summary>
		/// Dynamically changes interface for an existing link to Cirronet.
		/// </summary>
		/// <param name="oldLinkId">Already existing link to reconfigure.</param>
		/// <param name="portName">Port name such as COM11: on PC. Be sure to reference port name on the device where C# code is running.</param>
		/// <param name="baudRate">Baud rate, for example 115200. Must match remote partner.</param>
		/// <param name="parity">Parity. Must match remote partner.</param>
		/// <param name="newLinkId">Value which identifies this link.</param>
		/// <param name="FLAGS">Optional flags for Reserved for future use.</param>
		[DllImport(LibraryName, EntryPoint = "SwitchLinkToCirronet", CallingConvention = CallingConvention.Cdecl)]
		public static extern int SwitchLinkToCirronet(uint oldLinkId, [In, MarshalAs(UnmanagedType.LPWStr)] string portName, sbyte baudRate, byte parity, uint newLinkId, uint FLAGS, CarrierDetectKind ltrSettings);

		/// <summary>
		/// Invoking this function causes a ping to be sent to the server portion
		/// of the client/server protocol.
		/// </summary>
		/// <param name="theLinkId">[I] Client stack identifier returned from earlier XnpConnectServer call.</param>
		/// <param name="timeoutMsec">[I] Maximum amount of time in milliseconds the API should wait for a response to arrive. Count starts from the moment when all resources are available locally, that is, it doesn't include time spent in mutex wait, for example.</param>
		/// <param name="p_isActive">[OUT] Received value indicating whether server portion was found reachable over the network or not.</param>
		[DllImport(LibraryName, EntryPoint = "XnpActivateLink", CallingConvention = CallingConvention.Cdecl)]
		public static extern int ActivateLink(uint theLinkId, uint timeoutMsec, ref uint p_isActive);

		/// <summary>
		/// Request CALL_XNP_XIO_INFO_REQUEST from the server and receive XNP_INFO_RECORD.
		/// </summary>
		/// <param name="linkId">[I] Client stack identifier returned from earlier XnpConnectServer call.</param>
		/// <param name="protocolName">[OUT] Buffer to keep NULL terminated string of 40 bytes size at minimum.</param>
		/// <param name="protocolNameSize">[IO] Must be at least 40 bytes, actual name of the protocol used to establish communication channel. Example "TCP/IP Server". Gets overwritten with next largest larger string size if protocol name did not fit buffer. Zero if no name in message.</param>
		/// <param name="xnpVersionReported">[OUT] Received value expressing XNP version used on server side.</param>
		[DllImport(LibraryName, EntryPoint = "XnpGetServerProtocolInfo", CallingConvention = CallingConvention.Cdecl)]
		public static extern int GetServerProtocolInfo(uint linkId,
		[Out, MarshalAs(UnmanagedType.LPStr)]StringBuilder protocolName,
		ref int protocolNameSize,
		out ushort xnpVersionReported);

		/// <summary>
		/// Forwards to the extended connect, passing 9000 as the FLAGS argument.
		/// </summary>
		public static int ConnectLinkWithCallbacks(string serverAddress, string sockName, uint timeoutMs, DataReceivedCallback onRecvCallback, LinkEventCallback onErrCallback, ref uint deviceAddress, ref uint theRevision)
		{
			return ConnectLinkExWithCallbacks(serverAddress, sockName, timeoutMs, onRecvCallback, onErrCallback, ref deviceAddress, ref theRevision, 9000u);
		}

		/// <summary>
		/// A null delegate becomes a zero pointer, which the native side reads as "no callback".
		/// The native side keeps only the raw pointer, so the caller must keep each delegate
		/// reachable for as long as the link may call it. Otherwise the garbage collector can free
		/// it under the native code.
		/// </summary>
		public static int ConnectLinkExWithCallbacks(string serverAddress, string sockName, uint timeoutMs, DataReceivedCallback onRecvCallback, LinkEventCallback onErrCallback, ref uint deviceAddress, ref uint theRevision, uint FLAGS)
		{
			IntPtr recvPtr = IntPtr.Zero;
			IntPtr errPtr = IntPtr.Zero;
			if (onRecvCallback != null)
			{
				recvPtr = Marshal.GetFunctionPointerForDelegate<DataReceivedCallback>(onRecvCallback);
			}
			if (onErrCallback != null)
			{
				errPtr = Marshal.GetFunctionPointerForDelegate<LinkEventCallback>(onErrCallback);
			}
			return ConnectLinkEx(serverAddress, sockName, timeoutMs, recvPtr, errPtr, ref deviceAddress, ref theRevision, FLAGS);
		}

		/// <summary>
		/// Same null-to-zero mapping as the other wrappers. The delegates must stay alive for the
		/// life of the link.
		/// </summary>
		public static int ConnectLinkCirronetWithCallbacks(string portName, sbyte baudRate, byte parity, uint timeoutMs, DataReceivedCallback onRecvCallback, LinkEventCallback onErrCallback, ref uint deviceAddress, ref uint theRevision, uint FLAGS, CarrierDetectKind ltrSettings)
		{
			IntPtr recvPtr = IntPtr.Zero;
			IntPtr errPtr = IntPtr.Zero;
			if (onRecvCallback != null)
			{
				recvPtr = Marshal.GetFunctionPointerForDelegate<DataReceivedCallback>(onRecvCallback);
			}
			if (onErrCallback != null)
			{
				errPtr = Marshal.GetFunctionPointerForDelegate<LinkEventCallback>(onErrCallback);
			}
			return ConnectLinkCirronet(portName, baudRate, parity, timeoutMs, recvPtr, errPtr, ref deviceAddress, ref theRevision, FLAGS, ltrSettings);
		}

		/// <summary>
		/// Address 0 is rejected here, before any native call, because the library requires a
		/// non-zero device address.
		/// </summary>
		public static int SetupConnectionWithCallback(uint linkId, uint deviceAddress, DataReceivedCallback internalOnRecvCallback)
		{
			if (deviceAddress == 0u)
			{
				throw new ArgumentOutOfRangeException("deviceAddress", "deviceAddress value of 0 is not valid");
			}
			// A null callback is passed as a zero pointer. The delegate must outlive the
			// connection.
			IntPtr recvPtr = IntPtr.Zero;
			if (internalOnRecvCallback != null)
			{
				recvPtr = Marshal.GetFunctionPointerForDelegate<DataReceivedCallback>(internalOnRecvCallback);
			}
			return SetupConnection(linkId, deviceAddress, recvPtr);
		}

		/// <summary>
		/// Either handler may be null. Whichever delegates are given must stay reachable while the
		/// link can call them.
		/// </summary>
		public static int SetRawCallbacksWithDelegates(uint linkId, RequestHandler onRecvRawCallback, ResponseHandler onSendRawCallback)
		{
			IntPtr recvPtr = IntPtr.Zero;
			IntPtr sendPtr = IntPtr.Zero;
			if (onRecvRawCallback != null)
			{
				recvPtr = Marshal.GetFunctionPointerForDelegate<RequestHandler>(onRecvRawCallback);
			}
			if (onSendRawCallback != null)
			{
				sendPtr = Marshal.GetFunctionPointerForDelegate<ResponseHandler>(onSendRawCallback);
			}
			return SetRawCallbacks(linkId, recvPtr, sendPtr);
		}

		/// <summary>
		/// The port name gets the Win32 device prefix, so "COM11" becomes "\\.\COM11". Callers
		/// should therefore pass the bare name, because a name that already has the prefix gets it
		/// twice.
		/// </summary>
		public static int CreateSerialLinkWithCallbacks(string portName, sbyte baudRate, byte parity, DataReceivedCallback onRecvCallback, LinkEventCallback onErrCallback, ref uint linkId, uint Flags, CarrierDetectKind ltrSettings)
		{
			IntPtr recvPtr = IntPtr.Zero;
			IntPtr errPtr = IntPtr.Zero;
			if (onRecvCallback != null)
			{
				recvPtr = Marshal.GetFunctionPointerForDelegate<DataReceivedCallback>(onRecvCallback);
			}
			if (onErrCallback != null)
			{
				errPtr = Marshal.GetFunctionPointerForDelegate<LinkEventCallback>(onErrCallback);
			}
			return CreateLinkCirronet(string.Format("\\\\.\\{0}", portName), baudRate, parity, recvPtr, errPtr, ref linkId, Flags, ltrSettings);
		}

		/// <summary>
		/// Null delegates map to zero pointers. Delegates that are passed must be kept alive by the
		/// caller for the life of the link.
		/// </summary>
		public static int CreateTcpLinkWithCallbacks(string ipAddr, string serviceName, DataReceivedCallback onRecvCallback, LinkEventCallback onErrCallback, ref uint linkId, uint FLAGS)
		{
			IntPtr recvPtr = IntPtr.Zero;
			IntPtr errPtr = IntPtr.Zero;
			if (onRecvCallback != null)
			{
				recvPtr = Marshal.GetFunctionPointerForDelegate<DataReceivedCallback>(onRecvCallback);
			}
			if (onErrCallback != null)
			{
				errPtr = Marshal.GetFunctionPointerForDelegate<LinkEventCallback>(onErrCallback);
			}
			return CreateLinkTcp(ipAddr, serviceName, recvPtr, errPtr, ref linkId, FLAGS);
		}

		/// <summary>
		/// Null delegates map to zero pointers. Delegates that are passed must be kept alive by the
		/// caller for the life of the link.
		/// </summary>
		public static int CreateUdpLinkWithCallbacks(string ipAddr, string serviceName, DataReceivedCallback onRecvCallback, LinkEventCallback onErrCallback, ref uint linkId, uint FLAGS)
		{
			IntPtr recvPtr = IntPtr.Zero;
			IntPtr errPtr = IntPtr.Zero;
			if (onRecvCallback != null)
			{
				recvPtr = Marshal.GetFunctionPointerForDelegate<DataReceivedCallback>(onRecvCallback);
			}
			if (onErrCallback != null)
			{
				errPtr = Marshal.GetFunctionPointerForDelegate<LinkEventCallback>(onErrCallback);
			}
			return CreateLinkUdp(ipAddr, serviceName, recvPtr, errPtr, ref linkId, FLAGS);
		}

		/// <summary>
		/// Two-pass read. The first call uses the starting capacity. When the reported size does
		/// not fit, the buffer grows and the call repeats. For example, with capacity 10 and a
		/// reported size of 14, the buffer becomes 15 (one extra for the terminator) and the call
		/// runs again.
		/// </summary>
		public static int GetServerProtocolInfoText(uint linkId, out string protocolName, out ushort xnpVersionReported)
		{
			var buffer = new StringBuilder(10);
			int size = buffer.Capacity;
			int result = GetServerProtocolInfo(linkId, buffer, ref size, out xnpVersionReported);
			// A non-zero result means failure. Both outputs are reset so the caller never sees
			// partial data.
			if (result != 0)
			{
				protocolName = string.Empty;
				xnpVersionReported = 0;
				return result;
			}
			// A size equal to the capacity also triggers a retry, because no room would be left
			// for the terminator.
			if (size >= buffer.Capacity)
			{
				size++;
				buffer.EnsureCapacity(size);
				result = GetServerProtocolInfo(linkId, buffer, ref size, out xnpVersionReported);
			}
			// The string is trimmed to the reported size, so bytes beyond it in the buffer are
			// dropped.
			buffer.Length = size;
			protocolName = buffer.ToString();
			return result;
		}

		/// <summary>
		/// Either trace delegate may be null. Those that are given must stay reachable while
		/// tracing is active.
		/// </summary>
		public static int SetClientTraceCallbacksWithDelegates(uint linkId, ConnectionFilterCallback onClientTraceRecvCallback, TraceCallback onClientTraceSendCallback)
		{
			IntPtr recvPtr = IntPtr.Zero;
			IntPtr sendPtr = IntPtr.Zero;
			if (onClientTraceRecvCallback != null)
			{
				recvPtr = Marshal.GetFunctionPointerForDelegate<ConnectionFilterCallback>(onClientTraceRecvCallback);
			}
			if (onClientTraceSendCallback != null)
			{
				sendPtr = Marshal.GetFunctionPointerForDelegate<TraceCallback>(onClientTraceSendCallback);
			}
			return SetClientTraceCallbacks(linkId, recvPtr, sendPtr);
		}

		/// <summary>
		/// Any int is accepted. A value outside the enum still formats, showing "Unknown error" as
		/// its name.
		/// </summary>
		public static string GetResultText(int result)
		{
			return FormatResult((XnpClientResult)result);
		}

		/// <summary>
		/// Scans every defined value. If several names share a value, the last match wins. The
		/// output looks like "XnpClientResult: Name (Name)" for a known code and "XnpClientResult:
		/// Unknown error (42)" for an unknown one.
		/// </summary>
		public static string FormatResult(XnpClientResult result)
		{
			string name = "Unknown error";
			Array values = Enum.GetValues(typeof(XnpClientResult));
			if (values != null && values.Length > 0)
			{
				foreach (XnpClientResult value in values)
				{
					if (value == result)
					{
						name = string.Format("{0}", value);
					}
				}
			}
			return string.Format("XnpClientResult: {0} ({1})", name, result);
		}

		public XnpNativeMethods()
		{
		}

		/// <summary>
		/// The callback delegates below are StdCall, while the imports above are Cdecl. Their
		/// signatures must match the native typedefs exactly.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		internal delegate void DataReceivedCallback(uint deviceAddress, int size, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] data);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		internal delegate void LinkEventCallback(uint linkId);

		/// <summary>
		/// The reply is returned through out parameters together with its length.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		internal delegate void RequestHandler(int size, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] byte[] data, out int replySize, out byte[] reply);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		internal delegate void ResponseHandler(int size, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] byte[] data, out int replySize, out byte[] reply);

		/// <summary>
		/// The returned bool is marshalled with the default 4-byte Win32 BOOL layout.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		internal delegate bool ConnectionFilterCallback(uint linkId, ushort messageId);

		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		internal delegate void TraceCallback(uint linkId, ushort messageId, int size, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] data);
	}
}
