/*
 * Holds nine lists of TripleRecord and moves them to and from a binary stream as one record. Write
 * emits the lists in a fixed order, and Read pulls them back with TypeCodes.ReadInstance in that
 * same order. Adding, removing or reordering a list therefore means changing both methods
 * together. Array-typed properties expose each list through explicit casts, and Read records
 * success or failure in the inherited Kind field.
 */
using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// The nine fields are separate ItemList instances with no shared state; the order used in
    /// Write and Read, not the declaration order, defines the wire layout.
    /// </summary>
    [Root]
    internal class ItemCollections : BinaryRecord
    {
        //// Fields
        private ItemList<TripleRecord> myPrimary;
        private ItemList<TripleRecord> mySecondary;
        private ItemList<TripleRecord> myTertiary;
        private ItemList<TripleRecord> myQuaternary;
        private ItemList<TripleRecord> myOverflow;
        private ItemList<TripleRecord> myReserve;
        private ItemList<TripleRecord> myBackup;
        private ItemList<TripleRecord> mySpare;
        private ItemList<TripleRecord> myArchive;

		//// Constructors
		public ItemCollections() : base()
		{
			// The default constructor gives every field a new ItemList, so Write, Equals and the
			// property getters can call into each list without meeting null.
			this.myPrimary = new ItemList<TripleRecord>();
			this.mySecondary = new ItemList<TripleRecord>();
			this.myTertiary = new ItemList<TripleRecord>();
			this.myQuaternary = new ItemList<TripleRecord>();
			this.myOverflow = new ItemList<TripleRecord>();
			this.myReserve = new ItemList<TripleRecord>();
			this.myBackup = new ItemList<TripleRecord>();
			this.mySpare = new ItemList<TripleRecord>();
			this.myArchive = new ItemList<TripleRecord>();
		}

		public ItemCollections(ItemList<TripleRecord> primary, ItemList<TripleRecord> secondary, ItemList<TripleRecord> tertiary, ItemList<TripleRecord> quaternary,
			                   ItemList<TripleRecord> overflow, ItemList<TripleRecord> reserve, ItemList<TripleRecord> backup,
			                   ItemList<TripleRecord> spare, ItemList<TripleRecord> archive)
			: base()
		{
			// Lists are stored exactly as passed, with no checks; unlike the default constructor,
			// a null argument stays null.
			this.myPrimary = primary;
			this.mySecondary = secondary;
			this.myTertiary = tertiary;
			this.myQuaternary = quaternary;
			this.myOverflow = overflow;
			this.myReserve = reserve;
			this.myBackup = backup;
			this.mySpare = spare;
			this.myArchive = archive;
		}

		//// Properties
		public TripleRecord[] Primary
		{
			// Getter and setter convert between ItemList and array through explicit casts defined
			// on ItemList; all nine properties repeat this pattern.
			get { return (TripleRecord[])this.myPrimary; }
			set { this.myPrimary = (ItemList<TripleRecord>)value; }
		}
		public TripleRecord[] Secondary
		{
			get { return (TripleRecord[])this.mySecondary; }
			set { this.mySecondary = (ItemList<TripleRecord>)value; }
		}
		public TripleRecord[] Tertiary
		{
			get { return (TripleRecord[])this.myTertiary; }
			set { this.myTertiary = (ItemList<TripleRecord>)value; }
		}
		public TripleRecord[] Quaternary
		{
			get { return (TripleRecord[])this.myQuaternary; }
			set { this.myQuaternary = (ItemList<TripleRecord>)value; }
		}
		public TripleRecord[] Overflow
		{
			get { return (TripleRecord[])this.myOverflow; }
			set { this.myOverflow = (ItemList<TripleRecord>)value; }
		}
		public TripleRecord[] Reserve
		{
			get { return (TripleRecord[])this.myReserve; }
			set { this.myReserve = (ItemList<TripleRecord>)value; }
		}
		public TripleRecord[] Backup
		{
			get { return (TripleRecord[])this.myBackup; }
			set { this.myBackup = (ItemList<TripleRecord>)value; }
		}
		public TripleRecord[] Spare
		{
			get { return (TripleRecord[])this.mySpare; }
			set { this.mySpare = (ItemList<TripleRecord>)value; }
		}
		public TripleRecord[] Archive
		{
			get { return (TripleRecord[])this.myArchive; }
			set { this.myArchive = (ItemList<TripleRecord>)value; }
		}


		//// Overridden Properties
		public override ushort WireId { get { return 65294; } }
		/// <summary>
		/// PayloadSize and Version, like WireId above, are fixed constants that do not depend on
		/// the lists' contents, and neither Write nor Read consults them.
		/// </summary>
		public override ushort PayloadSize { get { return 2; } }
		public override byte Version { get { return 0xFF; } }



        //// Overridden Methods
        public override int GetHashCode() { return 0; }
        /// <summary>
        /// Equality compares the nine lists in field order with IsEqualTo and returns false at the
        /// first mismatch. An object whose exact runtime type is not ItemCollections, including a
        /// subclass, goes to base.Equals. GetHashCode above returns 0 for every instance, so
        /// records that compare equal always share a hash.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            else if (obj.GetType() == typeof(ItemCollections))
            {
				ItemCollections rhs = (ItemCollections)obj;
                if (!this.myPrimary.IsEqualTo(rhs.myPrimary))
                    return false;
                if (!this.mySecondary.IsEqualTo(rhs.mySecondary))
                    return false;
                if (!this.myTertiary.IsEqualTo(rhs.myTertiary))
                    return false;
                if (!this.myQuaternary.IsEqualTo(rhs.myQuaternary))
                    return false;
                if (!this.myOverflow.IsEqualTo(rhs.myOverflow))
                    return false;
                if (!this.myReserve.IsEqualTo(rhs.myReserve))
                    return false;
                if (!this.myBackup.IsEqualTo(rhs.myBackup))
                    return false;
                if (!this.mySpare.IsEqualTo(rhs.mySpare))
                    return false;
                if (!this.myArchive.IsEqualTo(rhs.myArchive))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

		/// <summary>
		/// Two null operands compare equal, and a null left side against a non-null right side is
		/// unequal. Every other case is decided by Equals, which returns false for a null right
		/// side.
		/// </summary>
		public static bool operator ==(ItemCollections v1, ItemCollections v2)
        {
            if (ReferenceEquals(v1, null) && ReferenceEquals(v2, null))
                return true;
            if (ReferenceEquals(v1, null)) return false;
            return v1.Equals(v2);
        }

		public static bool operator !=(ItemCollections v1, ItemCollections v2)
        {
            return !(v1 == v2);
        }



        //// Overridden Methods
        public override void Write(BinaryWriter bw)
        {
            // Lists are written in the same order Read reads them back. The catch rethrows the
            // exception unchanged, so any stream error reaches the caller.
            try
            {
                this.myPrimary.Write(bw);
                this.mySecondary.Write(bw);
                this.myTertiary.Write(bw);
                this.myQuaternary.Write(bw);
				this.myOverflow.Write(bw);
				this.myReserve.Write(bw);
				this.myBackup.Write(bw);
				this.mySpare.Write(bw);
				this.myArchive.Write(bw);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Each list is read into a local and only then assigned. If a read throws midway, the
        /// fields before it already hold new lists and the rest keep their old values.
        /// </summary>
        public override void Read(BinaryReader br, int bodyLen)
        {
            try
            {
                ItemList<TripleRecord> primary;
                TypeCodes.ReadInstance(br, out primary);
                this.myPrimary = primary;

                ItemList<TripleRecord> secondary;
                TypeCodes.ReadInstance(br, out secondary);
                this.mySecondary = secondary;

                ItemList<TripleRecord> tertiary;
                TypeCodes.ReadInstance(br, out tertiary);
                this.myTertiary = tertiary;

                ItemList<TripleRecord> quaternary;
                TypeCodes.ReadInstance(br, out quaternary);
                this.myQuaternary = quaternary;

                ItemList<TripleRecord> overflow;
                TypeCodes.ReadInstance(br, out overflow);
                this.myOverflow = overflow;

                ItemList<TripleRecord> reserve;
                TypeCodes.ReadInstance(br, out reserve);
                this.myReserve = reserve;

                ItemList<TripleRecord> backup;
                TypeCodes.ReadInstance(br, out backup);
                this.myBackup = backup;

                ItemList<TripleRecord> spare;
                TypeCodes.ReadInstance(br, out spare);
                this.mySpare = spare;

                ItemList<TripleRecord> archive;
                TypeCodes.ReadInstance(br, out archive);
                this.myArchive = archive;

                // Kind becomes Loaded only after all nine lists are read; any exception first sets
                // Faulted and is then rethrown.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception) { this.Kind = PacketKind.Faulted; throw; }
        }
    }
}
