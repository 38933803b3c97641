/*
 * Defines two root binary records: PacketList, which carries an ItemList of SectorMessage entries,
 * and PairPacket, which carries two double wrappers that start at 0. Each record reports a fixed
 * wire identifier, payload size and version through overridden properties, writes its fields to a
 * BinaryWriter in declaration order and reads them back in the same order through
 * TypeCodes.ReadInstance. Read sets Kind to Loaded on success, or to Faulted before rethrowing a
 * failure. Equals compares fields structurally, == routes through Equals, and every instance
 * hashes to 0.
 */
namespace Messages {
   [Root]
   internal class PacketList:BinaryRecord {
      private ItemList<SectorMessage> items;
      /// <summary>
      /// Here the constant is named TypeId and is reported through WireId; PairPacket uses the next
      /// value, 5645.
      /// </summary>
      public const System.UInt16 TypeId= 5644;
      public PacketList() {
         items = new ItemList<SectorMessage>();
      }
      public PacketList(ItemList<SectorMessage> items) {
         this.items = items;
      }
      /// <summary>
      /// Converts between the ItemList and an array through user-defined conversions on ItemList,
      /// which decide whether the two share storage.
      /// </summary>
      public SectorMessage[] Items {
         get {
            return (SectorMessage[])items;
         }
         set {
            items = (ItemList<SectorMessage>)value;
         }
      }
      public override System.UInt16 WireId {
         get {
            return TypeId;
         }
      }
      /// <summary>
      /// A fixed value reported to BinaryRecord; it is not computed from the list's length.
      /// </summary>
      public override System.UInt16 PayloadSize {
         get {
            return 1;
         }
      }
      /// <summary>
      /// Both records in this file report version 22.
      /// </summary>
      public override System.Byte Version {
         get {
            return 22;
         }
      }
      public override int GetHashCode() {
         return 0;
      }
      public override bool Equals(System.Object obj) {
         if(obj == null) {
            return false;
         }
         if(obj.GetType() != typeof(PacketList)) {
            return base.Equals(obj);
         }
         PacketList other = (PacketList)obj;
         // The lists are compared with ItemList.IsEqualTo, and that result alone decides equality.
         if(!items.IsEqualTo(other.items)) {
            return false;
         }
         return true;
      }
      public static bool operator==(PacketList left, PacketList right) {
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
      public static bool operator!=(PacketList left, PacketList right) {
         return !(left==right);
      }
      public override void Write(System.IO.BinaryWriter writer) {
         try {
            items.Write(writer);
         }catch(System.Exception) {
            throw;
         }
      }
      public override void Read(System.IO.BinaryReader reader, int length) {
         try {
            // If this read throws, Kind becomes Faulted and the exception goes on to the caller.
            TypeCodes.ReadInstance<ItemList<SectorMessage>>(reader, out items);
            this.Kind = PacketKind.Loaded;
         }catch(System.Exception) {
            this.Kind = PacketKind.Faulted;
            throw;
         }
      }
   }
   
   [Root]
   internal class PairPacket:BinaryRecord {
      private DoubleValue first;
      private DoubleValue second;
      public const System.UInt16 TypeId= 5645;
      public PairPacket() {
         // Both fields start as wrappers of 0d, so Write has values to emit before any setter is
         // used.
         this.first = new DoubleValue(0d);
         this.second = new DoubleValue(0d);
      }
      public PairPacket(DoubleValue first, DoubleValue second) {
         this.first = first;
         this.second = second;
      }
      public DoubleValue First {
         get {
            return this.first;
         }
         set {
            this.first = value;
         }
      }
      public DoubleValue Second {
         get {
            return this.second;
         }
         set {
            this.second = value;
         }
      }
      public override System.UInt16 WireId {
         get {
            return TypeId;
         }
      }
      /// <summary>
      /// A fixed value reported to BinaryRecord; it does not change with first or second.
      /// </summary>
      public override System.UInt16 PayloadSize {
         get {
            return 8;
         }
      }
      public override System.Byte Version {
         get {
            return 22;
         }
      }
      public override int GetHashCode() {
         return 0;
      }
      public override bool Equals(System.Object obj) {
         if(obj == null) {
            return false;
         }
         if(obj.GetType() != typeof(PairPacket)) {
            return base.Equals(obj);
         }
         PairPacket other = (PairPacket)obj;
         // first is compared before second, and the method returns false at the first mismatch.
         if(!this.first.Equals(other.first)) {
            return false;
         }
         if(!this.second.Equals(other.second)) {
            return false;
         }
         return true;
      }
      public static bool operator==(PairPacket left, PairPacket right) {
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
      public static bool operator!=(PairPacket left, PairPacket right) {
         return !(left==right);
      }
      public override void Write(System.IO.BinaryWriter writer) {
         try {
            // first is written before second; Read takes them in the same order, so swapping
            // either pair of lines swaps the two values.
            this.first.Write(writer);
            this.second.Write(writer);
         }catch(System.Exception) {
            throw;
         }
      }
      public override void Read(System.IO.BinaryReader reader, int length) {
         try {
            TypeCodes.ReadInstance<DoubleValue>(reader, out this.first);
            TypeCodes.ReadInstance<DoubleValue>(reader, out this.second);
            this.Kind = PacketKind.Loaded;
         }catch(System.Exception) {
            this.Kind = PacketKind.Faulted;
            throw;
         }
      }
   }
}
