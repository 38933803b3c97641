using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.XnpInternal
{
    #region PowerStateReached_Event

    /// <summary>
    /// Event sent from the device, carrying the power state that has just been reached. It uses Id
    /// 112 on the client interface, and its payload is one enum value.
    /// </summary>
    [DeviceEvent]
    internal class PowerStateReached_Event : DeviceEventFromServer<PowerStateReached_Event>
    {
        #region Local Declaration

        /// <summary>
        /// Unique Id for this message type
        /// </summary>
        public const byte Id = 112;

        DevicePowerState _devicePowerState;

        /// <summary>
        /// Constructor for default PowerStateReached_Event
        /// </summary>
        public PowerStateReached_Event()
        {
            // None is the value a default-constructed event starts with. It stays there until
            // ParseBinaryStream overwrites it.
            _devicePowerState = DevicePowerState.None;
        }

        /// <summary>
        /// Constructor for initialized PowerStateReached_Event
        /// </summary>
        /// <param name="devicePowerState">设备的电源状态</param>
        public PowerStateReached_Event(
                DevicePowerState devicePowerState
            )
        {
            _devicePowerState = devicePowerState;
        }

        #endregion

        #region Public Properties
        
        /// <summary>
        /// 设备的电源状态
        /// </summary>
        public DevicePowerState DevicePowerState
        {
            get { return _devicePowerState; }
            set { _devicePowerState = value; }
        }

        #endregion

        #region Public Overrides DeviceMessage

        /// <summary>
        /// Unique Id for this message type
        /// </summary>
        public override byte Func_Id
        {
            get { return Id; }
        }

        /// <summary>
        /// Returns true if this is a PowerStateReached_Event meant for internal use.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// The string name of this message
        /// </summary>
        public override string Func_Name
        {
            get { return @"PowerStateReached"; }
        }

        /// <summary>
        /// Determines the interface for communications
        /// </summary>
        public override byte Func_InterfaceId
        {
            get { return (byte)DeviceInterfaceEnum.Client; }
        }

        /// <summary>
        /// Serialize this message to binary
        /// </summary>
        /// <param name="writer">Binary writer on which to serialize</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // This is the only value in the event payload. The sender and receiver must agree
                // on it byte for byte, because ParseBinaryStream reads it back with no length or
                // tag.
                CalrivoSerializeRoot.WriteEnum<DevicePowerState>(_devicePowerState, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// DE-serialize this message.
        /// </summary>
        /// <param name="reader">Binary reader on which to de-serialize</param>
        /// <param name="count">Number of bytes in the buffer for message bytes</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Deserialize all our arguments.
                _devicePowerState = (DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);

                // Everything is okay at this point, flag Parsed as complete
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // We have failed the de-serialization of this message.
                Parsed = ParsedStatus.Failed;
                // The exception is rethrown after Parsed is set to Failed. A caller that catches
                // it can still look at Parsed and find a message that was only partly read.
                throw;
            }
        }
        #endregion
    }

    #endregion

    #region CapabilitiesChanged_Event

    /// <summary>
    /// Event with an empty payload. Its arrival, under Id 113, is all the information it carries.
    /// </summary>
    [DeviceEvent]
    internal class CapabilitiesChanged_Event : DeviceEventFromServer<CapabilitiesChanged_Event>
    {
        #region Local Declaration

        /// <summary>
        /// Unique Id for this message type
        /// </summary>
        public const byte Id = 113;

        /// <summary>
        /// Constructor for default CapabilitiesChanged_Event
        /// </summary>
        public CapabilitiesChanged_Event()
        {
            
        }

        #endregion

        #region Public Properties
        
        #endregion

        #region Public Overrides DeviceMessage

        /// <summary>
        /// Unique Id for this message type
        /// </summary>
        public override byte Func_Id
        {
            get { return Id; }
        }

        /// <summary>
        /// Returns true if this is a CapabilitiesChanged_Event meant for internal use.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// The string name of this message
        /// </summary>
        public override string Func_Name
        {
            get { return @"CapabilitiesChanged"; }
        }

        /// <summary>
        /// Determines the interface for communications
        /// </summary>
        public override byte Func_InterfaceId
        {
            get { return (byte)DeviceInterfaceEnum.Client; }
        }

        /// <summary>
        /// Serialize this message to binary
        /// </summary>
        /// <param name="writer">Binary writer on which to serialize</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// DE-serialize this message.
        /// </summary>
        /// <param name="reader">Binary reader on which to de-serialize</param>
        /// <param name="count">Number of bytes in the buffer for message bytes</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // No bytes are read here, so parsing always completes. Any bytes the device may still
            // send for this Id are not consumed here.
            try
            {
                // Deserialize all our arguments.
                // Everything is okay at this point, flag Parsed as complete
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // We have failed the de-serialization of this message.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }

    #endregion

    #region MyCurrentSystemTime_Event

    /// <summary>
    /// Event carrying an array of unit synchronization times, sent with Id 115 on the client
    /// interface.
    /// </summary>
    [DeviceEvent]
    internal class MyCurrentSystemTime_Event : DeviceEventFromServer<MyCurrentSystemTime_Event>
    {
        #region Local Declaration

        /// <summary>
        /// Unique Id for this message type
        /// </summary>
        public const byte Id = 115;

        /// <summary>
        /// Stored as a TArray so that it can serialize itself. The Unit property converts it to and
        /// from a plain array.
        /// </summary>
        TArray<UnitSyncTime> _unit;

        /// <summary>
        /// Constructor for default MyCurrentSystemTime_Event
        /// </summary>
        public MyCurrentSystemTime_Event()
        {
            // Starts as an empty TArray, so ToBinaryStream on a default instance writes the
            // array's empty form and does not dereference null.
            _unit = new TArray<UnitSyncTime>();
        }

        /// <summary>
        /// Constructor for initialized MyCurrentSystemTime_Event
        /// </summary>
        /// <param name="unit">Array of unit synchronization times</param>
        public MyCurrentSystemTime_Event(
                TArray<UnitSyncTime> unit
            )
        {
            // The array passed in is stored as it is. A null here would make ToBinaryStream throw.
            _unit = unit;
        }

        #endregion

        #region Public Properties
        
        /// <summary>
        /// Array of unit synchronization times
        /// </summary>
        public UnitSyncTime[] Unit
        {
            // This conversion runs on every get, so callers work with the array produced by the
            // cast and not with the field itself.
            get { return (UnitSyncTime[])_unit; }
            // Setting the property replaces the whole TArray. Assigning null would leave
            // ToBinaryStream with nothing to serialize.
            set { _unit = (TArray<UnitSyncTime>)value; }
        }

        #endregion

        #region Public Overrides DeviceMessage

        /// <summary>
        /// Unique Id for this message type
        /// </summary>
        public override byte Func_Id
        {
            get { return Id; }
        }

        /// <summary>
        /// Returns true if this is a MyCurrentSystemTime_Event meant for internal use.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// The string name of this message
        /// </summary>
        public override string Func_Name
        {
            get { return @"MyCurrentSystemTime"; }
        }

        /// <summary>
        /// Determines the interface for communications
        /// </summary>
        public override byte Func_InterfaceId
        {
            get { return (byte)DeviceInterfaceEnum.Client; }
        }

        /// <summary>
        /// Serialize this message to binary
        /// </summary>
        /// <param name="writer">Binary writer on which to serialize</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The array writes its own framing, and UnPack in ParseBinaryStream must read that
                // same layout back.
                _unit.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// DE-serialize this message.
        /// </summary>
        /// <param name="reader">Binary reader on which to de-serialize</param>
        /// <param name="count">Number of bytes in the buffer for message bytes</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // The whole payload is the single array, so a failure inside UnPack marks the event
            // Failed and nothing else is read.
            try
            {
                // Deserialize all our arguments.
                Globals.UnPack(reader, out _unit);

                // Everything is okay at this point, flag Parsed as complete
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // We have failed the de-serialization of this message.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }

    #endregion

    #region MaintenanceServiceNeeded_Event

    /// <summary>
    /// Maintenance event with an empty payload. Its Id is 1, set apart from the 11x range of the
    /// other events in this file, so dispatch tells it apart only by this byte and the interface.
    /// </summary>
    [DeviceEvent]
    internal class MaintenanceServiceNeeded_Event : DeviceEventFromServer<MaintenanceServiceNeeded_Event>
    {
        #region Local Declaration

        /// <summary>
        /// Unique Id for this message type
        /// </summary>
        public const byte Id = 1;

        /// <summary>
        /// Constructor for default MaintenanceServiceNeeded_Event
        /// </summary>
        public MaintenanceServiceNeeded_Event()
        {
            
        }
            
        #endregion

        #region Public Properties
        

        #endregion

        #region Public Overrides DeviceMessage

        /// <summary>
        /// Unique Id for this message type
        /// </summary>
        public override byte Func_Id
        {
            get { return Id; }
        }

        /// <summary>
        /// Returns true if this is a MaintenanceServiceNeeded_Event meant for internal use.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// The string name of this message
        /// </summary>
        public override string Func_Name
        {
            get { return @"MaintenanceServiceNeeded"; }
        }

        /// <summary>
        /// Determines the interface for communications
        /// </summary>
        public override byte Func_InterfaceId
        {
            get { return (byte)DeviceInterfaceEnum.Client; }
        }

        /// <summary>
        /// Serialize this message to binary
        /// </summary>
        /// <param name="writer">Binary writer on which to serialize</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// DE-serialize this message.
        /// </summary>
        /// <param name="reader">Binary reader on which to de-serialize</param>
        /// <param name="count">Number of bytes in the buffer for message bytes</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // Nothing is read and Parsed is always set to Complete. The catch block can only fire
            // if setting Parsed itself throws.
            try
            {
                // Deserialize all our arguments.
                // Everything is okay at this point, flag Parsed as complete
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // We have failed the de-serialization of this message.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }

    #endregion

    #region RegisterClient_Request

    /// <summary>
    /// Request that registers a client with the instrument. On the wire it carries the address,
    /// then the name, then the access level, in that order.
    /// </summary>
    [Request]
    internal class RegisterClient_Request : DeviceRequest<RegisterClient_Request>
    {
        #region Local Declaration
        /// <summary>
        /// Unique Id for this message type, must be unique in this component
        /// </summary>
        public const byte Id = 100;

        /// <summary>
        /// The address is written first and read first. Reordering these fields in either method
        /// alone breaks the protocol.
        /// </summary>
        TU16 _clientAddress;        // z = RegisterClient_Request.ClientAddress, z.m_data${generate-help?help=Address of the client record being registered.}
        TStringA _clientName;       // z = RegisterClient_Request.ClientName, z.m_data${generate-help?help=Name of the client during registration.}
        /// <summary>
        /// A default request asks for Locked, so a request sent without setting AccessLevel
        /// registers at that level.
        /// </summary>
        InstrumentAccessLevel _accessLevel;     // z = RegisterClient_Request.AccessLevel, z.m_data${generate-help?help=Security Access Level during registration of this client.}

        /// <summary>
        /// Constructor for default RegisterClient_Request
        /// </summary>                   
        public RegisterClient_Request()
        {
            _clientAddress = new TU16(); // z = RegisterClient_Request.ClientAddress
            _clientName = new TStringA();	// z = RegisterClient_Request.ClientName
            // Locked is the starting value. The other two fields start as fresh empty instances,
            // so serializing a default request does not hit null.
            _accessLevel = InstrumentAccessLevel.Locked;	// z = RegisterClient_Request.AccessLevel
        }                

        /// <summary>
        /// Constructor for an initialized RegisterClient_Request
        /// </summary>                   
        /// <param name="clientAddress">z = RegisterClient_Request.ClientAddress, z.m_data${generate-help?help=Address of the client record being registered.}</param>
        /// <param name="clientName">z = RegisterClient_Request.ClientName, z.m_data${generate-help?help=Name of the client during registration.}</param>
        /// <param name="accessLevel">z = RegisterClient_Request.AccessLevel, z.m_data${generate-help?help=Security Access Level during registration of this client.}</param>
        public RegisterClient_Request(TU16 clientAddress, TStringA clientName, InstrumentAccessLevel accessLevel)
        {
            // The constructor arguments are stored as given. Null for the address or name makes
            // ToBinaryStream throw.
            _clientAddress = clientAddress;	// z = RegisterClient_Request.ClientAddress
            _clientName = clientName;	// z = RegisterClient_Request.ClientName
            _accessLevel = accessLevel;	// z = RegisterClient_Request.AccessLevel
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// z = RegisterClient_Request.ClientAddress$z.m_data${generate-help?help=Address of the client record being registered.}
        /// </summary>
        public TU16 ClientAddress
        {
            get { return _clientAddress; }
            set { _clientAddress = value; }
        }

        /// <summary>
        /// z = RegisterClient_Request.ClientName$z.m_data${generate-help?help=Name of the client during registration.}
        /// </summary>
        public TStringA ClientName
        {
            get { return _clientName; }
            set { _clientName = value; }
        }

        /// <summary>
        /// z = RegisterClient_Request.AccessLevel$z.m_data${generate-help?help=Security Access Level during registration of this client.}
        /// </summary>
        public InstrumentAccessLevel AccessLevel
        {
            get { return _accessLevel; }
            set { _accessLevel = value; }
        }
        #endregion

        #region Public Overrides DeviceMessage

        /// <summary>
        /// Returns true if this is a RegisterClient_Request meant for internal use.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Unique Id for this message type, must be unique in this component
        /// </summary>
        public override byte Func_Id
        {
            get { return Id; }
        }


        /// <summary>
        /// The string name of this message
        /// </summary>
        public override string Func_Name
        {
            get { return @"RegisterClient"; }
        }


        /// <summary>
        /// Determines the interface for communications
        /// </summary>
        public override byte Func_InterfaceId
        {
            get { return (byte)DeviceInterfaceEnum.Client; }
        }

        /// <summary>
        /// Default time out for sending a RegisterClient_Request
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            // The response overrides DefaultTimeOut with the same value, so the request and its
            // response agree on it.
            get { return 2; }
        }

        /// <summary>
        /// Serialize this message to binary
        /// </summary>
        /// <param name="writer">Binary writer on which to serialize</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The same field order is read back by ParseBinaryStream below: address, then
                // name, then access level.
                _clientAddress.ToBinaryStream(writer);	// z = RegisterClient_Request.ClientAddress
                _clientName.ToBinaryStream(writer);	// z = RegisterClient_Request.ClientName
                // The access level goes last and is encoded by WriteEnum. Its width must match
                // ReadEnum on the receiving side.
                CalrivoSerializeRoot.WriteEnum<InstrumentAccessLevel>(_accessLevel, writer);	// z = RegisterClient_Request.AccessLevel


            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// DE-serialize this message.
        /// </summary>
        /// <param name="reader">Binary reader on which to de-serialize</param>
        /// <param name="count">Number of bytes in the buffer for message bytes</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // De-serialize all our arguments.
                Globals.UnPack(reader, out _clientAddress);	// z = RegisterClient_Request.ClientAddress
                // The name is read after the address. If the string's own length prefix is wrong,
                // the access level read next will be wrong too.
                Globals.UnPack(reader, out _clientName);	// z = RegisterClient_Request.ClientName
                // If the stream ends early, this read throws and the catch block marks the request
                // Failed.
                _accessLevel = (InstrumentAccessLevel)CalrivoSerializeRoot.ReadEnum<InstrumentAccessLevel>(reader);	// z = RegisterClient_Request.AccessLevel

                // Everything is okay at this point, flag Parsed as complete
                Parsed = ParsedStatus.Complete;

            }
            catch (Exception)
            {
                // We have failed the de-serialization of this message.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
    #endregion
    #region RegisterClient_Response

    /// <summary>
    /// The response to RegisterClient shares Id 100 with the request. The Request and Response
    /// attributes are what tell the two apart.
    /// </summary>
    [Response]
    internal class RegisterClient_Response : DeviceResponse<RegisterClient_Response>
    {
        #region Local Declaration
        /// <summary>
        /// Unique Id for this message type, must be unique in this component
        /// </summary>
        public const byte Id = 100;

        /// <summary>
        /// Order on the wire: address, serial, then name. ToBinaryStream and ParseBinaryStream must
        /// both keep this order.
        /// </summary>
        TU16 _deviceAddress;        // z = RegisterClient_Response.DeviceAddress, z.m_data${generate-help?help=Address of the device.}
        TU32 _deviceSerial;     // z = RegisterClient_Response.DeviceSerial, z.m_data${generate-help?help=Serial number of the device.}
        TStringA _deviceName;       // z = RegisterClient_Response.DeviceName, z.m_data${generate-help?help=Unique name assigned to the device during manufacturing.}

        /// <summary>
        /// Constructor for default RegisterClient_Response
        /// </summary>                   
        public RegisterClient_Response()
        {
            // All three fields start as fresh empty instances, so a default response can be
            // serialized without a null check.
            _deviceAddress = new TU16(); // z = RegisterClient_Response.DeviceAddress
            _deviceSerial = new TU32();	// z = RegisterClient_Response.DeviceSerial
            _deviceName = new TStringA();	// z = RegisterClient_Response.DeviceName
        }                

        /// <summary>
        /// Constructor for an initialized RegisterClient_Response
        /// </summary>                   
        /// <param name="deviceAddress">z = RegisterClient_Response.DeviceAddress, z.m_data${generate-help?help=Address of the device.}</param>
        /// <param name="deviceSerial">z = RegisterClient_Response.DeviceSerial, z.m_data${generate-help?help=Serial number of the device.}</param>
        /// <param name="deviceName">z = RegisterClient_Response.DeviceName, z.m_data${generate-help?help=Unique name assigned to the device during manufacturing.}</param>
        public RegisterClient_Response(TU16 deviceAddress, TU32 deviceSerial, TStringA deviceName)
        {
            _deviceAddress = deviceAddress;	// z = RegisterClient_Response.DeviceAddress
            _deviceSerial = deviceSerial;	// z = RegisterClient_Response.DeviceSerial
            _deviceName = deviceName;	// z = RegisterClient_Response.DeviceName
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// z = RegisterClient_Response.DeviceAddress$z.m_data${generate-help?help=Address of the device.}
        /// </summary>
        public TU16 DeviceAddress
        {
            get { return _deviceAddress; }
            set { _deviceAddress = value; }
        }

        /// <summary>
        /// z = RegisterClient_Response.DeviceSerial$z.m_data${generate-help?help=Serial number of the device.}
        /// </summary>
        public TU32 DeviceSerial
        {
            get { return _deviceSerial; }
            set { _deviceSerial = value; }
        }

        /// <summary>
        /// z = RegisterClient_Response.DeviceName$z.m_data${generate-help?help=Unique name assigned to the device during manufacturing.}
        /// </summary>
        public TStringA DeviceName
        {
            get { return _deviceName; }
            set { _deviceName = value; }
        }
        #endregion

        #region Public Overrides DeviceMessage

        /// <summary>
        /// Returns true if this is a RegisterClient_Response meant for internal use.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Unique Id for this message type, must be unique in this component
        /// </summary>
        public override byte Func_Id
        {
            get { return Id; }
        }


        /// <summary>
        /// The string name of this message
        /// </summary>
        public override string Func_Name
        {
            get { return @"RegisterClient"; }
        }


        /// <summary>
        /// Determines the interface for communications
        /// </summary>
        public override byte Func_InterfaceId
        {
            get { return (byte)DeviceInterfaceEnum.Client; }
        }

        /// <summary>
        /// Default time out for sending a RegisterClient_Request
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        /// <summary>
        /// Serialize this message to binary
        /// </summary>
        /// <param name="writer">Binary writer on which to serialize</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Matches the UnPack order below. A field inserted here also has to be read at the
                // same position there.
                _deviceAddress.ToBinaryStream(writer);	// z = RegisterClient_Response.DeviceAddress
                _deviceSerial.ToBinaryStream(writer);	// z = RegisterClient_Response.DeviceSerial
                _deviceName.ToBinaryStream(writer);	// z = RegisterClient_Response.DeviceName
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// DE-serialize this message.
        /// </summary>
        /// <param name="reader">Binary reader on which to de-serialize</param>
        /// <param name="count">Number of bytes in the buffer for message bytes</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // De-serialize all our arguments.
                Globals.UnPack(reader, out _deviceAddress);	// z = RegisterClient_Response.DeviceAddress
                Globals.UnPack(reader, out _deviceSerial);	// z = RegisterClient_Response.DeviceSerial
                // The name is last, so a truncated frame shows up here as an exception and Parsed
                // becomes Failed.
                Globals.UnPack(reader, out _deviceName);	// z = RegisterClient_Response.DeviceName

                // Everything is okay at this point, flag Parsed as complete
                Parsed = ParsedStatus.Complete;

            }
            catch (Exception)
            {
                // We have failed the de-serialization of this message.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
    #endregion
    #region TraceSettings_Request

    /// <summary>
    /// Request carrying trace settings: a mask, a channel and a stream selector, sent under Id 104.
    /// </summary>
    [Request]
    internal class TraceSettings_Request : DeviceRequest<TraceSettings_Request>
    {
        #region Local Declaration
        /// <summary>
        /// Unique Id for this message type, must be unique in this component
        /// </summary>
        public const byte Id = 104;

        /// <summary>
        /// Wire order is mask, channel, stream. Both serialize methods depend on it.
        /// </summary>
        TU32 _traceMask;        // z = TraceSettings_Request.TraceMask, z.m_data${generate-help?help=Trace mask during execution.}
        TU16 _traceChannel;     // z = TraceSettings_Request.TraceChannel, z.m_data${generate-help?help=Dado channel number.}
        TraceStream _traceStream;       // z = TraceSettings_Request.TraceStream, z.m_data${generate-help?help=Trace stream to use data stream 1 or 2.}

        /// <summary>
        /// Constructor for default TraceSettings_Request
        /// </summary>                   
        public TraceSettings_Request()
        {
            _traceMask = new TU32(); // z = TraceSettings_Request.TraceMask
            _traceChannel = new TU16();	// z = TraceSettings_Request.TraceChannel
            // A default request carries TraceStream.None and a zero-initialized mask and channel.
            _traceStream = TraceStream.None;	// z = TraceSettings_Request.TraceStream
        }                

        /// <summary>
        /// Constructor for an initialized TraceSettings_Request
        /// </summary>                   
        /// <param name="traceMask">z = TraceSettings_Request.TraceMask, z.m_data${generate-help?help=Trace mask during execution.}</param>
        /// <param name="traceChannel">z = TraceSettings_Request.TraceChannel, z.m_data${generate-help?help=Dado channel number.}</param>
        /// <param name="traceStream">z = TraceSettings_Request.TraceStream, z.m_data${generate-help?help=Trace stream to use data stream 1 or 2.}</param>
        public TraceSettings_Request(TU32 traceMask, TU16 traceChannel, TraceStream traceStream)
        {
            _traceMask = traceMask;	// z = TraceSettings_Request.TraceMask
            _traceChannel = traceChannel;	// z = TraceSettings_Request.TraceChannel
            _traceStream = traceStream;	// z = TraceSettings_Request.TraceStream
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// z = TraceSettings_Request.TraceMask$z.m_data${generate-help?help=Trace mask during execution.}
        /// </summary>
        public TU32 TraceMask
        {
            get { return _traceMask; }
            set { _traceMask = value; }
        }

        /// <summary>
        /// z = TraceSettings_Request.TraceChannel$z.m_data${generate-help?help=Dado channel number.}
        /// </summary>
        public TU16 TraceChannel
        {
            get { return _traceChannel; }
            set { _traceChannel = value; }
        }

        /// <summary>
        /// z = TraceSettings_Request.TraceStream$z.m_data${generate-help?help=Trace stream to use data stream 1 or 2.}
        /// </summary>
        public TraceStream TraceStream
        {
            get { return _traceStream; }
            set { _traceStream = value; }
        }
        #endregion

        #region Public Overrides DeviceMessage

        /// <summary>
        /// Returns true if this is a TraceSettings_Request meant for internal use.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Unique Id for this message type, must be unique in this component
        /// </summary>
        public override byte Func_Id
        {
            get { return Id; }
        }


        /// <summary>
        /// The string name of this message
        /// </summary>
        public override string Func_Name
        {
            get { return @"TraceSettings"; }
        }


        /// <summary>
        /// Determines the interface for communications
        /// </summary>
        public override byte Func_InterfaceId
        {
            get { return (byte)DeviceInterfaceEnum.Client; }
        }

        /// <summary>
        /// Default time out for sending a TraceSettings_Request
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            // The response uses the same value of 3.
            get { return 3; }
        }

        /// <summary>
        /// Serialize this message to binary
        /// </summary>
        /// <param name="writer">Binary writer on which to serialize</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Writes mask, channel and stream in the order that ParseBinaryStream reads them
                // back.
                _traceMask.ToBinaryStream(writer);	// z = TraceSettings_Request.TraceMask
                _traceChannel.ToBinaryStream(writer);	// z = TraceSettings_Request.TraceChannel
                CalrivoSerializeRoot.WriteEnum<TraceStream>(_traceStream, writer);	// z = TraceSettings_Request.TraceStream


            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// DE-serialize this message.
        /// </summary>
        /// <param name="reader">Binary reader on which to de-serialize</param>
        /// <param name="count">Number of bytes in the buffer for message bytes</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // De-serialize all our arguments.
                Globals.UnPack(reader, out _traceMask);	// z = TraceSettings_Request.TraceMask
                Globals.UnPack(reader, out _traceChannel);	// z = TraceSettings_Request.TraceChannel
                // The stream selector comes last and is read with ReadEnum, matching WriteEnum in
                // ToBinaryStream.
                _traceStream = (TraceStream)CalrivoSerializeRoot.ReadEnum<TraceStream>(reader);	// z = TraceSettings_Request.TraceStream

                // Everything is okay at this point, flag Parsed as complete
                Parsed = ParsedStatus.Complete;

            }
            catch (Exception)
            {
                // We have failed the de-serialization of this message.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
    #endregion
    #region TraceSettings_Response

    /// <summary>
    /// Empty response for TraceSettings, sharing Id 104 with its request.
    /// </summary>
    [Response]
    internal class TraceSettings_Response : DeviceResponse<TraceSettings_Response>
    {
        #region Local Declaration
        /// <summary>
        /// Unique Id for this message type, must be unique in this component
        /// </summary>
        public const byte Id = 104;


        /// <summary>
        /// Constructor for default TraceSettings_Response
        /// </summary>                   
        public TraceSettings_Response()
        {
        }                

        #endregion

        #region Public Overrides DeviceMessage

        /// <summary>
        /// Returns true if this is a TraceSettings_Response meant for internal use.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Unique Id for this message type, must be unique in this component
        /// </summary>
        public override byte Func_Id
        {
            get { return Id; }
        }


        /// <summary>
        /// The string name of this message
        /// </summary>
        public override string Func_Name
        {
            get { return @"TraceSettings"; }
        }


        /// <summary>
        /// Determines the interface for communications
        /// </summary>
        public override byte Func_InterfaceId
        {
            get { return (byte)DeviceInterfaceEnum.Client; }
        }

        /// <summary>
        /// Default time out for sending a TraceSettings_Request
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get { return 3; }
        }

        /// <summary>
        /// Serialize this message to binary
        /// </summary>
        /// <param name="writer">Binary writer on which to serialize</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// DE-serialize this message.
        /// </summary>
        /// <param name="reader">Binary reader on which to de-serialize</param>
        /// <param name="count">Number of bytes in the buffer for message bytes</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // There is no payload, so parsing always reports Complete.
            try
            {
                // De-serialize all our arguments.
                // Everything is okay at this point, flag Parsed as complete
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // We have failed the de-serialization of this message.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
    #endregion
    #region UnregisterClient_Request

    /// <summary>
    /// Request that unregisters a client, using Id 105. It carries the address and the name but,
    /// unlike RegisterClient, no access level.
    /// </summary>
    [Request]
    internal class UnregisterClient_Request : DeviceRequest<UnregisterClient_Request>
    {
        #region Local Declaration
        /// <summary>
        /// Unique Id for this message type, must be unique in this component
        /// </summary>
        public const byte Id = 105;

        TU16 _clientAddress;        // z = UnregisterClient_Request.ClientAddress, z.m_data${generate-help?help=Address of the client record being unregistered.}
        TStringA _clientName;       // z = UnregisterClient_Request.ClientName, z.m_data${generate-help?help=Name of the client during unregistration.}

        /// <summary>
        /// Constructor for default UnregisterClient_Request
        /// </summary>                   
        public UnregisterClient_Request()
        {
            _clientAddress = new TU16(); // z = UnregisterClient_Request.ClientAddress
            _clientName = new TStringA();	// z = UnregisterClient_Request.ClientName
        }                

        /// <summary>
        /// Constructor for an initialized UnregisterClient_Request
        /// </summary>                   
        /// <param name="clientAddress">z = UnregisterClient_Request.ClientAddress, z.m_data${generate-help?help=Address of the client record being unregistered.}</param>
        /// <param name="clientName">z = UnregisterClient_Request.ClientName, z.m_data${generate-help?help=Name of the client during unregistration.}</param>
        public UnregisterClient_Request(TU16 clientAddress, TStringA clientName)
        {
            _clientAddress = clientAddress;	// z = UnregisterClient_Request.ClientAddress
            _clientName = clientName;	// z = UnregisterClient_Request.ClientName
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// z = UnregisterClient_Request.ClientAddress$z.m_data${generate-help?help=Address of the client record being unregistered.}
        /// </summary>
        public TU16 ClientAddress
        {
            get { return _clientAddress; }
            set { _clientAddress = value; }
        }

        /// <summary>
        /// z = UnregisterClient_Request.ClientName$z.m_data${generate-help?help=Name of the client during unregistration.}
        /// </summary>
        public TStringA ClientName
        {
            get { return _clientName; }
            set { _clientName = value; }
        }
        #endregion

        #region Public Overrides DeviceMessage

        /// <summary>
        /// Returns true if this is a UnregisterClient_Request meant for internal use.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            // This message reports IsInternal as true, unlike the register, trace and power
            // messages in this file, which report false.
            get { return true; }
        }

        /// <summary>
        /// Unique Id for this message type, must be unique in this component
        /// </summary>
        public override byte Func_Id
        {
            get { return Id; }
        }


        /// <summary>
        /// The string name of this message
        /// </summary>
        public override string Func_Name
        {
            get { return @"UnregisterClient"; }
        }


        /// <summary>
        /// Determines the interface for communications
        /// </summary>
        public override byte Func_InterfaceId
        {
            get { return (byte)DeviceInterfaceEnum.Client; }
        }

        /// <summary>
        /// Default time out for sending a UnregisterClient_Request
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        /// <summary>
        /// Serialize this message to binary
        /// </summary>
        /// <param name="writer">Binary writer on which to serialize</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Address first, then name, matching the UnPack order below.
                _clientAddress.ToBinaryStream(writer);	// z = UnregisterClient_Request.ClientAddress
                _clientName.ToBinaryStream(writer);	// z = UnregisterClient_Request.ClientName


            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// DE-serialize this message.
        /// </summary>
        /// <param name="reader">Binary reader on which to de-serialize</param>
        /// <param name="count">Number of bytes in the buffer for message bytes</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // De-serialize all our arguments.
                Globals.UnPack(reader, out _clientAddress);	// z = UnregisterClient_Request.ClientAddress
                // The name is the last field, and nothing is read after it.
                Globals.UnPack(reader, out _clientName);	// z = UnregisterClient_Request.ClientName

                // Everything is okay at this point, flag Parsed as complete
                Parsed = ParsedStatus.Complete;

            }
            catch (Exception)
            {
                // We have failed the de-serialization of this message.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
    #endregion
    #region UnregisterClient_Response

    /// <summary>
    /// Empty response for UnregisterClient, sharing Id 105. Like its request, it reports IsInternal
    /// as true.
    /// </summary>
    [Response]
    internal class UnregisterClient_Response : DeviceResponse<UnregisterClient_Response>
    {
        #region Local Declaration
        /// <summary>
        /// Unique Id for this message type, must be unique in this component
        /// </summary>
        public const byte Id = 105;


        /// <summary>
        /// Constructor for default UnregisterClient_Response
        /// </summary>                   
        public UnregisterClient_Response()
        {
        }                

        #endregion

        #region Public Overrides DeviceMessage

        /// <summary>
        /// Returns true if this is a UnregisterClient_Response meant for internal use.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            // IsInternal is true here, matching the request it answers.
            get { return true; }
        }

        /// <summary>
        /// Unique Id for this message type, must be unique in this component
        /// </summary>
        public override byte Func_Id
        {
            get { return Id; }
        }


        /// <summary>
        /// The string name of this message
        /// </summary>
        public override string Func_Name
        {
            get { return @"UnregisterClient"; }
        }


        /// <summary>
        /// Determines the interface for communications
        /// </summary>
        public override byte Func_InterfaceId
        {
            get { return (byte)DeviceInterfaceEnum.Client; }
        }

        /// <summary>
        /// Default time out for sending a UnregisterClient_Request
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get { return 2; }
        }

        /// <summary>
        /// Serialize this message to binary
        /// </summary>
        /// <param name="writer">Binary writer on which to serialize</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// DE-serialize this message.
        /// </summary>
        /// <param name="reader">Binary reader on which to de-serialize</param>
        /// <param name="count">Number of bytes in the buffer for message bytes</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // De-serialize all our arguments.
                // Everything is okay at this point, flag Parsed as complete
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // We have failed the de-serialization of this message.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
    #endregion
    #region SetPowerState_Request

    /// <summary>
    /// Request asking the device to change power state, under Id 106. Its payload is a single enum
    /// value.
    /// </summary>
    [Request]
    internal class SetPowerState_Request : DeviceRequest<SetPowerState_Request>
    {
        #region Local Declaration
        /// <summary>
        /// Unique Id for this message type, must be unique in this component
        /// </summary>
        public const byte Id = 106;

        DevicePowerState _devicePowerState;     // z = SetPowerState_Request.DevicePowerState, z.m_data${generate-help?help=Device Power State}

        /// <summary>
        /// Constructor for default SetPowerState_Request
        /// </summary>                   
        public SetPowerState_Request()
        {
            // A default request carries None, so an unset request sends that value.
            _devicePowerState = DevicePowerState.None;	// z = SetPowerState_Request.DevicePowerState
        }                

        /// <summary>
        /// Constructor for an initialized SetPowerState_Request
        /// </summary>                   
        /// <param name="devicePowerState">z = SetPowerState_Request.DevicePowerState, z.m_data${generate-help?help=Device Power State}</param>
        public SetPowerState_Request(DevicePowerState devicePowerState)
        {
            _devicePowerState = devicePowerState;	// z = SetPowerState_Request.DevicePowerState
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// z = SetPowerState_Request.DevicePowerState$z.m_data${generate-help?help=Device Power State}
        /// </summary>
        public DevicePowerState DevicePowerState
        {
            get { return _devicePowerState; }
            set { _devicePowerState = value; }
        }
        #endregion

        #region Public Overrides DeviceMessage

        /// <summary>
        /// Returns true if this is a SetPowerState_Request meant for internal use.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsInternal
        {
            get { return false; }
        }

        /// <summary>
        /// Unique Id for this message type, must be unique in this component
        /// </summary>
        public override byte Func_Id
        {
            get { return Id; }
        }


        /// <summary>
        /// The string name of this message
        /// </summary>
        public override string Func_Name
        {
            get { return @"SetPowerState"; }
        }


        /// <summary>
        /// Determines the interface for communications
        /// </summary>
        public override byte Func_InterfaceId
        {
            get { return (byte)DeviceInterfaceEnum.Client; }
        }

        /// <summary>
        /// Default time out for sending a SetPowerState_Request
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            // This is the longest default timeout in this file, 30 against 2 or 3 for the other
            // requests.
            get { return 30; }
        }

        /// <summary>
        /// Serialize this message to binary
        /// </summary>
        /// <param name="writer">Binary writer on which to serialize</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Encoded with WriteEnum like the power state in PowerStateReached_Event, so the
                // two messages share the enum's wire form.
                CalrivoSerializeRoot.WriteEnum<DevicePowerState>(_devicePowerState, writer);	// z = SetPowerState_Request.DevicePowerState


            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// DE-serialize this message.
        /// </summary>
        /// <param name="reader">Binary reader on which to de-serialize</param>
        /// <param name="count">Number of bytes in the buffer for message bytes</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // De-serialize all our arguments.
                _devicePowerState = (DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);	// z = SetPowerState_Request.DevicePowerState

                // Everything is okay at this point, flag Parsed as complete
                Parsed = ParsedStatus.Complete;

            }
            catch (Exception)
            {
                // We have failed the de-serialization of this message.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
    #endregion
}
