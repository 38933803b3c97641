using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.FileTransfer;

namespace Brimeto.Core.WirelessNetworking
{
	#region InstallCertificate
	/// <summary>
	/// The network endpoint has received a request to install a SSL
	/// certificate. This implies that the network endpoint and the
	/// target server are using SSL as a communication protocol.
	/// </summary>
	[Obsolete]
	[Request]
	class InstallCertificate_Request : DeviceRequest<InstallCertificate_Request>
	{
		public InstallCertificate_Request()
		{
			// The default constructor fills every field so that ToBinaryStream can run on a fresh
			// instance without meeting a null field.
			flags = new TU32(0u);
			sourceArea = FileArea.None;
			filename = new TStringW();
		}
		public InstallCertificate_Request(TU32 flags, FileArea sourceArea,
			TStringW filename)
		{
			// The arguments are stored as given and nothing is checked here, so a null argument
			// only fails later, when the message is serialized.
			this.flags = flags;
			this.sourceArea = sourceArea;
			this.filename = filename;
		}
		/// <summary>
		/// See bit flag definitions below.
		/// </summary>
		public TU32 Flags { get { return flags; } set { flags = value; } }
		private TU32 flags;
		/// <summary>
		/// Which file area on the android device contains the filename.
		/// Not all file handlers work from all file areas. See the Android
		/// specification for more info.
		/// </summary>
		public FileArea SourceArea { get { return sourceArea; }
			set { sourceArea = value; } }
		private FileArea sourceArea;
		/// <summary>
		/// The filename of the certificate to be installed.
		/// </summary>
		public TStringW Filename { get { return filename; } set { filename = value; } }
		private TStringW filename;
		#region Function Info
		/// <summary>
		/// Function number for InstallCertificate.
		/// </summary>
		public const Byte Id = 3;
		/// <summary>
		/// Get if is an internal request.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		/// <summary>
		/// Id number of InstallCertificate.
		/// </summary>
		public override Byte Func_Id { get { return Id; } }
		/// <summary>
		/// Function name.
		/// </summary>
		public override String Func_Name { get { return "InstallCertificate"; } }
		/// <summary>
		/// Id number of WirelessNetworking.
		/// </summary>
		public override Byte Func_InterfaceId { get { return 253; } }
		/// <summary>
		/// Every message in this interface uses the same default timeout of 2. The unit is set by
		/// the code that consumes DefaultTimeOut.
		/// </summary>
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion // Function Info
		#region Serialization
		#endregion // Serialization
		/// <summary>Serialize the request data to the stream.</summary>
		/// <param name="writer">Stream writer.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The wire format is positional, with no tags or lengths per field. The order
				// flags, sourceArea, filename must match ParseBinaryStream exactly, and whatever
				// reads this message on the other end must use the same order.
				flags.ToBinaryStream(writer);
				// The enum goes through CalrivoSerializeRoot so it is written with the same width
				// that ReadEnum expects. Changing the enum's underlying type or this call on one
				// side only would shift every later field.
				CalrivoSerializeRoot.WriteEnum<FileArea>(sourceArea, writer);
				filename.ToBinaryStream(writer);
			}
			catch (Exception e) { throw; }
		}
		/// <summary>Deserialize the request data from the stream.</summary>
		/// <param name="reader">Binary Reader.</param>
		/// <param name="count">Bytes to read.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Fields are read in the same order ToBinaryStream writes them. The count argument
				// is not used, so the reader consumes as many bytes as each field's own encoding
				// needs.
				Globals.UnPack(reader, out flags);
				this.sourceArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
				Globals.UnPack(reader, out filename);
				// Parsed becomes Complete only after every field has been read. If a read throws
				// partway through, the catch below marks the message Failed, and fields already
				// unpacked keep their new values.
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception ex) { this.Parsed = ParsedStatus.Failed; throw; }
		}
	}
	#endregion // InstallCertificate
	#region InstallCertificate
	/// <summary>
	/// The network endpoint has received a request to install a SSL
	/// certificate. This implies that the network endpoint and the
	/// target server are using SSL as a communication protocol.
	/// </summary>
	[Obsolete]
	[Response]
	class InstallCertificate_Response : DeviceResponse<InstallCertificate_Response>
	{
		public InstallCertificate_Response()
		{
		}
		#region Function Info
		/// <summary>
		/// Function number for InstallCertificate.
		/// </summary>
		public const Byte Id = 3;
		/// <summary>
		/// Get if is an internal request.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		/// <summary>
		/// Id number of InstallCertificate.
		/// </summary>
		public override Byte Func_Id { get { return Id; } }
		/// <summary>
		/// Function name.
		/// </summary>
		public override String Func_Name { get { return "InstallCertificate"; } }
		/// <summary>
		/// Id number of WirelessNetworking.
		/// </summary>
		public override Byte Func_InterfaceId { get { return 253; } }
		/// <summary>
		/// The response uses the same function number, interface id and timeout as its request, so
		/// the two can be paired by Id and interface alone.
		/// </summary>
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion // Function Info
		#region Serialization
		#endregion // Serialization
		/// <summary>Serialize the request data to the stream.</summary>
		/// <param name="writer">Stream writer.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
		}
		/// <summary>Deserialize the request data from the stream.</summary>
		/// <param name="reader">Binary Reader.</param>
		/// <param name="count">Bytes to read.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// This response has no payload. Parsing reads nothing from the stream and only
				// marks the message Complete.
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception ex) { this.Parsed = ParsedStatus.Failed; throw; }
		}
	}
	#endregion // InstallCertificate
	#region TestInfrastructureNetwork
	/// <summary>
	/// Request and response share function number 241 on interface 253. Together those two values
	/// pick the handler, so an Id must not be reused by another message pair in this interface.
	/// </summary>
	[Obsolete]
	[Request]
	class TestInfrastructureNetwork_Request : DeviceRequest<TestInfrastructureNetwork_Request>
	{
		public TestInfrastructureNetwork_Request()
		{
		}
		#region Function Info

		/// <summary>
		/// Function number for TestInfrastructureNetwork.
		/// </summary>
		public const Byte Id = 241;
		/// <summary>
		/// Get if is an internal request.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		/// <summary>
		/// Id number of EVL_TestInfrastructureNetwork.
		/// </summary>
		public override Byte Func_Id { get { return Id; } }
		/// <summary>
		/// Function name.
		/// </summary>
		public override String Func_Name { get { return "TestInfrastructureNetwork"; } }
		/// <summary>
		/// Id number of WirelessNetworking.
		/// </summary>
		public override Byte Func_InterfaceId { get { return 253; } }
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }

		#endregion // Function Info

		#region Serialization

		#endregion // Serialization

		/// <summary>Deserialize the request data from the stream.</summary>
		/// <param name="reader">Binary Reader.</param>
		/// <param name="count">Bytes to read.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// The request carries no payload, so nothing is read and parsing always succeeds.
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception ex) { this.Parsed = ParsedStatus.Failed; throw; }
		}
		/// <summary>
		/// An empty body writes zero bytes, which matches the empty ParseBinaryStream above.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
		}
	}
	#endregion // TestInfrastructureNetwork
	#region TestInfrastructureNetwork
	[Obsolete]
	[Response]
	class TestInfrastructureNetwork_Response : DeviceResponse<TestInfrastructureNetwork_Response>
	{
		public TestInfrastructureNetwork_Response()
		{
			// These start as empty values rather than null so that serializing a response that was
			// never filled in still writes both fields.
			statusCode = new TU32();
			message = new TStringW();
		}
		public TestInfrastructureNetwork_Response(TU32 statusCode,
			TStringW message)
		{
			this.statusCode = statusCode;
			this.message = message;
		}
        /// <summary>
        /// Opaque status code that can be translated using the EVL_MapVwnQueryStatus
        /// function.
        /// </summary>
        public TU32 StatusCode { get { return statusCode; } set { statusCode = value; } }
		private TU32 statusCode;
        /// <summary>
        /// A human readable message providing more information about the status of
        /// the infrastructure network connection. This message may not be localized.
        /// </summary>
        public TStringW Message { get { return message; } set { message = value; } }
		private TStringW message;
		#region Function Info
		/// <summary>
		/// Function number for TestInfrastructureNetwork.
		/// </summary>
		public const Byte Id = 241;
		/// <summary>
		/// Get if is an internal request.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		/// <summary>
		/// Id number of EVL_TestInfrastructureNetwork.
		/// </summary>
		public override Byte Func_Id { get { return Id; } }
		/// <summary>
		/// Function name.
		/// </summary>
		public override String Func_Name { get { return "TestInfrastructureNetwork"; } }
		/// <summary>
		/// Id number of WirelessNetworking.
		/// </summary>
		public override Byte Func_InterfaceId { get { return 253; } }
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion // Function Info
		#region Serialization
		#endregion // Serialization
		/// <summary>Serialize the request data to the stream.</summary>
		/// <param name="writer">Stream writer.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The status code is written before the message, and ParseBinaryStream reads them
				// back in that order.
				statusCode.ToBinaryStream(writer);
				message.ToBinaryStream(writer);
			}
			catch (Exception e) { throw; }
		}
		/// <summary>Deserialize the request data from the stream.</summary>
		/// <param name="reader">Binary Reader.</param>
		/// <param name="count">Bytes to read.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// The order must match ToBinaryStream: the status code first, then the message.
				Globals.UnPack(reader, out statusCode);
				Globals.UnPack(reader, out message);
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception ex) { this.Parsed = ParsedStatus.Failed; throw; }
		}
	}
	#endregion // TestInfrastructureNetwork
	#region GetNetworkInfo
	/// <summary>
	/// This function allows the host to get the info of the current wireless network.
	/// </summary>
	[Request]
    class GetNetworkInfo_Request : DeviceRequest<GetNetworkInfo_Request>
	{
		public GetNetworkInfo_Request()
		{
		}
		#region Function Info
		/// <summary>
		/// Function number for NetworkInfo.
		/// </summary>
		public const Byte Id = 4;
		/// <summary>
		/// Get if is an internal request.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		/// <summary>
		/// Id number of Supervisor_NetworkInfo.
		/// </summary>
		public override Byte Func_Id { get { return Id; } }
		/// <summary>
		/// Function name.
		/// </summary>
		public override String Func_Name { get { return "GetNetworkInfo"; } }
		/// <summary>
		/// Id number of WirelessNetworking.
		/// </summary>
		public override Byte Func_InterfaceId { get { return 253; } }
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion // Function Info
		#region Serialization
		#endregion // Serialization
		/// <summary>Serialize the request data to the stream.</summary>
		/// <param name="writer">Stream writer.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
		}
		/// <summary>Deserialize the request data from the stream.</summary>
		/// <param name="reader">Binary Reader.</param>
		/// <param name="count">Bytes to read.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			// GetNetworkInfo carries no request payload. Parsing consumes no bytes and always
			// marks the message Complete.
			try
			{
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception ex) { this.Parsed = ParsedStatus.Failed; throw; }
		}
	}
	#endregion // GetNetworkInfo
	#region GetNetworkInfo
	/// <summary>
	/// This function allows the host to get the info of the current wireless network.
	/// </summary>
	[Response]
    class GetNetworkInfo_Response : DeviceResponse<GetNetworkInfo_Response>
	{
		/// <summary>
		/// The SSID starts as an empty string, which the property comments describe as meaning
		/// there is no current infrastructure network connection.
		/// </summary>
		public GetNetworkInfo_Response()
		{
			ssid = new TStringW();
			// All three enums start at their Invalid member, so a response that was never filled
			// in reports Invalid rather than a real setting.
			netType = NetworkType.Invalid;
			encryption = EncryptionType.Invalid;
			authentication = AuthenticationMode.Invalid;
		}
		public GetNetworkInfo_Response(TStringW ssid,
			NetworkType netType, EncryptionType encryption,
			AuthenticationMode authentication)
		{
			this.ssid = ssid;
			this.netType = netType;
			this.encryption = encryption;
			this.authentication = authentication;
		}
		/// <summary>
		/// The SSID of the current infrastructure network connection or a string of length 0 (empty
		/// string) if there is no current infrastructure network connection.
		/// </summary>
		public TStringW Ssid { get { return ssid; } set { ssid = value; } }
		private TStringW ssid;
		/// <summary>
		/// The operating mode of the AR6002 module/radio.
		/// </summary>
		public NetworkType NetType { get { return netType; } set { netType = value; } }
		private NetworkType netType;
		/// <summary>
		/// The method of encryption to use with the network
		/// </summary>
		public EncryptionType Encryption { get { return encryption; } set { encryption = value; } }
		private EncryptionType encryption;
		/// <summary>
		/// This type represents a the method of authenticating on the network
		/// </summary>
		public AuthenticationMode Authentication { get { return authentication; } set { authentication = value; } }
		private AuthenticationMode authentication;
		#region Function Info
		/// <summary>
		/// Function number for NetworkInfo.
		/// </summary>
		public const Byte Id = 4;
		/// <summary>
		/// Get if is an internal request.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		/// <summary>
		/// Id number of Supervisor_NetworkInfo.
		/// </summary>
		public override Byte Func_Id { get { return Id; } }
		/// <summary>
		/// Function name.
		/// </summary>
		public override String Func_Name { get { return "GetNetworkInfo"; } }
		/// <summary>
		/// Id number of WirelessNetworking.
		/// </summary>
		public override Byte Func_InterfaceId { get { return 253; } }
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion // Function Info
		#region Serialization
		#endregion // Serialization
		/// <summary>Serialize the request data to the stream.</summary>
		/// <param name="writer">Stream writer.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The SSID goes first, followed by three enums in a fixed order: network type,
				// encryption, authentication. A reader must consume them in that same order.
				ssid.ToBinaryStream(writer);
				// Each enum is written through WriteEnum, so its width on the wire follows
				// CalrivoSerializeRoot's encoding and not the size of the C# enum.
				CalrivoSerializeRoot.WriteEnum<NetworkType>(this.netType, writer);
				CalrivoSerializeRoot.WriteEnum<EncryptionType>(this.encryption, writer);
				CalrivoSerializeRoot.WriteEnum<AuthenticationMode>(this.authentication, writer);
			}
			catch (Exception e) { throw; }
		}
		/// <summary>Deserialize the request data from the stream.</summary>
		/// <param name="reader">Binary Reader.</param>
		/// <param name="count">Bytes to read.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out ssid);
				this.netType = (NetworkType)CalrivoSerializeRoot.ReadEnum<NetworkType>(reader);
				this.encryption = (EncryptionType)CalrivoSerializeRoot.ReadEnum<EncryptionType>(reader);
				this.authentication = (AuthenticationMode)CalrivoSerializeRoot.ReadEnum<AuthenticationMode>(reader);
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception ex) { this.Parsed = ParsedStatus.Failed; throw; }
		}
	}
	#endregion // GetNetworkInfo
	#region SetNetworkInfo
	[Obsolete]
	[Request]
	class SetNetworkInfo_Request : DeviceRequest<SetNetworkInfo_Request>
	{
		public SetNetworkInfo_Request()
		{
			this.ssid = new TStringW();
			// netType starts at the enum's zero value, while encryption and authentication start
			// at their Invalid members.
			this.netType = default(NetworkType);
			this.encryption = EncryptionType.Invalid;
			this.authentication = AuthenticationMode.Invalid;
			this.key = new TStringW();
		}
		public SetNetworkInfo_Request(TStringW ssid,
			NetworkType netType, EncryptionType encryption,
			AuthenticationMode authentication, TStringW key)
		{
			this.ssid = ssid;
			this.netType = netType;
			this.encryption = encryption;
			this.authentication = authentication;
			this.key = key;
		}
		/// <summary>
		/// The SSID of the current infrastructure network connection or a string of length 0 (empty
		/// string) if there is no current infrastructure network connection.
		/// </summary>
		public TStringW Ssid { get { return ssid; } set { ssid = value; } }
		private TStringW ssid;
		/// <summary>
		/// The operating mode of the AR6002 module/radio.
		/// </summary>
		public NetworkType NetType { get { return netType; } set { netType = value; } }
		private NetworkType netType;
		/// <summary>
		/// The method of encryption to use with the network
		/// </summary>
		public EncryptionType Encryption { get { return encryption; } set { encryption = value; } }
		private EncryptionType encryption;
		/// <summary>
		/// This type represents a the method of authenticating on the network
		/// </summary>
		public AuthenticationMode Authentication { get { return authentication; } set { authentication = value; } }
		private AuthenticationMode authentication;
		/// <summary>
		/// The key to use when authenticating on a network if it is ASCII encoded.
		/// </summary>
		public TStringW Key { get { return key; } set { key = value; } }
		private TStringW key;
		#region Function Info
		/// <summary>
		/// Function number for SetNetworkInfo.
		/// </summary>
		public const Byte Id = 5;
		/// <summary>
		/// Get if is an internal request.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		/// <summary>
		/// Id number of WirelessNetworking_SetNetworkInfo.
		/// </summary>
		public override Byte Func_Id { get { return Id; } }
		/// <summary>
		/// Function name.
		/// </summary>
		public override String Func_Name { get { return "SetNetworkInfo"; } }
		/// <summary>
		/// Id number of WirelessNetworking.
		/// </summary>
		public override Byte Func_InterfaceId { get { return 253; } }
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion // Function Info
		#region Serialization
		#endregion // Serialization
		/// <summary>Serialize the request data to the stream.</summary>
		/// <param name="writer">Stream writer.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The layout is the SSID, three enums, then the key. It matches
				// GetNetworkInfo_Response up to the authentication field and then adds the key at
				// the end.
				ssid.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<NetworkType>(netType, writer);
				CalrivoSerializeRoot.WriteEnum<EncryptionType>(encryption, writer);
				CalrivoSerializeRoot.WriteEnum<AuthenticationMode>(authentication, writer);
				// The key is written last, so the bytes before it have the same layout as the
				// GetNetworkInfo response.
				key.ToBinaryStream(writer);
			}
			catch (Exception e) { throw; }
		}
		/// <summary>Deserialize the request data from the stream.</summary>
		/// <param name="reader">Binary Reader.</param>
		/// <param name="count">Bytes to read.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// The reads follow the write order exactly. If the enum encoding changes in
				// CalrivoSerializeRoot, every field from the network type onward shifts.
				Globals.UnPack(reader, out ssid);
				this.netType = (NetworkType)CalrivoSerializeRoot.ReadEnum<NetworkType>(reader);
				this.encryption = (EncryptionType)CalrivoSerializeRoot.ReadEnum<EncryptionType>(reader);
				this.authentication = (AuthenticationMode)CalrivoSerializeRoot.ReadEnum<AuthenticationMode>(reader);
				// If the stream ends before the key, UnPack throws, and the message is marked
				// Failed even though the earlier fields were already assigned.
				Globals.UnPack(reader, out key);
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception ex) { this.Parsed = ParsedStatus.Failed; throw; }
		}
	}
	#endregion // SetNetworkInfo
	#region SetNetworkInfo
	[Obsolete]
	[Response]
	class SetNetworkInfo_Response : DeviceResponse<SetNetworkInfo_Response>
	{
		public SetNetworkInfo_Response()
		{
		}
		#region Function Info
		/// <summary>
		/// Function number for SetNetworkInfo.
		/// </summary>
		public const Byte Id = 5;
		/// <summary>
		/// Get if is an internal request.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		/// <summary>
		/// Id number of WirelessNetworking_SetNetworkInfo.
		/// </summary>
		public override Byte Func_Id { get { return Id; } }
		/// <summary>
		/// Function name.
		/// </summary>
		public override String Func_Name { get { return "SetNetworkInfo"; } }
		/// <summary>
		/// Id number of WirelessNetworking.
		/// </summary>
		public override Byte Func_InterfaceId { get { return 253; } }
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion // Function Info
		#region Serialization
		#endregion // Serialization
		/// <summary>Serialize the request data to the stream.</summary>
		/// <param name="writer">Stream writer.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
		}
		/// <summary>Deserialize the request data from the stream.</summary>
		/// <param name="reader">Binary Reader.</param>
		/// <param name="count">Bytes to read.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// This response has no payload, so the message is marked Complete without reading
				// anything.
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception ex) { this.Parsed = ParsedStatus.Failed; throw; }
		}
	}
	#endregion // SetNetworkInfo
	#region SetChannelRange
	/// <summary>
	/// This function will set the channel(s) we want to support for the given frequency.
	/// </summary>
	[Request]
    class SetChannelRange_Request : DeviceRequest<SetChannelRange_Request>
	{
		public SetChannelRange_Request()
		{
			// The frequency starts at Invalid and the channel list starts empty, so a request that
			// was never filled in asks for no channels.
			frequency = RadioFrequency.Invalid;
			channels = new TArray<TU16>();
			// serverChannel is kept apart from the channels list and is serialized after it.
			serverChannel = new TU16();
		}
		public SetChannelRange_Request(RadioFrequency frequency,
			TArray<TU16> channels, TU16 serverChannel)
		{
			this.frequency = frequency;
			this.channels = channels;
			this.serverChannel = serverChannel;
		}
        /// <summary>
        /// The radio frequency
        /// </summary>
        public RadioFrequency Frequency { get { return frequency; } set { frequency = value; } }
		private RadioFrequency frequency;
        /// <summary>
        /// A list of channels to be monitored by the AR61X2 chip.
        /// </summary>
        public TU16[] Channels {
			// The public property exposes a plain TU16 array, but the field stays a TArray<TU16>.
			// The getter and the setter both go through TArray's explicit conversions.
			get { return (TU16[])channels; }
			// Assigning a null array passes null to TArray's conversion, and how that behaves is
			// decided by the conversion.
			set { channels = (TArray<TU16>)value; }
		}
        private TArray<TU16> channels;
		/// <summary>
		/// serverChannel travels as a single TU16 after the list of channels.
		/// </summary>
		public TU16 ServerChannel { get { return serverChannel; } set { serverChannel = value; } }
		private TU16 serverChannel;
		#region Function Info
		/// <summary>
		/// Function number for SetChannelRange.
		/// </summary>
		public const Byte Id = 6;
		/// <summary>
		/// Get if is an internal request.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		/// <summary>
		/// Id number of WirelessNetworking_SetChannelRange.
		/// </summary>
		public override Byte Func_Id { get { return Id; } }
		/// <summary>
		/// Function name.
		/// </summary>
		public override String Func_Name { get { return "SetChannelRange"; } }
		/// <summary>
		/// Id number of WirelessNetworking.
		/// </summary>
		public override Byte Func_InterfaceId { get { return 253; } }
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion // Function Info
		#region Serialization
		#endregion // Serialization
		/// <summary>Serialize the request data to the stream.</summary>
		/// <param name="writer">Stream writer.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				CalrivoSerializeRoot.WriteEnum<RadioFrequency>(frequency, writer);
				channels.ToBinaryStream(writer);
				serverChannel.ToBinaryStream(writer);
			}
			catch (Exception e) { throw; }
		}
		/// <summary>Deserialize the request data from the stream.</summary>
		/// <param name="reader">Binary Reader.</param>
		/// <param name="count">Bytes to read.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// The wire order is the frequency, then the channel array, then the server
				// channel. The array's own encoding tells UnPack how many TU16 entries to read,
				// and the count argument is not used.
				this.frequency = (RadioFrequency)CalrivoSerializeRoot.ReadEnum<RadioFrequency>(reader);
				Globals.UnPack(reader, out channels);
				// serverChannel is read only after the whole array, so a wrong array length on the
				// wire moves serverChannel to the wrong bytes or makes the read fail.
				Globals.UnPack(reader, out serverChannel);
				// Complete is set only once all three fields have been read. Any exception above
				// sets Failed and is rethrown to the caller.
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception ex) { this.Parsed = ParsedStatus.Failed; throw; }
		}
	}
	#endregion // SetChannelRange
	#region SetChannelRange
	/// <summary>
	/// This function will set the channel(s) we want to support for the given frequency.
	/// </summary>
	[Response]
    class SetChannelRange_Response : DeviceResponse<SetChannelRange_Response>
	{
		public SetChannelRange_Response()
		{

		}
		#region Function Info
		/// <summary>
		/// Function number for SetChannelRange.
		/// </summary>
		public const Byte Id = 6;
		/// <summary>
		/// Get if is an internal request.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal { get { return false; } }
		/// <summary>
		/// Id number of WirelessNetworking_SetChannelRange.
		/// </summary>
		public override Byte Func_Id { get { return Id; } }
		/// <summary>
		/// Function name.
		/// </summary>
		public override String Func_Name { get { return "SetChannelRange"; } }
		/// <summary>
		/// Id number of WirelessNetworking.
		/// </summary>
		public override Byte Func_InterfaceId { get { return 253; } }
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion // Function Info
		#region Serialization
		#endregion // Serialization
		/// <summary>Serialize the request data to the stream.</summary>
		/// <param name="writer">Stream writer.</param>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
		}
		/// <summary>Deserialize the request data from the stream.</summary>
		/// <param name="reader">Binary Reader.</param>
		/// <param name="count">Bytes to read.</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// This response has no payload. Success or failure is carried outside this message
				// body.
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception ex) { this.Parsed = ParsedStatus.Failed; throw; }
		}
	}
	#endregion // SetChannelRange
}
