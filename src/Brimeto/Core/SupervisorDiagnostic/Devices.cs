/*
 * Defines request and response messages for six diagnostic operations. Each operation is a pair of
 * classes that share a function id (12 through 17), a function name, interface id 254 and a
 * default timeout. A caller fills a request through its constructor or properties, and
 * ToBinaryStream writes the fields to a BinaryWriter in a fixed order. The receiving side rebuilds
 * a message with ParseBinaryStream, which must read the same fields in that same order. Parsing
 * sets Parsed to Complete once every field is read, or to Failed before rethrowing if a read
 * throws.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.SupervisorDiagnostic;
using Brimeto.Core.XnpInternal;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.SupervisorDiagnostic
{
	/// <summary>
	/// Asks for a check of a device's move from one power state to another. The device is picked by
	/// its type and serial pair, which the other device-specific requests in this file also carry.
	/// </summary>
	[Request]
	internal class VerifyDeviceStates_Request : DeviceRequest<VerifyDeviceStates_Request>
	{
		/// <summary>
		/// The parameterless constructor gives every field a value, so writing a freshly made
		/// request meets no null wrapper; both states start as DevicePowerState.None.
		/// </summary>
		public VerifyDeviceStates_Request() { __DeviceType = new TU8(); __DeviceSerial = new TU32(); __FromState = DevicePowerState.None; __ToSTate = DevicePowerState.None; }
		public VerifyDeviceStates_Request(
			TU8                deviceType,
			TU32               deviceSerial,
			DevicePowerState                fromState,
			DevicePowerState                toSTate
		)
		{
			this.__DeviceType = deviceType;
			this.__DeviceSerial = deviceSerial;
			this.__FromState = fromState;
			this.__ToSTate = toSTate;
		}
		public TU8               DeviceType {get{return __DeviceType;}set{__DeviceType = value;} }
		public TU32              DeviceSerial {get{return __DeviceSerial;}set{__DeviceSerial = value;} }
		public DevicePowerState               FromState {get{return __FromState;}set{__FromState = value;} }
		public DevicePowerState               ToSTate {get{return __ToSTate;}set{__ToSTate = value;} }
		private TU8               __DeviceType;
		private TU32              __DeviceSerial;
		private DevicePowerState               __FromState;
		private DevicePowerState               __ToSTate;
		[DefaultValue(false)]
		public override bool IsInternal {get { return false;}}
		/// <summary>
		/// Id repeats the value Func_Id returns, and the response class uses the same 12. All of
		/// these must change together or a request and its reply no longer share an id.
		/// </summary>
		public const byte Id = 12;
		public override byte Func_Id { get { return 12;} }
		public override string Func_Name { get { return "VerifyDeviceStates";} }
		public override byte Func_InterfaceId { get { return 254;} }
		/// <summary>
		/// 0x22 is 34 decimal; the response returns the same value.
		/// </summary>
		public override TU16 DefaultTimeOut { get { return 0x22; } }
		/// <summary>
		/// The write order here (type, serial, from state, to state) is the wire layout, and
		/// ParseBinaryStream below reads in exactly this order. Reordering either side alone shifts
		/// every later field.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				__DeviceType.ToBinaryStream(writer);
				__DeviceSerial.ToBinaryStream(writer);
				CalrivoSerializeRoot.WriteEnum<DevicePowerState>(__FromState, writer);
				CalrivoSerializeRoot.WriteEnum<DevicePowerState>(__ToSTate, writer);
			}
			catch(Exception ex) { throw; }
		}
		/// <summary>
		/// Reads straight into the backing fields, replacing whatever the constructor or setters
		/// put there.
		/// </summary>
		public override void ParseBinaryStream(
			System.IO.BinaryReader reader,
			int count
		)
		{			
			try
			{
				// Globals.UnPack is chosen by the type of the out argument, so the TU8 overload
				// runs first and the TU32 one second, mirroring the writes.
				Globals.UnPack(reader, out __DeviceType);
				Globals.UnPack(reader, out __DeviceSerial);
				__FromState = (DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);
				__ToSTate = (DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);
				// Reached only when all four reads return. A stream that ends early throws
				// instead, and the catch leaves Parsed at Failed rather than Complete.
				Parsed = ParsedStatus.Complete;
			}
			catch(Exception e) { Parsed = ParsedStatus.Failed; throw; }
		}
	}
	/// <summary>
	/// Reply to VerifyDeviceStates; its body on the wire is one list of StateTransitionResult items
	/// and nothing else.
	/// </summary>
	[Response]
	internal class VerifyDeviceStates_Response : DeviceResponse<VerifyDeviceStates_Response>
	{
		/// <summary>
		/// Starts with an empty TArray, so serializing an unfilled reply writes an empty list
		/// rather than failing on null.
		/// </summary>
		public VerifyDeviceStates_Response() { __StateTransitionsResults = new TArray<StateTransitionResult>(); }
		public VerifyDeviceStates_Response(
			TArray<StateTransitionResult>                stateTransitionsResults
		)
		{
			this.__StateTransitionsResults = stateTransitionsResults;
		}
		/// <summary>
		/// The property exposes a plain array while the field is a TArray, so the getter and setter
		/// rely on implicit conversions between the two types. Assigning an array replaces the
		/// whole list.
		/// </summary>
		public StateTransitionResult[]               StateTransitionsResults {get{return __StateTransitionsResults;}set{__StateTransitionsResults = value;} }
		private TArray<StateTransitionResult>              __StateTransitionsResults;
		[DefaultValue(false)]
		public override bool IsInternal {get { return false;}}
		public const byte Id = 12;
		public override byte Func_Id { get { return 12;} }
		public override string Func_Name { get { return "VerifyDeviceStates";} }
		public override byte Func_InterfaceId { get { return 254;} }
		public override TU16 DefaultTimeOut { get { return 0x22; } }
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The TArray writes itself, so the whole response body is this one value.
				__StateTransitionsResults.ToBinaryStream(writer);
			}
			catch(Exception ex) { throw; }
		}
		public override void ParseBinaryStream(
			System.IO.BinaryReader reader,
			int count
		)
		{			
			try
			{
				// The single UnPack call matches the single write in ToBinaryStream.
				Globals.UnPack(reader, out __StateTransitionsResults);
				Parsed = ParsedStatus.Complete;
			}
			catch(Exception e) { Parsed = ParsedStatus.Failed; throw; }
		}
	}
	/// <summary>
	/// Sends a test mode value for one device. Unlike the other device requests, the mode comes
	/// first, ahead of type and serial.
	/// </summary>
	[Request]
	internal class SetDeviceTestMode_Request : DeviceRequest<SetDeviceTestMode_Request>
	{
		/// <summary>
		/// All three wrappers are created up front so ToBinaryStream can run on a
		/// default-constructed request.
		/// </summary>
		public SetDeviceTestMode_Request() { __TestMode = new TU32(); __DeviceType = new TU8(); __DeviceSerial = new TU32(); }
		public SetDeviceTestMode_Request(
			TU32               testMode,
			TU8               deviceType,
			TU32               deviceSerial
		)
		{
			this.__TestMode = testMode;
			this.__DeviceType = deviceType;
			this.__DeviceSerial = deviceSerial;
		}
		public TU32              TestMode {get{return __TestMode;}set{__TestMode = value;} }
		public TU8               DeviceType {get{return __DeviceType;}set{__DeviceType = value;} }
		public TU32              DeviceSerial {get{return __DeviceSerial;}set{__DeviceSerial = value;} }
		private TU32              __TestMode;
		private TU8               __DeviceType;
		private TU32              __DeviceSerial;
		[DefaultValue(false)]
		public override bool IsInternal {get { return false;}}
		public const byte Id = 13;
		public override byte Func_Id { get { return 13;} }
		public override string Func_Name { get { return "SetDeviceTestMode";} }
		public override byte Func_InterfaceId { get { return 254;} }
		/// <summary>
		/// 0x2, the same timeout the response and both GetDeviceTestMode classes use.
		/// </summary>
		public override TU16 DefaultTimeOut { get { return 0x2; } }
		/// <summary>
		/// Only the writing side is overridden in this class; ParseBinaryStream is not defined
		/// here.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// TestMode goes out before DeviceType and DeviceSerial, the same order as the
				// constructor parameters.
				__TestMode.ToBinaryStream(writer);
				__DeviceType.ToBinaryStream(writer);
				__DeviceSerial.ToBinaryStream(writer);
			}
			catch(Exception ex) { throw; }
		}
	}
	/// <summary>
	/// The reply has no fields; it carries only the shared id 13, name and interface.
	/// </summary>
	[Response]
	internal class SetDeviceTestMode_Response : DeviceResponse<SetDeviceTestMode_Response>
	{
		public SetDeviceTestMode_Response() { }
		[DefaultValue(false)]
		public override bool IsInternal {get { return false;}}
		public const byte Id = 13;
		public override byte Func_Id { get { return 13;} }
		public override string Func_Name { get { return "SetDeviceTestMode";} }
		public override byte Func_InterfaceId { get { return 254;} }
		public override TU16 DefaultTimeOut { get { return 0x2; } }
		/// <summary>
		/// No fields, so nothing is written and the body is empty.
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
		}
		/// <summary>
		/// With no fields, parsing reads nothing from the reader and marks the message Complete at
		/// once.
		/// </summary>
		public override void ParseBinaryStream(
			System.IO.BinaryReader reader,
			int count
		)
		{			
			try
			{
				Parsed = ParsedStatus.Complete;
			}
			catch(Exception e) { Parsed = ParsedStatus.Failed; throw; }
		}
	}
	/// <summary>
	/// Asks for a device's test mode information, addressed by type then serial.
	/// </summary>
	[Request]
	internal class GetDeviceTestMode_Request : DeviceRequest<GetDeviceTestMode_Request>
	{
		public GetDeviceTestMode_Request() { __DeviceType = new TU8(); __DeviceSerial = new TU32(); }
		public GetDeviceTestMode_Request(
			TU8               deviceType,
			TU32               deviceSerial
		)
		{
			this.__DeviceType = deviceType;
			this.__DeviceSerial = deviceSerial;
		}
		public TU8               DeviceType {get{return __DeviceType;}set{__DeviceType = value;} }
		public TU32              DeviceSerial {get{return __DeviceSerial;}set{__DeviceSerial = value;} }
		private TU8               __DeviceType;
		private TU32              __DeviceSerial;
		[DefaultValue(false)]
		public override bool IsInternal {get { return false;}}
		/// <summary>
		/// Id 14 is shared with GetDeviceTestMode_Response below.
		/// </summary>
		public const byte Id = 14;
		public override byte Func_Id { get { return 14;} }
		public override string Func_Name { get { return "GetDeviceTestMode";} }
		public override byte Func_InterfaceId { get { return 254;} }
		public override TU16 DefaultTimeOut { get { return 0x2; } }
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				__DeviceType.ToBinaryStream(writer);
				__DeviceSerial.ToBinaryStream(writer);
			}
			catch(Exception ex) { throw; }
		}
		public override void ParseBinaryStream(
			System.IO.BinaryReader reader,
			int count
		)
		{			
			try
			{
				Globals.UnPack(reader, out __DeviceType);
				Globals.UnPack(reader, out __DeviceSerial);
				Parsed = ParsedStatus.Complete;
			}
			catch(Exception e) { Parsed = ParsedStatus.Failed; throw; }
		}
	}
	/// <summary>
	/// Returns test mode information as a list of TestModeInfo entries; a default-constructed reply
	/// holds an empty list.
	/// </summary>
	[Response]
	internal class GetDeviceTestMode_Response : DeviceResponse<GetDeviceTestMode_Response>
	{
		public GetDeviceTestMode_Response() { __TestModeInfoList = new TArray<TestModeInfo>(); }
		public GetDeviceTestMode_Response(
			TArray<TestModeInfo>               testModeInfoList
		)
		{
			this.__TestModeInfoList = testModeInfoList;
		}
		/// <summary>
		/// Uses the same array-to-TArray conversions as VerifyDeviceStates_Response.
		/// </summary>
		public TestModeInfo[]               TestModeInfoList {get{return __TestModeInfoList;}set{__TestModeInfoList = value;} }
		private TArray<TestModeInfo>              __TestModeInfoList;
		[DefaultValue(false)]
		public override bool IsInternal {get { return false;}}
		public const byte Id = 14;
		public override byte Func_Id { get { return 14;} }
		public override string Func_Name { get { return "GetDeviceTestMode";} }
		public override byte Func_InterfaceId { get { return 254;} }
		public override TU16 DefaultTimeOut { get { return 0x2; } }
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				__TestModeInfoList.ToBinaryStream(writer);
			}
			catch(Exception ex) { throw; }
		}
		public override void ParseBinaryStream(
			System.IO.BinaryReader reader,
			int count
		)
		{			
			try
			{
				// The body is one list, so one UnPack call reads all of it.
				Globals.UnPack(reader, out __TestModeInfoList);
				Parsed = ParsedStatus.Complete;
			}
			catch(Exception e) { Parsed = ParsedStatus.Failed; throw; }
		}
	}
	/// <summary>
	/// Requests a new power state for one device. Like SetDeviceTestMode_Request, it overrides only
	/// ToBinaryStream.
	/// </summary>
	[Request]
	internal class SetDevicePowerState_Request : DeviceRequest<SetDevicePowerState_Request>
	{
		/// <summary>
		/// The target state defaults to DevicePowerState.None, and that is what gets written if the
		/// caller never sets it.
		/// </summary>
		public SetDevicePowerState_Request() { __DeviceType = new TU8(); __DeviceSerial = new TU32(); __DevicePowerState = DevicePowerState.None; }
		public SetDevicePowerState_Request(
			TU8               deviceType,
			TU32               deviceSerial,
			DevicePowerState                devicePowerState
		)
		{
			this.__DeviceType = deviceType;
			this.__DeviceSerial = deviceSerial;
			this.__DevicePowerState = devicePowerState;
		}
		public TU8               DeviceType {get{return __DeviceType;}set{__DeviceType = value;} }
		public TU32              DeviceSerial {get{return __DeviceSerial;}set{__DeviceSerial = value;} }
		public DevicePowerState               DevicePowerState {get{return __DevicePowerState;}set{__DevicePowerState = value;} }
		private TU8               __DeviceType;
		private TU32              __DeviceSerial;
		private DevicePowerState               __DevicePowerState;
		[DefaultValue(false)]
		public override bool IsInternal {get { return false;}}
		public const byte Id = 15;
		public override byte Func_Id { get { return 15;} }
		public override string Func_Name { get { return "SetDevicePowerState";} }
		public override byte Func_InterfaceId { get { return 254;} }
		public override TU16 DefaultTimeOut { get { return 0x22; } }
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				__DeviceType.ToBinaryStream(writer);
				__DeviceSerial.ToBinaryStream(writer);
				// The state is written with the shared enum helper, after the two wrapper fields,
				// with the same generic argument the response uses.
				CalrivoSerializeRoot.WriteEnum<DevicePowerState>(__DevicePowerState, writer);
			}
			catch(Exception ex) { throw; }
		}
	}
	/// <summary>
	/// Returns one DevicePowerState.
	/// </summary>
	[Response]
	internal class SetDevicePowerState_Response : DeviceResponse<SetDevicePowerState_Response>
	{
		/// <summary>
		/// Starts at DevicePowerState.None until a parse or a setter replaces it.
		/// </summary>
		public SetDevicePowerState_Response() { __DevicePowerState = DevicePowerState.None; }
		public SetDevicePowerState_Response(
			DevicePowerState                devicePowerState
		)
		{
			this.__DevicePowerState = devicePowerState;
		}
		public DevicePowerState               DevicePowerState {get{return __DevicePowerState;}set{__DevicePowerState = value;} }
		private DevicePowerState               __DevicePowerState;
		[DefaultValue(false)]
		public override bool IsInternal {get { return false;}}
		public const byte Id = 15;
		public override byte Func_Id { get { return 15;} }
		public override string Func_Name { get { return "SetDevicePowerState";} }
		public override byte Func_InterfaceId { get { return 254;} }
		public override TU16 DefaultTimeOut { get { return 0x22; } }
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The body is just the enum, written with the same helper and type argument that
				// ParseBinaryStream reads back.
				CalrivoSerializeRoot.WriteEnum<DevicePowerState>(__DevicePowerState, writer);
			}
			catch(Exception ex) { throw; }
		}
		public override void ParseBinaryStream(
			System.IO.BinaryReader reader,
			int count
		)
		{			
			try
			{
				// ReadEnum's result is cast to DevicePowerState before it is stored. Its generic
				// argument matches the WriteEnum call in ToBinaryStream, so both sides agree on
				// the encoding.
				__DevicePowerState = (DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);
				Parsed = ParsedStatus.Complete;
			}
			catch(Exception e) { Parsed = ParsedStatus.Failed; throw; }
		}
	}
	/// <summary>
	/// The only field is a list of DeviceInstance entries exposed as FilterDevices.
	/// </summary>
	[Request]
	internal class ClearOwireCache_Request : DeviceRequest<ClearOwireCache_Request>
	{
		/// <summary>
		/// An empty list by default, so the request can be written without setting FilterDevices.
		/// </summary>
		public ClearOwireCache_Request() { __FilterDevices = new TArray<DeviceInstance>(); }
		public ClearOwireCache_Request(
			TArray<DeviceInstance>               filterDevices
		)
		{
			this.__FilterDevices = filterDevices;
		}
		public DeviceInstance[]               FilterDevices {get{return __FilterDevices;}set{__FilterDevices = value;} }
		private TArray<DeviceInstance>              __FilterDevices;
		[DefaultValue(false)]
		public override bool IsInternal {get { return false;}}
		public const byte Id = 16;
		public override byte Func_Id { get { return 16;} }
		public override string Func_Name { get { return "ClearOwireCache";} }
		public override byte Func_InterfaceId { get { return 254;} }
		public override TU16 DefaultTimeOut { get { return 0x3; } }
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// The list is the whole body; ParseBinaryStream reads it back with a single
				// UnPack.
				__FilterDevices.ToBinaryStream(writer);
			}
			catch(Exception ex) { throw; }
		}
		public override void ParseBinaryStream(
			System.IO.BinaryReader reader,
			int count
		)
		{			
			try
			{
				// On success the filter list is replaced wholesale by what was read.
				Globals.UnPack(reader, out __FilterDevices);
				Parsed = ParsedStatus.Complete;
			}
			catch(Exception e) { Parsed = ParsedStatus.Failed; throw; }
		}
	}
	/// <summary>
	/// Reply with one TBool, exposed as RequireRestart.
	/// </summary>
	[Response]
	internal class ClearOwireCache_Response : DeviceResponse<ClearOwireCache_Response>
	{
		/// <summary>
		/// A new TBool by default, so an unfilled reply still serializes.
		/// </summary>
		public ClearOwireCache_Response() { __RequireRestart = new TBool(); }
		public ClearOwireCache_Response(
			TBool               requireRestart
		)
		{
			this.__RequireRestart = requireRestart;
		}
		public TBool              RequireRestart {get{return __RequireRestart;}set{__RequireRestart = value;} }
		private TBool              __RequireRestart;
		[DefaultValue(false)]
		public override bool IsInternal {get { return false;}}
		public const byte Id = 16;
		public override byte Func_Id { get { return 16;} }
		public override string Func_Name { get { return "ClearOwireCache";} }
		public override byte Func_InterfaceId { get { return 254;} }
		public override TU16 DefaultTimeOut { get { return 0x3; } }
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				__RequireRestart.ToBinaryStream(writer);
			}
			catch(Exception ex) { throw; }
		}
		public override void ParseBinaryStream(
			System.IO.BinaryReader reader,
			int count
		)
		{			
			try
			{
				// The one TBool read must line up with the one written in ToBinaryStream.
				Globals.UnPack(reader, out __RequireRestart);
				Parsed = ParsedStatus.Complete;
			}
			catch(Exception e) { Parsed = ParsedStatus.Failed; throw; }
		}
	}
	/// <summary>
	/// Has no fields: ToBinaryStream writes nothing and ParseBinaryStream reads nothing. Only the
	/// overridden id, name and interface tell this message apart.
	/// </summary>
	[Request]
	internal class GetNetworkAdapters_Request : DeviceRequest<GetNetworkAdapters_Request>
	{
		public GetNetworkAdapters_Request() { }
		[DefaultValue(false)]
		public override bool IsInternal {get { return false;}}
		public const byte Id = 17;
		public override byte Func_Id { get { return 17;} }
		public override string Func_Name { get { return "GetNetworkAdapters";} }
		public override byte Func_InterfaceId { get { return 254;} }
		/// <summary>
		/// 0x0 for both request and response, unlike the non-zero timeouts of every other operation
		/// here.
		/// </summary>
		public override TU16 DefaultTimeOut { get { return 0x0; } }
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
		}
		public override void ParseBinaryStream(
			System.IO.BinaryReader reader,
			int count
		)
		{			
			try
			{
				// No data to read, so Complete is set without touching the reader.
				Parsed = ParsedStatus.Complete;
			}
			catch(Exception e) { Parsed = ParsedStatus.Failed; throw; }
		}
	}
	/// <summary>
	/// Returns network adapter details as a list of NetworkAdapterInfo entries.
	/// </summary>
	[Response]
	internal class GetNetworkAdapters_Response : DeviceResponse<GetNetworkAdapters_Response>
	{
		/// <summary>
		/// Empty list by default, matching the other list-carrying replies in this file.
		/// </summary>
		public GetNetworkAdapters_Response() { __Adapters = new TArray<NetworkAdapterInfo>(); }
		public GetNetworkAdapters_Response(
			TArray<NetworkAdapterInfo>               adapters
		)
		{
			this.__Adapters = adapters;
		}
		public NetworkAdapterInfo[]               Adapters {get{return __Adapters;}set{__Adapters = value;} }
		private TArray<NetworkAdapterInfo>              __Adapters;
		[DefaultValue(false)]
		public override bool IsInternal {get { return false;}}
		public const byte Id = 17;
		public override byte Func_Id { get { return 17;} }
		public override string Func_Name { get { return "GetNetworkAdapters";} }
		public override byte Func_InterfaceId { get { return 254;} }
		public override TU16 DefaultTimeOut { get { return 0x0; } }
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				__Adapters.ToBinaryStream(writer);
			}
			catch(Exception ex) { throw; }
		}
		public override void ParseBinaryStream(
			System.IO.BinaryReader reader,
			int count
		)
		{			
			try
			{
				// Reads the list written by ToBinaryStream above. If the stream ends early the
				// read throws and the catch marks the message Failed.
				Globals.UnPack(reader, out __Adapters);
				Parsed = ParsedStatus.Complete;
			}
			catch(Exception e) { Parsed = ParsedStatus.Failed; throw; }
		}
	}
} // namespace Brimeto.Core.SupervisorDiagnostic
