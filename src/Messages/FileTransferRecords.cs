/*
 * Defines three binary-serialised records: one of two 16-bit and two 32-bit wrappers, one entry
 * with a position, a FileArea value, a nested DocumentRecord and a block, and a list of such
 * entries. Each record writes its fields to a BinaryWriter in declaration order and reads them
 * back in that same order through TypeCodes.ReadInstance, so Write and Read must be changed
 * together. Read sets Kind to Loaded once every field is read, or to Faulted before rethrowing if
 * any read throws. Equality is structural: Equals compares fields pairwise, == routes through
 * Equals, and every instance hashes to 0.
 */
namespace Messages {
   [Brimeto.Types.Data()]
   internal class ConfigRecord2:SerializableValue {
      private UInt16Value firstBlock;
      private UInt16Value secondBlock;
      private UInt32Value thirdBlock;
      private UInt32Value fourthBlock;
      /// <summary>
      /// TypeId reports this number; the other two records in this file report 12546 and 12547.
      /// </summary>
      public const System.UInt16 ClassId= 12545;
      public ConfigRecord2() {
         this.firstBlock = new UInt16Value();
         this.secondBlock = new UInt16Value();
         this.thirdBlock = new UInt32Value();
         this.fourthBlock = new UInt32Value();
      }
      /// <summary>
      /// Stores the given wrappers as they are; a null argument leaves that field null, and Write
      /// or Equals then throws NullReferenceException when it reaches the field.
      /// </summary>
      public ConfigRecord2(UInt16Value firstBlock, UInt16Value secondBlock, UInt32Value thirdBlock, UInt32Value fourthBlock) {
         this.firstBlock = firstBlock;
         this.secondBlock = secondBlock;
         this.thirdBlock = thirdBlock;
         this.fourthBlock = fourthBlock;
      }
      public UInt16Value FirstBlock {
         get {
            return this.firstBlock;
         }
         set {
            this.firstBlock = value;
         }
      }
      public UInt16Value SecondBlock {
         get {
            return this.secondBlock;
         }
         set {
            this.secondBlock = value;
         }
      }
      public UInt32Value ThirdBlock {
         get {
            return this.thirdBlock;
         }
         set {
            this.thirdBlock = value;
         }
      }
      public UInt32Value FourthBlock {
         get {
            return this.fourthBlock;
         }
         set {
            this.fourthBlock = value;
         }
      }
      public override System.UInt16 TypeId {
         get {
            return ClassId;
         }
      }
      /// <summary>
      /// Every instance hashes to 0, so the hash can never disagree with the field-by-field Equals,
      /// even after setters change the fields.
      /// </summary>
      public override int GetHashCode() {
         return 0;
      }
      /// <summary>
      /// Compares the fields in declaration order and returns false at the first mismatch; an
      /// argument of any other runtime type, a subclass included, is passed to base.Equals instead.
      /// </summary>
      public override bool Equals(System.Object obj) {
         if(obj == null) {
            return false;
         }
         if(obj.GetType() != typeof(ConfigRecord2)) {
            return base.Equals(obj);
         }
         ConfigRecord2 other = (ConfigRecord2)obj;
         if(!this.firstBlock.Equals(other.firstBlock)) {
            return false;
         }
         if(!this.secondBlock.Equals(other.secondBlock)) {
            return false;
         }
         if(!this.thirdBlock.Equals(other.thirdBlock)) {
            return false;
         }
         if(!this.fourthBlock.Equals(other.fourthBlock)) {
            return false;
         }
         return true;
      }
      /// <summary>
      /// Two null references are equal, and a null left with a non-null right is not; otherwise
      /// Equals decides, and it returns false for a null right.
      /// </summary>
      public static bool operator==(ConfigRecord2 left, ConfigRecord2 right) {
         if((object)left == null) {
            if((object)right == null) {
               return true;
            }
         }
         if((object)left == null) {
            return false;
         }
         return left.Equals(right);
      }
      public static bool operator!=(ConfigRecord2 left, ConfigRecord2 right) {
         return !(left==right);
      }
      /// <summary>
      /// Adds nothing of its own around the four fields, so the stream holds firstBlock,
      /// secondBlock, thirdBlock and fourthBlock in that order, and Read must consume them in
      /// exactly that order.
      /// </summary>
      public override void Write(System.IO.BinaryWriter writer) {
         try {
            this.firstBlock.Write(writer);
            this.secondBlock.Write(writer);
            this.thirdBlock.Write(writer);
            this.fourthBlock.Write(writer);
         }catch(System.Exception) {
            throw;
         }
      }
      /// <summary>
      /// Each out argument writes straight into its field, so if the third read throws, the first
      /// two fields already hold the new values, the fourth keeps its old one, and Kind becomes
      /// Faulted.
      /// </summary>
      public override void Read(System.IO.BinaryReader reader, int length) {
         try {
            TypeCodes.ReadInstance<UInt16Value>(reader, out this.firstBlock);
            TypeCodes.ReadInstance<UInt16Value>(reader, out this.secondBlock);
            TypeCodes.ReadInstance<UInt32Value>(reader, out this.thirdBlock);
            TypeCodes.ReadInstance<UInt32Value>(reader, out this.fourthBlock);
            this.Kind = PacketKind.Loaded;
         }catch(System.Exception) {
            this.Kind = PacketKind.Faulted;
            throw;
         }
      }
   }
   
   /// <summary>
   /// Entry whose area field is a plain enum rather than a serializable wrapper, so Write and Read
   /// handle it through the SerializableObject enum helpers, not through a Write call on the field.
   /// </summary>
   [Brimeto.Types.Data()]
   internal class FileTransferRecord:SerializableValue {
      private AsciiStringValue position;
      private Brimeto.Core.FileTransfer.FileArea area;
      private DocumentRecord exposure;
      private UInt16Value block;
      public const System.UInt16 ClassId= 12546;
      public FileTransferRecord() {
         this.position = new AsciiStringValue();
         // The default area is FileArea.None; the other three fields start as fresh, empty
         // instances.
         this.area = Brimeto.Core.FileTransfer.FileArea.None;
         this.exposure = new DocumentRecord();
         this.block = new UInt16Value();
      }
      public FileTransferRecord(AsciiStringValue position, Brimeto.Core.FileTransfer.FileArea area, DocumentRecord exposure, UInt16Value block) {
         this.position = position;
         this.area = area;
         this.exposure = exposure;
         this.block = block;
      }
      public AsciiStringValue Position {
         get {
            return this.position;
         }
         set {
            this.position = value;
         }
      }
      public Brimeto.Core.FileTransfer.FileArea Area {
         get {
            return this.area;
         }
         set {
            this.area = value;
         }
      }
      public DocumentRecord Exposure {
         get {
            return this.exposure;
         }
         set {
            this.exposure = value;
         }
      }
      public UInt16Value Block {
         get {
            return this.block;
         }
         set {
            this.block = value;
         }
      }
      public override System.UInt16 TypeId {
         get {
            return ClassId;
         }
      }
      public override int GetHashCode() {
         return 0;
      }
      public override bool Equals(System.Object obj) {
         if(obj == null) {
            return false;
         }
         if(obj.GetType() != typeof(FileTransferRecord)) {
            return base.Equals(obj);
         }
         FileTransferRecord other = (FileTransferRecord)obj;
         if(!this.position.Equals(other.position)) {
            return false;
         }
         // area is an enum, so Equals here compares its underlying value.
         if(!this.area.Equals(other.area)) {
            return false;
         }
         // The nested DocumentRecord decides its own equality; this record is equal only if that
         // call and the other three comparisons all succeed.
         if(!this.exposure.Equals(other.exposure)) {
            return false;
         }
         if(!this.block.Equals(other.block)) {
            return false;
         }
         return true;
      }
      public static bool operator==(FileTransferRecord left, FileTransferRecord right) {
         if((object)left == null) {
            if((object)right == null) {
               return true;
            }
         }
         if((object)left == null) {
            return false;
         }
         return left.Equals(right);
      }
      public static bool operator!=(FileTransferRecord left, FileTransferRecord right) {
         return !(left==right);
      }
      /// <summary>
      /// The stream holds position, then area, then the nested DocumentRecord, then block; any
      /// change to how DocumentRecord writes itself moves the bytes that Read takes as block.
      /// </summary>
      public override void Write(System.IO.BinaryWriter writer) {
         try {
            this.position.Write(writer);
            SerializableObject.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(area, writer);
            this.exposure.Write(writer);
            this.block.Write(writer);
         }catch(System.Exception) {
            throw;
         }
      }
      public override void Read(System.IO.BinaryReader reader, int length) {
         try {
            TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.position);
            // ReadEnum's result is cast back to FileArea; this step has to come between position
            // and exposure to mirror the order used in Write.
            this.area = 
            (Brimeto.Core.FileTransfer.FileArea)SerializableObject.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader)
            ;
            TypeCodes.ReadInstance<DocumentRecord>(reader, out this.exposure);
            TypeCodes.ReadInstance<UInt16Value>(reader, out this.block);
            this.Kind = PacketKind.Loaded;
         }catch(System.Exception) {
            this.Kind = PacketKind.Faulted;
            throw;
         }
      }
   }
   
   [Brimeto.Types.Data()]
   internal class FileTransferList:SerializableValue {
      /// <summary>
      /// Backing list; the Records property only converts to and from it and keeps no separate
      /// array.
      /// </summary>
      private ItemList<FileTransferRecord> records;
      public const System.UInt16 ClassId= 12547;
      public FileTransferList() {
         this.records = new ItemList<FileTransferRecord>();
      }
      public FileTransferList(ItemList<FileTransferRecord> records) {
         this.records = records;
      }
      /// <summary>
      /// Get and set go through user-defined conversions between ItemList and an array, so whether
      /// the returned array shares storage with this list is decided by ItemList.
      /// </summary>
      public FileTransferRecord[] Records {
         get {
            return (FileTransferRecord[])this.records;
         }
         set {
            this.records = (ItemList<FileTransferRecord>)value;
         }
      }
      public override System.UInt16 TypeId {
         get {
            return ClassId;
         }
      }
      public override int GetHashCode() {
         return 0;
      }
      public override bool Equals(System.Object obj) {
         if(obj == null) {
            return false;
         }
         if(obj.GetType() != typeof(FileTransferList)) {
            return base.Equals(obj);
         }
         FileTransferList other = (FileTransferList)obj;
         // The lists are compared with ItemList.IsEqualTo, not Equals, and that result alone
         // decides equality.
         if(!this.records.IsEqualTo(other.records)) {
            return false;
         }
         return true;
      }
      public static bool operator==(FileTransferList left, FileTransferList right) {
         if((object)left == null) {
            if((object)right == null) {
               return true;
            }
         }
         if((object)left == null) {
            return false;
         }
         return left.Equals(right);
      }
      public static bool operator!=(FileTransferList left, FileTransferList right) {
         return !(left==right);
      }
      public override void Write(System.IO.BinaryWriter writer) {
         try {
            // The whole payload is the list's own serialised form, with no extra header written
            // here.
            this.records.Write(writer);
         }catch(System.Exception) {
            throw;
         }
      }
      public override void Read(System.IO.BinaryReader reader, int length) {
         try {
            // The list is read in one call; if it throws, Kind becomes Faulted and records may
            // already hold whatever the failed call assigned.
            TypeCodes.ReadInstance<ItemList<FileTransferRecord>>(reader, out this.records);
            this.Kind = PacketKind.Loaded;
         }catch(System.Exception) {
            this.Kind = PacketKind.Faulted;
            throw;
         }
      }
   }
}
