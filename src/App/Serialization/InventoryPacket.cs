/*
 * Holds an owner kind, a list of counter values and a leader counter value, and fills them from a
 * binary stream. The fields are read in a fixed order: owner, then items, then leader. After the
 * read, State records whether the read finished. Equality compares these three fields only when
 * the other object has exactly this runtime type. The message code, revision and category are
 * fixed constants that identify this message type.
 */
using System;
using System.IO;

namespace App.Serialization
{
    [Persistable]
    internal partial class InventoryPacket : SerializableBase
    {
        /// <summary>
        /// Fills the list and leader with fresh instances, so Equals can call members on them
        /// straight after construction.
        /// </summary>
        public InventoryPacket()
		{
            this.owner = OwnerKind.None;
            this.items = new ItemList<CounterValue>();
            this.leader = new CounterValue();
        }
        /// <summary>
        /// Stores the arguments unchecked. Items and leader must be non-null, because Equals calls
        /// ContentEquals and Equals on them directly.
        /// </summary>
        public InventoryPacket(OwnerKind owner, ItemList<CounterValue> items, CounterValue leader)
		{
            this.owner = owner;
            this.items = items;
            this.leader = leader;
        }
        public OwnerKind Owner
		{
			get
			{
                return this.owner;
            }
			set
			{
                this.owner = value;
            }
		}
        public ItemList<CounterValue> Items
		{
			get
			{
                return this.items;
            }
			set
			{
                this.items = value;
            }
		}

        public CounterValue Leader
		{
			get
			{
                return this.leader;
            }
			set
			{
                this.leader = value;
            }
		}

        /// <summary>
        /// Category 0xFD is the high byte of this code 0xFD02, and it matches the other packets in
        /// this namespace.
        /// </summary>
        public override ushort MessageCode
		{
			get
			{
                return 0xFD02;
            }
		}

        public override ushort Revision
		{
			get
			{
                return 16;
            }
		}

        public override byte Category
		{
			get
			{
                return 0xFD;
            }
		}

        /// <summary>
        /// Every instance hashes to 0. This stays consistent with the content-based Equals even
        /// when a setter later changes a field.
        /// </summary>
        public override int GetHashCode()
		{
            return 0;
        }
        /// <summary>
        /// Null gives false. An object of another runtime type, including a subclass, goes to
        /// base.Equals. Otherwise owner, items and leader must all match, and the check stops at
        /// the first mismatch.
        /// </summary>
        public override bool Equals(object obj)
		{
            bool result;
            if (obj == null)
			{
                result = false;
            }
			else
			{
                // Uses an exact type comparison rather than "is", so a derived instance is never
                // compared field by field here.
                bool condition = obj.GetType() == typeof(InventoryPacket);
                if (!condition)
				{
                    result = base.Equals(obj);
                }
				else
				{
                    InventoryPacket other = (InventoryPacket)obj;
                    result = (this.owner.Equals(other.owner) && this.items.ContentEquals(other.items) && this.leader.Equals(other.leader));
                }
            }
            return result;
        }
        public static bool operator ==(InventoryPacket left, InventoryPacket right)
		{

            // Casting to object stops this operator from calling itself. Two nulls are equal, and
            // null against a packet is not.
            if ((object)left == null)
			{
                return (object)right == null;
            }
            return left.Equals(right);
        }
        public static bool operator !=(InventoryPacket left, InventoryPacket right)
		{
            return !(left == right);
        }
        /// <summary>
        /// The reads must follow the writer's order of owner, items, leader, or later fields decode
        /// from the wrong bytes.
        /// </summary>
        public override void Deserialize(BinaryReader reader, int version)
		{
            try
			{
                this.owner = (OwnerKind)Serializer.Read<OwnerKind>(reader);
                // The out parameter writes straight into the field, replacing the list the
                // constructor created.
                ValueCodec.Read<ItemList<CounterValue>>(reader, out this.items);
                ValueCodec.Read<CounterValue>(reader, out this.leader);
                // Valid is set only after all three reads succeed.
                this.State = Sentinel.Valid;
            }
            catch (Exception)
			{
                // Any exception marks the packet Invalid and is rethrown. Fields read before the
                // failure keep their new values.
                this.State = Sentinel.Invalid;
                throw;
            }
        }
    }
}
