/*
 * Defines the request and response messages of one diagnostic interface, numbered 254, and how
 * each one is written to and read from a binary stream. A request and its response share the same
 * Id byte, so Func_InterfaceId together with Func_Id identifies the operation on both sides. To
 * serialize, each message calls ToBinaryStream on its fields in a fixed order. To parse,
 * Globals.UnPack reads the fields back in that same order, then Parsed is set to Complete, or to
 * Failed before the exception is rethrown. Array properties convert between the internal TArray
 * fields and plain arrays through explicit casts.
 */
using Brimeto.Types;
using System;
using System.IO;
using Brimeto.Types.Devices;

namespace Brimeto.Core.SupervisorDiagnostic
{
	/// <summary>
	/// Response with four lists, written in this order: MissingInfo entries for missingMounted,
	/// MissingInfo entries for missingDevice, MountedDeviceV2 entries and LocalProcessInfo entries.
	/// Both MissingInfo lists share one element type, so only their position in the stream tells
	/// them apart.
	/// </summary>
	[Response]
	class VerifyMountedDevices_Response: DeviceResponse<VerifyMountedDevices_Response>
	{
		#region constructor
		/// <summary>
		/// Starts all four lists as new empty TArray instances, so no field is null when
		/// ToBinaryStream runs on a freshly built response.
		/// </summary>
		public VerifyMountedDevices_Response ()
		{
			missingMounted = new TArray<MissingInfo> ();
			missingDevice = new TArray<MissingInfo> ();
			incorrectMountedDevices = new TArray<Brimeto.Core.CommonTypes.MountedDeviceV2> ();
			incorrectLocalProcessInfo = new TArray<Brimeto.Core.Supervisor.LocalProcessInfo> ();
		}

		/// <summary>
		/// Stores the given arrays as they are, without checks. A null argument leaves that field
		/// null, and ToBinaryStream then throws when it reaches that field.
		/// </summary>
		public VerifyMountedDevices_Response (TArray<MissingInfo> missingMounted, TArray<MissingInfo> missingDevice, TArray<Brimeto.Core.CommonTypes.MountedDeviceV2> incorrectMountedDevices, TArray<Brimeto.Core.Supervisor.LocalProcessInfo> incorrectLocalProcessInfo)
		{
			this.missingMounted = missingMounted;
			this.missingDevice = missingDevice;
			this.incorrectMountedDevices = incorrectMountedDevices;
			this.incorrectLocalProcessInfo = incorrectLocalProcessInfo;
		}
		#endregion

		#region fields
		private TArray<MissingInfo> missingMounted;
		private TArray<MissingInfo> missingDevice;
		private TArray<Brimeto.Core.CommonTypes.MountedDeviceV2> incorrectMountedDevices;
		private TArray<Brimeto.Core.Supervisor.LocalProcessInfo> incorrectLocalProcessInfo;
		#endregion

		#region properties
		/// <summary>
		/// Every message in this interface overrides IsInternal to return false.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]public override bool IsInternal{
			get{return false;}
		}
		/// <summary>
		/// Each getter and setter goes through TArray's explicit conversion to or from a plain
		/// array. Assigning a plain array replaces the whole backing field.
		/// </summary>
		public MissingInfo[] MissingMounted{ get { return (MissingInfo[])(missingMounted);} set { missingMounted = (TArray<MissingInfo>)(value);}}
		public MissingInfo[] MissingDevice{ get { return (MissingInfo[])(missingDevice);} set { missingDevice = (TArray<MissingInfo>)(value);}}
		public Brimeto.Core.CommonTypes.MountedDeviceV2[] IncorrectMountedDevices{ get { return (Brimeto.Core.CommonTypes.MountedDeviceV2[])(incorrectMountedDevices);} set { incorrectMountedDevices = (TArray<Brimeto.Core.CommonTypes.MountedDeviceV2>)(value);}}
		public Brimeto.Core.Supervisor.LocalProcessInfo[] IncorrectLocalProcessInfo{ get { return (Brimeto.Core.Supervisor.LocalProcessInfo[])(incorrectLocalProcessInfo);} set { incorrectLocalProcessInfo = (TArray<Brimeto.Core.Supervisor.LocalProcessInfo>)(value);}}
		#endregion

		#region public methods
		/// <summary>
		/// The order of these four writes is the wire layout. ParseBinaryStream must read in
		/// exactly the same order, or the two MissingInfo lists would be swapped or misaligned with
		/// the later fields.
		/// </summary>
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try{
				missingMounted.ToBinaryStream (writer);
				missingDevice.ToBinaryStream (writer);
				incorrectMountedDevices.ToBinaryStream (writer);
				incorrectLocalProcessInfo.ToBinaryStream (writer);
			}catch(Exception ){
				throw;
			}
		}

		/// <summary>
		/// Reads the four lists in write order. If the third UnPack throws, for example, the first
		/// two fields already hold the newly read values, Parsed becomes Failed, and the exception
		/// propagates.
		/// </summary>
		public override void ParseBinaryStream (BinaryReader reader,int count)
		{
			try{
				Globals.UnPack<TArray<MissingInfo>> (reader, out missingMounted);
				Globals.UnPack<TArray<MissingInfo>> (reader, out missingDevice);
				Globals.UnPack<TArray<Brimeto.Core.CommonTypes.MountedDeviceV2>> (reader, out incorrectMountedDevices);
				Globals.UnPack<TArray<Brimeto.Core.Supervisor.LocalProcessInfo>> (reader, out incorrectLocalProcessInfo);
				// Complete is set only after all four reads succeed, so a message marked Complete
				// has every field replaced from the stream.
				Parsed = ParsedStatus.Complete;
			}catch(Exception ){
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion

		#region unpublished methods
		#endregion

		#region Interface

 		/// <summary>
 		/// Id 6 is the Func_Id byte this response reports through Func_Id under interface 254.
 		/// </summary>
 		public const byte Id = 6;
		public override byte Func_Id{get{return Id;}}
		public override string Func_Name{get{return "VerifyMountedDevices";}}
		public override byte Func_InterfaceId{get{return 254;}}
		/// <summary>
		/// Every message here returns the same default timeout of 2, as a TU16.
		/// </summary>
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion

	}
	/// <summary>
	/// Request with no payload fields. Only its Id and interface identify it on the wire.
	/// </summary>
	[Request]
	class GetProtocolVersions_Request: DeviceRequest< GetProtocolVersions_Request>
	{
		#region constructors
		public GetProtocolVersions_Request ()
		{
		}
		#endregion

		#region properties		
		[System.ComponentModel.DefaultValue(false)]public override bool IsInternal{
			get{return false;}
		}
		#endregion

		#region public methods
		/// <summary>
		/// Writes nothing, because the request carries no fields.
		/// </summary>
		public override void ToBinaryStream (BinaryWriter writer)
		{
		}

		/// <summary>
		/// Reads nothing from the reader and marks the request Complete, whatever count is.
		/// </summary>
		public override void ParseBinaryStream (BinaryReader reader, int count)
		{
			try{
				Parsed = ParsedStatus.Complete;
			}catch(Exception){
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion

		#region Interface

 		/// <summary>
 		/// Uses Id 7, the same as GetProtocolVersions_Response, which is how the reply is matched
 		/// to this request.
 		/// </summary>
 		public const byte Id = 7;
		public override byte Func_Id{get{return Id;}}
		public override string Func_Name{get{return "GetProtocolVersions";}}
		public override byte Func_InterfaceId{get{return 254;}}
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion

	}
	/// <summary>
	/// Response carrying a single list of ProtocolVersion entries as its whole payload.
	/// </summary>
	[Response]
	class GetProtocolVersions_Response: DeviceResponse< GetProtocolVersions_Response>
	{
		#region constructor
		public GetProtocolVersions_Response ()
		{
			// An empty list by default, so serializing a new instance does not hit a null field.
			versions = new TArray<Brimeto.Core.XnpProtocol.ProtocolVersion> ();
		}

		public GetProtocolVersions_Response (TArray<Brimeto.Core.XnpProtocol.ProtocolVersion> versions)
		{
			this.versions = versions;
		}
		#endregion

		#region fields		
		private TArray<Brimeto.Core.XnpProtocol.ProtocolVersion> versions;
		#endregion

		#region properties		
		[System.ComponentModel.DefaultValue(false)]public override bool IsInternal{
			get{return false;}
		}
		/// <summary>
		/// Converts to and from a plain array through TArray's explicit casts, in the same way as
		/// the other list properties.
		/// </summary>
		public Brimeto.Core.XnpProtocol.ProtocolVersion[] Versions{ get { return (Brimeto.Core.XnpProtocol.ProtocolVersion[])(versions);} set { versions = (TArray<Brimeto.Core.XnpProtocol.ProtocolVersion>)(value);}}
		#endregion

		#region public methods
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try{
				// The list is the only field, so whatever TArray writes for it makes up the whole
				// body.
				versions.ToBinaryStream (writer);
			}catch(Exception ){
				throw;
			}
		}

		/// <summary>
		/// Reads one TArray of ProtocolVersion. On failure Parsed becomes Failed before the
		/// exception is rethrown.
		/// </summary>
		public override void ParseBinaryStream (BinaryReader reader,int count)
		{
			try{
				Globals.UnPack<TArray<Brimeto.Core.XnpProtocol.ProtocolVersion>> (reader, out versions);
				Parsed = ParsedStatus.Complete;
			}catch(Exception ){
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion

		#region unpublished methods
		#endregion

		#region Interface

 		public const byte Id = 7;
		public override byte Func_Id{get{return Id;}}
		public override string Func_Name{get{return "GetProtocolVersions";}}
		public override byte Func_InterfaceId{get{return 254;}}
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion

	}
	/// <summary>
	/// Request that names one device by a TU8 type followed by a TU32 serial. The same two-field
	/// layout is used by ClearTransitionError_Request and GetDeviceHandlerStates_Request.
	/// </summary>
	[Request]
	class GetTransitionErrors_Request: DeviceRequest< GetTransitionErrors_Request>
	{
		#region constructor
		public GetTransitionErrors_Request ()
		{
			// Starts both identifiers as default-constructed TU8 and TU32 values, so serializing
			// right away writes them without a null field.
			deviceType = new TU8 ();
			deviceSerial = new TU32 ();
		}

		public GetTransitionErrors_Request (TU8 deviceType, TU32 deviceSerial)
		{
			this.deviceType = deviceType;
			this.deviceSerial = deviceSerial;
		}
		#endregion

		#region fields
		private TU8 deviceType;
		private TU32 deviceSerial;
		#endregion

		#region properties		
		[System.ComponentModel.DefaultValue(false)]public override bool IsInternal{
			get{return false;}
		}
		public TU8 DeviceType { get { return deviceType; } set { deviceType = value; } }
		public TU32 DeviceSerial { get { return deviceSerial; } set { deviceSerial = value; } }
		#endregion

		#region public methods
		/// <summary>
		/// Writes deviceType first and then deviceSerial. The parse below must keep that order,
		/// because the two values differ in type and size.
		/// </summary>
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try{
				deviceType.ToBinaryStream (writer);
				deviceSerial.ToBinaryStream (writer);
			}catch(Exception ){
				throw;
			}
		}

		public override void ParseBinaryStream (BinaryReader reader,int count)
		{
			try{
				// UnPack infers its type argument from each out field, so the TU8 is read before
				// the TU32, matching the write order.
				Globals.UnPack  (reader, out deviceType);
				Globals.UnPack  (reader, out deviceSerial);
				Parsed = ParsedStatus.Complete;
			}catch(Exception ){
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion

		#region unpublished methods
		#endregion

		#region Interface

 		/// <summary>
 		/// Id 8 is shared with GetTransitionErrors_Response.
 		/// </summary>
 		public const byte Id = 8;
		public override byte Func_Id{get{return Id;}}
		public override string Func_Name{get{return "GetTransitionErrors";}}
		public override byte Func_InterfaceId{get{return 254;}}
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion

	}
	/// <summary>
	/// Response carrying one list of DeviceTransitionErrors entries.
	/// </summary>
	[Response]
	class GetTransitionErrors_Response: DeviceResponse< GetTransitionErrors_Response>
	{
		#region constructor
		public GetTransitionErrors_Response ()
		{
			// An empty list by default, so ToBinaryStream has a non-null field to write.
			devicesTransitionErrors = new TArray<Brimeto.Core.CommonTypes.DeviceTransitionErrors> ();
		}

		public GetTransitionErrors_Response (TArray<Brimeto.Core.CommonTypes.DeviceTransitionErrors> devicesTransitionErrors)
		{
			this.devicesTransitionErrors = devicesTransitionErrors;
		}
		#endregion

		#region fields
		private TArray<Brimeto.Core.CommonTypes.DeviceTransitionErrors> devicesTransitionErrors;
		#endregion

		#region properties		
		[System.ComponentModel.DefaultValue(false)]public override bool IsInternal{
			get{return false;}
		}
		public Brimeto.Core.CommonTypes.DeviceTransitionErrors[] DevicesTransitionErrors{ get { return (Brimeto.Core.CommonTypes.DeviceTransitionErrors[])(devicesTransitionErrors);} set { devicesTransitionErrors = (TArray<Brimeto.Core.CommonTypes.DeviceTransitionErrors>)(value);}}
		#endregion

		#region public methods
		/// <summary>
		/// The body is just the serialized list.
		/// </summary>
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try{
				devicesTransitionErrors.ToBinaryStream (writer);
			}catch(Exception ){
				throw;
			}
		}

		/// <summary>
		/// Replaces the list with the one read from the stream. A read error sets Failed and
		/// rethrows.
		/// </summary>
		public override void ParseBinaryStream (BinaryReader reader,int count)
		{
			try{
				Globals.UnPack<TArray<Brimeto.Core.CommonTypes.DeviceTransitionErrors>> (reader, out devicesTransitionErrors);
				Parsed = ParsedStatus.Complete;
			}catch(Exception ){
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion

		#region unpublished methods
		#endregion

		#region Interface

 		public const byte Id = 8;
		public override byte Func_Id{get{return Id;}}
		public override string Func_Name{get{return "GetTransitionErrors";}}
		public override byte Func_InterfaceId{get{return 254;}}
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion

	}
	/// <summary>
	/// Request with the same device-type-then-serial layout as GetTransitionErrors_Request, sent
	/// under Id 9.
	/// </summary>
	[Request]
	class ClearTransitionError_Request: DeviceRequest< ClearTransitionError_Request>
	{
		#region constructor
		public ClearTransitionError_Request ()
		{
			// Default-constructed identifiers keep both fields non-null for serialization.
			deviceType = new TU8 ();
			deviceSerial = new TU32 ();
		}

		public ClearTransitionError_Request (TU8 deviceType, TU32 deviceSerial)
		{
			this.deviceType = deviceType;
			this.deviceSerial = deviceSerial;
		}
		#endregion

		#region fields
		private TU8 deviceType;
		private TU32 deviceSerial;
		#endregion

		#region properties		
		[System.ComponentModel.DefaultValue(false)]public override bool IsInternal{
			get{return false;}
		}
		public TU8 DeviceType { get { return deviceType; } set { deviceType = value; } }
		public TU32 DeviceSerial { get { return deviceSerial; } set { deviceSerial = value; } }
		#endregion

		#region public methods
		/// <summary>
		/// deviceType is written before deviceSerial, and ParseBinaryStream reads them in that
		/// order.
		/// </summary>
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try{
				deviceType.ToBinaryStream (writer);
				deviceSerial.ToBinaryStream (writer);
			}catch(Exception ){
				throw;
			}
		}

		/// <summary>
		/// Reads the TU8 and then the TU32 into the fields. If either read throws, Parsed is set to
		/// Failed.
		/// </summary>
		public override void ParseBinaryStream (BinaryReader reader,int count)
		{
			try{
				Globals.UnPack  (reader, out deviceType);
				Globals.UnPack  (reader, out deviceSerial);
				Parsed = ParsedStatus.Complete;
			}catch(Exception ){
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion

		#region unpublished methods
		#endregion

		#region Interface

 		/// <summary>
 		/// Id 9, shared with ClearTransitionError_Response.
 		/// </summary>
 		public const byte Id = 9;
		public override byte Func_Id{get{return Id;}}
		public override string Func_Name{get{return "ClearTransitionError";}}
		public override byte Func_InterfaceId{get{return 254;}}
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion

	}
	/// <summary>
	/// Response whose payload is a list of DeviceInstance entries in clearedDevices.
	/// </summary>
	[Response]
	class ClearTransitionError_Response: DeviceResponse< ClearTransitionError_Response>
	{
		#region constructor
		public ClearTransitionError_Response ()
		{
			// Starts with an empty list rather than null.
			clearedDevices = new TArray<Brimeto.Core.CommonTypes.DeviceInstance> ();
		}

		public ClearTransitionError_Response (TArray<Brimeto.Core.CommonTypes.DeviceInstance> clearedDevices)
		{
			this.clearedDevices = clearedDevices;

		}
		#endregion

		#region fields
		private TArray<Brimeto.Core.CommonTypes.DeviceInstance> clearedDevices;
		#endregion

		#region properties
		[System.ComponentModel.DefaultValue(false)]public override bool IsInternal{
			get{return false;}
		}
		public Brimeto.Core.CommonTypes.DeviceInstance[] ClearedDevices{ get { return (Brimeto.Core.CommonTypes.DeviceInstance[])(clearedDevices);} set { clearedDevices = (TArray<Brimeto.Core.CommonTypes.DeviceInstance>)(value);}}
		#endregion

		#region public methods
		/// <summary>
		/// The list alone forms the serialized body.
		/// </summary>
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try{
				clearedDevices.ToBinaryStream (writer);
			}catch(Exception ){
				throw;
			}
		}

		/// <summary>
		/// One UnPack reads the whole list. Complete is set only after it returns.
		/// </summary>
		public override void ParseBinaryStream (BinaryReader reader,int count)
		{
			try{
				Globals.UnPack<TArray<Brimeto.Core.CommonTypes.DeviceInstance>> (reader, out clearedDevices);
				Parsed = ParsedStatus.Complete;
			}catch(Exception ){
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion

		#region unpublished methods
		#endregion

		#region Interface

 		public const byte Id = 9;
		public override byte Func_Id{get{return Id;}}
		public override string Func_Name{get{return "ClearTransitionError";}}
		public override byte Func_InterfaceId{get{return 254;}}
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion

	}
	/// <summary>
	/// Request with the same device-type-then-serial layout, sent under Id 10.
	/// </summary>
	[Request]
	class GetDeviceHandlerStates_Request: DeviceRequest< GetDeviceHandlerStates_Request>
	{
		#region constructor
		public GetDeviceHandlerStates_Request ()
		{
			// Both identifiers start as default values, so a new request can be serialized at
			// once.
			deviceType = new TU8 ();
			deviceSerial = new TU32 ();
		}

		public GetDeviceHandlerStates_Request (TU8 deviceType, TU32 deviceSerial)
		{
			this.deviceType = deviceType;
			this.deviceSerial = deviceSerial;
		}
		#endregion

		#region fields
		private TU8 deviceType;
		private TU32 deviceSerial;
		#endregion

		#region properties		
		[System.ComponentModel.DefaultValue(false)]public override bool IsInternal{
			get{return false;}
		}
		public TU8 DeviceType { get { return deviceType; } set { deviceType = value; } }
		public TU32 DeviceSerial { get { return deviceSerial; } set { deviceSerial = value; } }
		#endregion

		#region public methods
		/// <summary>
		/// The write order of type and then serial must match the reads in ParseBinaryStream.
		/// </summary>
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try{
				deviceType.ToBinaryStream (writer);
				deviceSerial.ToBinaryStream (writer);
			}catch(Exception ){
				throw;
			}
		}

		/// <summary>
		/// Reads the TU8 type and then the TU32 serial. A failure in either marks the request
		/// Failed and rethrows.
		/// </summary>
		public override void ParseBinaryStream (BinaryReader reader,int count)
		{
			try{
				Globals.UnPack  (reader, out deviceType);
				Globals.UnPack  (reader, out deviceSerial);
				Parsed = ParsedStatus.Complete;
			}catch(Exception ){
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion

		#region unpublished methods
		#endregion

		#region Interface

 		/// <summary>
 		/// Id 10, shared with GetDeviceHandlerStates_Response.
 		/// </summary>
 		public const byte Id = 10;
		public override byte Func_Id{get{return Id;}}
		public override string Func_Name{get{return "GetDeviceHandlerStates";}}
		public override byte Func_InterfaceId{get{return 254;}}
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion

	}
	/// <summary>
	/// Response holding a list of DeviceHandlerInfo entries in deviceHandlerStates.
	/// </summary>
	[Response]
	class GetDeviceHandlerStates_Response: DeviceResponse< GetDeviceHandlerStates_Response>
	{
		#region constructor
		public GetDeviceHandlerStates_Response ()
		{
			// An empty list by default, so the field is never null on a new instance.
			deviceHandlerStates = new TArray<Brimeto.Core.CommonTypes.DeviceHandlerInfo> ();
		}

		public GetDeviceHandlerStates_Response (TArray<Brimeto.Core.CommonTypes.DeviceHandlerInfo> deviceHandlerStates)
		{
			this.deviceHandlerStates = deviceHandlerStates;
		}
		#endregion

		#region fields
		private TArray<Brimeto.Core.CommonTypes.DeviceHandlerInfo> deviceHandlerStates;
		#endregion

		#region properties		
		[System.ComponentModel.DefaultValue(false)]public override bool IsInternal{
			get{return false;}
		}
		public Brimeto.Core.CommonTypes.DeviceHandlerInfo[] DeviceHandlerStates{ get { return (Brimeto.Core.CommonTypes.DeviceHandlerInfo[])(deviceHandlerStates);} set { deviceHandlerStates = (TArray<Brimeto.Core.CommonTypes.DeviceHandlerInfo>)(value);}}
		#endregion

		#region public methods
		/// <summary>
		/// The body is the serialized deviceHandlerStates list only.
		/// </summary>
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try{
				deviceHandlerStates.ToBinaryStream (writer);
			}catch(Exception ){
				throw;
			}
		}

		/// <summary>
		/// Reads one TArray of DeviceHandlerInfo, setting Complete on success or Failed before
		/// rethrowing.
		/// </summary>
		public override void ParseBinaryStream (BinaryReader reader,int count)
		{
			try{
				Globals.UnPack<TArray<Brimeto.Core.CommonTypes.DeviceHandlerInfo>> (reader, out deviceHandlerStates);
				Parsed = ParsedStatus.Complete;
			}catch(Exception ){
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion

		#region unpublished methods
		#endregion

		#region Interface

 		public const byte Id = 10;
		public override byte Func_Id{get{return Id;}}
		public override string Func_Name{get{return "GetDeviceHandlerStates";}}
		public override byte Func_InterfaceId{get{return 254;}}
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion

	}
	/// <summary>
	/// Request with no payload, like GetProtocolVersions_Request. Its Id and interface alone
	/// identify it.
	/// </summary>
	[Request]
	class GetInternalCapabilitiesV2_Request: DeviceRequest< GetInternalCapabilitiesV2_Request>
	{
		#region constructors
		public GetInternalCapabilitiesV2_Request ()
		{
		}
		#endregion

		#region properties
		[System.ComponentModel.DefaultValue(false)]public override bool IsInternal{
			get{return false;}
		}
		#endregion

		#region public methods
		/// <summary>
		/// Nothing is written, because the request has no fields.
		/// </summary>
		public override void ToBinaryStream (BinaryWriter writer)
		{
		}

		/// <summary>
		/// Consumes no bytes and marks the request Complete.
		/// </summary>
		public override void ParseBinaryStream (BinaryReader reader,int count)
		{
			try{
				Parsed = ParsedStatus.Complete;
			}catch(Exception ){
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		#endregion

		#region Interface

		/// <summary>
		/// This method is used to get internal capabilities of V2 version.
		/// </summary>
 		public const byte Id = 11;
		/// <summary>
		/// Func_Id returns the constant Id 11, which is shared with
		/// GetInternalCapabilitiesV2_Response.
		/// </summary>
		public override byte Func_Id{get{return Id;}}
		public override string Func_Name{get{return "GetInternalCapabilitiesV2";}}
		public override byte Func_InterfaceId{get{return 254;}}
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion

	}
	/// <summary>
	/// Response whose payload is a list of CapabilityV2 entries in internalCaps.
	/// </summary>
	[Response]
	class GetInternalCapabilitiesV2_Response: DeviceResponse< GetInternalCapabilitiesV2_Response>
	{
		#region constructor
		public GetInternalCapabilitiesV2_Response ()
		{
			// Starts with an empty list so that serialization has a non-null field.
			internalCaps = new TArray<Brimeto.Core.CommonTypes.CapabilityV2> ();
		}

		public GetInternalCapabilitiesV2_Response (TArray<Brimeto.Core.CommonTypes.CapabilityV2> internalCaps)
		{
			this.internalCaps = internalCaps;
		}
		#endregion

		#region fields
		private TArray<Brimeto.Core.CommonTypes.CapabilityV2> internalCaps;
		#endregion
		#region properties
		[System.ComponentModel.DefaultValue(false)]public override bool IsInternal{
			get{return false;}
		}
		public Brimeto.Core.CommonTypes.CapabilityV2[] InternalCaps{ get { return (Brimeto.Core.CommonTypes.CapabilityV2[])(internalCaps);} set { internalCaps = (TArray<Brimeto.Core.CommonTypes.CapabilityV2>)(value);}}
		#endregion

		#region public methods
		/// <summary>
		/// The serialized body is internalCaps alone.
		/// </summary>
		public override void ToBinaryStream (BinaryWriter writer)
		{
			try{
				internalCaps.ToBinaryStream (writer);
			}catch(Exception ){
				throw;
			}
		}

		/// <summary>
		/// Reads one TArray of CapabilityV2. If the read fails, Parsed is set to Failed and the
		/// exception propagates to the caller.
		/// </summary>
		public override void ParseBinaryStream (BinaryReader reader,int count)
		{
			try{
				Globals.UnPack<TArray<Brimeto.Core.CommonTypes.CapabilityV2>> (reader, out internalCaps);
				Parsed = ParsedStatus.Complete;
			}catch(Exception ){
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
		#region unpublished methods
		#endregion
		#region Interface

		/// <summary>
		/// This method is used to get internal capabilities of V2 version.
		/// </summary>
 		public const byte Id = 11;
		/// <summary>
		/// Func_Id returns 11, the same Id as the matching request, under interface 254.
		/// </summary>
		public override byte Func_Id{get{return Id;}}
		public override string Func_Name{get{return "GetInternalCapabilitiesV2";}}
		public override byte Func_InterfaceId{get{return 254;}}
		public override TU16 DefaultTimeOut { get { return (TU16)2; } }
		#endregion

	}
}
