/*
 * Defines the messages and data values for a simulator protocol: two request/response pairs
 * (shutdown and file check) and three serializable records, one of which nests the others. Each
 * request carries one payload field. Write emits it and Read restores it, while the matching
 * responses carry no body. The data records write their fields in a fixed order and read them back
 * in the same order through TypeCodes.ReadInstance, so the two methods must stay in step. Every
 * Read sets Kind to Loaded on success, or to Faulted before rethrowing.
 */
namespace Messages;

using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;

/// <summary>
/// Request that asks the simulator to shut down in the given mode. Its wire number (21) and label
/// are shared with SimulateShutdownResponse, which acknowledges it.
/// </summary>
[Sequence]
internal class SimulateShutdownMessage : ValueRecord<SimulateShutdownMessage> {
    /// <summary>
    /// The only payload. Write sends exactly this enum and nothing else.
    /// </summary>
    private ShutdownMode2 mode;
    public const byte MessageIdValue = 21;

    public SimulateShutdownMessage() {
        // default(ShutdownMode2) is the enum's zero value, and Write sends it if Payload is never
        // assigned.
        this.mode = default(ShutdownMode2);
    }

    public SimulateShutdownMessage(ShutdownMode2 mode) {
        this.mode = mode;
    }

    public ShutdownMode2 Payload {
        get {
            return this.mode;
        }
        set {
            this.mode = value;
        }
    }

    /// <summary>
    /// Always false, even when mode holds the enum's zero value.
    /// </summary>
    [DefaultValue(false)]
    public override bool IsDefault {
        get {
            return false;
        }
    }

    /// <summary>
    /// Returns 21, which SimulateShutdownResponse also returns, so this number alone does not tell
    /// the request from its reply.
    /// </summary>
    public override byte Port {
        get {
            return MessageIdValue;
        }
    }

    public override string Label {
        get {
            return "SimulateShutdown";
        }
    }

    /// <summary>
    /// Level and Descriptor are identical to SimulateShutdownResponse's (254 and 0). Keep the two
    /// classes in step if either changes.
    /// </summary>
    public override byte Level {
        get {
            return 254;
        }
    }

    public override UInt16Value Descriptor {
        get {
            return (UInt16Value) 0;
        }
    }

    /// <summary>
    /// The catch only rethrows with `throw;`, which keeps the original stack trace. A failed write
    /// leaves Kind untouched, unlike Read.
    /// </summary>
    public override void Write(BinaryWriter writer) {
        try {
            SerializableObject.WriteEnum<ShutdownMode2>(this.mode, writer);
        } catch (Exception) {
            throw;
        }
    }

    /// <summary>
    /// size is ignored, and exactly one enum is consumed. If ReadEnum throws, the assignment never
    /// happens, so mode keeps its previous value while Kind becomes Faulted.
    /// </summary>
    public override void Read(BinaryReader reader, int size) {
        try {
            this.mode = (ShutdownMode2) SerializableObject.ReadEnum<ShutdownMode2>(reader);
            this.Kind = PacketKind.Loaded;
        } catch (Exception) {
            this.Kind = PacketKind.Faulted;
            throw;
        }
    }
}

/// <summary>
/// Acknowledgement for SimulateShutdownMessage. It has no fields, and its Port, Label, Level and
/// Descriptor repeat the request's.
/// </summary>
[Mapping]
internal class SimulateShutdownResponse : ReadableValue<SimulateShutdownResponse> {
    public const byte SignalIdValue = 21;

    public SimulateShutdownResponse() {}

    [DefaultValue(false)]
    public override bool IsDefault {
        get {
            return false;
        }
    }

    public override byte Port {
        get {
            return SignalIdValue;
        }
    }

    public override string Label {
        get {
            return "SimulateShutdown";
        }
    }

    public override byte Level {
        get {
            return 254;
        }
    }

    public override UInt16Value Descriptor {
        get {
            return (UInt16Value) 0;
        }
    }

    /// <summary>
    /// Writes nothing, so the reply has an empty body.
    /// </summary>
    public override void Write(BinaryWriter writer) {}

    /// <summary>
    /// Consumes no bytes from reader and ignores size. A successful read only marks the value
    /// Loaded.
    /// </summary>
    public override void Read(BinaryReader reader, int size) {
        try {
            this.Kind = PacketKind.Loaded;
        } catch (Exception) {
            this.Kind = PacketKind.Faulted;
            throw;
        }
    }
}

/// <summary>
/// Request to run a file check, named by an ASCII string. Its wire number (22) is shared with
/// RunFileCheckResponse.
/// </summary>
[Sequence]
internal class RunFileCheckMessage : ValueRecord<RunFileCheckMessage> {
    /// <summary>
    /// Must be non-null before Write, because Write calls fileCheck.Write directly. The
    /// parameterless constructor guarantees this, but the other constructor and the setter store
    /// whatever they are given.
    /// </summary>
    private AsciiStringValue fileCheck;
    public const byte CheckIdValue = 22;

    public RunFileCheckMessage() {
        this.fileCheck = new AsciiStringValue();
    }

    public RunFileCheckMessage(AsciiStringValue fileCheck) {
        this.fileCheck = fileCheck;
    }

    public AsciiStringValue FileCheck {
        get {
            return this.fileCheck;
        }
        set {
            this.fileCheck = value;
        }
    }

    [DefaultValue(false)]
    public override bool IsDefault {
        get {
            return false;
        }
    }

    public override byte Port {
        get {
            return CheckIdValue;
        }
    }

    public override string Label {
        get {
            return "RunFileCheck";
        }
    }

    public override byte Level {
        get {
            return 254;
        }
    }

    /// <summary>
    /// Descriptor is 10 for both file-check classes and 0 for both shutdown classes.
    /// </summary>
    public override UInt16Value Descriptor {
        get {
            return (UInt16Value) 10;
        }
    }

    public override void Write(BinaryWriter writer) {
        try {
            this.fileCheck.Write(writer);
        } catch (Exception) {
            throw;
        }
    }

    /// <summary>
    /// ReadInstance fills the field through its out parameter. Kind becomes Loaded only after that
    /// call returns.
    /// </summary>
    public override void Read(BinaryReader reader, int size) {
        try {
            TypeCodes.ReadInstance(reader, out this.fileCheck);
            this.Kind = PacketKind.Loaded;
        } catch (Exception) {
            this.Kind = PacketKind.Faulted;
            throw;
        }
    }
}

/// <summary>
/// Bodyless reply to RunFileCheckMessage. It mirrors the request's Port 22, Label, Level and
/// Descriptor.
/// </summary>
[Mapping]
internal class RunFileCheckResponse : ReadableValue<RunFileCheckResponse> {
    public const byte CheckSignalIdValue = 22;

    public RunFileCheckResponse() {}

    [DefaultValue(false)]
    public override bool IsDefault {
        get {
            return false;
        }
    }

    public override byte Port {
        get {
            return CheckSignalIdValue;
        }
    }

    public override string Label {
        get {
            return "RunFileCheck";
        }
    }

    public override byte Level {
        get {
            return 254;
        }
    }

    public override UInt16Value Descriptor {
        get {
            return (UInt16Value) 10;
        }
    }

    public override void Write(BinaryWriter writer) {}

    /// <summary>
    /// Reads nothing from reader. It only records a successful load.
    /// </summary>
    public override void Read(BinaryReader reader, int size) {
        try {
            this.Kind = PacketKind.Loaded;
        } catch (Exception) {
            this.Kind = PacketKind.Faulted;
            throw;
        }
    }
}

/// <summary>
/// Data value with TypeId 101 holding five fields. Their order here is the wire order used by Write
/// and Read.
/// </summary>
[Data]
internal class ControllerState : SerializableValue {
    private ByteValue config;
    private UInt16Value status;
    private UInt32Value schedule;
    private AsciiStringValue fileCheck;
    private ItemList<UInt16Value> records;
    public const ushort ProtocolIdValue = 101;

    /// <summary>
    /// Each field starts as a fresh empty instance so that Write and Equals can dereference all
    /// five without null checks.
    /// </summary>
    public ControllerState() {
        this.config = new ByteValue();
        this.status = new UInt16Value();
        this.schedule = new UInt32Value();
        this.fileCheck = new AsciiStringValue();
        this.records = new ItemList<UInt16Value>();
    }

    /// <summary>
    /// Stores the arguments as given, and none is checked for null. A null argument would make
    /// Write or Equals throw NullReferenceException.
    /// </summary>
    public ControllerState(ByteValue config, UInt16Value status, UInt32Value schedule, AsciiStringValue fileCheck, ItemList<UInt16Value> records) {
        this.config = config;
        this.status = status;
        this.schedule = schedule;
        this.fileCheck = fileCheck;
        this.records = records;
    }

    public ByteValue Config {
        get {
            return this.config;
        }
        set {
            this.config = value;
        }
    }

    public UInt16Value Status {
        get {
            return this.status;
        }
        set {
            this.status = value;
        }
    }

    public UInt32Value Schedule {
        get {
            return this.schedule;
        }
        set {
            this.schedule = value;
        }
    }

    public AsciiStringValue FileCheck {
        get {
            return this.fileCheck;
        }
        set {
            this.fileCheck = value;
        }
    }

    /// <summary>
    /// Converts between the stored ItemList and an array through ItemList's explicit casts, in both
    /// the getter and the setter.
    /// </summary>
    public UInt16Value[] Records {
        get {
            return (UInt16Value[]) this.records;
        }
        set {
            this.records = (ItemList<UInt16Value>) value;
        }
    }

    public override ushort TypeId {
        get {
            return ProtocolIdValue;
        }
    }

    /// <summary>
    /// Returns 0 for every instance, which stays consistent with the field-based Equals even though
    /// all fields are mutable. Every instance lands in the same hash bucket.
    /// </summary>
    public override int GetHashCode() {
        return 0;
    }

    /// <summary>
    /// Matches only the exact type ControllerState, not subclasses, and compares fields in
    /// declaration order, stopping at the first mismatch. The list is compared with IsEqualTo
    /// rather than Equals. Any other type falls through to base.Equals.
    /// </summary>
    public override bool Equals(object obj) {
        if (obj == null) {
            return false;
        }

        if (obj.GetType() == typeof(ControllerState)) {
            ControllerState other = (ControllerState) obj;

            if (!this.config.Equals(other.config)) {
                return false;
            }

            if (!this.status.Equals(other.status)) {
                return false;
            }

            if (!this.schedule.Equals(other.schedule)) {
                return false;
            }

            if (!this.fileCheck.Equals(other.fileCheck)) {
                return false;
            }

            if (!this.records.IsEqualTo(other.records)) {
                return false;
            }

            return true;
        }

        return base.Equals(obj);
    }

    /// <summary>
    /// Worked cases: (null, null) gives true; (null, x) gives false; (x, null) calls
    /// x.Equals(null), which returns false at its first check.
    /// </summary>
    public static bool operator ==(ControllerState left, ControllerState right) {
        if ((object) left == null && (object) right == null) {
            return true;
        }

        if ((object) left == null) {
            return false;
        }

        return left.Equals(right);
    }

    public static bool operator !=(ControllerState left, ControllerState right) {
        return !(left == right);
    }

    /// <summary>
    /// Field order is config, status, schedule, fileCheck, records. Read must use the same order,
    /// or every later field is read from the wrong bytes.
    /// </summary>
    public override void Write(BinaryWriter writer) {
        try {
            this.config.Write(writer);
            this.status.Write(writer);
            this.schedule.Write(writer);
            this.fileCheck.Write(writer);
            this.records.Write(writer);
        } catch (Exception) {
            throw;
        }
    }

    /// <summary>
    /// Reads in the same order as Write, and size is not used to bound the read.
    /// </summary>
    public override void Read(BinaryReader reader, int size) {
        try {
            TypeCodes.ReadInstance(reader, out this.config);
            TypeCodes.ReadInstance(reader, out this.status);
            TypeCodes.ReadInstance(reader, out this.schedule);
            TypeCodes.ReadInstance(reader, out this.fileCheck);
            TypeCodes.ReadInstance(reader, out this.records);
            this.Kind = PacketKind.Loaded;
        } catch (Exception) {
            this.Kind = PacketKind.Faulted;
            throw;
        }
    }
}

/// <summary>
/// Data value with TypeId 35969, nested first inside TelemetryBundle.
/// </summary>
[Data]
internal class ReadingRecord : SerializableValue {
    private UInt16Value reading;
    private AsciiStringValue fileCheck;
    /// <summary>
    /// Unlike the other fields, this is a plain enum. It is serialized with WriteEnum and ReadEnum
    /// instead of its own Write method.
    /// </summary>
    private AccessLevel signature;
    private ItemList<UInt16Value> entries;
    public const ushort RecordIdValue = 35969;

    public ReadingRecord() {
        this.reading = new UInt16Value();
        this.fileCheck = new AsciiStringValue();
        // AccessLevel.Locked is the starting signature, and a fresh record carries it until it is set
        // or read.
        this.signature = AccessLevel.Locked;
        this.entries = new ItemList<UInt16Value>();
    }

    /// <summary>
    /// Stores the arguments as given. A null reading, fileCheck or entries would make Write or
    /// Equals throw.
    /// </summary>
    public ReadingRecord(UInt16Value reading, AsciiStringValue fileCheck, AccessLevel signature, ItemList<UInt16Value> entries) {
        this.reading = reading;
        this.fileCheck = fileCheck;
        this.signature = signature;
        this.entries = entries;
    }

    public UInt16Value Reading {
        get {
            return this.reading;
        }
        set {
            this.reading = value;
        }
    }

    public AsciiStringValue FileCheck {
        get {
            return this.fileCheck;
        }
        set {
            this.fileCheck = value;
        }
    }

    public AccessLevel Signature {
        get {
            return this.signature;
        }
        set {
            this.signature = value;
        }
    }

    /// <summary>
    /// Uses ItemList's explicit conversions to and from an array, just as ControllerState.Records
    /// does.
    /// </summary>
    public UInt16Value[] Entries {
        get {
            return (UInt16Value[]) this.entries;
        }
        set {
            this.entries = (ItemList<UInt16Value>) value;
        }
    }

    public override ushort TypeId {
        get {
            return RecordIdValue;
        }
    }

    /// <summary>
    /// The constant hash keeps equal records hashing alike while their fields change.
    /// </summary>
    public override int GetHashCode() {
        return 0;
    }

    /// <summary>
    /// Exact-type match only. The fields are compared in order, with signature compared through
    /// enum Equals and entries through IsEqualTo; anything else goes to base.Equals.
    /// </summary>
    public override bool Equals(object obj) {
        if (obj == null) {
            return false;
        }

        if (obj.GetType() == typeof(ReadingRecord)) {
            ReadingRecord other = (ReadingRecord) obj;

            if (!this.reading.Equals(other.reading)) {
                return false;
            }

            if (!this.fileCheck.Equals(other.fileCheck)) {
                return false;
            }

            if (!this.signature.Equals(other.signature)) {
                return false;
            }

            if (!this.entries.IsEqualTo(other.entries)) {
                return false;
            }

            return true;
        }

        return base.Equals(obj);
    }

    /// <summary>
    /// Same null handling as ControllerState's operators: two nulls are equal, and one null is
    /// unequal.
    /// </summary>
    public static bool operator ==(ReadingRecord left, ReadingRecord right) {
        if ((object) left == null && (object) right == null) {
            return true;
        }

        if ((object) left == null) {
            return false;
        }

        return left.Equals(right);
    }

    public static bool operator !=(ReadingRecord left, ReadingRecord right) {
        return !(left == right);
    }

    /// <summary>
    /// Field order is reading, fileCheck, signature, entries. It must match Read exactly, because
    /// nothing here marks field boundaries.
    /// </summary>
    public override void Write(BinaryWriter writer) {
        try {
            this.reading.Write(writer);
            this.fileCheck.Write(writer);
            SerializableObject.WriteEnum<AccessLevel>(this.signature, writer);
            this.entries.Write(writer);
        } catch (Exception) {
            throw;
        }
    }

    /// <summary>
    /// The enum is read between fileCheck and entries, mirroring Write. On failure, fields already
    /// read keep their new values and Kind becomes Faulted.
    /// </summary>
    public override void Read(BinaryReader reader, int size) {
        try {
            TypeCodes.ReadInstance(reader, out this.reading);
            TypeCodes.ReadInstance(reader, out this.fileCheck);
            this.signature = (AccessLevel) SerializableObject.ReadEnum<AccessLevel>(reader);
            TypeCodes.ReadInstance(reader, out this.entries);
            this.Kind = PacketKind.Loaded;
        } catch (Exception) {
            this.Kind = PacketKind.Faulted;
            throw;
        }
    }
}

/// <summary>
/// Composite value with TypeId 21633. Its bytes are the five members' serializations back to back,
/// starting with a ReadingRecord's fields, then a ControllerState's.
/// </summary>
[Data]
internal class TelemetryBundle : SerializableValue {
    private ReadingRecord record;
    private ControllerState controller;
    private DeviceSettings diagnostics;
    private SessionRecord health;
    private BlobValue envelope;
    public const ushort BundleIdValue = 21633;

    /// <summary>
    /// Builds a default instance of every member so that the bundle can be written or compared
    /// straight away.
    /// </summary>
    public TelemetryBundle() {
        this.record = new ReadingRecord();
        this.controller = new ControllerState();
        this.diagnostics = new DeviceSettings();
        this.health = new SessionRecord();
        this.envelope = new BlobValue();
    }

    public TelemetryBundle(ReadingRecord record, ControllerState controller, DeviceSettings diagnostics, SessionRecord health, BlobValue envelope) {
        this.record = record;
        this.controller = controller;
        this.diagnostics = diagnostics;
        this.health = health;
        this.envelope = envelope;
    }

    public ReadingRecord Record {
        get {
            return this.record;
        }
        set {
            this.record = value;
        }
    }

    public ControllerState Controller {
        get {
            return this.controller;
        }
        set {
            this.controller = value;
        }
    }

    public DeviceSettings Diagnostics {
        get {
            return this.diagnostics;
        }
        set {
            this.diagnostics = value;
        }
    }

    public SessionRecord Health {
        get {
            return this.health;
        }
        set {
            this.health = value;
        }
    }

    public BlobValue Envelope {
        get {
            return this.envelope;
        }
        set {
            this.envelope = value;
        }
    }

    public override ushort TypeId {
        get {
            return BundleIdValue;
        }
    }

    public override int GetHashCode() {
        return 0;
    }

    /// <summary>
    /// Delegates to each member's Equals in order. For record and controller, that is the
    /// field-by-field comparison defined above.
    /// </summary>
    public override bool Equals(object obj) {
        if (obj == null) {
            return false;
        }

        if (obj.GetType() == typeof(TelemetryBundle)) {
            TelemetryBundle other = (TelemetryBundle) obj;

            if (!this.record.Equals(other.record)) {
                return false;
            }

            if (!this.controller.Equals(other.controller)) {
                return false;
            }

            if (!this.diagnostics.Equals(other.diagnostics)) {
                return false;
            }

            if (!this.health.Equals(other.health)) {
                return false;
            }

            if (!this.envelope.Equals(other.envelope)) {
                return false;
            }

            return true;
        }

        return base.Equals(obj);
    }

    /// <summary>
    /// Same null handling as the other operators: (null, null) is true, and (null, x) is false.
    /// </summary>
    public static bool operator ==(TelemetryBundle left, TelemetryBundle right) {
        if ((object) left == null && (object) right == null) {
            return true;
        }

        if ((object) left == null) {
            return false;
        }

        return left.Equals(right);
    }

    public static bool operator !=(TelemetryBundle left, TelemetryBundle right) {
        return !(left == right);
    }

    /// <summary>
    /// Each member writes itself in turn. Changing this order, or the layout of any member type,
    /// changes the bundle's wire format.
    /// </summary>
    public override void Write(BinaryWriter writer) {
        try {
            this.record.Write(writer);
            this.controller.Write(writer);
            this.diagnostics.Write(writer);
            this.health.Write(writer);
            this.envelope.Write(writer);
        } catch (Exception) {
            throw;
        }
    }

    /// <summary>
    /// Reads members in Write's order. If one member fails, the ones before it are already
    /// replaced, and Kind is set to Faulted before rethrowing.
    /// </summary>
    public override void Read(BinaryReader reader, int size) {
        try {
            TypeCodes.ReadInstance(reader, out this.record);
            TypeCodes.ReadInstance(reader, out this.controller);
            TypeCodes.ReadInstance(reader, out this.diagnostics);
            TypeCodes.ReadInstance(reader, out this.health);
            TypeCodes.ReadInstance(reader, out this.envelope);
            this.Kind = PacketKind.Loaded;
        } catch (Exception) {
            this.Kind = PacketKind.Faulted;
            throw;
        }
    }
}
