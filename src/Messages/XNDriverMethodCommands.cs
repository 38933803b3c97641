using Brimeto.Core;
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	#region commands
	/// <summary>
	/// class SetState
	/// </summary>
	[Sequence]
	internal class SetStateRequest : ValueRecord<SetStateRequest>
	{
		/// <summary>
		/// command field targetState
		/// </summary>
		Brimeto.Core.Supervisor.StateId _targetState;
		/// <summary>
		/// command field currentState
		/// </summary>
		Brimeto.Core.Supervisor.StateId _currentState;
		///<summary>
		///command id
		///</summary>
		public const byte CommandCode = 17;


		/// <summary>
		/// default constructor
		/// </summary>
		public SetStateRequest()
		{
			_targetState = Brimeto.Core.Supervisor.StateId.None;
			_currentState = Brimeto.Core.Supervisor.StateId.None;
		}

		/// <summary>
		/// constructor with fields
		/// </summary>
		public SetStateRequest(Brimeto.Core.Supervisor.StateId targetState,Brimeto.Core.Supervisor.StateId currentState)
		{
			this._targetState = targetState;
			this._currentState = currentState;
		}

		/// <summary>
		/// Property for command field targetState
		/// </summary>
		public Brimeto.Core.Supervisor.StateId TargetState
		{
			get
			{
				return _targetState;
			}
			set
			{
				_targetState = value;
			}
		}

		/// <summary>
		/// Property for command field currentState
		/// </summary>
		public Brimeto.Core.Supervisor.StateId CurrentState
		{
			get
			{
				return _currentState;
			}
			set
			{
				_currentState = value;
			}
		}

		/// <inheritdoc/>
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		/// <inheritdoc/>
		public override byte Port { get { return CommandCode; } }

		/// <inheritdoc/>
		public override string Label { get { return "SetState"; } }

		/// <inheritdoc/>
		public override byte Level { get { return 255; } }

		/// <inheritdoc/>
		public override UInt16Value Descriptor { get { return (UInt16Value)52; } }

		/// <inheritdoc/>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				// Each field is written in the same order that Read reads it back, target state
				// then current state; swapping these two lines would swap the values on the other
				// side.
				SerializableObject.WriteEnum<Brimeto.Core.Supervisor.StateId>(_targetState, writer);
				SerializableObject.WriteEnum<Brimeto.Core.Supervisor.StateId>(_currentState, writer);
			}
			catch (Exception)
			{
				// The exception is rethrown unchanged; Write sets no Kind, so a failed write
				// leaves the message state as it was.
				throw;
			}
		}

		/// <inheritdoc/>
		public override void Read(BinaryReader reader, int frameLength)
		{
			try
			{
				// The read order must mirror Write exactly, because the stream carries no field
				// names and the two state values share one type.
				_targetState = (Brimeto.Core.Supervisor.StateId)SerializableObject.ReadEnum<Brimeto.Core.Supervisor.StateId>(reader);
				_currentState = (Brimeto.Core.Supervisor.StateId)SerializableObject.ReadEnum<Brimeto.Core.Supervisor.StateId>(reader);
				// Kind becomes Loaded only after every field has been read, so a partly read
				// message never reports itself as loaded.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// Kind is marked Faulted before the rethrow, so callers that catch the exception
				// can still see that this instance holds incomplete data.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// class SetState
	/// </summary>
	[Mapping]
	internal class SetStateResponse : ReadableValue<SetStateResponse>
	{
		///<summary>
		///command id
		///</summary>
		public const byte CommandCode = 17;


		/// <summary>
		/// default constructor
		/// </summary>
		public SetStateResponse()
		{
		}


		/// <inheritdoc/>
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		/// <inheritdoc/>
		public override byte Port { get { return CommandCode; } }

		/// <inheritdoc/>
		public override string Label { get { return "SetState"; } }

		/// <inheritdoc/>
		public override byte Level { get { return 255; } }

		/// <inheritdoc/>
		public override UInt16Value Descriptor { get { return (UInt16Value)52; } }

		/// <inheritdoc/>
		public override void Write(BinaryWriter writer)
		{
		}

		/// <inheritdoc/>
		public override void Read(BinaryReader reader, int frameLength)
		{
			try
			{
				// This response carries no fields, so reading only marks it loaded and consumes
				// nothing from the stream; frameLength is not checked.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// class GetState
	/// </summary>
	[Sequence]
	internal class GetStateRequest : ValueRecord<GetStateRequest>
	{
		///<summary>
		///command id
		///</summary>
		public const byte CommandCode = 18;


		/// <summary>
		/// default constructor
		/// </summary>
		public GetStateRequest()
		{
		}


		/// <inheritdoc/>
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		/// <inheritdoc/>
		public override byte Port { get { return CommandCode; } }

		/// <inheritdoc/>
		public override string Label { get { return "GetState"; } }

		/// <inheritdoc/>
		public override byte Level { get { return 255; } }

		/// <inheritdoc/>
		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

		/// <inheritdoc/>
		public override void Write(BinaryWriter writer)
		{
		}

		/// <inheritdoc/>
		public override void Read(BinaryReader reader, int frameLength)
		{
			try
			{
				// The request has no payload, so a read consumes no bytes and only sets Kind.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// class GetState
	/// </summary>
	[Mapping]
	internal class GetStateResponse : ReadableValue<GetStateResponse>
	{
		/// <summary>
		/// command field state
		/// </summary>
		ByteValue _state;
		///<summary>
		///command id
		///</summary>
		public const byte CommandCode = 18;


		/// <summary>
		/// default constructor
		/// </summary>
		public GetStateResponse()
		{
			_state = new ByteValue();
		}

		/// <summary>
		/// constructor with fields
		/// </summary>
		public GetStateResponse(ByteValue state)
		{
			this._state = state;
		}

		/// <summary>
		/// Property for command field state
		/// </summary>
		public ByteValue State
		{
			get
			{
				return _state;
			}
			set
			{
				_state = value;
			}
		}

		/// <inheritdoc/>
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		/// <inheritdoc/>
		public override byte Port { get { return CommandCode; } }

		/// <inheritdoc/>
		public override string Label { get { return "GetState"; } }

		/// <inheritdoc/>
		public override byte Level { get { return 255; } }

		/// <inheritdoc/>
		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

		/// <inheritdoc/>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				// A state field that was set to null through the constructor or the property makes
				// this call throw; the default constructor never leaves it null.
				_state.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <inheritdoc/>
		public override void Read(BinaryReader reader, int frameLength)
		{
			try
			{
				// ReadInstance assigns a newly read value to the field through the out parameter,
				// replacing the instance created in the constructor.
				TypeCodes.ReadInstance<ByteValue>(reader, out _state);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// class RebootDevice
	/// </summary>
	[Sequence]
	internal class RebootDeviceRequest : ValueRecord<RebootDeviceRequest>
	{
		/// <summary>
		/// command field header
		/// </summary>
		ByteValue _header;
		/// <summary>
		/// command field mode
		/// </summary>
		UInt32Value _mode;
		/// <summary>
		/// command field delay
		/// </summary>
		ByteValue _delay;
		///<summary>
		///command id
		///</summary>
		public const byte CommandCode = 19;


		/// <summary>
		/// default constructor
		/// </summary>
		public RebootDeviceRequest()
		{
			_header = new ByteValue();
			_mode = new UInt32Value();
			_delay = new ByteValue();
		}

		/// <summary>
		/// constructor with fields
		/// </summary>
		public RebootDeviceRequest(ByteValue header,UInt32Value mode,ByteValue delay)
		{
			this._header = header;
			this._mode = mode;
			this._delay = delay;
		}

		/// <summary>
		/// Property for command field header
		/// </summary>
		public ByteValue Header
		{
			get
			{
				return _header;
			}
			set
			{
				_header = value;
			}
		}

		/// <summary>
		/// Property for command field mode
		/// </summary>
		public UInt32Value Mode
		{
			get
			{
				return _mode;
			}
			set
			{
				_mode = value;
			}
		}

		/// <summary>
		/// Property for command field delay
		/// </summary>
		public ByteValue Delay
		{
			get
			{
				return _delay;
			}
			set
			{
				_delay = value;
			}
		}

		/// <inheritdoc/>
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		/// <inheritdoc/>
		public override byte Port { get { return CommandCode; } }

		/// <inheritdoc/>
		public override string Label { get { return "RebootDevice"; } }

		/// <inheritdoc/>
		public override byte Level { get { return 255; } }

		/// <inheritdoc/>
		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

		/// <inheritdoc/>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				// The wire layout is header byte, then the 32-bit mode, then the delay byte; Read
				// below must keep this same order.
				_header.Write(writer);
				_mode.Write(writer);
				_delay.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <inheritdoc/>
		public override void Read(BinaryReader reader, int frameLength)
		{
			try
			{
				// Each ReadInstance call consumes exactly the bytes of its type, so reordering
				// these lines would shift every field after the change.
				TypeCodes.ReadInstance<ByteValue>(reader, out _header);
				TypeCodes.ReadInstance<UInt32Value>(reader, out _mode);
				TypeCodes.ReadInstance<ByteValue>(reader, out _delay);
				// Loaded is set only after all three fields have been read; a short stream throws
				// before reaching this line.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// class RebootDevice
	/// </summary>
	[Mapping]
	internal class RebootDeviceResponse : ReadableValue<RebootDeviceResponse>
	{
		///<summary>
		///command id
		///</summary>
		public const byte CommandCode = 19;


		/// <summary>
		/// default constructor
		/// </summary>
		public RebootDeviceResponse()
		{
		}


		/// <inheritdoc/>
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		/// <inheritdoc/>
		public override byte Port { get { return CommandCode; } }

		/// <inheritdoc/>
		public override string Label { get { return "RebootDevice"; } }

		/// <inheritdoc/>
		public override byte Level { get { return 255; } }

		/// <inheritdoc/>
		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

		/// <inheritdoc/>
		public override void Write(BinaryWriter writer)
		{
		}

		/// <inheritdoc/>
		public override void Read(BinaryReader reader, int frameLength)
		{
			try
			{
				// The reboot response has no fields; an empty payload is expected and is read as a
				// success.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// class GetInstrumentInfo
	/// </summary>
	[Sequence]
	internal class GetInstrumentInfoRequest : ValueRecord<GetInstrumentInfoRequest>
	{
		///<summary>
		///command id
		///</summary>
		public const byte CommandCode = 20;


		/// <summary>
		/// default constructor
		/// </summary>
		public GetInstrumentInfoRequest()
		{
		}


		/// <inheritdoc/>
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		/// <inheritdoc/>
		public override byte Port { get { return CommandCode; } }

		/// <inheritdoc/>
		public override string Label { get { return "GetInstrumentInfo"; } }

		/// <inheritdoc/>
		public override byte Level { get { return 255; } }

		/// <inheritdoc/>
		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

		/// <inheritdoc/>
		public override void Write(BinaryWriter writer)
		{
		}

		/// <inheritdoc/>
		public override void Read(BinaryReader reader, int frameLength)
		{
			try
			{
				// The request has no fields, so reading consumes nothing and only records the
				// loaded state.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// class GetInstrumentInfo
	/// </summary>
	[Mapping]
	internal class GetInstrumentInfoResponse : ReadableValue<GetInstrumentInfoResponse>
	{
		/// <summary>
		/// command field identity
		/// </summary>
		AsciiStringValue _identity;
		/// <summary>
		/// command field firmware
		/// </summary>
		UnicodeStringValue _firmware;
		/// <summary>
		/// command field hardware
		/// </summary>
		UnicodeStringValue _hardware;
		/// <summary>
		/// command field flags
		/// </summary>
		UInt16Value _flags;
		/// <summary>
		/// command field options
		/// </summary>
		UInt32Value _options;
		///<summary>
		///command id
		///</summary>
		public const byte CommandCode = 20;


		/// <summary>
		/// default constructor
		/// </summary>
		public GetInstrumentInfoResponse()
		{
			_identity = new AsciiStringValue();
			_firmware = new UnicodeStringValue();
			_hardware = new UnicodeStringValue();
			_flags = new UInt16Value();
			_options = new UInt32Value();
		}

		/// <summary>
		/// constructor with fields
		/// </summary>
		public GetInstrumentInfoResponse(AsciiStringValue identity,UnicodeStringValue firmware,UnicodeStringValue hardware,UInt16Value flags,UInt32Value options)
		{
			this._identity = identity;
			this._firmware = firmware;
			this._hardware = hardware;
			this._flags = flags;
			this._options = options;
		}

		/// <summary>
		/// Property for command field identity
		/// </summary>
		public AsciiStringValue Identity
		{
			get
			{
				return _identity;
			}
			set
			{
				_identity = value;
			}
		}

		/// <summary>
		/// Property for command field firmware
		/// </summary>
		public UnicodeStringValue Firmware
		{
			get
			{
				return _firmware;
			}
			set
			{
				_firmware = value;
			}
		}

		/// <summary>
		/// Property for command field hardware
		/// </summary>
		public UnicodeStringValue Hardware
		{
			get
			{
				return _hardware;
			}
			set
			{
				_hardware = value;
			}
		}

		/// <summary>
		/// Property for command field flags
		/// </summary>
		public UInt16Value Flags
		{
			get
			{
				return _flags;
			}
			set
			{
				_flags = value;
			}
		}

		/// <summary>
		/// Property for command field options
		/// </summary>
		public UInt32Value Options
		{
			get
			{
				return _options;
			}
			set
			{
				_options = value;
			}
		}

		/// <inheritdoc/>
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		/// <inheritdoc/>
		public override byte Port { get { return CommandCode; } }

		/// <inheritdoc/>
		public override string Label { get { return "GetInstrumentInfo"; } }

		/// <inheritdoc/>
		public override byte Level { get { return 255; } }

		/// <inheritdoc/>
		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

		/// <inheritdoc/>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				// The identity string is written in the ASCII form and the two following strings
				// in the Unicode form; changing a field's type changes how many bytes it takes on
				// the wire.
				_identity.Write(writer);
				_firmware.Write(writer);
				_hardware.Write(writer);
				_flags.Write(writer);
				_options.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <inheritdoc/>
		public override void Read(BinaryReader reader, int frameLength)
		{
			try
			{
				// The string fields come first and are followed by the fixed-size flags and
				// options, so the reader must consume each string completely before the fixed
				// fields line up.
				TypeCodes.ReadInstance<AsciiStringValue>(reader, out _identity);
				TypeCodes.ReadInstance<UnicodeStringValue>(reader, out _firmware);
				TypeCodes.ReadInstance<UnicodeStringValue>(reader, out _hardware);
				TypeCodes.ReadInstance<UInt16Value>(reader, out _flags);
				TypeCodes.ReadInstance<UInt32Value>(reader, out _options);
				// Loaded is reached only when all five fields have been read in the same order
				// Write uses.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// A failure partway through leaves earlier fields already replaced by newly read
				// values while later ones keep their previous contents; Faulted marks this mixed
				// state.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// class SetUsbPortsPower
	/// </summary>
	[Sequence]
	internal class SetUsbPortsPowerRequest : ValueRecord<SetUsbPortsPowerRequest>
	{
		/// <summary>
		/// command field ports
		/// </summary>
		UInt32Value _ports;
		/// <summary>
		/// command field power
		/// </summary>
		BoolValue _power;
		///<summary>
		///command id
		///</summary>
		public const byte CommandCode = 21;


		/// <summary>
		/// default constructor
		/// </summary>
		public SetUsbPortsPowerRequest()
		{
			_ports = new UInt32Value();
			_power = new BoolValue();
		}

		/// <summary>
		/// constructor with fields
		/// </summary>
		public SetUsbPortsPowerRequest(UInt32Value ports,BoolValue power)
		{
			this._ports = ports;
			this._power = power;
		}

		/// <summary>
		/// Property for command field ports
		/// </summary>
		public UInt32Value Ports
		{
			get
			{
				return _ports;
			}
			set
			{
				_ports = value;
			}
		}

		/// <summary>
		/// Property for command field power
		/// </summary>
		public BoolValue Power
		{
			get
			{
				return _power;
			}
			set
			{
				_power = value;
			}
		}

		/// <inheritdoc/>
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		/// <inheritdoc/>
		public override byte Port { get { return CommandCode; } }

		/// <inheritdoc/>
		public override string Label { get { return "SetUsbPortsPower"; } }

		/// <inheritdoc/>
		public override byte Level { get { return 255; } }

		/// <inheritdoc/>
		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

		/// <inheritdoc/>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				// The port field is written before the power flag, and Read must use the same
				// order.
				_ports.Write(writer);
				_power.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <inheritdoc/>
		public override void Read(BinaryReader reader, int frameLength)
		{
			try
			{
				// The 32-bit ports value comes before the boolean power value on the wire.
				TypeCodes.ReadInstance<UInt32Value>(reader, out _ports);
				TypeCodes.ReadInstance<BoolValue>(reader, out _power);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// class SetUsbPortsPower
	/// </summary>
	[Mapping]
	internal class SetUsbPortsPowerResponse : ReadableValue<SetUsbPortsPowerResponse>
	{
		///<summary>
		///command id
		///</summary>
		public const byte CommandCode = 21;


		/// <summary>
		/// default constructor
		/// </summary>
		public SetUsbPortsPowerResponse()
		{
		}


		/// <inheritdoc/>
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		/// <inheritdoc/>
		public override byte Port { get { return CommandCode; } }

		/// <inheritdoc/>
		public override string Label { get { return "SetUsbPortsPower"; } }

		/// <inheritdoc/>
		public override byte Level { get { return 255; } }

		/// <inheritdoc/>
		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

		/// <inheritdoc/>
		public override void Write(BinaryWriter writer)
		{
		}

		/// <inheritdoc/>
		public override void Read(BinaryReader reader, int frameLength)
		{
			try
			{
				// Switching port power returns no payload, so this read only marks the response
				// loaded.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// class GetUsbPositions
	/// </summary>
	[Sequence]
	internal class GetUsbPositionsRequest : ValueRecord<GetUsbPositionsRequest>
	{
		/// <summary>
		/// command field positions
		/// </summary>
		ItemList<DeviceInstance> _positions;
		///<summary>
		///command id
		///</summary>
		public const byte CommandCode = 22;


		/// <summary>
		/// default constructor
		/// </summary>
		public GetUsbPositionsRequest()
		{
			_positions = new ItemList<DeviceInstance>();
		}

		/// <summary>
		/// constructor with fields
		/// </summary>
		public GetUsbPositionsRequest(ItemList<DeviceInstance> positions)
		{
			this._positions = positions;
		}

		/// <summary>
		/// Property for command field positions
		/// </summary>
		public DeviceInstance[] Positions
		{
			get
			{
				// The getter converts the list to an array on each call through the ItemList
				// conversion operator; edit the list through the setter rather than expecting
				// changes to the returned array to flow back.
				return (DeviceInstance[])_positions;
			}
			set
			{
				// Assigning an array replaces the whole list through the explicit conversion; the
				// previous list is discarded.
				_positions = (ItemList<DeviceInstance>)value;
			}
		}

		/// <inheritdoc/>
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		/// <inheritdoc/>
		public override byte Port { get { return CommandCode; } }

		/// <inheritdoc/>
		public override string Label { get { return "GetUsbPositions"; } }

		/// <inheritdoc/>
		public override byte Level { get { return 255; } }

		/// <inheritdoc/>
		public override UInt16Value Descriptor { get { return (UInt16Value)2; } }

		/// <inheritdoc/>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				// The whole list is written in one call, so the list type controls the count and
				// element layout on the wire.
				_positions.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <inheritdoc/>
		public override void Read(BinaryReader reader, int frameLength)
		{
			try
			{
				// The list is read as one value, so the count and all elements must be present for
				// Read to succeed.
				TypeCodes.ReadInstance<ItemList<DeviceInstance>>(reader, out _positions);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// class GetUsbPositions
	/// </summary>
	[Mapping]
	internal class GetUsbPositionsResponse : ReadableValue<GetUsbPositionsResponse>
	{
		/// <summary>
		/// command field positions
		/// </summary>
		ItemList<UsbPosition> _positions;
		///<summary>
		///command id
		///</summary>
		public const byte CommandCode = 22;


		/// <summary>
		/// default constructor
		/// </summary>
		public GetUsbPositionsResponse()
		{
			_positions = new ItemList<UsbPosition>();
		}

		/// <summary>
		/// constructor with fields
		/// </summary>
		public GetUsbPositionsResponse(ItemList<UsbPosition> positions)
		{
			this._positions = positions;
		}

		/// <summary>
		/// Property for command field positions
		/// </summary>
		public UsbPosition[] Positions
		{
			get
			{
				// The response holds a different element type from the request, so the two lists
				// are not interchangeable even though they share command code 22.
				return (UsbPosition[])_positions;
			}
			set
			{
				_positions = (ItemList<UsbPosition>)value;
			}
		}

		/// <inheritdoc/>
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		/// <inheritdoc/>
		public override byte Port { get { return CommandCode; } }

		/// <inheritdoc/>
		public override string Label { get { return "GetUsbPositions"; } }

		/// <inheritdoc/>
		public override byte Level { get { return 255; } }

		/// <inheritdoc/>
		public override UInt16Value Descriptor { get { return (UInt16Value)2; } }

		/// <inheritdoc/>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				_positions.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <inheritdoc/>
		public override void Read(BinaryReader reader, int frameLength)
		{
			try
			{
				// The list is read with its own element type and replaces the list created in the
				// constructor.
				TypeCodes.ReadInstance<ItemList<UsbPosition>>(reader, out _positions);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// class GetDeviceFirmwareVersions
	/// </summary>
	[Sequence]
	internal class GetDeviceFirmwareVersionsRequest : ValueRecord<GetDeviceFirmwareVersionsRequest>
	{
		///<summary>
		///command id
		///</summary>
		public const byte CommandCode = 8;


		/// <summary>
		/// default constructor
		/// </summary>
		public GetDeviceFirmwareVersionsRequest()
		{
		}


		/// <inheritdoc/>
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		/// <inheritdoc/>
		public override byte Port { get { return CommandCode; } }

		/// <inheritdoc/>
		public override string Label { get { return "GetDeviceFirmwareVersions"; } }

		/// <inheritdoc/>
		public override byte Level { get { return 255; } }

		/// <inheritdoc/>
		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

		/// <inheritdoc/>
		public override void Write(BinaryWriter writer)
		{
		}

		/// <inheritdoc/>
		public override void Read(BinaryReader reader, int frameLength)
		{
			try
			{
				// The request has no fields, so only Kind changes when it is read.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// class GetDeviceFirmwareVersions
	/// </summary>
	[Mapping]
	internal class GetDeviceFirmwareVersionsResponse : ReadableValue<GetDeviceFirmwareVersionsResponse>
	{
		/// <summary>
		/// command field versions
		/// </summary>
		ItemList<ProfileBundle> _versions;
		///<summary>
		///command id
		///</summary>
		public const byte CommandCode = 8;


		/// <summary>
		/// default constructor
		/// </summary>
		public GetDeviceFirmwareVersionsResponse()
		{
			_versions = new ItemList<ProfileBundle>();
		}

		/// <summary>
		/// constructor with fields
		/// </summary>
		public GetDeviceFirmwareVersionsResponse(ItemList<ProfileBundle> versions)
		{
			this._versions = versions;
		}

		/// <summary>
		/// Property for command field versions
		/// </summary>
		public ProfileBundle[] Versions
		{
			get
			{
				// Each get converts the stored list to a new array view through the ItemList
				// conversion operator.
				return (ProfileBundle[])_versions;
			}
			set
			{
				_versions = (ItemList<ProfileBundle>)value;
			}
		}

		/// <inheritdoc/>
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		/// <inheritdoc/>
		public override byte Port { get { return CommandCode; } }

		/// <inheritdoc/>
		public override string Label { get { return "GetDeviceFirmwareVersions"; } }

		/// <inheritdoc/>
		public override byte Level { get { return 255; } }

		/// <inheritdoc/>
		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

		/// <inheritdoc/>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				// The versions list is written in one call, so its count and elements make up the
				// whole payload.
				_versions.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <inheritdoc/>
		public override void Read(BinaryReader reader, int frameLength)
		{
			try
			{
				// The firmware version list replaces the empty list made by the default
				// constructor.
				TypeCodes.ReadInstance<ItemList<ProfileBundle>>(reader, out _versions);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// class GetDeviceState
	/// </summary>
	[Sequence]
	internal class GetDeviceStateRequest : ValueRecord<GetDeviceStateRequest>
	{
		/// <summary>
		/// command field deviceState
		/// </summary>
		UInt16Value _deviceState;
		///<summary>
		///command id
		///</summary>
		public const byte CommandCode = 23;


		/// <summary>
		/// default constructor
		/// </summary>
		public GetDeviceStateRequest()
		{
			_deviceState = new UInt16Value();
		}

		/// <summary>
		/// constructor with fields
		/// </summary>
		public GetDeviceStateRequest(UInt16Value deviceState)
		{
			this._deviceState = deviceState;
		}

		/// <summary>
		/// Property for command field deviceState
		/// </summary>
		public UInt16Value DeviceState
		{
			get
			{
				return _deviceState;
			}
			set
			{
				_deviceState = value;
			}
		}

		/// <inheritdoc/>
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		/// <inheritdoc/>
		public override byte Port { get { return CommandCode; } }

		/// <inheritdoc/>
		public override string Label { get { return "GetDeviceState"; } }

		/// <inheritdoc/>
		public override byte Level { get { return 255; } }

		/// <inheritdoc/>
		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

		/// <inheritdoc/>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				// The request sends a single 16-bit device state value as its only payload.
				_deviceState.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <inheritdoc/>
		public override void Read(BinaryReader reader, int frameLength)
		{
			try
			{
				// Read takes exactly one 16-bit value; any bytes after it in the frame are left
				// unread.
				TypeCodes.ReadInstance<UInt16Value>(reader, out _deviceState);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// class GetDeviceState
	/// </summary>
	[Mapping]
	internal class GetDeviceStateResponse : ReadableValue<GetDeviceStateResponse>
	{
		/// <summary>
		/// command field header
		/// </summary>
		ByteValue _header;
		/// <summary>
		/// command field state
		/// </summary>
		UInt16Value _state;
		/// <summary>
		/// command field status
		/// </summary>
		UInt32Value _status;
		/// <summary>
		/// command field info
		/// </summary>
		ByteValue _info;
		///<summary>
		///command id
		///</summary>
		public const byte CommandCode = 23;


		/// <summary>
		/// default constructor
		/// </summary>
		public GetDeviceStateResponse()
		{
			_header = new ByteValue();
			_state = new UInt16Value();
			_status = new UInt32Value();
			_info = new ByteValue();
		}

		/// <summary>
		/// constructor with fields
		/// </summary>
		public GetDeviceStateResponse(ByteValue header,UInt16Value state,UInt32Value status,ByteValue info)
		{
			this._header = header;
			this._state = state;
			this._status = status;
			this._info = info;
		}

		/// <summary>
		/// Property for command field header
		/// </summary>
		public ByteValue Header
		{
			get
			{
				return _header;
			}
			set
			{
				_header = value;
			}
		}

		/// <summary>
		/// Property for command field state
		/// </summary>
		public UInt16Value State
		{
			get
			{
				return _state;
			}
			set
			{
				_state = value;
			}
		}

		/// <summary>
		/// Property for command field status
		/// </summary>
		public UInt32Value Status
		{
			get
			{
				return _status;
			}
			set
			{
				_status = value;
			}
		}

		/// <summary>
		/// Property for command field info
		/// </summary>
		public ByteValue Info
		{
			get
			{
				return _info;
			}
			set
			{
				_info = value;
			}
		}

		/// <inheritdoc/>
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		/// <inheritdoc/>
		public override byte Port { get { return CommandCode; } }

		/// <inheritdoc/>
		public override string Label { get { return "GetDeviceState"; } }

		/// <inheritdoc/>
		public override byte Level { get { return 255; } }

		/// <inheritdoc/>
		public override UInt16Value Descriptor { get { return (UInt16Value)3; } }

		/// <inheritdoc/>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				// The layout is a header byte, a 16-bit state, a 32-bit status and an info byte,
				// in this order; Read must match it field for field.
				_header.Write(writer);
				_state.Write(writer);
				_status.Write(writer);
				_info.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <inheritdoc/>
		public override void Read(BinaryReader reader, int frameLength)
		{
			try
			{
				// The fields are read in the same order Write uses, each consuming the width of
				// its type.
				TypeCodes.ReadInstance<ByteValue>(reader, out _header);
				TypeCodes.ReadInstance<UInt16Value>(reader, out _state);
				TypeCodes.ReadInstance<UInt32Value>(reader, out _status);
				TypeCodes.ReadInstance<ByteValue>(reader, out _info);
				// Loaded is set only after all four fields have been read.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
	#endregion commands
}
