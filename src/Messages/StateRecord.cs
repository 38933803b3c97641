/*
 * Combines a supervisor StateId, a Handle and a list of TripleRecord entries into one serializable
 * record. Write emits the two enums and then the list, and Read takes them back in the same order,
 * casting each ReadEnum result to its enum type. Equality requires all three fields to match, and
 * the list is compared through IsEqualTo. Kind ends as Loaded after a full read, or Faulted when
 * any part throws.
 */
using System;
using System.IO;

namespace Messages
{
    [Brimeto.Types.Data]
    internal class StateRecord : SerializableValue
    {
        private Brimeto.Core.Supervisor.StateId state;
        private Handle kind12;
        private ItemList<TripleRecord> items;

        public const ushort TypeCode = 65291;

        public StateRecord()
        {
            // StateId.None and Handle.None give a writable default before any field is set.
            this.state = Brimeto.Core.Supervisor.StateId.None;
            this.kind12 = Handle.None;
            this.items = new ItemList<TripleRecord>();
        }

        /// <summary>
        /// Stores all three arguments as given, so Write and Equals expect items to be non-null.
        /// </summary>
        public StateRecord(Brimeto.Core.Supervisor.StateId state, Handle kind12, ItemList<TripleRecord> items)
        {
            this.state = state;
            this.kind12 = kind12;
            this.items = items;
        }

        public Brimeto.Core.Supervisor.StateId State
        {
            get { return this.state; }
            set { this.state = value; }
        }

        public Handle Kind12
        {
            get { return this.kind12; }
            set { this.kind12 = value; }
        }

        /// <summary>
        /// Exposes the list as an array through the ItemList conversions, and the setter replaces
        /// the stored list with one converted from the array.
        /// </summary>
        public TripleRecord[] Items
        {
            get { return (TripleRecord[])this.items; }
            set { this.items = (ItemList<TripleRecord>)value; }
        }

        public override ushort TypeId
        {
            get { return TypeCode; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() == typeof(StateRecord))
            {
                StateRecord other = (StateRecord)obj;
                // The enum fields are compared by value, and the nested TripleRecord entries are
                // compared through the list's IsEqualTo.
                return this.state.Equals(other.state)
                    && this.kind12.Equals(other.kind12)
                    && this.items.IsEqualTo(other.items);
            }
            return base.Equals(obj);
        }

        public static bool operator ==(StateRecord left, StateRecord right)
        {
            if ((object)left == null && (object)right == null)
            {
                return true;
            }
            if ((object)left == null)
            {
                return false;
            }
            return left.Equals(right);
        }

        public static bool operator !=(StateRecord left, StateRecord right)
        {
            return !(left == right);
        }

        public override void Write(BinaryWriter writer)
        {
            // Both enums go through WriteEnum before the list is written, and Read depends on this
            // exact order.
            SerializableObject.WriteEnum<Brimeto.Core.Supervisor.StateId>(this.state, writer);
            SerializableObject.WriteEnum<Handle>(this.kind12, writer);
            this.items.Write(writer);
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                this.state = (Brimeto.Core.Supervisor.StateId)SerializableObject.ReadEnum<Brimeto.Core.Supervisor.StateId>(reader);
                this.kind12 = (Handle)SerializableObject.ReadEnum<Handle>(reader);
                // The list is read last, so if it throws, state and kind12 already hold newly read
                // values when Kind is set to Faulted.
                TypeCodes.ReadInstance<ItemList<TripleRecord>>(reader, out this.items);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
