/*
 * Defines request and reply messages for a supervisor channel, with one class per direction. Each
 * command and its reply share a byte code that Port returns, so the two can be matched. Commands
 * derive from ValueRecord and replies from ReadableValue, and every class reports fixed Label,
 * Level and Descriptor values. Write emits the fields in declaration order and Read consumes them
 * in that same order, so the two methods must change together. Read sets Kind to Loaded only after
 * every field is read, and sets it to Faulted before rethrowing if a read fails; classes with no
 * fields have an empty body.
 */
namespace Messages {
    /// <summary>
    /// Command carrying a byte value, a 32-bit value and a file area. It is marked obsolete
    /// together with its reply, so any new use is flagged.
    /// </summary>
    [System.Obsolete]
    [Sequence]
    internal class ClearLogDataCommand : ValueRecord<ClearLogDataCommand> {
        /// <summary>
        /// Write emits these three fields in this order and Read reads them back in the same order.
        /// A new field must be added to both methods at the same position.
        /// </summary>
        private ByteValue header;
        private UInt32Value body;
        private Brimeto.Core.FileTransfer.FileArea area;

        /// <summary>
        /// Must equal the Code of ClearLogDataResponse. That is how a reply is paired with its
        /// command, so change both together.
        /// </summary>
        public const byte Code = 0x2A;

        /// <summary>
        /// Fills every field with a usable value, so Write on a freshly built instance has no null
        /// field to dereference. The area starts at FileArea.None.
        /// </summary>
        public ClearLogDataCommand() {
            this.header = new ByteValue();
            this.body = new UInt32Value();
            this.area = Brimeto.Core.FileTransfer.FileArea.None;
        }

        /// <summary>
        /// Stores the given instances as they are, with no null check. A null header or body only
        /// shows up later, as an exception thrown when Write calls into it.
        /// </summary>
        public ClearLogDataCommand(ByteValue header, UInt32Value body, Brimeto.Core.FileTransfer.FileArea area) {
            this.header = header;
            this.body = body;
            this.area = area;
        }

        /// <summary>
        /// Header, Body and Area expose the fields directly with no checks. Setting one after Read
        /// changes what the next Write sends.
        /// </summary>
        public ByteValue Header {
            get { return this.header; }
            set { this.header = value; }
        }

        public UInt32Value Body {
            get { return this.body; }
            set { this.body = value; }
        }

        public Brimeto.Core.FileTransfer.FileArea Area {
            get { return this.area; }
            set { this.area = value; }
        }

        /// <summary>
        /// Always false for this command; the value does not depend on any field.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }

        /// <summary>
        /// Returning the shared constant keeps this command and its reply on the same code, 0x2A.
        /// </summary>
        public override byte Port {
            get {
                return Code;
            }
        }

        public override string Label {
            get {
                return "ClearLogData";
            }
        }

        /// <summary>
        /// A fixed 0xFF, the same Level that every class in this file returns.
        /// </summary>
        public override byte Level {
            get {
                return 0xFF;
            }
        }

        /// <summary>
        /// This command and its reply both report 0x5; each command and reply pair in this file
        /// reports the same Descriptor on both sides.
        /// </summary>
        public override UInt16Value Descriptor {
            get {
                return (UInt16Value)0x5;
            }
        }

        /// <summary>
        /// Layout: the byte value, then the 32-bit value, then the area through WriteEnum. The
        /// catch passes any exception on to the caller unchanged.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.header.Write(writer);
                this.body.Write(writer);
                SerializableObject.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(this.area, writer);
            }
            catch (System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// Each ReadInstance replaces its field through the out parameter rather than filling the
        /// existing object. If the body read throws, header already holds the new value but Kind
        /// ends up Faulted, so a partial read never looks complete.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                TypeCodes.ReadInstance<ByteValue>(reader, out this.header);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.body);
                // Mirrors the WriteEnum call in Write; both sides must use the same enum type for
                // the area to round-trip.
                this.area = (Brimeto.Core.FileTransfer.FileArea)SerializableObject.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                // Marks the instance Faulted before rethrowing, so code that catches the exception
                // can still tell that the object holds partial data.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Reply to ClearLogDataCommand. It has no fields, so its body on the wire is empty.
    /// </summary>
    [System.Obsolete]
    [Mapping]
    internal class ClearLogDataResponse : ReadableValue<ClearLogDataResponse> {
        /// <summary>
        /// Must match ClearLogDataCommand.Code; that equality is what pairs the two classes.
        /// </summary>
        public const byte Code = 0x2A;

        public ClearLogDataResponse() {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }

        public override byte Port {
            get {
                return Code;
            }
        }

        public override string Label {
            get {
                return "ClearLogData";
            }
        }

        public override byte Level {
            get {
                return 0xff;
            }
        }

        public override UInt16Value Descriptor {
            get {
                return (UInt16Value)0x5;
            }
        }

        /// <summary>
        /// Writes nothing, so the reply's body is zero bytes long.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
        }

        /// <summary>
        /// With nothing to read, Read only marks the instance Loaded and consumes no bytes from the
        /// stream.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Registration command carrying two 32-bit values and an ASCII string in the token field.
    /// </summary>
    [Sequence]
    internal class RegisterClientToSupervisor2Command : ValueRecord<RegisterClientToSupervisor2Command> {
        private UInt32Value header;
        private UInt32Value body;
        private AsciiStringValue token;

        /// <summary>
        /// Shared with RegisterClientToSupervisor2Response and returned by Port. Keep the two
        /// equal.
        /// </summary>
        public const byte Code = 0x2B;

        /// <summary>
        /// Gives each field a fresh empty value, so Write can run on a default instance.
        /// </summary>
        public RegisterClientToSupervisor2Command() {
            this.header = new UInt32Value();
            this.body = new UInt32Value();
            this.token = new AsciiStringValue();
        }

        public RegisterClientToSupervisor2Command(UInt32Value header, UInt32Value body, AsciiStringValue token) {
            this.header = header;
            this.body = body;
            this.token = token;
        }

        public UInt32Value Header {
            get { return this.header; }
            set { this.header = value; }
        }

        public UInt32Value Body {
            get { return this.body; }
            set { this.body = value; }
        }

        public AsciiStringValue Token {
            get { return this.token; }
            set { this.token = value; }
        }

        /// <summary>
        /// Returns true regardless of the field values. This command and its reply are the only
        /// classes in the file that do so.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault {
            get {
                return true;
            }
        }

        public override byte Port {
            get {
                return Code;
            }
        }

        public override string Label {
            get {
                return "RegisterClientToSupervisor2";
            }
        }

        public override byte Level {
            get {
                return 0xFF;
            }
        }

        public override UInt16Value Descriptor {
            get {
                return (UInt16Value)0x3;
            }
        }

        /// <summary>
        /// Order on the wire is header, body, then token; Read must use the same order.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.header.Write(writer);
                this.body.Write(writer);
                this.token.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// If the token read fails, header and body already hold the newly read values while Kind
        /// is set to Faulted.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.header);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.body);
                TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.token);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Reply to the registration command. It carries a client info enum, a device instance, one
    /// reading record and a list of reading records.
    /// </summary>
    [Mapping]
    internal class RegisterClientToSupervisor2Response : ReadableValue<RegisterClientToSupervisor2Response> {
        private ClientInfo info;
        private DeviceInstance identity;
        private ReadingRecord entry;
        private ItemList<ReadingRecord> entries;

        public const byte Code = 0x2B;

        public RegisterClientToSupervisor2Response() {
            // info starts at ClientInfo.None and the other fields at empty instances, so a fresh
            // reply can be written without nulls.
            this.info = ClientInfo.None;
            this.identity = new DeviceInstance();
            this.entry = new ReadingRecord();
            // Assigned without "this." but this is the same entries field used everywhere else.
            entries = new ItemList<ReadingRecord>();
        }

        public RegisterClientToSupervisor2Response(ClientInfo info, DeviceInstance identity, ReadingRecord entry, ItemList<ReadingRecord> entries) {
            this.info = info;
            this.identity = identity;
            this.entry = entry;
            this.entries = entries;
        }

        public ClientInfo Info {
            get { return this.info; }
            set { this.info = value; }
        }

        public DeviceInstance Identity {
            get { return this.identity; }
            set { this.identity = value; }
        }

        public ReadingRecord Entry {
            get { return this.entry; }
            set { this.entry = value; }
        }

        /// <summary>
        /// Converts between the list and an array through ItemList's conversions, in both
        /// directions. The setter replaces the whole list rather than editing it.
        /// </summary>
        public ReadingRecord[] Entries {
            get { return (ReadingRecord[]) entries; }
            set { entries = (ItemList<ReadingRecord>) value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault {
            get {
                return true;
            }
        }

        public override byte Port {
            get {
                return Code;
            }
        }

        public override string Label {
            get {
                return "RegisterClientToSupervisor2";
            }
        }

        public override byte Level {
            get {
                return 0xFF;
            }
        }

        public override UInt16Value Descriptor {
            get {
                return (UInt16Value)0x3;
            }
        }

        /// <summary>
        /// The enum goes first and the list last. Read follows the same sequence, so moving any of
        /// these four lines means moving its counterpart there too.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                SerializableObject.WriteEnum<ClientInfo>(this.info, writer);
                this.identity.Write(writer);
                this.entry.Write(writer);
                entries.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// Reads the four fields in Write's order, the list through ReadInstance of
        /// ItemList&lt;ReadingRecord&gt;. Kind is set to Loaded only once all four have been read.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                // Mirrors the WriteEnum call in Write for the ClientInfo value.
                this.info = (ClientInfo) SerializableObject.ReadEnum<ClientInfo>(reader);
                TypeCodes.ReadInstance<DeviceInstance>(reader, out this.identity);
                TypeCodes.ReadInstance<ReadingRecord>(reader, out this.entry);
                TypeCodes.ReadInstance<ItemList<ReadingRecord>>(reader, out entries);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command that sends one CauseInfo value and nothing else.
    /// </summary>
    [Sequence]
    internal class CapabilityRootCauseCommand : ValueRecord<CapabilityRootCauseCommand> {
        private CauseInfo cause;

        public const byte Code = 0x2C;

        public CapabilityRootCauseCommand() {
            // Defaults to CauseInfo.None, which is what Write sends if the cause is never set.
            this.cause = CauseInfo.None;
        }

        public CapabilityRootCauseCommand(CauseInfo cause) {
            this.cause = cause;
        }

        public CauseInfo Cause {
            get { return this.cause; }
            set { this.cause = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }

        public override byte Port {
            get {
                return Code;
            }
        }

        public override string Label {
            get {
                return "CapabilityRootCause";
            }
        }

        public override byte Level {
            get {
                return 0xFF;
            }
        }

        public override UInt16Value Descriptor {
            get {
                return (UInt16Value)0x0;
            }
        }

        /// <summary>
        /// The whole body is the enum as WriteEnum encodes it.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                SerializableObject.WriteEnum<CauseInfo>(this.cause, writer);
            }
            catch (System.Exception) {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                this.cause = (CauseInfo) SerializableObject.ReadEnum<CauseInfo>(reader);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Reply carrying two lists of 16-bit values, primary causes first and secondary causes second.
    /// </summary>
    [Mapping]
    internal class CapabilityRootCauseResponse : ReadableValue<CapabilityRootCauseResponse> {
        private ItemList<UInt16Value> primaryCauses;
        private ItemList<UInt16Value> secondaryCauses;

        public const byte Code = 0x2C;

        public CapabilityRootCauseResponse() {
            this.primaryCauses = new ItemList<UInt16Value>();
            this.secondaryCauses = new ItemList<UInt16Value>();
        }

        public CapabilityRootCauseResponse(ItemList<UInt16Value> primaryCauses, ItemList<UInt16Value> secondaryCauses) {
            this.primaryCauses = primaryCauses;
            this.secondaryCauses = secondaryCauses;
        }

        /// <summary>
        /// Array view over the list. The setter swaps in a new list produced by the cast.
        /// </summary>
        public UInt16Value[] PrimaryCauses {
            get { return (UInt16Value[]) this.primaryCauses; }
            set { this.primaryCauses = (ItemList<UInt16Value>) value; }
        }

        public UInt16Value[] SecondaryCauses {
            get { return (UInt16Value[]) this.secondaryCauses; }
            set { this.secondaryCauses = (ItemList<UInt16Value>) value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }

        public override byte Port {
            get {
                return Code;
            }
        }

        public override string Label {
            get {
                return "CapabilityRootCause";
            }
        }

        public override byte Level {
            get {
                return 0xFF;
            }
        }

        public override UInt16Value Descriptor {
            get {
                return (UInt16Value)0x0;
            }
        }

        /// <summary>
        /// primaryCauses is written before secondaryCauses. Swapping these lines without swapping
        /// them in Read would load each list into the other's field.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.primaryCauses.Write(writer);
                this.secondaryCauses.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// Reads the two lists in the order Write produced them. An exception in the second read
        /// leaves primaryCauses already replaced and Kind set to Faulted.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                TypeCodes.ReadInstance<ItemList<UInt16Value>>(reader, out this.primaryCauses);
                TypeCodes.ReadInstance<ItemList<UInt16Value>>(reader, out this.secondaryCauses);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command carrying one ASCII string, held in the pin field.
    /// </summary>
    [Sequence]
    internal class TryUnlockWithPinCommand : ValueRecord<TryUnlockWithPinCommand> {
        private AsciiStringValue pin;

        public const byte Code = 0x2D;

        public TryUnlockWithPinCommand() {
            this.pin = new AsciiStringValue();
        }

        public TryUnlockWithPinCommand(AsciiStringValue pin) {
            this.pin = pin;
        }

        public AsciiStringValue Pin {
            get { return this.pin; }
            set { this.pin = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }

        public override byte Port {
            get {
                return Code;
            }
        }

        public override string Label {
            get {
                return "TryUnlockWithPin";
            }
        }

        public override byte Level {
            get {
                return 0xFF;
            }
        }

        public override UInt16Value Descriptor {
            get {
                return (UInt16Value)0x2;
            }
        }

        /// <summary>
        /// The body is just the string as AsciiStringValue writes it.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.pin.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// Replaces pin with the value read; Kind becomes Loaded only if that read succeeds.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.pin);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Reply carrying a boolean, stored in a field named pin, followed by one byte.
    /// </summary>
    [Mapping]
    internal class TryUnlockWithPinResponse : ReadableValue<TryUnlockWithPinResponse> {
        /// <summary>
        /// Although it shares the command's field name, this pin is a BoolValue, not the string the
        /// command sent.
        /// </summary>
        private BoolValue pin;
        private ByteValue payload;

        public const byte Code = 0x2D;

        public TryUnlockWithPinResponse() {
            this.pin = new BoolValue();
            this.payload = new ByteValue();
        }

        public TryUnlockWithPinResponse(BoolValue pin, ByteValue payload) {
            this.pin = pin;
            this.payload = payload;
        }

        public BoolValue Pin {
            get { return this.pin; }
            set { this.pin = value; }
        }

        public ByteValue Payload {
            get { return this.payload; }
            set { this.payload = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }

        public override byte Port {
            get {
                return Code;
            }
        }

        public override string Label {
            get {
                return "TryUnlockWithPin";
            }
        }

        public override byte Level {
            get {
                return 0xFF;
            }
        }

        public override UInt16Value Descriptor {
            get {
                return (UInt16Value)0x2;
            }
        }

        /// <summary>
        /// Writes the boolean before the byte, and Read takes them in the same order.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.pin.Write(writer);
                this.payload.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// Kind becomes Loaded only after both the boolean and the byte have been read.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                TypeCodes.ReadInstance<BoolValue>(reader, out this.pin);
                TypeCodes.ReadInstance<ByteValue>(reader, out this.payload);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command carrying one ASCII string in the puk field. Its reply has no body.
    /// </summary>
    [Sequence]
    internal class UnlockWithPukCommand : ValueRecord<UnlockWithPukCommand> {
        private AsciiStringValue puk;

        public const byte Code = 0x2E;

        public UnlockWithPukCommand() {
            this.puk = new AsciiStringValue();
        }

        public UnlockWithPukCommand(AsciiStringValue puk) {
            this.puk = puk;
        }

        public AsciiStringValue Puk {
            get { return this.puk; }
            set { this.puk = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }

        public override byte Port {
            get {
                return Code;
            }
        }

        public override string Label {
            get {
                return "UnlockWithPuk";
            }
        }

        public override byte Level {
            get {
                return 0xFF;
            }
        }

        public override UInt16Value Descriptor {
            get {
                return (UInt16Value)0x3;
            }
        }

        /// <summary>
        /// The body is the puk string alone.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.puk.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// Replaces puk through the out parameter and marks the instance Loaded only after that
        /// read returns.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.puk);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty reply to UnlockWithPukCommand. It shares code 0x2E and Descriptor 0x3 with the
    /// command.
    /// </summary>
    [Mapping]
    internal class UnlockWithPukResponse : ReadableValue<UnlockWithPukResponse> {
        public const byte Code = 0x2E;

        public UnlockWithPukResponse() {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }

        public override byte Port {
            get {
                return Code;
            }
        }

        public override string Label {
            get {
                return "UnlockWithPuk";
            }
        }

        public override byte Level {
            get {
                return 0xFF;
            }
        }

        public override UInt16Value Descriptor {
            get {
                return (UInt16Value)0x3;
            }
        }

        /// <summary>
        /// Zero-byte body, matching the Read below, which consumes nothing.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
        }

        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command with no fields at code 0x2F. Its body is empty and the value comes back in
    /// GetLowestAllowedFwVersionResponse.
    /// </summary>
    [Sequence]
    internal class GetLowestAllowedFwVersionCommand : ValueRecord<GetLowestAllowedFwVersionCommand> {
        public const byte Code = 0x2F;

        public GetLowestAllowedFwVersionCommand() {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }

        public override byte Port {
            get {
                return Code;
            }
        }

        public override string Label {
            get {
                return "GetLowestAllowedFwVersion";
            }
        }

        public override byte Level {
            get {
                return 0xFF;
            }
        }

        public override UInt16Value Descriptor {
            get {
                return (UInt16Value)0x0;
            }
        }

        /// <summary>
        /// Nothing to write, so the body is zero bytes long.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
        }

        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Reply holding one LayerRecord in the version field.
    /// </summary>
    [Mapping]
    internal class GetLowestAllowedFwVersionResponse : ReadableValue<GetLowestAllowedFwVersionResponse> {
        private LayerRecord version;

        public const byte Code = 0x2F;

        public GetLowestAllowedFwVersionResponse() {
            // version starts as a new LayerRecord, so Write works on a default instance.
            this.version = new LayerRecord();
        }

        public GetLowestAllowedFwVersionResponse(LayerRecord version) {
            this.version = version;
        }

        public LayerRecord Version {
            get { return this.version; }
            set { this.version = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }

        public override byte Port {
            get {
                return Code;
            }
        }

        public override string Label {
            get {
                return "GetLowestAllowedFwVersion";
            }
        }

        public override byte Level {
            get {
                return 0xFF;
            }
        }

        public override UInt16Value Descriptor {
            get {
                return (UInt16Value)0x0;
            }
        }

        /// <summary>
        /// The whole body is the LayerRecord's own encoding.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.version.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// Loaded is set only after the LayerRecord read returns.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                TypeCodes.ReadInstance<LayerRecord>(reader, out this.version);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command at code 0x30 carrying one LayerRecord, the same type that the reply at code 0x2F
    /// returns.
    /// </summary>
    [Sequence]
    internal class SetLowestAllowedFwVersionCommand : ValueRecord<SetLowestAllowedFwVersionCommand> {
        private LayerRecord version;

        public const byte Code = 0x30;

        public SetLowestAllowedFwVersionCommand() {
            this.version = new LayerRecord();
        }

        public SetLowestAllowedFwVersionCommand(LayerRecord version) {
            this.version = version;
        }

        public LayerRecord Version {
            get { return this.version; }
            set { this.version = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }

        public override byte Port {
            get {
                return Code;
            }
        }

        public override string Label {
            get {
                return "SetLowestAllowedFwVersion";
            }
        }

        public override byte Level {
            get {
                return 0xFF;
            }
        }

        public override UInt16Value Descriptor {
            get {
                return (UInt16Value)0x0;
            }
        }

        /// <summary>
        /// Uses the same layout as GetLowestAllowedFwVersionResponse.Write, the LayerRecord alone.
        /// A version read from that reply can therefore be passed straight into this command's
        /// constructor.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.version.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                TypeCodes.ReadInstance<LayerRecord>(reader, out this.version);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty reply to SetLowestAllowedFwVersionCommand.
    /// </summary>
    [Mapping]
    internal class SetLowestAllowedFwVersionResponse : ReadableValue<SetLowestAllowedFwVersionResponse> {
        public const byte Code = 0x30;

        public SetLowestAllowedFwVersionResponse() {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }

        public override byte Port {
            get {
                return Code;
            }
        }

        public override string Label {
            get {
                return "SetLowestAllowedFwVersion";
            }
        }

        public override byte Level {
            get {
                return 0xFF;
            }
        }

        public override UInt16Value Descriptor {
            get {
                return (UInt16Value)0x0;
            }
        }

        /// <summary>
        /// Writes nothing, giving a zero-byte body.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
        }

        /// <summary>
        /// Only marks the instance Loaded; no bytes are consumed.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command with no fields at code 0x31. The DataPairRecord comes back in
    /// GetNextServiceDateResponse.
    /// </summary>
    [Sequence]
    internal class GetNextServiceDateCommand : ValueRecord<GetNextServiceDateCommand> {
        public const byte Code = 0x31;

        public GetNextServiceDateCommand() {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }

        public override byte Port {
            get {
                return Code;
            }
        }

        public override string Label {
            get {
                return "GetNextServiceDate";
            }
        }

        public override byte Level {
            get {
                return 0xFF;
            }
        }

        public override UInt16Value Descriptor {
            get {
                return (UInt16Value)0x0;
            }
        }

        /// <summary>
        /// Empty body, so the request consists only of what the class reports through Port and
        /// Descriptor.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
        }

        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Reply carrying one DataPairRecord in the date field.
    /// </summary>
    [Mapping]
    internal class GetNextServiceDateResponse : ReadableValue<GetNextServiceDateResponse> {
        private DataPairRecord date;

        public const byte Code = 0x31;

        public GetNextServiceDateResponse() {
            this.date = new DataPairRecord();
        }

        public GetNextServiceDateResponse(DataPairRecord date) {
            this.date = date;
        }

        public DataPairRecord Date {
            get { return this.date; }
            set { this.date = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }

        public override byte Port {
            get {
                return Code;
            }
        }

        public override string Label {
            get {
                return "GetNextServiceDate";
            }
        }

        public override byte Level {
            get {
                return 0xFF;
            }
        }

        public override UInt16Value Descriptor {
            get {
                return (UInt16Value)0x0;
            }
        }

        /// <summary>
        /// The body is the DataPairRecord's own encoding and nothing else.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.date.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// Replaces date with the value read, then marks the instance Loaded. A failing read leaves
        /// Kind set to Faulted.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                TypeCodes.ReadInstance<DataPairRecord>(reader, out this.date);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command at code 0x32 carrying one DataPairRecord, the same type that
    /// GetNextServiceDateResponse returns, so a value read there can be sent back here.
    /// </summary>
    [Sequence]
    internal class SetNextServiceDateCommand : ValueRecord<SetNextServiceDateCommand> {
        private DataPairRecord date;

        public const byte Code = 0x32;

        /// <summary>
        /// Starts with an empty DataPairRecord, so Write has a value to encode.
        /// </summary>
        public SetNextServiceDateCommand() {
            this.date = new DataPairRecord();
        }

        public SetNextServiceDateCommand(DataPairRecord date) {
            this.date = date;
        }

        public DataPairRecord Date {
            get { return this.date; }
            set { this.date = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }

        public override byte Port {
            get {
                return Code;
            }
        }

        public override string Label {
            get {
                return "SetNextServiceDate";
            }
        }

        public override byte Level {
            get {
                return 0xFF;
            }
        }

        public override UInt16Value Descriptor {
            get {
                return (UInt16Value)0x0;
            }
        }

        /// <summary>
        /// Uses the same wire layout as GetNextServiceDateResponse.Write.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.date.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }

        /// <summary>
        /// Reads the DataPairRecord and marks the instance Loaded. On failure Kind is set to
        /// Faulted and the exception reaches the caller.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                TypeCodes.ReadInstance<DataPairRecord>(reader, out this.date);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
