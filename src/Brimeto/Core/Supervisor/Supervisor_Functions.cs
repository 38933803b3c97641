/*
 * Defines the five request/response message pairs of the supervisor function set, numbered 1 to 5
 * under interface id 255: Subscribe, GetDeviceInfo, RegisterDevice, RegisterClientToDevice and
 * UnregisterDevice. Each message reports its identity through the Func_Id, Func_Name and
 * Func_InterfaceId overrides and a DefaultTimeOut of 3, or 4 for RegisterClientToDevice, and holds
 * its payload in TU8, TU16, TU32, TStringA or TArray fields. Where a message overrides
 * ToBinaryStream, it writes those fields in declaration order, and ParseBinaryStream reads them
 * back in the same order through Globals.UnPack, so the two sequences must change together.
 * Parsing sets Parsed to Complete once every field has been read, or to Failed before rethrowing
 * an error. Responses without a payload write nothing and report Complete at once.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// Request for function 1, carrying a SubscriptionCommand, a subscription selector and three
    /// filters on device type, address and serial.
    /// </summary>
    [Request]
    [UsesMapping]
    internal class Subscribe_Request : DeviceRequest<Subscribe_Request>
    {
        /// <summary>
        /// Holds the same number that Func_Id returns below, and Subscribe_Response uses it as
        /// well; if one of these four values changes, the others must change with it.
        /// </summary>
        public const byte Id = 1;
        private SubscriptionCommand _Command;
        private TU8 _Subscription;
        private TU8 _FilterDeviceType;
        private TU16 _FilterDeviceAddress;
        private TU32 _FilterDeviceSerial;

        public Subscribe_Request()
        {
            // Starts with SubscriptionCommand.None and empty filter values, so a request built
            // this way has no command and no null fields.
            _Command = SubscriptionCommand.None;
            _Subscription = new TU8();
            _FilterDeviceType = new TU8();
            _FilterDeviceAddress = new TU16();
            _FilterDeviceSerial = new TU32();
        }

        /// <summary>
        /// Stores the given instances as they are, with no checks, so a null argument stays null in
        /// its field.
        /// </summary>
        public Subscribe_Request(SubscriptionCommand command, TU8 subscription, TU8 filterDeviceType, TU16 filterDeviceAddress, TU32 filterDeviceSerial)
        {
            _Command = command;
            _Subscription = subscription;
            _FilterDeviceType = filterDeviceType;
            _FilterDeviceAddress = filterDeviceAddress;
            _FilterDeviceSerial = filterDeviceSerial;
        }

        public SubscriptionCommand Command
        {
            get { return _Command; }
            set { _Command = value; }
        }

        public TU8 Subscription
        {
            get { return _Subscription; }
            set { _Subscription = value; }
        }

        /// <summary>
        /// The same two mapping keys, in the same order, also appear on TargetDeviceActorType and
        /// TargetDeviceAddress in RegisterClientToDevice_Request.
        /// </summary>
        [Mapping("MyClientTargetId")]
        public TU8 FilterDeviceType
        {
            get { return _FilterDeviceType; }
            set { _FilterDeviceType = value; }
        }

        [Mapping("MyClientTargetSerial")]
        public TU16 FilterDeviceAddress
        {
            get { return _FilterDeviceAddress; }
            set { _FilterDeviceAddress = value; }
        }

        public TU32 FilterDeviceSerial
        {
            get { return _FilterDeviceSerial; }
            set { _FilterDeviceSerial = value; }
        }

        /// <summary>
        /// DefaultValue only tells designers and serializers that false is the default value; the
        /// getter itself always returns false.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 1; } }
        public override string Func_Name { get { return "Subscribe"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        /// <summary>
        /// The ushort 3 reaches the TU16 return type through an implicit conversion, as it does in
        /// every DefaultTimeOut in this file.
        /// </summary>
        public override TU16 DefaultTimeOut {get { return (ushort)3; }}
    }

    /// <summary>
    /// Reply to function 1 with no payload; its Id, Func_Id, Func_Name, interface id and timeout
    /// match those of Subscribe_Request.
    /// </summary>
    [Response]
    internal class Subscribe_Response : DeviceResponse<Subscribe_Response>
    {
        public const byte Id = 1;

        public Subscribe_Response()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 1; } }
        public override string Func_Name { get { return "Subscribe"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut
        {
            get { return (ushort)3; }
        }

        /// <summary>
        /// The reply has no fields, so nothing is written and its body is empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads no bytes and marks itself Complete; the catch would only run if setting Parsed
        /// threw, in which case it tries to mark the reply Failed and rethrows.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Request for function 2 that picks out a device by type, address and serial.
    /// </summary>
    [Request]
    internal class GetDeviceInfo_Request : DeviceRequest<GetDeviceInfo_Request>
    {
        public const byte Id = 2;
        private TU8 _DeviceType;
        private TU16 _DeviceAddress;
        private TU32 _DeviceSerial;

        /// <summary>
        /// Empty values mean that ToBinaryStream on a request built this way never meets a null
        /// field.
        /// </summary>
        public GetDeviceInfo_Request()
        {
            _DeviceType = new TU8();
            _DeviceAddress = new TU16();
            _DeviceSerial = new TU32();
        }

        public GetDeviceInfo_Request(TU8 deviceType, TU16 deviceAddress, TU32 deviceSerial)
        {
            _DeviceType = deviceType;
            _DeviceAddress = deviceAddress;
            _DeviceSerial = deviceSerial;
        }

        public TU8 DeviceType
        {
            get { return _DeviceType; }
            set { _DeviceType = value; }
        }

        public TU16 DeviceAddress
        {
            get { return _DeviceAddress; }
            set { _DeviceAddress = value; }
        }

        public TU32 DeviceSerial
        {
            get { return _DeviceSerial; }
            set { _DeviceSerial = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 2; } }
        public override string Func_Name { get { return "GetDeviceInfo"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut { get { return (ushort)3; } }

        /// <summary>
        /// Writes type, then address, then serial; ParseBinaryStream reads them in this same order,
        /// and if only one side is reordered, every later field is read from the wrong bytes. The
        /// bare throw rethrows with the original stack trace and leaves Parsed as it was.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _DeviceType.ToBinaryStream(writer);
                _DeviceAddress.ToBinaryStream(writer);
                _DeviceSerial.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Each UnPack assigns its field directly through out, so the fields whose reads finished
        /// keep their new values even if a later read fails. For example, if a stream ends after
        /// the TU16, type and address are updated, Parsed becomes Failed and the exception is
        /// passed on.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TU8>(reader, out _DeviceType);
                Globals.UnPack<TU16>(reader, out _DeviceAddress);
                Globals.UnPack<TU32>(reader, out _DeviceSerial);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// Reply to function 2 carrying a TArray of Supervisor.DeviceInfo entries.
    /// </summary>
    [Response]
    internal class GetDeviceInfo_Response : DeviceResponse<GetDeviceInfo_Response>
    {
        public const byte Id = 2;
        /// <summary>
        /// The parameterless constructor starts this as an empty TArray, so serializing a fresh
        /// reply does not dereference null.
        /// </summary>
        private TArray<Supervisor.DeviceInfo> _Devices;

        public GetDeviceInfo_Response()
        {
            _Devices = new TArray<Supervisor.DeviceInfo>();
        }

        public GetDeviceInfo_Response(TArray<Supervisor.DeviceInfo> devices)
        {
            _Devices = devices;
        }

        /// <summary>
        /// Gives the TArray out as a plain DeviceInfo[] and takes one back in. This compiles only
        /// because of implicit conversions between TArray&lt;DeviceInfo&gt; and the array type, so
        /// every get and set goes through one of them.
        /// </summary>
        public Supervisor.DeviceInfo[] Devices
        {
            get { return _Devices; }
            set { _Devices = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 2; } }
        public override string Func_Name { get { return "GetDeviceInfo"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut
        {
            get { return (ushort)3; }
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // TArray's own ToBinaryStream writes the whole list, so it alone decides how the
                // count and the elements are laid out.
                _Devices.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // A single UnPack of the TArray reads the entire list and replaces the field with
                // the result; a failure partway through marks the reply Failed.
                Globals.UnPack<TArray<Supervisor.DeviceInfo>>(reader, out _Devices);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Request for function 3 that gives a device type, a serial and a TStringA name; unlike
    /// GetDeviceInfo_Request, it carries no address.
    /// </summary>
    [Request]
    internal class RegisterDevice_Request : DeviceRequest<RegisterDevice_Request>
    {
        public const byte Id = 3;
        private TU8 _DeviceType;
        private TU32 _DeviceSerial;
        private TStringA _DeviceName;

        /// <summary>
        /// Empty defaults, the name included, keep ToBinaryStream free of null fields on a request
        /// built this way.
        /// </summary>
        public RegisterDevice_Request()
        {
            _DeviceType = new TU8();
            _DeviceSerial = new TU32();
            _DeviceName = new TStringA();
        }

        public RegisterDevice_Request(TU8 deviceType, TU32 deviceSerial, TStringA deviceName)
        {
            _DeviceType = deviceType;
            _DeviceSerial = deviceSerial;
            _DeviceName = deviceName;
        }

        public TU8 DeviceType
        {
            get { return _DeviceType; }
            set { _DeviceType = value; }
        }

        public TU32 DeviceSerial
        {
            get { return _DeviceSerial; }
            set { _DeviceSerial = value; }
        }

        public TStringA DeviceName
        {
            get { return _DeviceName; }
            set { _DeviceName = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 3; } }
        public override string Func_Name { get { return "RegisterDevice"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut { get { return (ushort)3; } }

        /// <summary>
        /// Writes type, serial, then name; ParseBinaryStream below must read these in the same
        /// order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _DeviceType.ToBinaryStream(writer);
                _DeviceSerial.ToBinaryStream(writer);
                _DeviceName.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirrors ToBinaryStream field by field; Complete is set only after the name has been
        /// read, which is the last field.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TU8>(reader, out _DeviceType);
                Globals.UnPack<TU32>(reader, out _DeviceSerial);
                Globals.UnPack<TStringA>(reader, out _DeviceName);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// Reply to function 3 with no payload; its identity values match RegisterDevice_Request.
    /// </summary>
    [Response]
    internal class RegisterDevice_Response : DeviceResponse<RegisterDevice_Response>
    {
        public const byte Id = 3;

        public RegisterDevice_Response()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 3; } }
        public override string Func_Name { get { return "RegisterDevice"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut
        {
            get { return (ushort)3; }
        }

        /// <summary>
        /// No fields to write, so the reply body stays empty.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Consumes nothing from the reader and marks itself Complete at once.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Request for function 4 that names a target device by actor type, address and serial; its
    /// DefaultTimeOut of 4 is the only timeout in this file that is not 3.
    /// </summary>
    [Request]
    [UsesMapping]
    internal class RegisterClientToDevice_Request : DeviceRequest<RegisterClientToDevice_Request>
    {
        public const byte Id = 4;
        private TU8 _TargetDeviceActorType;
        private TU16 _TargetDeviceAddress;
        private TU32 _TargetDeviceSerial;

        /// <summary>
        /// Empty defaults keep every field non-null before it is serialized.
        /// </summary>
        public RegisterClientToDevice_Request()
        {
            _TargetDeviceActorType = new TU8();
            _TargetDeviceAddress = new TU16();
            _TargetDeviceSerial = new TU32();
        }

        /// <summary>
        /// Stores the given instances as they are, with no checks.
        /// </summary>
        public RegisterClientToDevice_Request(TU8 targetDeviceActorType, TU16 targetDeviceAddress, TU32 targetDeviceSerial)
        {
            _TargetDeviceActorType = targetDeviceActorType;
            _TargetDeviceAddress = targetDeviceAddress;
            _TargetDeviceSerial = targetDeviceSerial;
        }

        /// <summary>
        /// Uses the same mapping keys as Subscribe_Request's FilterDeviceType and
        /// FilterDeviceAddress, attached to fields of the same TU8 and TU16 types.
        /// </summary>
        [Mapping("MyClientTargetId")]
        public TU8 TargetDeviceActorType
        {
            get { return _TargetDeviceActorType; }
            set { _TargetDeviceActorType = value; }
        }

        [Mapping("MyClientTargetSerial")]
        public TU16 TargetDeviceAddress
        {
            get { return _TargetDeviceAddress; }
            set { _TargetDeviceAddress = value; }
        }

        public TU32 TargetDeviceSerial
        {
            get { return _TargetDeviceSerial; }
            set { _TargetDeviceSerial = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 4; } }
        public override string Func_Name { get { return "RegisterClientToDevice"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        /// <summary>
        /// This value, 4, must match RegisterClientToDevice_Response's DefaultTimeOut so the pair
        /// stays consistent.
        /// </summary>
        public override TU16 DefaultTimeOut { get { return (ushort)4; } }

        /// <summary>
        /// Writes actor type, address, then serial, which is the same layout as
        /// GetDeviceInfo_Request.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _TargetDeviceActorType.ToBinaryStream(writer);
                _TargetDeviceAddress.ToBinaryStream(writer);
                _TargetDeviceSerial.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Reply to function 4 returning the target's address, serial and name; it has no actor type
    /// field, so its payload begins with the TU16 address.
    /// </summary>
    [Response]
    internal class RegisterClientToDevice_Response : DeviceResponse<RegisterClientToDevice_Response>
    {
        public const byte Id = 4;
        private TU16 _TargetDeviceAddress;
        private TU32 _TargetDeviceSerial;
        private TStringA _TargetDeviceName;

        /// <summary>
        /// Empty defaults mean that serializing an unfilled reply writes empty values and does not
        /// fail on a null field.
        /// </summary>
        public RegisterClientToDevice_Response()
        {
            _TargetDeviceAddress = new TU16();
            _TargetDeviceSerial = new TU32();
            _TargetDeviceName = new TStringA();
        }

        public RegisterClientToDevice_Response(TU16 targetDeviceAddress, TU32 targetDeviceSerial, TStringA targetDeviceName)
        {
            _TargetDeviceAddress = targetDeviceAddress;
            _TargetDeviceSerial = targetDeviceSerial;
            _TargetDeviceName = targetDeviceName;
        }

        public TU16 TargetDeviceAddress
        {
            get { return _TargetDeviceAddress; }
            set { _TargetDeviceAddress = value; }
        }

        public TU32 TargetDeviceSerial
        {
            get { return _TargetDeviceSerial; }
            set { _TargetDeviceSerial = value; }
        }

        public TStringA TargetDeviceName
        {
            get { return _TargetDeviceName; }
            set { _TargetDeviceName = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 4; } }
        public override string Func_Name { get { return "RegisterClientToDevice"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut
        {
            get { return (ushort)4; }
        }

        /// <summary>
        /// Writes address, serial, then name; ParseBinaryStream reads these back in the same order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _TargetDeviceAddress.ToBinaryStream(writer);
                _TargetDeviceSerial.ToBinaryStream(writer);
                _TargetDeviceName.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads in the order ToBinaryStream writes; if the name read fails, the address and serial
        /// already read stay in place while Parsed becomes Failed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TU16>(reader, out _TargetDeviceAddress);
                Globals.UnPack<TU32>(reader, out _TargetDeviceSerial);
                Globals.UnPack<TStringA>(reader, out _TargetDeviceName);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// Request for function 5 that identifies the device only by its actor type, a single TU8.
    /// </summary>
    [Request]
    internal class UnregisterDevice_Request : DeviceRequest<UnregisterDevice_Request>
    {
        public const byte Id = 5;
        private TU8 _DeviceActorType;

        public UnregisterDevice_Request()
        {
            // An empty TU8 keeps the one field non-null, so ToBinaryStream does not throw on a
            // request built this way.
            _DeviceActorType = new TU8();
        }

        public UnregisterDevice_Request(TU8 deviceActorType)
        {
            _DeviceActorType = deviceActorType;
        }

        public TU8 DeviceActorType
        {
            get { return _DeviceActorType; }
            set { _DeviceActorType = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 5; } }
        public override string Func_Name { get { return "UnregisterDevice"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut { get { return (ushort)3; } }

        /// <summary>
        /// The payload is just the actor type; any exception is rethrown without changing Parsed.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _DeviceActorType.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the single TU8 and then sets Complete; if the read fails, Parsed becomes Failed
        /// and the error propagates.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TU8>(reader, out _DeviceActorType);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty reply to function 5; its identity values match UnregisterDevice_Request.
    /// </summary>
    [Response]
    internal class UnregisterDevice_Response : DeviceResponse<UnregisterDevice_Response>
    {
        public const byte Id = 5;

        public UnregisterDevice_Response()
        {
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 5; } }
        public override string Func_Name { get { return "UnregisterDevice"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut
        {
            get { return (ushort)3; }
        }

        /// <summary>
        /// No fields to write, so nothing goes to the writer.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing and reports Complete, in the same way as the other payload-free replies.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
