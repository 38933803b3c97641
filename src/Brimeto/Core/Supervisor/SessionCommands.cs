/*
 * Defines the request and response message pairs for session control, unlock codes, capability
 * queries and setting the system time on a device. Each pair shares one function number (25 to 29,
 * then 31 to 33), used both as the Id constant and as the Func_Id override, along with interface
 * number 255 and a default timeout of 3. Sending goes through ToBinaryStream, which writes the
 * fields one after another. Receiving goes through ParseBinaryStream, which reads them back in the
 * same order with Globals.UnPack or CalrivoSerializeRoot.ReadEnum and then sets Parsed. Messages
 * with no fields write nothing and mark themselves complete without reading.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// Carries one session id as its whole payload; the matching ResumeSession_Response carries no
    /// fields at all.
    /// </summary>
    [Request]
    internal class ResumeSession_Request : DeviceRequest<ResumeSession_Request>
    {
        /// <summary>
        /// Kept equal to the Func_Id override below and to ResumeSession_Response.Id; changing one
        /// of the three without the others makes the constant and the override disagree.
        /// </summary>
        public const byte Id = 25;

        /// <summary>
        /// Gives _SessionId a new TU32 so ToBinaryStream has a value to write even if SessionId is
        /// never set; a later ParseBinaryStream overwrites it.
        /// </summary>
        public ResumeSession_Request()
        {
            _SessionId = new TU32();
        }

        public ResumeSession_Request(TU32 sessionId)
        {
            _SessionId = sessionId;
        }

        private TU32 _SessionId;
        public TU32 SessionId
        {
            get { return _SessionId; }
            set { _SessionId = value; }
        }

        /// <summary>
        /// IsInternal is fixed at false for every message in this file; the DefaultValue attribute
        /// only records false as the default for component-model consumers such as property grids.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 25; } }
        public override string Func_Name { get { return "ResumeSession"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        /// <summary>
        /// The literal 3 is cast to ushort and then converted to TU16; the unit of the timeout is
        /// decided by the code that reads DefaultTimeOut.
        /// </summary>
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)3; } }
        /// <summary>
        /// Writes only the session id. The catch rethrows the original exception unchanged and,
        /// unlike parsing, leaves Parsed untouched.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _SessionId.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Reads the session id and only then marks the message Complete. If UnPack throws, Parsed
        /// becomes Failed before the exception is passed on, so a caller can tell a half-read
        /// message from a whole one.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _SessionId);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception) { Parsed = ParsedStatus.Failed; throw; }
        }
    }

    [Response]
    internal class ResumeSession_Response : DeviceResponse<ResumeSession_Response>
    {
        public const byte Id = 25;
        /// <summary>
        /// No fields, so construction and serialization have nothing to set up.
        /// </summary>
        public ResumeSession_Response() { }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 25; } }
        public override string Func_Name { get { return "ResumeSession"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)3; } }
        /// <summary>
        /// The body is empty, so this response adds no bytes to the writer.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// There is nothing to read, so parsing reports Complete at once; the try/catch only keeps
        /// the same shape as the other messages.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception) { Parsed = ParsedStatus.Failed; throw; }
        }
    }

    /// <summary>
    /// Sends a session id followed by a timeout value, both TU32; the reply for function 26 carries
    /// no fields.
    /// </summary>
    [Request]
    internal class JoinSession_Request : DeviceRequest<JoinSession_Request>
    {
        public const byte Id = 26;

        public JoinSession_Request()
        {
            _SessionId = new TU32();
            _SessionTimeout = new TU32();
        }

        /// <summary>
        /// Stores both arguments as given, id first and timeout second, the same order they take on
        /// the wire.
        /// </summary>
        public JoinSession_Request(TU32 sessionId, TU32 sessionTimeout)
        {
            _SessionId = sessionId;
            _SessionTimeout = sessionTimeout;
        }

        private TU32 _SessionId;
        public TU32 SessionId
        {
            get { return _SessionId; }
            set { _SessionId = value; }
        }

        private TU32 _SessionTimeout;
        public TU32 SessionTimeout
        {
            get { return _SessionTimeout; }
            set { _SessionTimeout = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 26; } }
        public override string Func_Name { get { return "JoinSession"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)3; } }
        /// <summary>
        /// Writes the id and then the timeout. ParseBinaryStream reads in that same order, so
        /// swapping one pair of lines without the other would load the timeout into SessionId and
        /// the id into SessionTimeout.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _SessionId.ToBinaryStream(writer);

                _SessionTimeout.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // If this first UnPack succeeds and the second throws, _SessionId already holds
                // the new value while _SessionTimeout keeps its old one, and Parsed is set to
                // Failed.
                Globals.UnPack(reader, out _SessionId);
                Globals.UnPack(reader, out _SessionTimeout);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception) { Parsed = ParsedStatus.Failed; throw; }
        }
    }

    [Response]
    internal class JoinSession_Response : DeviceResponse<JoinSession_Response>
    {
        public const byte Id = 26;
        public JoinSession_Response() { }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 26; } }
        public override string Func_Name { get { return "JoinSession"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)3; } }
        /// <summary>
        /// Writes no bytes; the response has no payload.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception) { Parsed = ParsedStatus.Failed; throw; }
        }
    }

    /// <summary>
    /// Has the same single-field layout as ResumeSession_Request, under function number 27 instead
    /// of 25.
    /// </summary>
    [Request]
    internal class TryTerminateSession_Request : DeviceRequest<TryTerminateSession_Request>
    {
        public const byte Id = 27;

        public TryTerminateSession_Request()
        {
            _SessionId = new TU32();
        }

        public TryTerminateSession_Request(TU32 sessionId)
        {
            _SessionId = sessionId;
        }

        private TU32 _SessionId;
        public TU32 SessionId
        {
            get { return _SessionId; }
            set { _SessionId = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 27; } }
        public override string Func_Name { get { return "TryTerminateSession"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)3; } }
        /// <summary>
        /// The session id is the only field written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _SessionId.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Complete is set only after the id has been read; a throw from UnPack leaves
                // Parsed as Failed.
                Globals.UnPack(reader, out _SessionId);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception) { Parsed = ParsedStatus.Failed; throw; }
        }
    }

    /// <summary>
    /// Carries no fields, so both serialization and parsing are trivial.
    /// </summary>
    [Response]
    internal class TryTerminateSession_Response : DeviceResponse<TryTerminateSession_Response>
    {
        public const byte Id = 27;
        public TryTerminateSession_Response() { }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 27; } }
        public override string Func_Name { get { return "TryTerminateSession"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)3; } }
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception) { Parsed = ParsedStatus.Failed; throw; }
        }
    }

    /// <summary>
    /// Has no fields and no explicit constructor; the request payload is empty and the session data
    /// comes back in GetSessionInfo_Response.
    /// </summary>
    [Request]
    internal class GetSessionInfo_Request : DeviceRequest<GetSessionInfo_Request>
    {
        public const byte Id = 28;

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 28; } }
        public override string Func_Name { get { return "GetSessionInfo"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)3; } }
        /// <summary>
        /// Writes no bytes for this request.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// With nothing to read, parsing marks the request Complete straight away.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception) { Parsed = ParsedStatus.Failed; throw; }
        }
    }

    /// <summary>
    /// Returns a single SessionInfo; its own ToBinaryStream and the matching UnPack overload decide
    /// the layout of its fields.
    /// </summary>
    [Response]
    internal class GetSessionInfo_Response : DeviceResponse<GetSessionInfo_Response>
    {
        public const byte Id = 28;

        /// <summary>
        /// Starts with a new SessionInfo so serializing a default-built response has an object to
        /// write.
        /// </summary>
        public GetSessionInfo_Response()
        {
            _Session = new SessionInfo();
        }

        public GetSessionInfo_Response(SessionInfo session)
        {
            _Session = session;
        }

        private SessionInfo _Session;
        public SessionInfo Session
        {
            get { return _Session; }
            set { _Session = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 28; } }
        public override string Func_Name { get { return "GetSessionInfo"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)3; } }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _Session.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // UnPack uses an out parameter, so _Session is always replaced with the object
                // just read; any SessionInfo passed to the constructor is dropped on parse.
                Globals.UnPack(reader, out _Session);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception) { Parsed = ParsedStatus.Failed; throw; }
        }
    }

    /// <summary>
    /// Sends the id of the session to abandon; the reply for function 29 returns a TU32 address.
    /// </summary>
    [Request]
    internal class AbandonSession_Request : DeviceRequest<AbandonSession_Request>
    {
        public const byte Id = 29;

        public AbandonSession_Request()
        {
            _SessionId = new TU32();
        }

        public AbandonSession_Request(TU32 sessionId)
        {
            _SessionId = sessionId;
        }

        private TU32 _SessionId;
        public TU32 SessionId
        {
            get { return _SessionId; }
            set { _SessionId = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 29; } }
        public override string Func_Name { get { return "AbandonSession"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)3; } }
        /// <summary>
        /// The session id is the whole payload.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _SessionId.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _SessionId);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception) { Parsed = ParsedStatus.Failed; throw; }
        }
    }

    /// <summary>
    /// Its only field is NewOwnerAddress, a TU32 read from the reply.
    /// </summary>
    [Response]
    internal class AbandonSession_Response : DeviceResponse<AbandonSession_Response>
    {
        public const byte Id = 29;

        /// <summary>
        /// A default-built response holds a new TU32 here, and that is what NewOwnerAddress returns
        /// until ParseBinaryStream or the setter replaces it.
        /// </summary>
        public AbandonSession_Response()
        {
            _NewOwnerAddress = new TU32();
        }

        public AbandonSession_Response(TU32 newOwnerAddress)
        {
            _NewOwnerAddress = newOwnerAddress;
        }

        private TU32 _NewOwnerAddress;
        public TU32 NewOwnerAddress
        {
            get { return _NewOwnerAddress; }
            set { _NewOwnerAddress = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 29; } }
        public override string Func_Name { get { return "AbandonSession"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)3; } }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _NewOwnerAddress.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Replaces _NewOwnerAddress with the value read, then marks the response Complete; on a
        /// throw the field may be left as it was and Parsed is Failed.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _NewOwnerAddress);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception) { Parsed = ParsedStatus.Failed; throw; }
        }
    }

    /// <summary>
    /// Asks for a code tied to an InstrumentAccessLevel; the level is an enum, so it is written and
    /// read through CalrivoSerializeRoot rather than through a T-type wrapper.
    /// </summary>
    [Request]
    internal class GetUnlockAccessCode_Request : DeviceRequest<GetUnlockAccessCode_Request>
    {
        public const byte Id = 31;

        /// <summary>
        /// Defaults to InstrumentAccessLevel.Locked, so a request built without a level sends
        /// Locked until Level is set.
        /// </summary>
        public GetUnlockAccessCode_Request()
        {
            _Level = InstrumentAccessLevel.Locked;
        }

        public GetUnlockAccessCode_Request(InstrumentAccessLevel level)
        {
            _Level = level;
        }

        private InstrumentAccessLevel _Level;
        public InstrumentAccessLevel Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 31; } }
        public override string Func_Name { get { return "GetUnlockAccessCode"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)3; } }
        /// <summary>
        /// Writes the enum with CalrivoSerializeRoot.WriteEnum, so its width on the wire comes
        /// from that helper, not from a cast here.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<InstrumentAccessLevel>(_Level, writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Reads the level back through the same enum helper used for writing, so both sides agree
        /// on the enum's width.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // ReadEnum's result is cast back to InstrumentAccessLevel and Parsed is set on the
                // same line. A throw from ReadEnum skips the Complete assignment and lands in the
                // Failed branch.
                _Level = (InstrumentAccessLevel)CalrivoSerializeRoot.ReadEnum<InstrumentAccessLevel>(reader);		Parsed = ParsedStatus.Complete;
            }
            catch (Exception) { Parsed = ParsedStatus.Failed; throw; }
        }
    }

    /// <summary>
    /// Returns the code as a single TU32; it has no other fields.
    /// </summary>
    [Response]
    internal class GetUnlockAccessCode_Response : DeviceResponse<GetUnlockAccessCode_Response>
    {
        public const byte Id = 31;

        public GetUnlockAccessCode_Response()
        {
            _Code = new TU32();
        }

        public GetUnlockAccessCode_Response(TU32 code)
        {
            _Code = code;
        }

        private TU32 _Code;
        public TU32 Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 31; } }
        public override string Func_Name { get { return "GetUnlockAccessCode"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)3; } }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _Code.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Reads the code and then marks the response Complete.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out _Code);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception) { Parsed = ParsedStatus.Failed; throw; }
        }
    }

    /// <summary>
    /// Sends three fields in a fixed order: the Actual flag, the CapabilityType enum, then the list
    /// of capability ids.
    /// </summary>
    [Request]
    internal class GetCapabilitiesEx_Request : DeviceRequest<GetCapabilitiesEx_Request>
    {
        public const byte Id = 32;

        /// <summary>
        /// Defaults are a new TBool, CapabilityType.None and a new TArray, so a default-built
        /// request still has a value for each of the three fields it writes.
        /// </summary>
        public GetCapabilitiesEx_Request()
        {
            _Actual = new TBool();
            _Type = CapabilityType.None;
            _CapIds = new TArray<TU16>();
        }

        public GetCapabilitiesEx_Request(TBool actual, CapabilityType type, TArray<TU16> capIds)
        {
            _Actual = actual;
            _Type = type;
            _CapIds = capIds;
        }

        private TBool _Actual;
        public TBool Actual
        {
            get { return _Actual; }
            set { _Actual = value; }
        }

        private CapabilityType _Type;
        public CapabilityType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        private TArray<TU16> _CapIds;
        /// <summary>
        /// Shows the wire list as a plain TU16[] by converting to and from TArray&lt;TU16&gt;; the
        /// setter replaces the whole list rather than editing the old one.
        /// </summary>
        public TU16[] CapIds
        {
            get { return (TU16[])_CapIds; }
            set { _CapIds = (TArray<TU16>)value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 32; } }
        public override string Func_Name { get { return "GetCapabilitiesEx"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)3; } }
        /// <summary>
        /// Writes the flag, then the enum, then the list. The enum goes through WriteEnum while the
        /// wrapped types write themselves.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _Actual.ToBinaryStream(writer);

                CalrivoSerializeRoot.WriteEnum<CapabilityType>(_Type, writer);

                _CapIds.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Reads in the same order as ToBinaryStream: flag, enum, list.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // If a later read throws, the fields already read keep their new values, the rest
                // keep their old ones, and Parsed is set to Failed.
                Globals.UnPack(reader, out _Actual);
                _Type = (CapabilityType)CalrivoSerializeRoot.ReadEnum<CapabilityType>(reader);
                Globals.UnPack(reader, out _CapIds);

                Parsed = ParsedStatus.Complete;
            }
            catch (Exception) { Parsed = ParsedStatus.Failed; throw; }
        }
    }

    /// <summary>
    /// Returns a list of CapabilityV2 entries as its only field.
    /// </summary>
    [Response]
    internal class GetCapabilitiesEx_Response : DeviceResponse<GetCapabilitiesEx_Response>
    {
        public const byte Id = 32;

        public GetCapabilitiesEx_Response()
        {
            _Caps = new TArray<CapabilityV2>();
        }

        public GetCapabilitiesEx_Response(TArray<CapabilityV2> caps)
        {
            _Caps = caps;
        }

        private TArray<CapabilityV2> _Caps;
        /// <summary>
        /// Converts between the stored TArray&lt;CapabilityV2&gt; and a plain array in both
        /// directions, like CapIds in the request.
        /// </summary>
        public CapabilityV2[] Caps
        {
            get { return (CapabilityV2[])_Caps; }
            set { _Caps = (TArray<CapabilityV2>)value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 32; } }
        public override string Func_Name { get { return "GetCapabilitiesEx"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)3; } }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _Caps.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // UnPack reads the whole list into _Caps, replacing whatever list the constructor
                // stored.
                Globals.UnPack(reader, out _Caps);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception) { Parsed = ParsedStatus.Failed; throw; }
        }
    }

    /// <summary>
    /// Sends one TSyncTime value as its whole payload; the reply for function 33 has no fields.
    /// </summary>
    [Request]
    internal class SetSystemTime_Request : DeviceRequest<SetSystemTime_Request>
    {
        public const byte Id = 33;

        public SetSystemTime_Request()
        {
            // A new TSyncTime gives ToBinaryStream something to write before SystemTime is set.
            _SystemTime = new TSyncTime();
        }

        public SetSystemTime_Request(TSyncTime systemTime)
        {
            _SystemTime = systemTime;
        }

        private TSyncTime _SystemTime;
        public TSyncTime SystemTime
        {
            get { return _SystemTime; }
            set { _SystemTime = value; }
        }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 33; } }
        public override string Func_Name { get { return "SetSystemTime"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)3; } }
        /// <summary>
        /// TSyncTime writes itself, so its byte layout is defined by that type and not here.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                _SystemTime.ToBinaryStream(writer);
            }
            catch (Exception) { throw; }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Replaces _SystemTime with the value read, then marks the request Complete.
                Globals.UnPack(reader, out _SystemTime);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception) { Parsed = ParsedStatus.Failed; throw; }
        }
    }

    /// <summary>
    /// Carries no fields; it only acknowledges function 33.
    /// </summary>
    [Response]
    internal class SetSystemTime_Response : DeviceResponse<SetSystemTime_Response>
    {
        public const byte Id = 33;
        public SetSystemTime_Response() { }

        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        public override byte Func_Id { get { return 33; } }
        public override string Func_Name { get { return "SetSystemTime"; } }
        public override byte Func_InterfaceId { get { return 255; } }
        public override TU16 DefaultTimeOut { get { return (TU16)(ushort)3; } }
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Nothing to read, so Parsed is set to Complete at once.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception) { Parsed = ParsedStatus.Failed; throw; }
        }
    }
}
