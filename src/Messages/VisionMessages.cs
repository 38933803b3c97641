/*
 * Defines binary message classes. Each one pairs a fixed Port, a Label string and a Level with
 * Write and Read methods that move its fields through a BinaryWriter and a BinaryReader. Apart
 * from FwUpdateSubController, the firmware messages come in pairs that share Port and Label. One
 * class of each pair is marked [Sequence] and derives from ValueRecord, and the other is marked
 * [Mapping] and derives from ReadableValue, so Port alone does not tell them apart. The [Element]
 * classes derive from ValueKindTwo, report Level 48 instead of 50 and have no Descriptor override.
 * FirmwareHeaderPacket is a [Root] BinaryRecord addressed by a 16-bit WireId, with its own
 * equality. In every class Write emits fields in declaration order and Read consumes them in that
 * same order, ignores its length argument, and sets Kind to Loaded only at the end; any exception
 * inside Read sets Kind to Faulted and is rethrown.
 */
namespace Messages {
    using System;
    using System.ComponentModel;
    using System.IO;
    
    
    /// <summary>
    /// Message of type "FwUpdateSubController" 
    /// </summary>
    [Mapping]
    internal class FwUpdateSubController : ReadableValue<FwUpdateSubController> {
        
        /// <summary>
        /// Message ID (39)
        /// </summary>
        public const byte Id = 39;
        
        /// <summary>
        /// Carries no fields, so this parameterless constructor is the only way to build one, and
        /// every instance produces the same empty body.
        /// </summary>
        public FwUpdateSubController() {
        }
        
        /// <summary>
        /// IsDefault is fixed at false here and in every message class below, so no instance ever
        /// reports itself as default-valued; the DefaultValue attribute is metadata and does not
        /// change what the getter returns.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            // Port returns the Id constant; no other class in this file uses 39.
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            get {
                return "FwUpdateSubController";
            }
        }
        
        /// <summary>
        /// Level is 50 for every firmware message in this file and 48 for the [Element] messages
        /// further down.
        /// </summary>
        public override byte Level {
            get {
                return 50;
            }
        }
        
        /// <summary>
        /// Descriptor is 0 here; among the firmware messages only the two QuerySubController
        /// classes report 10.
        /// </summary>
        public override UInt16Value Descriptor {
            get {
                return ((UInt16Value)0);
            }
        }
        
        /// <summary>
        /// Writes nothing, so the encoded body of this message has zero length.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
        }
        
        /// <summary>
        /// Consumes no bytes and ignores length; it only marks the instance Loaded, and the catch
        /// sets Faulted if anything inside throws.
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
    /// Message of type "FirmwareFiles" 
    /// </summary>
    [Sequence]
    internal class FirmwareFilesWithHeader : ValueRecord<FirmwareFilesWithHeader> {
        /// <summary>
        /// Written and read before files, so it is the first item of the payload.
        /// </summary>
        private BoolValue header;
        
        /// <summary>
        /// List of ASCII string items that follows header on the wire; the default constructor
        /// supplies an empty list rather than null, so Write works on a freshly built message.
        /// </summary>
        private ItemList<AsciiStringValue> files;
        
        /// <summary>
        /// Message ID (44)
        /// </summary>
        public const byte Id = 44;
        
        public FirmwareFilesWithHeader() {
            this.header = new BoolValue();
            this.files = new ItemList<AsciiStringValue>();
        }
        
        /// <summary>
        /// Stores both arguments as given, with no null checks; a null field later makes Write
        /// throw a NullReferenceException when it calls Write on that field.
        /// </summary>
        public FirmwareFilesWithHeader(BoolValue fileHeader, ItemList<AsciiStringValue> dir) {
            this.header = fileHeader;
            this.files = dir;
        }
        
        public BoolValue Header {
            get {
                return this.header;
            }
            set {
                this.header = value;
            }
        }
        
        /// <summary>
        /// The getter exposes the list as an array through a conversion defined on ItemList, and
        /// the setter converts an array back the same way, so callers of this property only deal in
        /// arrays.
        /// </summary>
        public AsciiStringValue[] Files {
            get {
                return ((AsciiStringValue[])(this.files));
            }
            set {
                this.files = ((ItemList<AsciiStringValue>)(value));
            }
        }
        
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            // Same Label and Port 44 as FirmwareFiles; the two differ in attribute, base class,
            // and in the leading header flag this class carries.
            get {
                return "FirmwareFiles";
            }
        }
        
        public override byte Level {
            get {
                return 50;
            }
        }
        
        public override UInt16Value Descriptor {
            get {
                return ((UInt16Value)0);
            }
        }
        
        /// <summary>
        /// Header goes first, then files; Read must consume the same two items in that order, or
        /// the list reader would start at the flag's bytes.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.header.Write(writer);
                this.files.Write(writer);
            }
            catch (System.Exception) {
                // The catch only rethrows, so exceptions from the field writers reach the caller
                // unchanged, and Write never touches Kind.
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                // ReadInto assigns the field through an out parameter, so if reading the list
                // fails afterwards, header already holds the new value while files may still hold
                // its previous one.
                TypeCodes.ReadInto<BoolValue>(reader, out this.header);
                TypeCodes.ReadInto<ItemList<AsciiStringValue>>(reader, out this.files);
                // Loaded is set only after both fields were read, so Kind reports success only for
                // a complete payload.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                // Faulted marks the partly refilled instance before the exception propagates;
                // length is never consulted, so the readers alone decide how many bytes are
                // consumed.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Message of type "FirmwareFiles" 
    /// </summary>
    [Mapping]
    internal class FirmwareFiles : ReadableValue<FirmwareFiles> {
        /// <summary>
        /// Only field; unlike FirmwareFilesWithHeader there is no leading flag, so this list is the
        /// whole payload.
        /// </summary>
        private ItemList<AsciiStringValue> files;
        
        /// <summary>
        /// Message ID (44)
        /// </summary>
        public const byte Id = 44;
        
        public FirmwareFiles() {
            this.files = new ItemList<AsciiStringValue>();
        }
        
        /// <summary>
        /// Stores the list as given; a null list makes Write throw once it calls files.Write.
        /// </summary>
        public FirmwareFiles(ItemList<AsciiStringValue> dir) {
            this.files = dir;
        }
        
        public AsciiStringValue[] Files {
            get {
                return ((AsciiStringValue[])(this.files));
            }
            set {
                this.files = ((ItemList<AsciiStringValue>)(value));
            }
        }
        
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            // Port 44 and the FirmwareFiles label are also used by FirmwareFilesWithHeader, so a
            // lookup keyed on Port alone cannot choose between them; the [Mapping] attribute and
            // ReadableValue base are what differ.
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            get {
                return "FirmwareFiles";
            }
        }
        
        public override byte Level {
            get {
                return 50;
            }
        }
        
        public override UInt16Value Descriptor {
            get {
                return ((UInt16Value)0);
            }
        }
        
        /// <summary>
        /// The body is the list alone, in whatever encoding ItemList.Write produces.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.files.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        
        /// <summary>
        /// Reads one list and marks Loaded; on failure Kind becomes Faulted, and files may still
        /// hold whatever it held before the call.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                TypeCodes.ReadInto<ItemList<AsciiStringValue>>(reader, out this.files);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Message of type "QuerySubController" 
    /// </summary>
    [Sequence]
    internal class QuerySubController : ValueRecord<QuerySubController> {
        /// <summary>
        /// Same list-of-strings shape as FirmwareFiles, but under Port 45 and Descriptor 10.
        /// </summary>
        private ItemList<AsciiStringValue> files;
        
        /// <summary>
        /// Message ID (45)
        /// </summary>
        public const byte Id = 45;
        
        public QuerySubController() {
            this.files = new ItemList<AsciiStringValue>();
        }
        
        /// <summary>
        /// Stores the list as given; a null list makes Write throw.
        /// </summary>
        public QuerySubController(ItemList<AsciiStringValue> dir) {
            this.files = dir;
        }
        
        public AsciiStringValue[] Files {
            get {
                return ((AsciiStringValue[])(this.files));
            }
            set {
                this.files = ((ItemList<AsciiStringValue>)(value));
            }
        }
        
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            get {
                return "QuerySubController";
            }
        }
        
        public override byte Level {
            get {
                return 50;
            }
        }
        
        /// <summary>
        /// Descriptor 10 is shared with QuerySubControllerDetailed; every other firmware message
        /// here reports 0.
        /// </summary>
        public override UInt16Value Descriptor {
            get {
                return ((UInt16Value)10);
            }
        }
        
        /// <summary>
        /// The payload is the single list, written with its own encoding.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.files.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        
        /// <summary>
        /// Mirrors Write: one list is read, and only then is Kind set to Loaded.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                TypeCodes.ReadInto<ItemList<AsciiStringValue>>(reader, out this.files);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Message of type "QuerySubController" 
    /// </summary>
    [Mapping]
    internal class QuerySubControllerDetailed : ReadableValue<QuerySubControllerDetailed> {
        /// <summary>
        /// Serialized first, through SerializableObject rather than through a Write method of its
        /// own.
        /// </summary>
        private ToggleMode target;
        
        /// <summary>
        /// Single string that follows target; the [Sequence] QuerySubController carries a list of
        /// strings instead.
        /// </summary>
        private AsciiStringValue file;
        
        /// <summary>
        /// Message ID (45)
        /// </summary>
        public const byte Id = 45;
        
        public QuerySubControllerDetailed() {
            // The default target is ToggleMode.Off, so a message built without arguments still has a
            // defined mode to serialize.
            this.target = ToggleMode.Off;
            // File starts as an empty AsciiStringValue object rather than null, so Write can call
            // into it right away.
            this.file = new AsciiStringValue();
        }
        
        /// <summary>
        /// Stores both arguments as given; a null file makes Write throw when it reaches
        /// file.Write.
        /// </summary>
        public QuerySubControllerDetailed(ToggleMode response, AsciiStringValue file) {
            this.target = response;
            this.file = file;
        }
        
        public ToggleMode Target {
            get {
                return this.target;
            }
            set {
                this.target = value;
            }
        }
        
        public AsciiStringValue File {
            get {
                return this.file;
            }
            set {
                this.file = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            // Port 45 and the QuerySubController label match the [Sequence] class above; only the
            // field layout and base type differ.
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            get {
                return "QuerySubController";
            }
        }
        
        public override byte Level {
            get {
                return 50;
            }
        }
        
        public override UInt16Value Descriptor {
            get {
                return ((UInt16Value)10);
            }
        }
        
        /// <summary>
        /// Target goes through the generic SerializableObject writer, then the string through its
        /// own Write; Read below takes them in the same order.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                SerializableObject.WriteObject<ToggleMode>(this.target, writer);
                this.file.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                // Target is assigned only when ReadObject returns, so a failure here leaves both
                // fields unchanged and Kind set to Faulted.
                this.target = ((ToggleMode)(SerializableObject.ReadObject<ToggleMode>(reader)));
                // If the string fails to read after target was set, the instance keeps the new
                // target alongside its old file.
                TypeCodes.ReadInto<AsciiStringValue>(reader, out this.file);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Message of type "SetFwBankStatus" 
    /// </summary>
    [Sequence]
    internal class SetFwBankStatusDetailed : ValueRecord<SetFwBankStatusDetailed> {
        /// <summary>
        /// Written first through SerializableObject, the same path that ToggleMode takes in
        /// QuerySubControllerDetailed.
        /// </summary>
        private SizeClass bankId;
        
        /// <summary>
        /// One ByteValue that follows bankId on the wire.
        /// </summary>
        private ByteValue bankInfo;
        
        /// <summary>
        /// Message ID (48)
        /// </summary>
        public const byte Id = 48;
        
        public SetFwBankStatusDetailed() {
            // BankId starts at default(SizeClass) instead of a named value, while bankInfo gets a
            // fresh ByteValue so its Write can be called.
            this.bankId = default(SizeClass);
            this.bankInfo = new ByteValue();
        }
        
        /// <summary>
        /// Stores the arguments as given: slotNum becomes bankId and status becomes bankInfo, the
        /// order Write emits them.
        /// </summary>
        public SetFwBankStatusDetailed(SizeClass slotNum, ByteValue status) {
            this.bankId = slotNum;
            this.bankInfo = status;
        }
        
        public SizeClass BankId {
            get {
                return this.bankId;
            }
            set {
                this.bankId = value;
            }
        }
        
        public ByteValue BankInfo {
            get {
                return this.bankInfo;
            }
            set {
                this.bankInfo = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            get {
                return "SetFwBankStatus";
            }
        }
        
        public override byte Level {
            get {
                return 50;
            }
        }
        
        public override UInt16Value Descriptor {
            get {
                return ((UInt16Value)0);
            }
        }
        
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                // BankId is written before bankInfo, matching the field order; Read relies on the
                // same sequence.
                SerializableObject.WriteObject<SizeClass>(this.bankId, writer);
                this.bankInfo.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                // Assigned only after ReadObject returns; if reading bankInfo then fails, bankId
                // already holds the new value and Kind becomes Faulted.
                this.bankId = ((SizeClass)(SerializableObject.ReadObject<SizeClass>(reader)));
                TypeCodes.ReadInto<ByteValue>(reader, out this.bankInfo);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Message of type "SetFwBankStatus" 
    /// </summary>
    [Mapping]
    internal class SetFwBankStatus : ReadableValue<SetFwBankStatus> {
        /// <summary>
        /// Message ID (48)
        /// </summary>
        public const byte Id = 48;
        
        /// <summary>
        /// Counterpart for Port 48 with the same label but no fields, so its body is empty in both
        /// directions.
        /// </summary>
        public SetFwBankStatus() {
        }
        
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            get {
                return "SetFwBankStatus";
            }
        }
        
        public override byte Level {
            get {
                return 50;
            }
        }
        
        public override UInt16Value Descriptor {
            get {
                return ((UInt16Value)0);
            }
        }
        
        /// <summary>
        /// Writes nothing, so the encoded body has zero length.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
        }
        
        /// <summary>
        /// Consumes no bytes; any body that accompanies this Port is left in the reader by this
        /// method.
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
    /// Message of type "CopyFwBank" 
    /// </summary>
    [Sequence]
    internal class CopyFwBankDetailed : ValueRecord<CopyFwBankDetailed> {
        /// <summary>
        /// Written first, so the first ByteValue on the wire always lands here.
        /// </summary>
        private ByteValue sourceBank;
        
        /// <summary>
        /// Written second, directly after sourceBank.
        /// </summary>
        private ByteValue targetBank;
        
        /// <summary>
        /// Message ID (49)
        /// </summary>
        public const byte Id = 49;
        
        /// <summary>
        /// Both fields start as new ByteValue objects, so a default-built message still writes two
        /// ByteValues.
        /// </summary>
        public CopyFwBankDetailed() {
            this.sourceBank = new ByteValue();
            this.targetBank = new ByteValue();
        }
        
        /// <summary>
        /// Argument order is srcBank then dstBank, and Write keeps that order; swapping the
        /// arguments swaps which value is written first.
        /// </summary>
        public CopyFwBankDetailed(ByteValue srcBank, ByteValue dstBank) {
            this.sourceBank = srcBank;
            this.targetBank = dstBank;
        }
        
        /// <summary>
        /// Bank number to be copied
        /// </summary>
        public ByteValue SourceBank {
            get {
                return this.sourceBank;
            }
            set {
                this.sourceBank = value;
            }
        }
        
        /// <summary>
        /// Bank number to be overwritten
        /// </summary>
        public ByteValue TargetBank {
            get {
                return this.targetBank;
            }
            set {
                this.targetBank = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            get {
                return "CopyFwBank";
            }
        }
        
        public override byte Level {
            get {
                return 50;
            }
        }
        
        public override UInt16Value Descriptor {
            get {
                return ((UInt16Value)0);
            }
        }
        
        /// <summary>
        /// SourceBank is written before targetBank, and Read assigns them in the same order, so the
        /// layout is two ByteValues back to back.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.sourceBank.Write(writer);
                this.targetBank.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                // On success the first ByteValue replaces sourceBank through the out parameter
                // before the second one is attempted.
                TypeCodes.ReadInto<ByteValue>(reader, out this.sourceBank);
                TypeCodes.ReadInto<ByteValue>(reader, out this.targetBank);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                // If the second ByteValue cannot be read, sourceBank already holds the new value
                // while targetBank may keep its old one, and Kind is Faulted.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Message of type "CopyFwBank" 
    /// </summary>
    [Mapping]
    internal class CopyFwBank : ReadableValue<CopyFwBank> {
        /// <summary>
        /// Message ID (49)
        /// </summary>
        public const byte Id = 49;
        
        /// <summary>
        /// Field-less [Mapping] counterpart for Port 49; its body is empty.
        /// </summary>
        public CopyFwBank() {
        }
        
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            get {
                return "CopyFwBank";
            }
        }
        
        public override byte Level {
            get {
                return 50;
            }
        }
        
        public override UInt16Value Descriptor {
            get {
                return ((UInt16Value)0);
            }
        }
        
        public override void Write(System.IO.BinaryWriter writer) {
        }
        
        /// <summary>
        /// Reads nothing and only marks the instance Loaded.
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
    /// Message of type "GetActiveBank" 
    /// </summary>
    [Sequence]
    internal class GetActiveBank : ValueRecord<GetActiveBank> {
        /// <summary>
        /// Message ID (1)
        /// </summary>
        public const byte Id = 1;
        
        /// <summary>
        /// [Sequence] message for Port 1 with no fields; the [Mapping] GetActiveBankDetailed below
        /// carries the ByteValue.
        /// </summary>
        public GetActiveBank() {
        }
        
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            // Port 1 is also used by Tracking further down, which reports Level 48 instead of 50
            // and derives from ValueKindTwo.
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            get {
                return "GetActiveBank";
            }
        }
        
        public override byte Level {
            get {
                return 50;
            }
        }
        
        public override UInt16Value Descriptor {
            get {
                return ((UInt16Value)0);
            }
        }
        
        /// <summary>
        /// Empty body: nothing is written.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
        }
        
        /// <summary>
        /// Consumes no bytes; length is ignored.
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
    /// Message of type "GetActiveBank" 
    /// </summary>
    [Mapping]
    internal class GetActiveBankDetailed : ReadableValue<GetActiveBankDetailed> {
        /// <summary>
        /// Sole payload: one ByteValue, with nothing before or after it in this class.
        /// </summary>
        private ByteValue bankInfo;
        
        /// <summary>
        /// Message ID (1)
        /// </summary>
        public const byte Id = 1;
        
        public GetActiveBankDetailed() {
            this.bankInfo = new ByteValue();
        }
        
        /// <summary>
        /// Stores the argument as given; a null here makes Write throw when it calls
        /// bankInfo.Write.
        /// </summary>
        public GetActiveBankDetailed(ByteValue bankNum) {
            this.bankInfo = bankNum;
        }
        
        public ByteValue BankInfo {
            get {
                return this.bankInfo;
            }
            set {
                this.bankInfo = value;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            get {
                return Id;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            get {
                return "GetActiveBank";
            }
        }
        
        public override byte Level {
            get {
                return 50;
            }
        }
        
        public override UInt16Value Descriptor {
            get {
                return ((UInt16Value)0);
            }
        }
        
        /// <summary>
        /// The body is exactly the ByteValue's own encoding.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.bankInfo.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                // The field is replaced through the out parameter; Kind turns Loaded only after
                // that succeeds.
                TypeCodes.ReadInto<ByteValue>(reader, out this.bankInfo);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Fixed-id packet holding one BoolValue; unlike the message classes it is addressed by a
    /// 16-bit WireId and defines value equality on its header.
    /// </summary>
    [Root]
    internal class FirmwareHeaderPacket : BinaryRecord {
        /// <summary>
        /// The only field, and the only thing Equals compares.
        /// </summary>
        private BoolValue header;
        
        /// <summary>
        /// Packet ID (12801)
        /// </summary>
        public const ushort PacketId = 12801;
        
        /// <summary>
        /// A default-built packet starts with header created by new BoolValue(true), not by the
        /// parameterless BoolValue constructor used elsewhere in this file.
        /// </summary>
        public FirmwareHeaderPacket() {
            this.header = new BoolValue(true);
        }
        
        /// <summary>
        /// Stores ver as given; a null header on an instance makes its Write and Equals throw when
        /// they call into it.
        /// </summary>
        public FirmwareHeaderPacket(BoolValue ver) {
            this.header = ver;
        }
        
        public BoolValue Header {
            get {
                return this.header;
            }
            set {
                this.header = value;
            }
        }
        
        /// <summary>
        /// WireId is the constant PacketId and does not depend on the header.
        /// </summary>
        public override ushort WireId {
            get {
                return PacketId;
            }
        }
        
        /// <summary>
        /// Reports a constant 4 whatever the header holds; neither Write nor Read in this class
        /// consults it.
        /// </summary>
        public override ushort PayloadSize {
            get {
                return 4;
            }
        }
        
        /// <summary>
        /// Version 50 is the same number the firmware messages above report as Level.
        /// </summary>
        public override byte Version {
            get {
                return 50;
            }
        }
        
        /// <summary>
        /// Every instance returns 0, so any two packets, equal or not, share a hash code, and
        /// hash-based collections fall back to Equals for every comparison.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }
        
        public override bool Equals(object obj) {
            // Null is never equal to a packet.
            if ((obj == null)) {
                return false;
            }
            int match;
            // The exact-type test excludes subclasses: an instance of a derived type goes to
            // base.Equals instead of having its header compared.
            if ((obj.GetType() == typeof(FirmwareHeaderPacket))) {
                match = 0;
            }
            else {
                match = 1;
            }
            if ((match == 0)) {
                FirmwareHeaderPacket other = ((FirmwareHeaderPacket)(obj));
                // Header equality is decided by BoolValue.IsEqualTo; two default-built packets
                // both start from new BoolValue(true) and are compared through that call.
                if ((this.header.IsEqualTo(other.header) == false)) {
                    return false;
                }
                return true;
            }
            // Reached only for a non-null object whose runtime type is not exactly
            // FirmwareHeaderPacket.
            return base.Equals(obj);
        }
        
        /// <summary>
        /// Both operands are cast to object before the null checks, so the checks do not recurse
        /// into this operator. Two nulls are equal, a null left operand with a non-null right one
        /// is unequal, and otherwise Equals decides, which also returns false for a null right
        /// operand.
        /// </summary>
        public static bool operator ==(FirmwareHeaderPacket obj1, FirmwareHeaderPacket obj2) {
            if ((((object)(obj1)) == null)) {
                if ((((object)(obj2)) == null)) {
                    return true;
                }
            }
            if ((((object)(obj1)) == null)) {
                return false;
            }
            return obj1.Equals(obj2);
        }
        
        /// <summary>
        /// Defined as the negation of ==, so it inherits the same null handling; for example, a
        /// null left operand with a non-null right one gives true.
        /// </summary>
        public static bool operator !=(FirmwareHeaderPacket obj1, FirmwareHeaderPacket obj2) {
            return (obj1 == obj2) == false;
        }
        
        /// <summary>
        /// The header's own Write produces the whole body.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.header.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                // Header is replaced through the out parameter; Kind turns Loaded only after it
                // has been read.
                TypeCodes.ReadInto<BoolValue>(reader, out this.header);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Message of type "MeasureComplete" 
    /// </summary>
    [Element]
    internal class MeasureComplete : ValueKindTwo<MeasureComplete> {
        /// <summary>
        /// Payload is one ConfigurationBundle, the same type MeasureUpdate carries; the two differ
        /// only in Port and Label.
        /// </summary>
        private ConfigurationBundle data;
        
        /// <summary>
        /// Message ID (2)
        /// </summary>
        public const byte Id = 2;
        
        /// <summary>
        /// Starts with a fresh ConfigurationBundle so Write has an object to call.
        /// </summary>
        public MeasureComplete() {
            this.data = new ConfigurationBundle();
        }
        
        /// <summary>
        /// Stores the bundle as given; a null here makes Write throw.
        /// </summary>
        public MeasureComplete(ConfigurationBundle data) {
            this.data = data;
        }
        
        public ConfigurationBundle Data {
            get {
                return this.data;
            }
            set {
                this.data = value;
            }
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            // Port 2 within the [Element] set; the classes in that set use Ports 1 through 8 and
            // 10, each for a different message.
            get {
                return Id;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            get {
                return "MeasureComplete";
            }
        }
        
        /// <summary>
        /// Level 48 is shared by every ValueKindTwo message in this file.
        /// </summary>
        public override byte Level {
            get {
                return 48;
            }
        }
        
        /// <summary>
        /// The whole body is the bundle's own encoding.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.data.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        
        /// <summary>
        /// Reads one bundle; the length argument is not used to bound it.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                TypeCodes.ReadInto<ConfigurationBundle>(reader, out this.data);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Message of type "Tracking" 
    /// </summary>
    [Element]
    internal class Tracking : ValueKindTwo<Tracking> {
        /// <summary>
        /// Only class here carrying a SessionBundle2; its Port 1 coincides with GetActiveBank's,
        /// but its Level is 48 and its base is ValueKindTwo.
        /// </summary>
        private SessionBundle2 data;
        
        /// <summary>
        /// Message ID (1)
        /// </summary>
        public const byte Id = 1;
        
        public Tracking() {
            this.data = new SessionBundle2();
        }
        
        /// <summary>
        /// Data is stored as given; a null here makes Write throw.
        /// </summary>
        public Tracking(SessionBundle2 data) {
            this.data = data;
        }
        
        public SessionBundle2 Data {
            get {
                return this.data;
            }
            set {
                this.data = value;
            }
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            get {
                return Id;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            get {
                return "Tracking";
            }
        }
        
        public override byte Level {
            get {
                return 48;
            }
        }
        
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                // The body is exactly the SessionBundle2 encoding.
                this.data.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                // On failure data may keep its previous value, and Kind becomes Faulted before the
                // rethrow.
                TypeCodes.ReadInto<SessionBundle2>(reader, out this.data);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Message of type "MeasureUpdate" 
    /// </summary>
    [Element]
    internal class MeasureUpdate : ValueKindTwo<MeasureUpdate> {
        /// <summary>
        /// Same ConfigurationBundle payload as MeasureComplete, so the two encode identically apart
        /// from Port 3 and Label.
        /// </summary>
        private ConfigurationBundle data;
        
        /// <summary>
        /// Message ID (3)
        /// </summary>
        public const byte Id = 3;
        
        public MeasureUpdate() {
            this.data = new ConfigurationBundle();
        }
        
        /// <summary>
        /// Stores the bundle as given; a null here makes Write throw.
        /// </summary>
        public MeasureUpdate(ConfigurationBundle data) {
            this.data = data;
        }
        
        public ConfigurationBundle Data {
            get {
                return this.data;
            }
            set {
                this.data = value;
            }
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            get {
                return Id;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            get {
                return "MeasureUpdate";
            }
        }
        
        public override byte Level {
            get {
                return 48;
            }
        }
        
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                // The body is the bundle alone.
                this.data.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                // Kind turns Loaded only once the bundle has been read.
                TypeCodes.ReadInto<ConfigurationBundle>(reader, out this.data);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Message of type "TurnToComplete" 
    /// </summary>
    [Element]
    internal class TurnToComplete : ValueKindTwo<TurnToComplete> {
        /// <summary>
        /// Message ID (4)
        /// </summary>
        public const byte Id = 4;
        
        /// <summary>
        /// No fields: Write emits nothing and Read consumes nothing, so Port 4 and Label are all
        /// that distinguish this message.
        /// </summary>
        public TurnToComplete() {
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            get {
                return Id;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            get {
                return "TurnToComplete";
            }
        }
        
        public override byte Level {
            get {
                return 48;
            }
        }
        
        /// <summary>
        /// Empty body.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
        }
        
        /// <summary>
        /// Consumes no bytes; any body sent with this Port stays in the reader.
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
    /// Message of type "ChangeFaceComplete" 
    /// </summary>
    [Element]
    internal class ChangeFaceComplete : ValueKindTwo<ChangeFaceComplete> {
        /// <summary>
        /// Message ID (5)
        /// </summary>
        public const byte Id = 5;
        
        /// <summary>
        /// Field-less like TurnToComplete, distinguished only by Port 5 and its Label.
        /// </summary>
        public ChangeFaceComplete() {
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            get {
                return Id;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            get {
                return "ChangeFaceComplete";
            }
        }
        
        public override byte Level {
            get {
                return 48;
            }
        }
        
        /// <summary>
        /// Empty body.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
        }
        
        /// <summary>
        /// Reads nothing and only marks the instance Loaded.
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
    /// Message of type "InstrumentStatus" 
    /// </summary>
    [Element]
    internal class InstrumentStatus : ValueKindTwo<InstrumentStatus> {
        /// <summary>
        /// Signed 16-bit value, written first.
        /// </summary>
        private Int16Value data;
        
        /// <summary>
        /// Unsigned 16-bit value, written second.
        /// </summary>
        private UInt16Value category;
        
        /// <summary>
        /// Message ID (6)
        /// </summary>
        public const byte Id = 6;
        
        public InstrumentStatus() {
            this.data = new Int16Value();
            this.category = new UInt16Value();
        }
        
        /// <summary>
        /// The first argument becomes data and the second becomes category, matching the order
        /// Write emits them.
        /// </summary>
        public InstrumentStatus(Int16Value errorIDs, UInt16Value systemStatus) {
            this.data = errorIDs;
            this.category = systemStatus;
        }
        
        public Int16Value Data {
            get {
                return this.data;
            }
            set {
                this.data = value;
            }
        }
        
        public UInt16Value Category {
            get {
                return this.category;
            }
            set {
                this.category = value;
            }
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            get {
                return Id;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            get {
                return "InstrumentStatus";
            }
        }
        
        public override byte Level {
            get {
                return 48;
            }
        }
        
        /// <summary>
        /// Data precedes category; reading them in the other order would put each value into the
        /// field of the other type.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                this.data.Write(writer);
                this.category.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                // If category then fails to read, data already holds the new value and Kind
                // becomes Faulted.
                TypeCodes.ReadInto<Int16Value>(reader, out this.data);
                TypeCodes.ReadInto<UInt16Value>(reader, out this.category);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Message of type "JoystickTurnComplete" 
    /// </summary>
    [Element]
    internal class JoystickTurnComplete : ValueKindTwo<JoystickTurnComplete> {
        /// <summary>
        /// Message ID (7)
        /// </summary>
        public const byte Id = 7;
        
        /// <summary>
        /// Field-less message for Port 7; nothing is written or read.
        /// </summary>
        public JoystickTurnComplete() {
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            get {
                return Id;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            get {
                return "JoystickTurnComplete";
            }
        }
        
        public override byte Level {
            get {
                return 48;
            }
        }
        
        public override void Write(System.IO.BinaryWriter writer) {
        }
        
        /// <summary>
        /// Consumes no bytes and marks Loaded.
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
    /// Message of type "BubbleTiltUpdate" 
    /// </summary>
    [Element]
    internal class BubbleTiltUpdate : ValueKindTwo<BubbleTiltUpdate> {
        /// <summary>
        /// One ObservationRecord; this class uses Port 10, the highest Port in the [Element] set.
        /// </summary>
        private ObservationRecord data;
        
        /// <summary>
        /// Message ID (10)
        /// </summary>
        public const byte Id = 10;
        
        public BubbleTiltUpdate() {
            this.data = new ObservationRecord();
        }
        
        /// <summary>
        /// Stores the record as given; a null here makes Write throw.
        /// </summary>
        public BubbleTiltUpdate(ObservationRecord data) {
            this.data = data;
        }
        
        public ObservationRecord Data {
            get {
                return this.data;
            }
            set {
                this.data = value;
            }
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            get {
                return Id;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            get {
                return "BubbleTiltUpdate";
            }
        }
        
        public override byte Level {
            get {
                return 48;
            }
        }
        
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                // The body is the record's own encoding.
                this.data.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                // Kind turns Loaded only after the record has been read; on failure it becomes
                // Faulted and the exception propagates.
                TypeCodes.ReadInto<ObservationRecord>(reader, out this.data);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
    
    /// <summary>
    /// Message of type "TiltCalibrationComplete" 
    /// </summary>
    [Element]
    internal class TiltCalibrationComplete : ValueKindTwo<TiltCalibrationComplete> {
        /// <summary>
        /// One MeasurePair; the constructor argument named status is stored here as data.
        /// </summary>
        private MeasurePair data;
        
        /// <summary>
        /// Message ID (8)
        /// </summary>
        public const byte Id = 8;
        
        /// <summary>
        /// Starts with a fresh MeasurePair so Write has an object to call.
        /// </summary>
        public TiltCalibrationComplete() {
            this.data = new MeasurePair();
        }
        
        public TiltCalibrationComplete(MeasurePair status) {
            this.data = status;
        }
        
        public MeasurePair Data {
            get {
                return this.data;
            }
            set {
                this.data = value;
            }
        }
        
        /// <summary>
        /// Numeric ID of this message type
        /// </summary>
        public override byte Port {
            get {
                return Id;
            }
        }
        
        [DefaultValue(false)]
        public override bool IsDefault {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Name of this message type
        /// </summary>
        public override string Label {
            get {
                return "TiltCalibrationComplete";
            }
        }
        
        public override byte Level {
            get {
                return 48;
            }
        }
        
        public override void Write(System.IO.BinaryWriter writer) {
            try {
                // The body is exactly the MeasurePair encoding.
                this.data.Write(writer);
            }
            catch (System.Exception) {
                throw;
            }
        }
        
        public override void Read(System.IO.BinaryReader reader, int length) {
            try {
                // The field is replaced through the out parameter; if that fails, Kind becomes
                // Faulted and data may keep its previous value.
                TypeCodes.ReadInto<MeasurePair>(reader, out this.data);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception) {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
