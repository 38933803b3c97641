namespace Messages
{
    /// <summary>
    /// Each packet reports its kind so a caller can tell a loaded packet from an active or faulted
    /// one without reading its payload.
    /// </summary>
    internal enum PacketKind : int
    {
        Unknown = 0,
        Loaded = 1,
        Active = 2,
        Faulted = 3,
    }

    /// <summary>
    /// A packet reads and writes its own segment; the caller hands over the reader with the segment
    /// size, so one packet never reads past its segment.
    /// </summary>
    internal interface IPacket
    {
        /// <summary>
        /// Defaults to Unknown, since an enum field starts at zero until something assigns it.
        /// </summary>
        PacketKind Kind { get; }
        /// <summary>
        /// Check this before trusting the kind or the data that was read.
        /// </summary>
        bool IsValid { get; }
        /// <summary>
        /// Reads segment data from the provided stream reader.
        /// </summary>
        /// <param name="reader">The stream reader from which to read the segment data.</param>
        /// <param name="size">The size (in bytes) of the segment.</param>
        void Read(System.IO.BinaryReader reader, int size);
        /// <summary>
        /// Writes segment data to the provided stream writer.
        /// </summary>
        /// <param name="writer">The stream writer to which to write the segment data.</param>
        void Write(System.IO.BinaryWriter writer);
    }

    /// <summary>
    /// Names a peer by an address value and a one-byte port, so a port above 255 cannot be stored
    /// here.
    /// </summary>
    internal interface IPeerInfo
    {
        SelectionMode Address { get; }
        byte Port { get; }
    }

    /// <summary>
    /// Takes already formatted text; the sink gets no type or severity with it.
    /// </summary>
    internal interface IMessageSink
    {
        void Receive(string message);
    }

    /// <summary>
    /// Telegram extension flags.
    /// </summary>
    internal enum TelegramFlags : uint
    {
        /// <summary>
        /// The telegram flag extension is valid.
        /// </summary>
        Valid = 1u,
        /// <summary>
        /// The telegram has open encryption segments following the payload.
        /// </summary>
        OpenSegments = 2u,
    }

    /// <summary>
    /// Channels are returned as an array, so a caller sees a fixed set and adds nothing through
    /// this property.
    /// </summary>
    internal interface IChannelList
    {
        ChoiceGroupBase[] Channels { get; }
    }

    /// <summary>
    /// Enumeration of remote weather compensation header values. The
    /// item number &quot;Weather_comp&quot; must be used with all these types. 
    /// </summary>
    internal enum WeatherHeader : byte
    {
        /// <summary>
        /// Default value if no header is used at all.
        /// Data format: &lt;Nr of lines&gt;;&lt;Atmospheric pressure, mmHg (floating point
        /// without decimals)&gt;;&lt;Temperature, ºC (floating point with 1
        /// decimal)&gt;;&lt;Relative humidity, % (floating point with 1 decimal)&gt;.
        ///
        /// For example:
        /// 
        /// 1;735;20.0;85.0
        /// </summary>
        Default = 1,
    }

    /// <summary>
    /// With Ignore the carrier-detect line is not consulted; Required makes it a condition of the
    /// link.
    /// </summary>
    internal enum CarrierDetectKind : int
    {
        Ignore = 0,
        Required = 1,
    }

    /// <summary>
    /// Only the numeric values 0 to 3 are defined; a cast from a wider number gives a value with no
    /// name.
    /// </summary>
    internal enum LinkMode2 : int
    {
        Unknown = 0,
        Disconnected = 1,
        Connected = 2,
        Down = 3,
    }

    /// <summary>
    /// Describes which type of crypto to use for an operation.
    /// </summary>
    internal enum CryptoType : int
    {
        /// <summary>
        /// No crypto.
        /// </summary>
        None = 0,
        /// <summary>
        /// 16 bit (fully supported).
        /// </summary>
        Bit16 = 1,
        /// <summary>
        /// 16 bit (not supported).
        /// </summary>
        Bit16Unsupported = 2,
        /// <summary>
        /// 32 bit (not supported).
        /// </summary>
        Bit32 = 3,
        /// <summary>
        /// 40 bit (not supported).
        /// </summary>
        Bit40 = 4,
        /// <summary>
        /// 80 bit (fully supported).
        /// </summary>
        Bit80 = 5,
    }

    /// <summary>
    /// Raised with the sender and the new link options, so a handler can react without querying the
    /// link.
    /// </summary>
    internal delegate void LinkOptionsHandler(object sender, LinkOptions options);

    /// <summary>
    /// The handle is passed first so a handler serving several sessions can tell which one the
    /// record came from.
    /// </summary>
    internal delegate void ReceiveCallback(uint handle, SessionRecord record, ValueWrapper value);

    internal delegate void NetworkMessageHandler(object sender, NetworkMessage message);

    internal delegate void ServerMessageHandler(object sender, ServerMessage message);

    internal delegate void StateChangeMessageHandler(object sender, StateChangeMessage message);

    internal delegate void SessionMessageHandler(object sender, SessionMessage message);

    internal delegate void DeviceStateChangeMessageHandler(object sender, DeviceStateChangeMessage message);

    internal delegate void NotificationHandler(object sender, SessionRecord record, ITypedItem item);

    /// <summary>
    /// The filter sets handled through an out parameter, so it must assign it on every path or the
    /// code will not compile.
    /// </summary>
    internal delegate void EventFilter(int eventId, ITypedItem item, out bool handled);

    /// <summary>
    /// The buffering mode of the current data capture.
    /// </summary>
    internal enum BufferingMode : byte
    {
        /// <summary>
        /// Buffering is off (continuous mode).
        /// </summary>
        Off = 1,
        /// <summary>
        /// Buffering is on (triggered mode).
        /// </summary>
        Triggered = 2,
        /// <summary>
        /// Buffering is on with SBAS (triggered mode).
        /// </summary>
        TriggeredSbas = 3,
        /// <summary>
        /// Buffering is on with raw (RxState ON)
        /// </summary>
        Raw = 4,
    }

    /// <summary>
    /// Returns true when a record and item belong to the wait in progress; returning false lets the
    /// event pass by.
    /// </summary>
    internal delegate bool EventMatcher(object sender, SessionRecord record, ITypedItem item);

    /// <summary>
    /// Given the PIN status and the attempts so far, the callback returns the text to send; a
    /// caller can use the attempt count to stop before the device locks.
    /// </summary>
    internal delegate string PinPukCallback(PinStatus status, byte attempts);

    /// <summary>
    /// Given the requested access level and a value, the callback returns the value to send back
    /// for that level.
    /// </summary>
    internal delegate uint AccessLevelCallback(AccessLevel level, uint value);

    /// <summary>
    /// The length is passed beside the buffer, so only the first length bytes of data carry
    /// received bytes.
    /// </summary>
    internal delegate void RawDataHandler(int length, byte[] data);

    /// <summary>
    /// Holds one raw data handler, one fault callback and one status callback; the callback types
    /// come from the native method declarations.
    /// </summary>
    internal interface ICallbackRegistry
    {
        void RegisterHandler(RawDataHandler handler);
        void RegisterFaultCallback(XnpNativeMethods.ConnectionFilterCallback callback);
        void RegisterStatusCallback(XnpNativeMethods.TraceCallback callback);
    }

    /// <summary>
    /// Attempts is one byte, so a retry count above 255 cannot be stored.
    /// </summary>
    internal interface IOperationResult
    {
        /// <summary>
        /// Check this first; Status and Outcome carry detail for both success and failure.
        /// </summary>
        bool Succeeded { get; }
        Brimeto.Core.XnpProtocol.RequestStatus Status { get; }
        SnapshotMessage Outcome { get; }
        byte Attempts { get; }
    }

    /// <summary>
    /// Disposable, so a connector owns resources that must be released even after a failed connect.
    /// </summary>
    internal interface IConnector : System.IDisposable
    {
        string Address { get; }
        ushort LinkId { get; }
        /// <summary>
        /// Kept for older callers; this overload offers no way to answer a PIN or PUK request.
        /// </summary>
        [System.Obsolete("Method is deprecated, please use connect methods with PinPukCallback instead.")]
        IOperationResult Connect(CommLink link);
        /// <summary>
        /// Connects and calls pinPukCallback whenever the device asks for a PIN or PUK.
        /// </summary>
        IOperationResult Connect(CommLink link, PinPukCallback pinPukCallback);
        /// <summary>
        /// Asks accessLevelCallback for the access value as well as asking for PIN or PUK, so no
        /// fixed access value is needed.
        /// </summary>
        IOperationResult Connect(CommLink link, AccessLevelCallback accessLevelCallback, PinPukCallback pinPukCallback);
        IOperationResult Reset();
        IOperationResult Disconnect();
        /// <summary>
        /// The timeout is a plain int, unlike the uint timeouts used elsewhere in these interfaces.
        /// </summary>
        bool Authenticate(string password, int timeout);
    }

    /// <summary>
    /// Adds TCP setup, naming and link selection on top of the basic connector.
    /// </summary>
    internal interface ITcpConnector : IConnector, System.IDisposable
    {
        /// <summary>
        /// Unsigned, so the timeout can never be negative.
        /// </summary>
        uint Timeout { get; }
        /// <summary>
        /// Takes both end points directly; the obsolete message points callers to a link info
        /// object.
        /// </summary>
        [System.Obsolete("Create a XnpTcpLinkInfo object and pass to Connect(XnpLinkInfo linkInfo)")]
        IOperationResult ConnectTcp(System.Net.IPEndPoint localEndPoint, System.Net.IPEndPoint remoteEndPoint);
        [System.Obsolete("Method is deprecated, please use connect methods with PinPukCallback instead.")]
        IOperationResult ConnectLegacy(CommLink link, AccessLevel level, uint accessValue);
        [System.Obsolete("Method is deprecated, please use connect methods with AccessLevelCallback instead.")]
        IOperationResult ConnectWithFixedAccessLevel(CommLink link, AccessLevel level, uint accessValue, PinPukCallback pinPukCallback);
        /// <summary>
        /// The level is given up front and the callback supplies the value, which replaces the
        /// fixed accessValue of the older overloads.
        /// </summary>
        IOperationResult Connect(CommLink link, AccessLevel level, AccessLevelCallback accessLevelCallback, PinPukCallback pinPukCallback);
        [System.Obsolete("Method is deprecated, please use connect methods with PinPukCallback instead.")]
        IOperationResult ConnectLegacyState(CommLink link, AccessLevel level, uint accessValue, Brimeto.Core.Supervisor.StateId state);
        [System.Obsolete("Method is deprecated, please use connect methods with AccessLevelCallback instead.")]
        IOperationResult ConnectWithStateAndFixedLevel(CommLink link, AccessLevel level, uint accessValue, Brimeto.Core.Supervisor.StateId state, PinPukCallback pinPukCallback);
        /// <summary>
        /// Preferred overload for connecting into a given supervisor state, with both the access
        /// and the PIN/PUK callbacks.
        /// </summary>
        IOperationResult ConnectWithState(CommLink link, AccessLevel level, AccessLevelCallback accessLevelCallback, Brimeto.Core.Supervisor.StateId state, PinPukCallback pinPukCallback);
        IOperationResult SetName(string name);
        /// <summary>
        /// Same as SetName with an extra options word.
        /// </summary>
        IOperationResult SetNameWithOptions(string name, uint options);
        IOperationResult GetLinkInfo();
        /// <summary>
        /// A link is chosen by a uint id; SelectLinkWithOptions takes the same id with extra
        /// options.
        /// </summary>
        IOperationResult SelectLink(uint link);
        IOperationResult SelectLinkWithOptions(uint link, uint options);
        IOperationResult Unlink(uint link);
    }

    /// <summary>
    /// Serial devices are addressed by one byte, so at most 256 addresses can be used on a link.
    /// </summary>
    internal interface ISerialConnector : IConnector, System.IDisposable
    {
        /// <summary>
        /// Returns the channel itself rather than an operation result, so the caller cannot read a
        /// status from this call.
        /// </summary>
        IDeviceChannel ReadRegister(byte address, uint timeout);
        IOperationResult AddDevice(byte address);
        /// <summary>
        /// The overloads without a timeout leave the wait to the connector.
        /// </summary>
        IOperationResult AddDevice(byte address, uint timeout);
        /// <summary>
        /// The out overloads hand back the channel for the device that was added, saving a second
        /// lookup.
        /// </summary>
        IOperationResult AddDevice(byte address, out IDeviceChannel channel);
        IOperationResult AddDevice(byte address, uint timeout, out IDeviceChannel channel);
        IOperationResult RemoveDevice(byte address);
        IOperationResult RemoveDevice(byte address, uint timeout);
        /// <summary>
        /// DeviceCapabilities is a flags enum, so several capabilities can be enabled or disabled
        /// in one call.
        /// </summary>
        IOperationResult EnableCapabilities(DeviceCapabilities capabilities);
        IOperationResult DisableCapabilities(DeviceCapabilities capabilities);
    }

    internal interface IDeviceSettings
    {
        /// <summary>
        /// Request and response handlers are set together in one call.
        /// </summary>
        void SetCallbacks(XnpNativeMethods.RequestHandler requestHandler, XnpNativeMethods.ResponseHandler responseHandler);
        string Name { get; set; }
        bool IsEnabled { get; set; }
        string Serial { get; set; }
        bool IsLocked { get; set; }
        /// <summary>
        /// Sends an event item as a device event with its handle to the given connection; nothing
        /// waits for an answer.
        /// </summary>
        IOperationResult SendEvent(ITypedItem item, int sequence, uint connection);
        /// <summary>
        /// Baud is stored as a plain uint; nothing in the type limits it to a valid rate.
        /// </summary>
        uint Baud { get; set; }
        bool IsAutoRetry { get; set; }
    }

    /// <summary>
    /// A request's reply comes back through the out parameter, while the returned result gives its
    /// status.
    /// </summary>
    internal interface IRequestQueue
    {
        IOperationResult SendRequest(CommandBase command, int requestId, uint timeout, out IIndexedValue response);
        /// <summary>
        /// Sends an event item as a client event, as SendEvent does for a device event.
        /// </summary>
        IOperationResult SendClientEvent(ITypedItem item, int sequence, uint connection);
        /// <summary>
        /// A connection id set up here should be released again with DeleteConnection.
        /// </summary>
        IOperationResult SetupConnection(uint connection);
        IOperationResult DeleteConnection(uint connection);
        event ReceiveCallback MessageReceived;
    }

    /// <summary>
    /// Lists are returned as live List objects, so callers can add search paths or extensions in
    /// place.
    /// </summary>
    internal interface IPluginCatalog
    {
        System.Collections.Generic.List<string> SearchPaths { get; }
        System.Collections.Generic.List<string> Extensions { get; }
        System.Collections.Generic.List<System.Reflection.Assembly> Assemblies { get; }
        /// <summary>
        /// Clears only the cached assemblies; the search paths and extensions stay.
        /// </summary>
        void ClearAssemblyCache();
        void RegisterAssembly(System.Reflection.Assembly assembly);
    }

    /// <summary>
    /// A channel to one device; the overloads that take a byte address send to that address instead
    /// of the channel default.
    /// </summary>
    internal interface IDeviceChannel
    {
        string Model { get; }
        byte Revision { get; }
        ushort Flags { get; }
        uint Serial { get; }
        /// <summary>
        /// The response type must be a reference type that implements IIndexedValue, so it can come
        /// back as null.
        /// </summary>
        IOperationResult Request<TResponse>(CommandBase command, out TResponse response) where TResponse : class, IIndexedValue;
        IOperationResult Request<TResponse>(byte address, CommandBase command, out TResponse response) where TResponse : class, IIndexedValue;
        IOperationResult Send(ITypedItem item);
        IOperationResult Send(byte address, ITypedItem item);
        /// <summary>
        /// The overload without a timeout leaves the wait to the channel; the one with a filter
        /// lets the caller skip events.
        /// </summary>
        IOperationResult WaitForEvent(byte address, int eventId, out ITypedItem item);
        IOperationResult WaitForEvent(byte address, int eventId, int timeout, out ITypedItem item);
        IOperationResult WaitForEvent(byte address, int eventId, int timeout, out ITypedItem item, EventFilter filter);
        /// <summary>
        /// Hands out handles one byte wide, so they fit in 0 to 255.
        /// </summary>
        byte NextHandle();
        /// <summary>
        /// Unlike the overloads that return IOperationResult, this one returns the value with no
        /// status.
        /// </summary>
        TValue ReceiveValue<TValue>(int timeout);
        IOperationResult ReceiveResponse<TValue>(int timeout);
        IOperationResult ReceiveValue<TValue>(int timeout, out TValue value);
        /// <summary>
        /// Sends a command and then gathers matching events until the timeout; the matcher decides
        /// which ones count.
        /// </summary>
        IOperationResult WaitForEvents<TResponse, TEvent>(CommandBase command, byte address, int eventId, int timeout, EventMatcher matcher, out TResponse response, out System.Collections.Generic.List<TEvent> events) where TResponse : class, IIndexedValue where TEvent : TypedItem;
        IOperationResult WaitForEvents<TResponse, TEvent>(CommandBase command, int eventId, int timeout, out TResponse response, out System.Collections.Generic.List<TEvent> events) where TResponse : class, IIndexedValue where TEvent : TypedItem;
        /// <summary>
        /// Collects a single event instead of a list.
        /// </summary>
        IOperationResult WaitForEvents<TResponse, TEvent>(CommandBase command, int timeout, out TResponse response, out TEvent eventItem) where TResponse : class, IIndexedValue where TEvent : TypedItem;
        /// <summary>
        /// Raised with the session record and the item whenever the device reports a change.
        /// </summary>
        event NotificationHandler Changed;
    }

    /// <summary>
    /// Adds device registration, supervisor state and version queries to a plain channel.
    /// </summary>
    internal interface IExtendedChannel : IDeviceChannel
    {
        IOperationResult GetRegisteredDevices(out GetDeviceInfoResponse response);
        IOperationResult GetSupervisorInfo(out GetClientInfoReply reply);
        /// <summary>
        /// The generic form needs a parameterless constructor, so it can create the channel type
        /// itself.
        /// </summary>
        IOperationResult RegisterClientToDevice<TChannel>(byte address, ushort clientId, uint timeout, out TChannel channel) where TChannel : class, IDeviceChannel, new();
        IOperationResult RegisterClientToDevice(byte address, ushort clientId, uint timeout, out IDeviceChannel channel);
        IOperationResult SendRequest(IDeviceChannel channel);
        IOperationResult SetSupervisorState(Brimeto.Core.Supervisor.StateId state);
        /// <summary>
        /// The overloads without a timeout leave the wait to the channel.
        /// </summary>
        IOperationResult SetSupervisorState(Brimeto.Core.Supervisor.StateId state, int timeout);
        IOperationResult GetSupervisorState(out Brimeto.Core.Supervisor.StateId state);
        IOperationResult GetSupervisorState(out Brimeto.Core.Supervisor.StateId state, int timeout);
        /// <summary>
        /// Get and assign must be given the same access level to act on the same address.
        /// </summary>
        IOperationResult GetDeviceAddress(AccessLevel level, out uint address);
        IOperationResult AssignDeviceAddress(AccessLevel level, uint address);
        IOperationResult UnregisterDevice(uint address);
        IOperationResult GetVersionInfo(out PageGroup versionInfo);
        /// <summary>
        /// Calls pinPukCallback whenever the unlock needs a PIN or PUK.
        /// </summary>
        IOperationResult UnlockDevice(PinPukCallback pinPukCallback);
        /// <summary>
        /// Returns only a bool, with the summary text through the out parameter.
        /// </summary>
        bool CheckMainOperationalSummary(out string summary);
        /// <summary>
        /// Opened, Closed, Faulted and Recovered each use a handler whose message type matches its
        /// event.
        /// </summary>
        event ServerMessageHandler Opened;
        event StateChangeMessageHandler Closed;
        event SessionMessageHandler Faulted;
        event DeviceStateChangeMessageHandler Recovered;
    }

    /// <summary>
    /// Level and IsActive can both be set; StatusChanged and ErrorRaised are raised separately.
    /// </summary>
    internal interface IStatusSource
    {
        event System.EventHandler<ModelChangedEventArgs> StatusChanged;
        event System.EventHandler<FlagChangedEventArgs> ErrorRaised;
        DeviceStatus Level { get; set; }
        bool IsActive { get; set; }
    }

    /// <summary>
    /// Holds two pending commands, each with its own change event.
    /// </summary>
    internal interface IToggleSource
    {
        PendingCommand Primary { get; set; }
        PendingCommand Secondary { get; set; }
        event System.EventHandler PrimaryChanged;
        event System.EventHandler SecondaryChanged;
    }

    internal enum OperationStage : int
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
    }

    /// <summary>
    /// Single-bit values, so they can be ORed into a mask even though the enum has no Flags
    /// attribute.
    /// </summary>
    internal enum ChannelMask : byte
    {
        Value1 = 1,
        Value2 = 2,
        Value4 = 4,
        Value8 = 8,
    }

    /// <summary>
    /// Values are byte offsets into a frame; they are not in sequence and must stay as they are.
    /// </summary>
    internal enum FrameOffset : byte
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value4 = 4,
        Value6 = 6,
        Value8 = 8,
        Value10 = 10,
        Value14 = 14,
    }

    internal enum ChannelKind : byte
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
    }

    internal enum RouteMode : byte
    {
        None = 0,
        Request = 1,
        Response = 2,
        DeviceEvent = 3,
        ClientEvent = 4,
    }

    /// <summary>
    /// Flags: None means no mode is set.
    /// </summary>
    [System.Flags]
    internal enum ModeSetting : byte
    {
        None = 0,
        Value1 = 1,
    }

    /// <summary>
    /// List of high correspondents delta combination enumerations.
    /// </summary>
    internal enum DeltaCombination : uint
    {
        /// <summary>
        /// All differential components.
        /// </summary>
        All = 0u,
        /// <summary>
        /// Remove L1.
        /// </summary>
        RemoveL1 = 1u,
        /// <summary>
        /// Remove L2.
        /// </summary>
        RemoveL2 = 2u,
        /// <summary>
        /// Remove L5.
        /// </summary>
        RemoveL5 = 3u,
        /// <summary>
        /// Remove L1 and L5.
        /// </summary>
        RemoveL1L5 = 5u,
        /// <summary>
        /// Remove L2 and L5.
        /// </summary>
        RemoveL2L5 = 6u,
        /// <summary>
        /// Remove L1 and L2.
        /// </summary>
        RemoveL1L2 = 7u,
        /// <summary>
        /// Remove L1, L2 and L5.
        /// </summary>
        RemoveL1L2L5 = 8u,
    }

    /// <summary>
    /// 240 equals 64 + 128 + 16 + 32, so it covers the four high bits and is not a single flag.
    /// </summary>
    [System.Flags]
    internal enum HeaderBits : byte
    {
        None = 0,
        Value64 = 64,
        Value128 = 128,
        Value240 = 240,
    }

    internal enum SyncTimeSource : byte
    {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
    }

    /// <summary>
    /// 3 is left out; a cast from 3 gives an unnamed value.
    /// </summary>
    internal enum PowerState : byte
    {
        None = 0,
        Off = 1,
        Value2 = 2,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value9 = 9,
    }

    internal enum TargetRef : uint
    {
        None = 0u,
        Value1 = 1u,
        Value2 = 2u,
        Value3 = 3u,
        Value4 = 4u,
        Value5 = 5u,
    }

    /// <summary>
    /// Members are not in numeric order; the numbers, not the order, are what go on the wire.
    /// </summary>
    internal enum ReplyCode : byte
    {
        Value112 = 112,
        Value113 = 113,
        Value115 = 115,
        Value1 = 1,
    }

    /// <summary>
    /// 115 is listed before 113 and 114 on purpose; the numbers are what matter, not the order.
    /// </summary>
    internal enum RequestCode : byte
    {
        Value100 = 100,
        Value104 = 104,
        Value105 = 105,
        Value106 = 106,
        Value108 = 108,
        Value109 = 109,
        Value110 = 110,
        Value111 = 111,
        Value115 = 115,
        Value113 = 113,
        Value114 = 114,
        Value116 = 116,
        Value117 = 117,
    }

    internal enum RadioSettings : byte
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
    }

    internal enum ChannelInfo2 : byte
    {
        None = 0,
        Value1 = 1,
        Value2 = 2,
        Value4 = 4,
        Value5 = 5,
        WPA2 = 6,
        Value7 = 7,
    }

    /// <summary>
    /// Baudrate.
    /// </summary>
    internal enum ChannelSettings : byte
    {
        /// <summary>
        /// No change.
        /// </summary>
        NoChange = 0,
        /// <summary>
        /// Reserved has no rate; send NoChange to keep the current baud rate.
        /// </summary>
        Reserved = 1,
        /// <summary>
        /// 115200 Baud.
        /// </summary>
        Baud115200 = 2,
        /// <summary>
        /// 57600 Baud.
        /// </summary>
        Baud57600 = 3,
        /// <summary>
        /// 38400 Baud.
        /// </summary>
        Baud38400 = 4,
    }

    /// <summary>
    /// Flags to be set in the response.
    /// </summary>
    [System.Flags]
    internal enum ChannelConfig2 : byte
    {
        /// <summary>
        /// No flags set.
        /// </summary>
        None = 0,
        /// <summary>
        /// Telegram is the last one in a transaction.
        /// </summary>
        Last = 1,
        /// <summary>
        /// Sender supports security extension, protected cryptographic data, mailboxes and RxState.
        /// </summary>
        SecurityExtension = 2,
    }

    /// <summary>
    /// RAB database commands.
    /// </summary>
    internal enum Source : uint
    {
        /// <summary>
        /// Opens an existing database for normal client-server operations.
        /// </summary>
        Open = 0u,
        /// <summary>
        /// Deletes the database.
        /// </summary>
        Delete = 1u,
        /// <summary>
        /// Converts the database to use a different format; used internally by the driver.
        /// </summary>
        Convert = 2u,
    }

    /// <summary>
    /// All eight values 0 to 7 are named, so any three-bit state maps to a member.
    /// </summary>
    internal enum InterfaceState : uint
    {
        Unknown = 0u,
        Value1 = 1u,
        Value2 = 2u,
        Value3 = 3u,
        Value4 = 4u,
        Value5 = 5u,
        Value6 = 6u,
        Value7 = 7u,
    }

    internal enum Bounds : uint
    {
        Undefined = 0u,
        Fcc = 1u,
        Etsi = 2u,
        Ic = 3u,
        Telec = 4u,
        Mic = 5u,
    }

    /// <summary>
    /// List of repeat change enumerations.
    /// </summary>
    internal enum ApplyMode : uint
    {
        /// <summary>
        /// No changes to user set repeats.
        /// </summary>
        NoChange = 0u,
        /// <summary>
        /// New set of repeats is specified in the operation that follows.
        /// </summary>
        Apply = 1u,
    }

    /// <summary>
    /// Only 0 to 4 are defined; anything above that is an unknown mode.
    /// </summary>
    internal enum AuthenticationMode : uint
    {
        None = 0u,
        Owe = 1u,
        Aes = 2u,
        Sae = 3u,
        Wpa2 = 4u,
    }

    internal enum RecordVersion : byte
    {
        Value1 = 1,
    }

    /// <summary>
    /// 241 is placed among the low ids; keep its number even if the members are reordered.
    /// </summary>
    internal enum ParameterId : byte
    {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value241 = 241,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value9 = 9,
        Value10 = 10,
        Value11 = 11,
        Value12 = 12,
        Value13 = 13,
        Value14 = 14,
        Value15 = 15,
        Value16 = 16,
        Value17 = 17,
        Value18 = 18,
        Value19 = 19,
        Value20 = 20,
        Value21 = 21,
        Value22 = 22,
        Value23 = 23,
        Value24 = 24,
        Value25 = 25,
        Value26 = 26,
    }

    /// <summary>
    /// All is 65535, every bit of the ushort, so it includes bits with no member of their own.
    /// </summary>
    internal enum EventMask : ushort
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value4 = 4,
        Value8 = 8,
        Value16 = 16,
        Value32 = 32,
        Value64 = 64,
        All = 65535,
    }

    /// <summary>
    /// 232 is skipped; keep the gap.
    /// </summary>
    internal enum ServiceCode : byte
    {
        Value230 = 230,
        Value231 = 231,
        Value233 = 233,
        Value234 = 234,
        Value235 = 235,
        Value236 = 236,
        Value237 = 237,
        Value238 = 238,
        Value239 = 239,
    }

    /// <summary>
    /// Passed to PinPukCallback to say which prompt is due.
    /// </summary>
    internal enum PinStatus : byte
    {
        Unknown = 0,
        PinRequired = 1,
        PukRequired = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
    }

    internal enum LinkType : byte
    {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
    }

    internal enum TestAction : uint
    {
        None = 0u,
        Value1 = 1u,
    }

    /// <summary>
    /// Flags: values can be combined, and None means no lock.
    /// </summary>
    [System.Flags]
    internal enum LockState : uint
    {
        None = 0u,
        Value1 = 1u,
        Value2 = 2u,
        Value4 = 4u,
    }

    internal enum OwireStatus : uint
    {
        None = 0u,
        Value1 = 1u,
        Value2 = 2u,
    }

    internal enum ShutdownMode2 : uint
    {
        Value1 = 1u,
        Value2 = 2u,
        Value3 = 3u,
    }

    /// <summary>
    /// Listed 19 before 1; the numbers are what count.
    /// </summary>
    internal enum ProtocolVersion : byte
    {
        Value19 = 19,
        Value1 = 1,
    }

    internal enum ModuleId : byte
    {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value9 = 9,
        Value10 = 10,
        Value11 = 11,
        Value12 = 12,
        Value13 = 13,
        Value14 = 14,
        Value15 = 15,
        Value16 = 16,
        Value17 = 17,
        Value18 = 18,
        Value19 = 19,
        Value20 = 20,
        Value21 = 21,
        Value22 = 22,
    }

    internal enum NetworkInfo : byte
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value9 = 9,
    }

    /// <summary>
    /// Marked as flags, yet 5 to 9 overlap lower bits (5 equals 4 | 1), so test for equality, not
    /// with HasFlag.
    /// </summary>
    [System.Flags]
    internal enum ConnectionFlags : byte
    {
        None = 0,
        Value1 = 1,
        Value2 = 2,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value9 = 9,
    }

    /// <summary>
    /// Each member is one bit of a byte, so all eight capabilities fit in one value.
    /// </summary>
    [System.Flags]
    internal enum DeviceCapabilities : byte
    {
        None = 0,
        Value1 = 1,
        Value2 = 2,
        Value4 = 4,
        Value8 = 8,
        Value16 = 16,
        Value32 = 32,
        Value64 = 64,
        Value128 = 128,
        All = 255,
    }

    internal enum ConfigCommand : byte
    {
        Value0 = 0,
        SetAutoExpose = 1,
        ClearAutoExpose = 2,
        Subscribe = 3,
        Unsubscribe = 4,
    }

    /// <summary>
    /// Seven single bits; None is the empty set.
    /// </summary>
    [System.Flags]
    internal enum SupportFlags : uint
    {
        None = 0u,
        Value1 = 1u,
        Value2 = 2u,
        Value4 = 4u,
        Value8 = 8u,
        Value16 = 16u,
        Value32 = 32u,
        Value64 = 64u,
    }

    internal enum ServerInfo : uint
    {
        Regular = 1u,
    }

    internal enum StateChangeInfo : uint
    {
        Value1 = 1u,
        Completed = 2u,
    }

    internal enum PageMode : uint
    {
        Value0 = 0u,
        Value1 = 1u,
        Value2 = 2u,
        Value3 = 3u,
        Value4 = 4u,
        Value5 = 5u,
    }

    internal enum RouteKind : byte
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }

    internal enum SessionInfo2 : uint
    {
        Value0 = 0u,
        Value1 = 1u,
        Value2 = 2u,
        Value3 = 3u,
        Value4 = 4u,
        Value5 = 5u,
        Value6 = 6u,
        Value7 = 7u,
    }

    internal enum DeviceStateInfo : uint
    {
        Value1 = 1u,
    }

    /// <summary>
    /// 129, 130, 132 and 136 are 128 plus a low bit, so the high bit sets this group apart.
    /// </summary>
    internal enum Handle : byte
    {
        None = 0,
        Value1 = 1,
        Value2 = 2,
        Value129 = 129,
        Value130 = 130,
        Value132 = 132,
        Value136 = 136,
        Value255 = 255,
        // The two radios GetLinkState tells apart are the ones the startup configuration sets.
        Primary = Value130,
        Secondary = Value132,
    }

    /// <summary>
    /// Seven single bits; the 128 bit is unnamed.
    /// </summary>
    [System.Flags]
    internal enum ClientInfo : byte
    {
        None = 0,
        AlreadyRegistered = 1,
        SameName = 2,
        SameAddress = 4,
        Unlocked = 8,
        PinPukEnabled = 16,
        Value32 = 32,
        Value64 = 64,
    }

    internal enum CauseInfo : byte
    {
        None = 0,
        Start = 1,
        End = 2,
        Limit = 3,
    }

    [System.Flags]
    internal enum RegistrationFlags : uint
    {
        None = 0u,
        Value1 = 1u,
    }

    /// <summary>
    /// Grouped in ranges 0 to 8, 50 to 52, 100 to 101 and 150 to 151; keep each range when adding
    /// values.
    /// </summary>
    internal enum MessageHeader : uint
    {
        Value0 = 0u,
        Value1 = 1u,
        Value2 = 2u,
        Value3 = 3u,
        Value4 = 4u,
        Value5 = 5u,
        Value6 = 6u,
        Value7 = 7u,
        Value8 = 8u,
        Value50 = 50u,
        Value51 = 51u,
        Value52 = 52u,
        Value100 = 100u,
        Value101 = 101u,
        Value150 = 150u,
        Value151 = 151u,
    }

    internal enum ClientType : byte
    {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
    }

    /// <summary>
    /// Not in numeric order: 7 comes before 6, 30 before 16 and 8 before 24; 30 and 8 must keep
    /// their numbers.
    /// </summary>
    internal enum SupervisorCommand : byte
    {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value7 = 7,
        Value6 = 6,
        Value9 = 9,
        Value10 = 10,
        Value11 = 11,
        Value12 = 12,
        Value13 = 13,
        Value14 = 14,
        Value15 = 15,
        Value30 = 30,
        Value16 = 16,
        Value17 = 17,
        Value18 = 18,
        Value19 = 19,
        Value20 = 20,
        Value21 = 21,
        Value22 = 22,
        Value23 = 23,
        Value8 = 8,
        Value24 = 24,
        Value25 = 25,
        Value26 = 26,
        Value27 = 27,
        Value28 = 28,
        Value29 = 29,
        Value31 = 31,
        Value32 = 32,
        Value33 = 33,
        Value34 = 34,
        Value35 = 35,
        Value36 = 36,
        Value37 = 37,
        Value38 = 38,
        Value39 = 39,
        Value40 = 40,
        Value41 = 41,
        Value42 = 42,
        Value43 = 43,
        Value44 = 44,
        Value45 = 45,
        Value46 = 46,
        Value47 = 47,
        Value48 = 48,
        Value49 = 49,
        Value50 = 50,
        Value51 = 51,
        Value52 = 52,
        Value53 = 53,
    }

    internal enum BaseRecord : byte
    {
        Default = 0,
        Locked = 1,
        Value2 = 2,
        Value3 = 3,
    }

    internal enum Header : uint
    {
        Standard = 0u,
        HighAccuracy = 1u,
    }

    /// <summary>
    /// Single bits up to 512 without the Flags attribute; combining them needs explicit casts.
    /// </summary>
    internal enum OptionBit : uint
    {
        Value1 = 1u,
        Value2 = 2u,
        Value4 = 4u,
        Value8 = 8u,
        Value16 = 16u,
        Value32 = 32u,
        Value64 = 64u,
        Value128 = 128u,
        Value256 = 256u,
        Value512 = 512u,
    }

    internal enum TransferCode : byte
    {
        Value101 = 101,
        Value102 = 102,
    }

    internal enum TransferDirection : byte
    {
        Value1 = 1,
        Value2 = 2,
    }

    internal enum MessageHeader2 : byte
    {
        None = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value8 = 8,
        Value255 = 255,
    }

    internal enum FirmwareFormat : byte
    {
        Value1 = 1,
    }

    internal enum PacketVersion : byte
    {
        Value1 = 1,
    }

    /// <summary>
    /// Out of order: 8 and 1 follow 18, and 11 is skipped.
    /// </summary>
    internal enum FirmwareCommand : byte
    {
        Value9 = 9,
        Value10 = 10,
        Value12 = 12,
        Value13 = 13,
        Value14 = 14,
        Value15 = 15,
        Value16 = 16,
        Value17 = 17,
        Value18 = 18,
        Value8 = 8,
        Value1 = 1,
        Value19 = 19,
        Value20 = 20,
    }

    internal enum RevisionInfo : uint
    {
        None = 0u,
        Value1 = 1u,
        Value2 = 2u,
        Value3 = 3u,
        Value4 = 4u,
    }

    internal enum TimeoutReason : byte
    {
        Value0 = 0,
        PositioningAccuracy = 1,
        ImageCapture = 2,
        PcsPositioning = 3,
        TiltStabilization = 4,
    }

    internal enum StopReason : uint
    {
        Value1 = 1u,
        Value2 = 2u,
        Value255 = 255u,
    }

    internal enum CloseReason : uint
    {
        Value1 = 1u,
        Value2 = 2u,
    }

    internal enum OpenReason : uint
    {
        Value1 = 1u,
        Value2 = 2u,
    }

    internal enum RecordFormat : byte
    {
        Value1 = 1,
    }

    internal enum BankSelection : ushort
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
    }

    /// <summary>
    /// 203 and 216 come before 1 and 2; both ranges are valid codes.
    /// </summary>
    internal enum JtagCode : byte
    {
        Value203 = 203,
        Value216 = 216,
        Value1 = 1,
        Value2 = 2,
    }

    /// <summary>
    /// Two ranges, 210 to 237 and 1 to 5; 237 is listed before 218.
    /// </summary>
    internal enum UpdateCode : byte
    {
        Value210 = 210,
        Value211 = 211,
        Value212 = 212,
        Value216 = 216,
        Value217 = 217,
        Value220 = 220,
        Value237 = 237,
        Value218 = 218,
        Value219 = 219,
        Value221 = 221,
        Value222 = 222,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
    }

    internal enum UpdateStep : byte
    {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value7 = 7,
        Value8 = 8,
        Value9 = 9,
    }

    /// <summary>
    /// Small codes 1 to 4 and 22, then a second range at 1001 to 1004.
    /// </summary>
    internal enum ErrorCategory : uint
    {
        Value1 = 1u,
        Value2 = 2u,
        Value3 = 3u,
        Value4 = 4u,
        Value22 = 22u,
        Value1001 = 1001u,
        Value1002 = 1002u,
        Value1003 = 1003u,
        Value1004 = 1004u,
    }

    internal enum ResultKind : uint
    {
        Value1 = 1u,
        Value2 = 2u,
    }

    internal enum AccessRight : uint
    {
        Value1 = 1u,
        Value2 = 2u,
        Value16 = 16u,
    }

    internal enum SessionPhase : uint
    {
        Value1 = 1u,
        Value2 = 2u,
        Value3 = 3u,
        Value4 = 4u,
        Value5 = 5u,
    }

    internal enum LinkState : byte
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
    }

    /// <summary>
    /// Values are not contiguous but grouped in blocks by thousands; add new ones inside the right
    /// block.
    /// </summary>
    internal enum CapabilityFlag : ushort
    {
        Value1 = 1,
        Value1031 = 1031,
        Value5024 = 5024,
        Value5025 = 5025,
        Value5027 = 5027,
        Value5028 = 5028,
        Value5030 = 5030,
        Value5031 = 5031,
        Value5032 = 5032,
        Value5061 = 5061,
        Value5062 = 5062,
        Value5063 = 5063,
        Value5064 = 5064,
        Value5994 = 5994,
        Value5995 = 5995,
        Value5996 = 5996,
        Value5997 = 5997,
        Value5998 = 5998,
        Value5999 = 5999,
        Value6000 = 6000,
        Value6001 = 6001,
        Value7016 = 7016,
        EncryptionNone = 7017,
        Value7018 = 7018,
        Value7019 = 7019,
        WifiEncryption = 7092,
        HaLowRadio = 7093,
        HaLowEncryption = 7094,
        Value7095 = 7095,
        WifiChannel = 7096,
        EncryptionWpa2 = 7097,
        ServiceDate = 7098,
        EncryptionWpa = 7099,
        Value10000 = 10000,
        Value10001 = 10001,
        Value10002 = 10002,
        Value10003 = 10003,
        Value10004 = 10004,
        Value10005 = 10005,
        Value10006 = 10006,
        Value10007 = 10007,
        Value10008 = 10008,
        Value10009 = 10009,
        Value10010 = 10010,
        Value50000 = 50000,
        Value50001 = 50001,
        Value50002 = 50002,
        Value50003 = 50003,
        Value50004 = 50004,
        Value50005 = 50005,
        Value50006 = 50006,
        Value50007 = 50007,
        Value50008 = 50008,
    }

    /// <summary>
    /// Members come in pairs that mark the start and end of a range, for example 1 to 999 and 1000
    /// to 2999.
    /// </summary>
    internal enum StateRange : uint
    {
        Value1 = 1u,
        Value999 = 999u,
        Value1000 = 1000u,
        Value2999 = 2999u,
        Value5000 = 5000u,
        Value5900 = 5900u,
        Value5999 = 5999u,
        Value6000 = 6000u,
        Value6050 = 6050u,
        Value6999 = 6999u,
        Value7000 = 7000u,
        Value7016 = 7016u,
        Value7099 = 7099u,
        Value7999 = 7999u,
        Value10000 = 10000u,
        Value10010 = 10010u,
        Value10200 = 10200u,
        Value50000 = 50000u,
        Value50100 = 50100u,
        Value50999 = 50999u,
    }

    /// <summary>
    /// Units are not stated; the three values 5, 10 and 100 are only named steps.
    /// </summary>
    internal enum PollInterval : uint
    {
        Value5 = 5u,
        Value10 = 10u,
        Value100 = 100u,
    }

    /// <summary>
    /// Addresses from 248 to 255 sit at the top of the byte range, apart from the low device
    /// addresses.
    /// </summary>
    internal enum DeviceAddress : byte
    {
        Value1 = 1,
        Value2 = 2,
        Value16 = 16,
        Value23 = 23,
        Value24 = 24,
        Value25 = 25,
        Value32 = 32,
        Value96 = 96,
        Value248 = 248,
        Value250 = 250,
        Value251 = 251,
        Value252 = 252,
        Value253 = 253,
        Value254 = 254,
        Value255 = 255,
    }

    /// <summary>
    /// Flags, yet Value3 equals Connected | Value2.
    /// </summary>
    [System.Flags]
    internal enum ExtraPayload : byte
    {
        None = 0,
        Connected = 1,
        Value2 = 2,
        Value3 = 3,
    }

    internal enum CapabilitySet : uint
    {
        None = 0u,
        Secondary = 1u,
        Value2 = 2u,
        Value3 = 3u,
        Value4 = 4u,
        Value5 = 5u,
        Extended = 6u,
    }

    /// <summary>
    /// Levels are not in sequence; the numeric value of each must be kept.
    /// </summary>
    internal enum AccessLevel : byte
    {
        Locked = 0,
        User = 1,
        Value18 = 18,
        Value20 = 20,
        Value50 = 50,
        Value80 = 80,
        Value100 = 100,
    }

    internal enum ReturnType : byte
    {
        None = 0,
        Valid = 1,
        Invalid = 2,
        Value3 = 3,
    }

    internal enum HandlerInfo : byte
    {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
    }

    internal enum RequestMode : byte
    {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
    }

    internal enum CompletionStatus : uint
    {
        None = 0u,
        Success = 1u,
        Value2 = 2u,
        Value3 = 3u,
        Value4 = 4u,
    }

    /// <summary>
    /// Value2 is listed first; the numbers, not the order, are what get sent.
    /// </summary>
    internal enum ByteOrder : byte
    {
        Value2 = 2,
        Value1 = 1,
    }

    internal enum AckMode : byte
    {
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
    }

    /// <summary>
    /// 255 covers the low eight bits, so it overlaps 1, 2, 4, 8 and 128; test for it by equality.
    /// </summary>
    [System.Flags]
    internal enum BatteryStateCode : uint
    {
        High = 1u,
        Low = 2u,
        Critical = 4u,
        Charging = 8u,
        NoBattery = 128u,
        Unknown = 255u,
        SystemHeatWarm = 4096u,
        SystemHeatCritical = 8192u,
        ButtonPowerOff = 65536u,
        SoftwarePowerOff = 131072u,
    }

    internal enum OperatingMode : uint
    {
        Value1 = 1u,
        Value2 = 2u,
        Value3 = 3u,
        Value4 = 4u,
        Value5 = 5u,
        Value6 = 6u,
        Unknown = 255u,
    }

    internal enum AcPowerState : uint
    {
        Offline = 0u,
        Online = 1u,
        BackupPower = 2u,
        Unknown = 255u,
    }

    internal enum StatusVersion : byte
    {
        Value1 = 1,
    }

    internal enum ConfigVersion : byte
    {
        Value1 = 1,
    }

    /// <summary>
    /// The same number is repeated under different names; change one without changing the others.
    /// </summary>
    internal static class Ports
    {
        public const int Value1 = 5000;
        public const int Value2 = 12000;
        public const int Value3 = 5000;
        public const int Value4 = 5000;
        public const int Value5 = 5000;
        /// <summary>
        /// 120000 appears twice and 5000 four times; each name stands for a separate setting.
        /// </summary>
        public const int Value6 = 120000;
        public const int Value7 = 30000;
        public const int Value8 = 90000;
        public const int Value9 = 120000;
        public const int Value10 = 8000;
    }

    /// <summary>
    /// This struct contains calculated RTK initial position.
    /// </summary>
    internal struct SurveyRecord
    {
        /// <summary>
        /// WGS84 Latitude [decimal degrees]. Can be converted into:
        /// 
        /// DDDMM.mmmmmm (Degrees &amp; Decimal Minute) format using:
        /// DDD = degress = Truncate(Latitude)
        /// MM = Minutes = Truncate((Latitude - DDD) * 60)
        /// mmmmmm = Seconds = (((Latitude - DDD) * 60) - MM) * 60
        /// </summary>
        public double Latitude;
        /// <summary>
        /// WGS84 Longitude [decimal degrees]. As for the
        /// 
        /// DDDMM.mmmmmm (Degrees &amp; Decimal Minute) format using:
        /// DDD = degress = Truncate(Latitude)
        /// MM = Minutes = Truncate((Latitude - DDD) * 60)
        /// mmmmmm = Seconds = (((Latitude - DDD) * 60) - MM) * 60
        /// </summary>
        public double Longitude;
        /// <summary>
        /// WGS84 Ellipsoidal height [meter]
        /// </summary>
        public double EllipsoidHeight;
        /// <summary>
        /// Grid Eastings: Grid Zone (East direction) Easting [meter]. In the range [0, +500000],
        /// representing the distance east of the central meridian. 
        /// </summary>
        public double Easting;
        /// <summary>
        /// Grid Northings: Grid Zone (North direction) Northing [meter]. In the range [-10000000,
        /// +10000000] representing the distance north of the grid zone origin.
        /// </summary>
        public double Northing;
        /// <summary>
        /// Grid Zone height; height above grid [meter].
        /// </summary>
        public double GridHeight;
        /// <summary>
        /// Semi-major axis of current datum [meter]
        /// </summary>
        public double SemiMajorAxis;
        /// <summary>
        /// Semi-minor axis of current datum [meter]
        /// </summary>
        public double SemiMinorAxis;
        /// <summary>
        /// Grid: Central meridian North South component, omega; central meridian scale factor
        /// [dimensionless]; position at which a grid is constructed is different to the tangent
        /// point of the map projection. 
        /// </summary>
        public double CentralMeridianNorthSouth;
        /// <summary>
        /// Grid: Central meridian East West component, phi; position at which a grid is constructed
        /// is different to the tangent point of the map projection [decimal degrees].
        /// </summary>
        public double CentralMeridianEastWest;
        /// <summary>
        /// Grid: Grid Eastings at tangent point [meter]; grid coordinates values at its tangent point.
        /// </summary>
        public double TangentEasting;
        /// <summary>
        /// Grid: Grid Northings at tangent point [meter]; grid coordinates values at its tangent point.
        /// </summary>
        public double TangentNorthing;
        /// <summary>
        /// Grid: Origin Latitude [decimal degrees]; position at which a grid is constructed is
        /// different to the tangent point of the map projection.
        /// </summary>
        public double OriginLatitude;
        /// <summary>
        /// Grid: Standard Parallel next to poles [decimal degrees]; degrees latitude north of the
        /// equator at which the axis is tangential to the ellipsoid, see diagram; position at which
        /// a grid is constructed is different to the tangent point of the map projection.
        /// </summary>
        public double StandardParallelPole;
        /// <summary>
        /// Grid: Standard Parallel next to equator [decimal degrees]; degrees latitude north of the
        /// equator at which the axis is tangential to the ellipsoid, see diagram; position at which
        /// a grid is constructed is different to the tangent point of the map projection.
        /// </summary>
        public double StandardParallelEquator;
        /// <summary>
        /// Grid: True origin Longitude [decimal degrees].
        /// </summary>
        public double TrueOriginLongitude;
        /// <summary>
        /// Grid: True origin Latitude [decimal degrees].
        /// </summary>
        public double TrueOriginLatitude;
        /// <summary>
        /// Grid: Scale factor on central meridian; if scale factor of both central meridian of the
        /// Guass Kruger stereographic grid is less than 1.0, such as 0.9996, it denotes local shrink
        /// of mapping. If scale factor is larger than 1.0, such as 1.001, it denotes local expansion
        /// of mapping.
        /// </summary>
        public double ScaleFactor;
        /// <summary>
        /// Grid: Central meridian; the Grid Zone of the central meridian  [degrees].
        /// </summary>
        public double CentralMeridian;
        /// <summary>
        /// Auxiliary latitude chi [decimal degrees]; nature is internal, supports determination of
        /// converted Northing coordinates at representative fraction.
        /// </summary>
        public double AuxiliaryLatitude;
        /// <summary>
        /// Global radius of curvature(N), (N = a2/(a2cos2φ + b2sin2φ)1/2, where N is prime vertical
        /// radius of curvature [meter]; relationship to ellipsoidal parameters.
        /// </summary>
        public double PrimeVerticalRadius;
        /// <summary>
        /// Global isometric latitude integral variable D [decimal degrees]; nature is internal to
        /// software.
        /// </summary>
        public double IsometricLatitude;
        /// <summary>
        /// Global first radius of curvature; (a * (1 - eccentricity^2) / (1 - (eccentricity * sin_Latitude)^2)^(3/2)) in [meter],
        /// where a semi-major axis of the ellipsoid [meters] e eccentricity constant of ellipsoid
        /// = (a^2 - b^2) / a^2.
        /// </summary>
        public double FirstRadius;
        /// <summary>
        /// Global radius of curvature at latitude phi [meter]; measurement of how much curvature a
        /// curved line (or curved space) has at a particular time, mathematically expressed as the
        /// reciprocal of the radius of the circle that best approximates the curve or curved space
        /// at the time rho = a[1 - eccentricity^2] / [1 - (eccentricity * sin_Phi)^2]3/2, where phi
        /// latitude of import and a semi-major axis of the ellipsoid [meters] e eccentricity constant
        /// of ellipsoid = (a^2 - b^2) / a^2.
        /// </summary>
        public double MeridianRadius;
        /// <summary>
        /// Global Second radius of curvature at equator; curvature at a point of a curve or curved
        /// surface; mathematically expressed as the reciprocal of the radius of a circle that best
        /// approximates the curve or curved surface at the stated point  [meter].
        /// </summary>
        public double SecondRadius;
        /// <summary>
        /// Name of projection [string/alpha-numeric]; spatial measurement system which allows operational
        /// exact grid defining of parameters of particular interest.
        /// </summary>
        public string ProjectionName;
        /// <summary>
        /// Name of ellipsoid [string/alpha-numeric]; ellipsoid is a mathematical figure used to describe
        /// geometry of real empirical globe. We can regard apparent globe as regular sphere.
        /// </summary>
        public string EllipsoidName;
        /// <summary>
        /// Name of datum [string/alpha-numeric]; a set of parameters of which some assign initial
        /// coordinate values and know system geometric axes orientations. Also describes scale,
        /// loosely computed relationships to a geometrized model, a mathematical ellipsoid of revolution.
        /// This is an ellipse rotated through 360 degrees. If ellipsoid has a parameter smaller than
        /// actual planet, it is called "oblate" when it is bigger than planet's it is prolate.
        /// </summary>
        public string DatumName;
        /// <summary>
        /// Height Datum; pre-defined mean sea level at a specified position.
        /// </summary>
        public string HeightDatum;
        /// <summary>
        /// Grid zone/grid; invoking term because there are two grid zones in use, UTM grid zones
        /// and SPCS27 grid zones. UTM grid covers the entire world, namely from North Pole to South
        /// Pole; resolved into zones.
        /// </summary>
        public string GridZone;
        /// <summary>
        /// RTK run status; used to indicate that system RTK has stopped, no value is valid or expected.
        /// RTK Ready typically occurs after the first dual frequency carrier phase position has been
        /// obtained, or after the second dual  frequency carrier phase position if the first position
        /// fails validation when compared with the Pre-Defined Position.
        /// </summary>
        public bool IsRtkRunning;
        /// <summary>
        /// RTK GPS position status; associated with level, reasonableness and accuracy criteria constraints
        /// for a completed position solution. RTK GPS position statuses are as follows:
        /// 0 Static Ready
        /// 1 Diff Ready
        /// 2 L1 Float
        /// 3 Code Ready
        /// 4 Fixed
        /// 5 Low Accuracy
        /// 6 Average Accuracy
        /// 7 High Accuracy
        /// 8 Code
        /// </summary>
        public int PositionStatus;
        /// <summary>
        /// Server status; status of communication link from mobile to base, works with GPS position
        /// status, also describes satellites configuration. RTK server statuses are as follow:
        /// 0 No Response
        /// 1 No Corrections
        /// 2 Invalid Position
        /// 3 Single Sv
        /// 4 Single Constellation
        /// 5 Multi Constellation
        /// </summary>
        public int ServerStatus;
        /// <summary>
        /// The instrument data the camera controller keeps: limits, angle, tilt, distance and extra
        /// values, five description texts, whether invalid returns were seen, and the grid size.
        /// </summary>
        public double a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s, t, u, v, w, x, y;
        public string z, aa, ab, ac, ad;
        public bool ae;
        public int af, ag;
    }

    /// <summary>
    /// Specifies profile being used.
    /// </summary>
    internal enum ProjectionType : int
    {
        /// <summary>
        /// This is a Spatial Projection type profile.
        /// </summary>
        SpatialProjection = 0,
        /// <summary>
        /// This is a Datum Shift type profile.
        /// </summary>
        DatumShift = 1,
        /// <summary>
        /// This is a 3-Glide WGS84-10 transformation.
        /// </summary>
        Wgs84Transformation = 2,
    }

    /// <summary>
    /// This structure contains data relevant to the projection type profile.
    /// If any of the single flags is set to false, the corresponding items data is to be considered invalid.
    /// </summary>
    internal struct ChannelState2
    {
        /// <summary>
        /// If this flag is false, the semi-major axis contained within this structure is to be considered invalid.
        /// Default value is true.
        /// </summary>
        public bool HasSemiMajorAxis;
        /// <summary>
        /// If this flag is false, the semi-minor axis contained within this structure is to be considered invalid.
        /// Default value is true.
        /// </summary>
        public bool HasSemiMinorAxis;
        /// <summary>
        /// If this flag is false, the central meridian contained within this structure is to be considered invalid.
        /// Default value is true.
        /// </summary>
        public bool HasCentralMeridian;
        /// <summary>
        /// If this flag is false, the scale factor contained within this structure is to be considered invalid.
        /// Default value is true.
        /// </summary>
        public bool HasScaleFactor;
        /// <summary>
        /// Projection type.
        /// </summary>
        public ProjectionType Type;
        /// <summary>
        /// Semi-major axis (meter).
        /// </summary>
        public double SemiMajorAxis;
        /// <summary>
        /// Semi-minor axis (meter).
        /// </summary>
        public double SemiMinorAxis;
        /// <summary>
        /// Central meridian (degree).
        /// </summary>
        public double CentralMeridian;
        /// <summary>
        /// Scale factor.
        /// </summary>
        public double ScaleFactor;
        /// <summary>
        /// False easting (meter).
        /// </summary>
        public double FalseEasting;
        /// <summary>
        /// False northing (meter).
        /// </summary>
        public double FalseNorthing;
    }

    /// <summary>
    /// A horizontal and vertical angle pair, as the camera and collimation calibrations report it.
    /// </summary>
    internal struct CalibrationResult
    {
        public double Horizontal;
        public double Vertical;
    }

    /// <summary>
    /// An offset along X and Y, such as the tilt calibration offset or a measured tilt.
    /// </summary>
    internal struct TiltOffsetData
    {
        public double X;
        public double Y;
    }

    /// <summary>
    /// Flag1 to Flag5 show which of Value1 to Value5 hold data, as the Has flags do in
    /// ChannelState2.
    /// </summary>
    internal struct TrackingRecord
    {
        public bool HasTime;
        public bool IsPrimaryFace;
        public bool IsCompensated;
        public bool HasTilt;
        public bool IsQuick;
        public double SlopeDistance;
        public double HorizontalAngle;
        public double VerticalAngle;
        public double HorizontalOffset;
        public double VerticalOffset;
        public System.DateTime Time;
        /// <summary>
        /// TimeValue sits beside Time; nothing here ties the two together, so set them at the same
        /// moment.
        /// </summary>
        public long TimeValue;
        public TiltOffsetData Tilt;
    }

    internal interface ICloseable
    {
        /// <summary>
        /// Cleanup function.
        /// </summary>
        void Close();
    }

    /// <summary>
    /// Passes only text, not the setting that changed.
    /// </summary>
    internal delegate void SettingsChangedHandler(string text);

    internal enum StepperMode : uint
    {
        Value1 = 1u,
        Value2 = 2u,
    }

    internal enum FocusMode2 : uint
    {
        Value1 = 1u,
        Value2 = 2u,
    }

    internal enum HeaderInfo : uint
    {
        Value0 = 0u,
        Value1 = 1u,
        Value2 = 2u,
        Value3 = 3u,
        Value4 = 4u,
    }
}
