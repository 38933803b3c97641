using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.XnpInternal;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// Pairs one LED pattern type with its sequence of cycle duties. It is written as the enum
    /// first and the duty array second, and it is read back in the same order.
    /// </summary>
    [Data]
    internal class LedPatternPair : DeviceValueType
    {
        /// <summary>
        /// Type identifier reported through Type_Id. Readers use it to recognise this value type,
        /// so it must stay the same on both ends.
        /// </summary>
        public const ushort TypeId = 0xFF0C;

        LedPatternType ledPatternType;
        TArray<LedCycleDuty> pattern;

        /// <summary>
        /// The default instance has type None and an empty pattern, so it serializes without a null
        /// check.
        /// </summary>
        public LedPatternPair()
        {
            ledPatternType = LedPatternType.None;
            pattern = new TArray<LedCycleDuty>();
        }

        /// <summary>
        /// Stores the given array as is, without copying it. Later changes to that array through
        /// the caller's reference show up here.
        /// </summary>
        public LedPatternPair(LedPatternType type, TArray<LedCycleDuty> pattern)
        {
            ledPatternType = type;
            this.pattern = pattern;
        }

        public LedPatternType Type { get { return ledPatternType; } set { ledPatternType = value; } }
        public LedCycleDuty[] Pattern { get { return pattern; } set { pattern = value; } }

        /// <summary>
        /// Type ID.
        /// </summary>
        public override ushort Type_Id => TypeId;

        /// <summary>
        /// A constant hash keeps equal instances hashing equal even though both fields can be
        /// changed through the setters. The cost is that every instance lands in the same hash
        /// bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Only objects of exactly this runtime type are compared field by field. Derived or
            // unrelated types fall back to the base comparison.
            if (!typeof(LedPatternPair).Equals(obj.GetType()))
                return base.Equals(obj);

            var other = (LedPatternPair)obj;

            // Pattern equality is whatever TArray's own Equals decides. Two pairs with the same
            // type and separately built patterns are equal only if TArray compares contents.
            return ledPatternType.Equals(other.ledPatternType)
                && pattern.Equals(other.pattern);
        }

        /// <summary>
        /// The reference check comes first, so two nulls compare equal without ever calling Equals
        /// on a null instance.
        /// </summary>
        public static bool operator ==(LedPatternPair a, LedPatternPair b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            // Return true if the fields match:
            return a.Equals(b);
        }

        public static bool operator !=(LedPatternPair a, LedPatternPair b)
        {
            return !(a == b);
        }

        #region Overrides
        /// <summary>
        /// Outputs this type object into a binary stream.
        /// </summary>
        /// <param name="writer">The binary writer object to output into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Field order on the wire is the pattern type, then the pattern. ParseBinaryStream
                // reads in this exact order, so the two methods must change together.
                CalrivoSerializeRoot.WriteEnum<LedPatternType>(ledPatternType, writer);
                pattern.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Any exception marks the instance Failed before it is rethrown. Callers can check Parsed
        /// even after catching the error. The count argument is not used, and each field reads only
        /// as much as it consumes.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Must mirror the WriteEnum call in ToBinaryStream. If the enum's encoded width
                // changes on one side only, every following field is misread.
                ledPatternType = (LedPatternType)CalrivoSerializeRoot.ReadEnum<LedPatternType>(reader);
                Globals.UnPack(reader, out pattern);

                // Complete is set only after every field has been read. A partial read never
                // reports success.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// The Trace event. Output Rcvr firmware Trace porotocol messages.
    /// </summary>
    [DeviceEvent]
    internal class Trace_Event : DeviceEventFromServer<Trace_Event>
    {
        /// <summary>
        /// Function ID 1 on interface 255, used to tell this event apart from the other supervisor
        /// events in this file.
        /// </summary>
        public const byte Id = 1;

        TraceHeader traceHeader;
        TBlob traceData;

        /// <summary>
        /// Both parts start as empty objects, so ToBinaryStream can run on a default instance.
        /// </summary>
        public Trace_Event()
        {
            traceHeader = new TraceHeader();
            traceData = new TBlob();
        }

        public Trace_Event(TraceHeader traceHeader, TBlob traceData)
        {
            this.traceHeader = traceHeader;
            this.traceData = traceData;
        }

        /// <summary>
        /// XNP-Protocol Trace Packet.
        /// </summary>
        public TraceHeader TraceHeader { get { return traceHeader; } set { traceHeader = value; } }
        /// <summary>
        /// Offset=(uint16*)5.
        /// </summary>
        public TBlob TraceData { get { return traceData; } set { traceData = value; } }

        /// <summary>
        /// Function ID.
        /// </summary>
        public override byte Func_Id => Id;
        /// <summary>
        /// Internal Event Flag.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        /// <summary>
        /// Function name.
        /// </summary>
        public override string Func_Name => "Trace";
        /// <summary>
        /// Interface ID.
        /// </summary>
        public override byte Func_InterfaceId => 255;

        #region Overrides
        /// <summary>
        /// Outputs this type object into a binary stream.
        /// </summary>
        /// <param name="writer">The binary writer object to output into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The header is written before the trace data. A reader must take the header first
                // to interpret the blob that follows.
                traceHeader.ToBinaryStream(writer);
                traceData.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Receiver firmware log protocol messages.
    /// </summary>
    [DeviceEvent]
    internal class Log_Event : DeviceEventFromServer<Log_Event>
    {
        /// <summary>
        /// Function ID 2 on interface 255.
        /// </summary>
        public const byte Id = 2;

        XnpHeader xnpHeadData;
        TBlob payloadData;

        public Log_Event()
        {
            xnpHeadData = new XnpHeader();
            payloadData = new TBlob();
        }

        public Log_Event(XnpHeader xnpHeadData, TBlob payloadData)
        {
            this.xnpHeadData = xnpHeadData;
            this.payloadData = payloadData;
        }

        /// <summary>
        /// The service which firmware prints.
        /// </summary>
        public XnpHeader XnpHeadData { get { return xnpHeadData; } set { xnpHeadData = value; } }
        /// <summary>
        /// The firmware content.
        /// </summary>
        public TBlob PayloadData { get { return payloadData; } set { payloadData = value; } }

        /// <summary>
        /// Function ID.
        /// </summary>
        public override byte Func_Id => Id;
        /// <summary>
        /// Internal Event Flag.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        /// <summary>
        /// Function name.
        /// </summary>
        public override string Func_Name => "Log";
        /// <summary>
        /// Interface ID.
        /// </summary>
        public override byte Func_InterfaceId => 255;

        #region Overrides
        /// <summary>
        /// Outputs this type object into a binary stream.
        /// </summary>
        /// <param name="writer">The binary writer object to output into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The XNP header is written first, then the raw payload blob. ParseBinaryStream
                // relies on this order.
                xnpHeadData.ToBinaryStream(writer);
                payloadData.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads in the same order ToBinaryStream writes: the header, then the payload.
                Globals.UnPack(reader, out xnpHeadData);
                Globals.UnPack(reader, out payloadData);
                // Reached only if both unpacks succeed. Otherwise the catch below records Failed.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Provides status and device info on Supervisor Network.
    /// </summary>
    [DeviceEvent]
    internal class Network_Event : DeviceEventFromServer<Network_Event>
    {
        /// <summary>
        /// Function ID 3 on interface 255.
        /// </summary>
        public const byte Id = 3;

        NetworkEventReason reason;
        DeviceInfo device;

        public Network_Event()
        {
            // Reason None plus an empty DeviceInfo gives a default instance that can still be
            // serialized.
            reason = NetworkEventReason.None;
            device = new DeviceInfo();
        }

        public Network_Event(NetworkEventReason reason, DeviceInfo device)
        {
            this.reason = reason;
            this.device = device;
        }

        /// <summary>
        /// Reason for this event.
        /// </summary>
        public NetworkEventReason Reason { get { return reason; } set { reason = value; } }
        /// <summary>
        /// Device that was part of change request.
        /// </summary>
        public DeviceInfo Device { get { return device; } set { device = value; } }

        /// <summary>
        /// Function ID.
        /// </summary>
        public override byte Func_Id => Id;
        /// <summary>
        /// Internal Event Flag.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        /// <summary>
        /// Function name.
        /// </summary>
        public override string Func_Name => "Network";
        /// <summary>
        /// Interface ID.
        /// </summary>
        public override byte Func_InterfaceId => 255;

        #region Overrides
        /// <summary>
        /// Outputs this type object into a binary stream.
        /// </summary>
        /// <param name="writer">The binary writer object to output into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Field order is the reason enum, then the device info. It must match
                // ParseBinaryStream.
                CalrivoSerializeRoot.WriteEnum<NetworkEventReason>(reason, writer);
                device.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the reason before the device, mirroring the write order.
                reason = (NetworkEventReason)CalrivoSerializeRoot.ReadEnum<NetworkEventReason>(reader);
                Globals.UnPack(reader, out device);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Provides status and device info on Supervisor Wifi Server.
    /// </summary>
    [DeviceEvent]
    internal class Server_Event : DeviceEventFromServer<Server_Event>
    {
        /// <summary>
        /// Function ID 4 on interface 255. This event carries only a reason.
        /// </summary>
        public const byte Id = 4;

        ServerEventReason reason;

        public Server_Event()
        {
            // Zero is the enum's default value. No named member is assumed here.
            reason = 0;
        }

        public Server_Event(ServerEventReason reason)
        {
            this.reason = reason;
        }

        /// <summary>
        /// Description of this event.
        /// </summary>
        public ServerEventReason Reason { get { return reason; } set { reason = value; } }

        /// <summary>
        /// Function ID.
        /// </summary>
        public override byte Func_Id => Id;
        /// <summary>
        /// Internal Event Flag.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        /// <summary>
        /// Function name.
        /// </summary>
        public override string Func_Name => "Server";
        /// <summary>
        /// Interface ID.
        /// </summary>
        public override byte Func_InterfaceId => 255;

        #region Overrides
        /// <summary>
        /// Outputs this type object into a binary stream.
        /// </summary>
        /// <param name="writer">The binary writer object to output into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The whole payload is the single reason enum.
                CalrivoSerializeRoot.WriteEnum<ServerEventReason>(reason, writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Only one field is read. Any bytes after it are left in the reader for the
                // caller.
                reason = (ServerEventReason)CalrivoSerializeRoot.ReadEnum<ServerEventReason>(reader);

                Parsed = ParsedStatus.Complete;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Provides status change on Supervisor states.
    /// </summary>
    [DeviceEvent]
    internal class StateChange_Event : DeviceEventFromServer<StateChange_Event>
    {
        /// <summary>
        /// Function ID 5 on interface 255.
        /// </summary>
        public const byte Id = 5;

        StateId fromState;
        StateId toState;
        StateChangeEventReason reason;

        public StateChange_Event()
        {
            // Both states start as None and the reason as zero, so an unparsed event shows no
            // transition.
            fromState = StateId.None;
            toState = StateId.None;

            reason = 0;
        }

        public StateChange_Event(StateId fromState, StateId toState, StateChangeEventReason reason)
        {
            this.fromState = fromState;
            this.toState = toState;
            this.reason = reason;
        }

        /// <summary>
        /// Changing from state.
        /// </summary>
        public StateId FromState { get { return fromState; } set { fromState = value; } }
        /// <summary>
        /// Changing to state.
        /// </summary>
        public StateId ToState { get { return toState; } set { toState = value; } }
        /// <summary>
        /// Why it is changed.
        /// </summary>
        public StateChangeEventReason Reason { get { return reason; } set { reason = value; } }

        /// <summary>
        /// Function ID.
        /// </summary>
        public override byte Func_Id => Id;
        /// <summary>
        /// Internal Event Flag.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        /// <summary>
        /// Function name.
        /// </summary>
        public override string Func_Name => "StateChange";
        /// <summary>
        /// Interface ID.
        /// </summary>
        public override byte Func_InterfaceId => 255;

        #region Overrides
        /// <summary>
        /// Outputs this type object into a binary stream.
        /// </summary>
        /// <param name="writer">The binary writer object to output into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The order is the from-state, then the to-state, then the reason. Swapping the
                // two StateId writes silently reverses the transition, because both fields have
                // the same type.
                CalrivoSerializeRoot.WriteEnum<StateId>(fromState, writer);
                CalrivoSerializeRoot.WriteEnum<StateId>(toState, writer);
                CalrivoSerializeRoot.WriteEnum<StateChangeEventReason>(reason, writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The from-state must be read first to match the write order. Both states share
                // the StateId type, so a mismatch would not fail; it would only swap the values.
                fromState = (StateId)CalrivoSerializeRoot.ReadEnum<StateId>(reader);
                toState = (StateId)CalrivoSerializeRoot.ReadEnum<StateId>(reader);
                reason = (StateChangeEventReason)CalrivoSerializeRoot.ReadEnum<StateChangeEventReason>(reader);

                // Marked Complete only after all three enums are read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }

    #region For support XNPIP connected
    /// <summary>
    /// Provides status and device info on Supervisor Network state.
    /// </summary>
    [DeviceEvent]
    internal class Session_Event : DeviceEventFromServer<Session_Event>
    {
        /// <summary>
        /// Function ID 6 on interface 255.
        /// </summary>
        public const byte Id = 6;

        SessionEventReason reason;
        DeviceInfo device;

        public Session_Event()
        {
            // Reason None and an empty device make a default instance that can be serialized.
            reason = SessionEventReason.None;
            device = new DeviceInfo();
        }

        public Session_Event(SessionEventReason reason, DeviceInfo device)
        {
            this.reason = reason;
            this.device = device;
        }

        /// <summary>
        /// Reason for this event.
        /// </summary>
        public SessionEventReason Reason { get { return reason; } set { reason = value; } }
        /// <summary>
        /// Device info causing event.
        /// </summary>
        public DeviceInfo Device { get { return device; } set { device = value; } }

        /// <summary>
        /// Function ID.
        /// </summary>
        public override byte Func_Id => Id;
        /// <summary>
        /// Internal Event Flag.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        /// <summary>
        /// Function name.
        /// </summary>
        public override string Func_Name => "Session";
        /// <summary>
        /// Interface ID.
        /// </summary>
        public override byte Func_InterfaceId => 255;

        #region Overrides
        /// <summary>
        /// Outputs this type object into a binary stream.
        /// </summary>
        /// <param name="writer">The binary writer object to output into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The reason enum is written first, then the device info, matching
                // ParseBinaryStream.
                CalrivoSerializeRoot.WriteEnum<SessionEventReason>(reason, writer);
                device.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the reason before the device, as ToBinaryStream writes them.
                reason = (SessionEventReason)CalrivoSerializeRoot.ReadEnum<SessionEventReason>(reader);
                Globals.UnPack(reader, out device);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Provides state change info on Supervisor Device state.
    /// </summary>
    [DeviceEvent]
    internal class DeviceStateChange_Event : DeviceEventFromServer<DeviceStateChange_Event>
    {
        /// <summary>
        /// Function ID 7 on interface 255.
        /// </summary>
        public const byte Id = 7;

        DevicePowerState toState;
        DeviceInfo device;
        DeviceStateChangeEventReason reason;
        TBool toSupervisorStateFlag;

        public DeviceStateChange_Event()
        {
            // Power state None, an empty device, a zero reason and a new TBool. No field is null,
            // so serialization works on a default instance.
            toState = DevicePowerState.None;
            device = new DeviceInfo();
            reason = 0;
            toSupervisorStateFlag = new TBool();
        }

        /// <summary>
        /// The arguments are stored without copying. This includes the DeviceInfo and TBool
        /// objects.
        /// </summary>
        public DeviceStateChange_Event(DevicePowerState toState, DeviceInfo device, DeviceStateChangeEventReason reason, TBool toSupervisorStateFlag)
        {
            this.toState = toState;
            this.device = device;
            this.reason = reason;
            this.toSupervisorStateFlag = toSupervisorStateFlag;
        }

        /// <summary>
        /// Changing Device State to state boolean value.
        /// </summary>
        public DevicePowerState ToState { get { return toState; } set { toState = value; } }
        /// <summary>
        /// Info of device that sent trigger frame.
        /// </summary>
        public DeviceInfo Device { get { return device; } set { device = value; } }
        /// <summary>
        /// Reason for change of supervisor state.
        /// </summary>
        public DeviceStateChangeEventReason Reason { get { return reason; } set { reason = value; } }
        /// <summary>
        /// To change Supervisor state flag.
        /// </summary>
        public TBool ToSupervisorStateFlag { get { return toSupervisorStateFlag; } set { toSupervisorStateFlag = value; } }

        /// <summary>
        /// Function ID.
        /// </summary>
        public override byte Func_Id => Id;
        /// <summary>
        /// Internal Event Flag.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        /// <summary>
        /// Function name.
        /// </summary>
        public override string Func_Name => "DeviceStateChange";
        /// <summary>
        /// Interface ID.
        /// </summary>
        public override byte Func_InterfaceId => 255;

        #region Overrides
        /// <summary>
        /// Outputs this type object into a binary stream.
        /// </summary>
        /// <param name="writer">The binary writer object to output into.</param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Wire order is the power state, the device, the reason, then the supervisor-state
                // flag. Enums and objects alternate, so any reordering shifts every field after
                // it.
                CalrivoSerializeRoot.WriteEnum<DevicePowerState>(toState, writer);
                device.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<DeviceStateChangeEventReason>(reason, writer);
                toSupervisorStateFlag.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Must follow the same four-step order as ToBinaryStream: the enum, the
                // DeviceInfo, the enum, then the TBool.
                toState = (DevicePowerState)CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);
                Globals.UnPack(reader, out device);
                reason = (DeviceStateChangeEventReason)CalrivoSerializeRoot.ReadEnum<DeviceStateChangeEventReason>(reader);
                Globals.UnPack(reader, out toSupervisorStateFlag);

                // Reached only once the flag is unpacked. A failure at any earlier field leaves
                // Parsed as Failed.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception e)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
    #endregion
}
