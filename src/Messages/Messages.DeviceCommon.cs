/*
 * Defines six message types that turn their fields into bytes and back over a BinaryWriter and
 * BinaryReader. The three that derive from SerializableValue also define value equality. Each
 * Write emits its fields in declaration order and the matching Read pulls them back in that same
 * order, so the two methods form one wire layout per type and must change together. Every Read
 * sets the inherited Kind to Loaded once it finishes, or to Faulted before rethrowing an error.
 * The SerializableValue types report a 16-bit TypeId, while the ValueKind types report a byte
 * Port, a Label and a Level of 2, and compiler warnings stay suppressed until the restore at the
 * end.
 */
#pragma warning disable

using System;


using System.IO;
using System.Xml.Serialization;
using Brimeto.Types;
using Brimeto.Core.XnpProtocol;

#line 1

#line 15

namespace Messages
{
    #region Message definitions

    /// <summary>
    /// Configuration record made of a UInt32Value header, an address pair record, a marker record,
    /// a HandlerInfo enum, a UInt16Value route and a ByteValue context, identified by TypeId 64623.
    /// </summary>
    [Brimeto.Types.Data]
    class ConfigurationMessage : SerializableValue
    {
        UInt32Value m_Header;
        DataPairRecord m_Address;
        MarkerRecord m_Options;
        HandlerInfo m_Handler;
        UInt16Value m_Route;
        ByteValue m_Context;
        /// <summary>
        /// TypeId returns this code; ResponseMessage and AddressedPayload use the next two values,
        /// 64624 and 64625, so each of the three codes stays distinct.
        /// </summary>
        public const UInt16 WireCodeValue = 64623;

        /// <summary>
        /// Fills every field with a fresh empty value so that Write, Equals and the properties can
        /// run on a new instance before any Read; Handler starts at the enum's zero value.
        /// </summary>
        public ConfigurationMessage()
        {
            this.m_Header = new UInt32Value();
            this.m_Address = new DataPairRecord();
            this.m_Options = new MarkerRecord();
            this.m_Handler = default(HandlerInfo);
            this.m_Route = new UInt16Value();
            this.m_Context = new ByteValue();
        }
        /// <summary>
        /// Stores each argument as given, with no checks, so the caller decides every field.
        /// </summary>
        public ConfigurationMessage(UInt32Value Header, DataPairRecord Address, MarkerRecord Options, HandlerInfo Handler, UInt16Value Route, ByteValue Context)
        {
            this.m_Header = Header;
            this.m_Address = Address;
            this.m_Options = Options;
            this.m_Handler = Handler;
            this.m_Route = Route;
            this.m_Context = Context;
        }
        public UInt32Value Header
        {
            get { return m_Header; }
            set { m_Header = value; }
        }
        public DataPairRecord Address
        {
            get { return m_Address; }
            set { m_Address = value; }
        }
        public MarkerRecord Options
        {
            get { return m_Options; }
            set { m_Options = value; }
        }
        public HandlerInfo Handler
        {
            get { return m_Handler; }
            set { m_Handler = value; }
        }
        public UInt16Value Route
        {
            get { return m_Route; }
            set { m_Route = value; }
        }
        public ByteValue Context
        {
            get { return m_Context; }
            set { m_Context = value; }
        }

        /// <summary>
        /// Returns the constant, so every instance reports 64623 whatever its field values.
        /// </summary>
        public override UInt16 TypeId
        {
            get { return WireCodeValue; }
        }

        #region Conversion functions
        /// <summary>
        /// Returns the same constant for every instance, so any two objects that Equals calls equal
        /// always share a hash, even after their fields are changed through the setters.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares this object to another object.
        /// Returns a value of True, if the values of this object are the same as those of the object indicated by 
        /// the input parameter object. 
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // An object of any other runtime type, including a subclass, goes to the base
            // comparison rather than being rejected outright, so the result for mixed types
            // depends on the base class.
            if (obj.GetType() != typeof(ConfigurationMessage)) return base.Equals(obj);
            ConfigurationMessage temp = (ConfigurationMessage)obj;
            // Fields are compared in declaration order and the first mismatch returns false; the
            // result is true only when all six match.
            if (!this.m_Header.Equals(temp.m_Header)) return false;
            if (!this.m_Address.Equals(temp.m_Address)) return false;
            if (!this.m_Options.Equals(temp.m_Options)) return false;
            if (!this.m_Handler.Equals(temp.m_Handler)) return false;
            if (!this.m_Route.Equals(temp.m_Route)) return false;
            if (!this.m_Context.Equals(temp.m_Context)) return false;
            return true;
        }
        public static bool operator ==(ConfigurationMessage a, ConfigurationMessage b)
        {
            // Casting to object makes these null checks compare references, because using == on
            // the operands directly would call this operator again and recurse; two nulls are
            // equal, one null is not, and otherwise Equals decides.
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null || (object)b == null) return false;
            return a.Equals(b);
        }
        public static bool operator !=(ConfigurationMessage a, ConfigurationMessage b)
        {
            // Defined as the negation of ==, so the two operators can never disagree.
            return !(a == b);
        }
        #endregion
        #region Brimeto.Data
        /// <summary>
        /// Writes the six fields back to back in the order Read expects; the enum goes through
        /// WriteEnum because it is not a value object with its own Write.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                (this.m_Header).Write(bw);
                (this.m_Address).Write(bw);
                (this.m_Options).Write(bw);
                SerializableObject.WriteEnum<HandlerInfo>(this.m_Handler, bw);
                (this.m_Route).Write(bw);
                (this.m_Context).Write(bw);
            }
            catch (Exception exc)
            {
                // A bare throw keeps the original stack trace; any bytes already written before
                // the failure stay in the stream.
                throw;
            }
        }
        public override void Read(System.IO.BinaryReader br, int msglen)
        {
            try
            {
                // Each ReadInstance call fills its field through the out parameter, so this order
                // must match Write exactly or later fields would be built from the wrong bytes.
                TypeCodes.ReadInstance(br, out this.m_Header);
                TypeCodes.ReadInstance(br, out this.m_Address);
                TypeCodes.ReadInstance(br, out this.m_Options);
                // ReadEnum's result is cast to HandlerInfo before it is stored in the field.
                this.m_Handler = (HandlerInfo)SerializableObject.ReadEnum<HandlerInfo>(br);
                TypeCodes.ReadInstance(br, out this.m_Route);
                TypeCodes.ReadInstance(br, out this.m_Context);
                // Reached only after every field has been read, so Loaded means the whole record
                // was parsed.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exc)
            {
                // Fields read before the failing one keep their new values, so a Faulted message
                // can hold a mix of freshly read and earlier values, and Kind is what tells the
                // two states apart.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Response record made of a capability enum, a UInt16Value source, two ASCII strings, a status
    /// enum, a UInt16Value fallback and an ASCII detail string, identified by TypeId 64624.
    /// </summary>
    [Brimeto.Types.Data]
    class ResponseMessage : SerializableValue
    {
        CapabilitySet m_Mode;
        UInt16Value m_Source;
        AsciiStringValue m_Target;
        AsciiStringValue m_Reply;
        RequestStatus m_Status;
        UInt16Value m_Fallback;
        AsciiStringValue m_Detail;
        public const UInt16 WireCodeValue = 64624;

        /// <summary>
        /// A new response starts with Mode at CapabilitySet.None, Status at RequestStatus.Ok and
        /// empty values elsewhere, so an unfilled response writes out as Ok with no capabilities.
        /// </summary>
        public ResponseMessage()
        {
            this.m_Mode = CapabilitySet.None;
            this.m_Source = new UInt16Value();
            this.m_Target = new AsciiStringValue();
            this.m_Reply = new AsciiStringValue();
            this.m_Status = RequestStatus.Ok;
            this.m_Fallback = new UInt16Value();
            this.m_Detail = new AsciiStringValue();
        }
        public ResponseMessage(CapabilitySet Mode, UInt16Value Source, AsciiStringValue Target, AsciiStringValue Reply, RequestStatus Status, UInt16Value Fallback, AsciiStringValue Detail)
        {
            this.m_Mode = Mode;
            this.m_Source = Source;
            this.m_Target = Target;
            this.m_Reply = Reply;
            this.m_Status = Status;
            this.m_Fallback = Fallback;
            this.m_Detail = Detail;
        }
        public CapabilitySet Mode
        {
            get { return m_Mode; }
            set { m_Mode = value; }
        }
        public UInt16Value Source
        {
            get { return m_Source; }
            set { m_Source = value; }
        }
        public AsciiStringValue Target
        {
            get { return m_Target; }
            set { m_Target = value; }
        }
        public AsciiStringValue Reply
        {
            get { return m_Reply; }
            set { m_Reply = value; }
        }
        public RequestStatus Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }
        public UInt16Value Fallback
        {
            get { return m_Fallback; }
            set { m_Fallback = value; }
        }
        public AsciiStringValue Detail
        {
            get { return m_Detail; }
            set { m_Detail = value; }
        }

        public override UInt16 TypeId
        {
            get { return WireCodeValue; }
        }

        #region Conversion functions
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares this object to another object.
        /// Returns a value of True, if the values of this object are the same as those of the object indicated by 
        /// the input parameter object. 
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (obj.GetType() != typeof(ResponseMessage)) return base.Equals(obj);
            ResponseMessage temp = (ResponseMessage)obj;
            // Enum fields compare by value and the others through their own Equals; the seven
            // checks run in declaration order and stop at the first mismatch.
            if (!this.m_Mode.Equals(temp.m_Mode)) return false;
            if (!this.m_Source.Equals(temp.m_Source)) return false;
            if (!this.m_Target.Equals(temp.m_Target)) return false;
            if (!this.m_Reply.Equals(temp.m_Reply)) return false;
            if (!this.m_Status.Equals(temp.m_Status)) return false;
            if (!this.m_Fallback.Equals(temp.m_Fallback)) return false;
            if (!this.m_Detail.Equals(temp.m_Detail)) return false;
            return true;
        }
        public static bool operator ==(ResponseMessage a, ResponseMessage b)
        {
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null || (object)b == null) return false;
            return a.Equals(b);
        }
        public static bool operator !=(ResponseMessage a, ResponseMessage b)
        {
            return !(a == b);
        }
        #endregion
        #region Brimeto.Data
        /// <summary>
        /// The two enums are written with WriteEnum at positions one and five, interleaved with the
        /// value fields, and Read mirrors that exact sequence.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                SerializableObject.WriteEnum<CapabilitySet>(this.m_Mode, bw);
                (this.m_Source).Write(bw);
                (this.m_Target).Write(bw);
                (this.m_Reply).Write(bw);
                SerializableObject.WriteEnum<RequestStatus>(this.m_Status, bw);
                (this.m_Fallback).Write(bw);
                (this.m_Detail).Write(bw);
            }
            catch (Exception exc)
            {
                throw;
            }
        }
        public override void Read(System.IO.BinaryReader br, int msglen)
        {
            try
            {
                // Mode is read first because Write emitted it first; moving either side alone
                // would shift every later field.
                this.m_Mode = (CapabilitySet)SerializableObject.ReadEnum<CapabilitySet>(br);
                TypeCodes.ReadInstance(br, out this.m_Source);
                TypeCodes.ReadInstance(br, out this.m_Target);
                TypeCodes.ReadInstance(br, out this.m_Reply);
                this.m_Status = (RequestStatus)SerializableObject.ReadEnum<RequestStatus>(br);
                TypeCodes.ReadInstance(br, out this.m_Fallback);
                TypeCodes.ReadInstance(br, out this.m_Detail);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exc)
            {
                // Kind becomes Faulted and the exception propagates; fields already read keep
                // their new values.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Pairs a SessionInfo envelope with an ASCII payload string, identified by TypeId 64625; its
    /// wire form is the envelope's bytes followed directly by the payload's.
    /// </summary>
    [Brimeto.Types.Data]
    class AddressedPayload : SerializableValue
    {
        SessionInfo m_Envelope;
        AsciiStringValue m_Payload;
        public const UInt16 WireCodeValue = 64625;

        public AddressedPayload()
        {
            this.m_Envelope = new SessionInfo();
            this.m_Payload = new AsciiStringValue();
        }
        public AddressedPayload(SessionInfo Envelope, AsciiStringValue Payload)
        {
            this.m_Envelope = Envelope;
            this.m_Payload = Payload;
        }
        public SessionInfo Envelope
        {
            get { return m_Envelope; }
            set { m_Envelope = value; }
        }
        public AsciiStringValue Payload
        {
            get { return m_Payload; }
            set { m_Payload = value; }
        }

        public override UInt16 TypeId
        {
            get { return WireCodeValue; }
        }

        #region Conversion functions
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares this object to another object.
        /// Returns a value of True, if the values of this object are the same as those of the object indicated by 
        /// the input parameter object. 
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (obj.GetType() != typeof(AddressedPayload)) return base.Equals(obj);
            AddressedPayload temp = (AddressedPayload)obj;
            // Two payload messages are equal only when both the envelope and the payload string
            // compare equal.
            if (!this.m_Envelope.Equals(temp.m_Envelope)) return false;
            if (!this.m_Payload.Equals(temp.m_Payload)) return false;
            return true;
        }
        public static bool operator ==(AddressedPayload a, AddressedPayload b)
        {
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null || (object)b == null) return false;
            return a.Equals(b);
        }
        public static bool operator !=(AddressedPayload a, AddressedPayload b)
        {
            return !(a == b);
        }
        #endregion
        #region Brimeto.Data
        /// <summary>
        /// Hands off to the envelope's writer and then the payload's, so the byte layout of each
        /// part is decided by its own type.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                (this.m_Envelope).Write(bw);
                (this.m_Payload).Write(bw);
            }
            catch (Exception exc)
            {
                throw;
            }
        }
        public override void Read(System.IO.BinaryReader br, int msglen)
        {
            try
            {
                // The envelope is read before the payload to match the order Write produced.
                TypeCodes.ReadInstance(br, out this.m_Envelope);
                TypeCodes.ReadInstance(br, out this.m_Payload);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exc)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Element type holding four UInt32Value fields and a trailing BlobValue, exposed on Port 203
    /// with Label "StreamWithData"; unlike the SerializableValue types it declares no Equals or
    /// operators of its own.
    /// </summary>
    [Element]
    [Brimeto.Types.UsesMapping]
    class StreamWithDataMessage : ValueKindTwo<StreamWithDataMessage>
    {
        UInt32Value m_Header;
        UInt32Value m_Body;
        UInt32Value m_Footer;
        UInt32Value m_Data;
        BlobValue m_Metadata;
        public const byte StreamTypeCode = 203;
        public StreamWithDataMessage()
        {
            this.m_Header = new UInt32Value();
            this.m_Body = new UInt32Value();
            this.m_Footer = new UInt32Value();
            this.m_Data = new UInt32Value();
            this.m_Metadata = new BlobValue();
        }
        public StreamWithDataMessage(UInt32Value Header, UInt32Value Body, UInt32Value Footer, UInt32Value Data, BlobValue Metadata)
        {
            this.m_Header = Header;
            this.m_Body = Body;
            this.m_Footer = Footer;
            this.m_Data = Data;
            this.m_Metadata = Metadata;
        }
        public UInt32Value Header
        {
            get { return m_Header; }
            set { m_Header = value; }
        }
        public UInt32Value Body
        {
            get { return m_Body; }
            set { m_Body = value; }
        }
        public UInt32Value Footer
        {
            get { return m_Footer; }
            set { m_Footer = value; }
        }
        /// <summary>
        /// The FieldLabel attribute attaches its label to Data; the accessors themselves are plain,
        /// like the other properties.
        /// </summary>
        [FieldLabel("chk:Data")]
        public UInt32Value Data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }
        public BlobValue Metadata
        {
            get { return m_Metadata; }
            set { m_Metadata = value; }
        }

        public override byte Port
        {
            get { return StreamTypeCode; }
        }
        /// <summary>
        /// IsDefault is always false for this type, the same value its DefaultValue attribute
        /// declares.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }
        public override string Label
        {
            get { return "StreamWithData"; }
        }
        /// <summary>
        /// Level is fixed at 2, as it is for the other two ValueKind types here.
        /// </summary>
        public override byte Level
        {
            get { return 2; }
        }
        #region Brimeto.Data
        /// <summary>
        /// Writes the four integers in declaration order and the blob last; Read expects exactly
        /// this sequence.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                this.m_Header.Write(bw);
                this.m_Body.Write(bw);
                this.m_Footer.Write(bw);
                (this.m_Data).Write(bw);
                this.m_Metadata.Write(bw);
            }
            catch (Exception exc)
            {
                throw;
            }
        }
        public override void Read(System.IO.BinaryReader br, int msglen)
        {
            try
            {
                TypeCodes.ReadInstance(br, out this.m_Header);
                TypeCodes.ReadInstance(br, out this.m_Body);
                TypeCodes.ReadInstance(br, out this.m_Footer);
                TypeCodes.ReadInstance(br, out this.m_Data);
                // The blob is read last, after the four UInt32Value fields, mirroring Write.
                TypeCodes.ReadInstance(br, out this.m_Metadata);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exc)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Element carrying an issue value and an expiry value, both UInt32Value, on Port 1 with Label
    /// "BounceExpired".
    /// </summary>
    [Element]
    class BounceExpiredMessage : ValueKindTwo<BounceExpiredMessage>
    {
        UInt32Value m_IssuedAt;
        UInt32Value m_ExpiresAt;
        public const byte BounceTypeCode = 1;
        public BounceExpiredMessage()
        {
            this.m_IssuedAt = new UInt32Value();
            this.m_ExpiresAt = new UInt32Value();
        }
        public BounceExpiredMessage(UInt32Value IssuedAt, UInt32Value ExpiresAt)
        {
            this.m_IssuedAt = IssuedAt;
            this.m_ExpiresAt = ExpiresAt;
        }
        public UInt32Value IssuedAt
        {
            get { return m_IssuedAt; }
            set { m_IssuedAt = value; }
        }
        public UInt32Value ExpiresAt
        {
            get { return m_ExpiresAt; }
            set { m_ExpiresAt = value; }
        }

        public override byte Port
        {
            get { return BounceTypeCode; }
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }
        public override string Label
        {
            get { return "BounceExpired"; }
        }
        public override byte Level
        {
            get { return 2; }
        }
        #region Brimeto.Data
        /// <summary>
        /// IssuedAt goes out before ExpiresAt; swapping these two lines without changing Read would
        /// swap the two values for the reader.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                this.m_IssuedAt.Write(bw);
                this.m_ExpiresAt.Write(bw);
            }
            catch (Exception exc)
            {
                throw;
            }
        }
        public override void Read(System.IO.BinaryReader br, int msglen)
        {
            try
            {
                // Reads the two values in the order Write produced them; a failure on the second
                // leaves IssuedAt already replaced.
                TypeCodes.ReadInstance(br, out this.m_IssuedAt);
                TypeCodes.ReadInstance(br, out this.m_ExpiresAt);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exc)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Value type with no fields, on Port 216 with Label "StopCommandEvent", so its content is just
    /// its type; it derives from ValueKindOne, not ValueKindTwo.
    /// </summary>
    [Value]
    class StopCommandEvent : ValueKindOne<StopCommandEvent>
    {
        public const byte StopTypeCode = 216;

        public override byte Port
        {
            get { return StopTypeCode; }
        }
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }
        public override string Label
        {
            get { return "StopCommandEvent"; }
        }
        public override byte Level
        {
            get { return 2; }
        }
        #region Brimeto.Data
        /// <summary>
        /// Writes nothing, since there are no fields, so the message adds no bytes of its own to
        /// the stream.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
        }
        /// <summary>
        /// Consumes no bytes and only marks the message Loaded, matching the empty Write.
        /// </summary>
        public override void Read(System.IO.BinaryReader br, int msglen)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception exc)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    #endregion
}
#pragma warning restore 
