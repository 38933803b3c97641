/*
 * Declares three persistable packet types on SerializableBase. Two of them hold three DataBlock
 * values (position, velocity, orientation), and the third holds four Scalar values. Each reports
 * its own TypeId, Version 1 and the same Opcode 27, and compares by value through Equals and the
 * == and != operators. Serialize passes the writer to each field's d method in declaration order.
 * Where Deserialize is present, it fills the same fields with ValueCodec.b in that same order and
 * sets the inherited y to Sentinel.b partway through, or to Sentinel.d on failure.
 */
using System;
using System.IO;

namespace App.Serialization
{
    [Persistable]
    internal class PositionPacket : SerializableBase
    {
        /// <summary>
        /// These three fields are what Equals compares, what Serialize hands the writer to, and
        /// what Deserialize overwrites through out arguments.
        /// </summary>
        private DataBlock position;
        private DataBlock velocity;
        private DataBlock orientation;

        /// <summary>
        /// Gives each field a fresh DataBlock, so Equals and Serialize can call into every field of
        /// a default-built packet.
        /// </summary>
        public PositionPacket() : this(new DataBlock(), new DataBlock(), new DataBlock())
        {
        }

        /// <summary>
        /// Stores the given blocks as they are; a null argument is kept and later makes Equals or
        /// Serialize throw when they call into that field.
        /// </summary>
        public PositionPacket(DataBlock position, DataBlock velocity, DataBlock orientation)
        {
            this.position = position;
            this.velocity = velocity;
            this.orientation = orientation;
        }

        public DataBlock Position
        {
            get => position;
            set => position = value;
        }

        public DataBlock Velocity
        {
            get => velocity;
            set => velocity = value;
        }

        public DataBlock Orientation
        {
            get => orientation;
            set => orientation = value;
        }

        /// <summary>
        /// Each packet class returns its own TypeId (6983 here, 6984 and 6986 for the others),
        /// while Version and Opcode are the same for all three, so only TypeId differs among them.
        /// </summary>
        public override ushort TypeId => 6983;

        public override ushort Version => 1;

        public override byte Opcode => 27;

        /// <summary>
        /// Every instance hashes to 0, so packets that Equals treats as equal always hash alike,
        /// even after a setter replaces a field.
        /// </summary>
        public override int GetHashCode() => 0;

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            // The exact-type test means a subclass instance, or any other type, is not compared
            // field by field but handed to base.Equals.
            if (obj.GetType() != typeof(PositionPacket))
            {
                return base.Equals(obj);
            }

            var other = (PositionPacket)obj;
            // Compares field pairs with each DataBlock's own Equals and stops at the first
            // mismatch; this packet's fields must be non-null, since Equals is called on them.
            return position.Equals(other.position) && velocity.Equals(other.velocity) && orientation.Equals(other.orientation);
        }

        /// <summary>
        /// Handles nulls before calling Equals: null == null is true, a packet == null is false,
        /// and two packets fall through to the field comparison.
        /// </summary>
        public static bool operator ==(PositionPacket left, PositionPacket right)
        {
            bool result;
            if (left is null && right is null)
            {
                result = true;
            }
            else if (left is null || right is null)
            {
                result = false;
            }
            else
            {
                result = left.Equals(right);
            }

            return result;
        }

        /// <summary>
        /// Defined as the negation of ==, so the two operators always agree, including for null
        /// operands.
        /// </summary>
        public static bool operator !=(PositionPacket left, PositionPacket right) => !(left == right);

        /// <summary>
        /// The d calls run in the order position, velocity, orientation, which matches the order
        /// Deserialize reads them back, so changing one order requires changing the other.
        /// </summary>
        public override void Serialize(BinaryWriter writer)
        {
            try
            {
                position.d(writer);
                velocity.d(writer);
                orientation.d(writer);
            }
            catch (Exception)
            {
                // A bare throw rethrows the caught exception unchanged, keeping its original stack
                // trace.
                throw;
            }
        }

        public override void Deserialize(BinaryReader reader, int length)
        {
            try
            {
                ValueCodec.b(reader, out position);
                ValueCodec.b(reader, out velocity);
                // y becomes Sentinel.b only after position and velocity are read without an
                // exception. Any failed read, before or after this line, ends with y set to
                // Sentinel.d by the catch.
                y = Sentinel.b;
                ValueCodec.b(reader, out orientation);
            }
            catch (Exception)
            {
                // Overrides any Sentinel.b set earlier, then rethrows so the caller still sees the
                // original exception.
                y = Sentinel.d;
                throw;
            }
        }
    }

    /// <summary>
    /// Repeats PositionPacket's fields, constructors, equality and Serialize under TypeId 6984; a
    /// PositionPacket passed to its Equals goes to base.Equals rather than to the field comparison.
    /// </summary>
    [Persistable]
    internal class VelocityPacket : SerializableBase
    {
        private DataBlock position;
        private DataBlock velocity;
        private DataBlock orientation;

        public VelocityPacket() : this(new DataBlock(), new DataBlock(), new DataBlock())
        {
        }

        public VelocityPacket(DataBlock position, DataBlock velocity, DataBlock orientation)
        {
            this.position = position;
            this.velocity = velocity;
            this.orientation = orientation;
        }

        public DataBlock Position
        {
            get => position;
            set => position = value;
        }

        public DataBlock Velocity
        {
            get => velocity;
            set => velocity = value;
        }

        public DataBlock Orientation
        {
            get => orientation;
            set => orientation = value;
        }

        public override ushort TypeId => 6984;

        public override ushort Version => 1;

        public override byte Opcode => 27;

        public override int GetHashCode() => 0;

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (obj.GetType() != typeof(VelocityPacket))
            {
                return base.Equals(obj);
            }

            var other = (VelocityPacket)obj;
            return position.Equals(other.position) && velocity.Equals(other.velocity) && orientation.Equals(other.orientation);
        }

        public static bool operator ==(VelocityPacket left, VelocityPacket right)
        {
            bool result;
            if (left is null && right is null)
            {
                result = true;
            }
            else if (left is null || right is null)
            {
                result = false;
            }
            else
            {
                result = left.Equals(right);
            }

            return result;
        }

        public static bool operator !=(VelocityPacket left, VelocityPacket right) => !(left == right);

        /// <summary>
        /// Calls d on the blocks in the same position, velocity, orientation order as
        /// PositionPacket.Serialize.
        /// </summary>
        public override void Serialize(BinaryWriter writer)
        {
            try
            {
                position.d(writer);
                velocity.d(writer);
                orientation.d(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Holds four Scalar values instead of DataBlocks, with TypeId 6986, and otherwise follows the
    /// same constructor, equality and serialization pattern as the packets above.
    /// </summary>
    [Persistable]
    internal class SnapshotPacket : SerializableBase
    {
        private Scalar primary;
        private Scalar secondary;
        private Scalar tertiary;
        private Scalar quaternary;

        public SnapshotPacket() : this(new Scalar(), new Scalar(), new Scalar(), new Scalar())
        {
        }

        public SnapshotPacket(Scalar primary, Scalar secondary, Scalar tertiary, Scalar quaternary)
        {
            this.primary = primary;
            this.secondary = secondary;
            this.tertiary = tertiary;
            this.quaternary = quaternary;
        }

        public Scalar Primary
        {
            get => primary;
            set => primary = value;
        }

        public Scalar Secondary
        {
            get => secondary;
            set => secondary = value;
        }

        public Scalar Tertiary
        {
            get => tertiary;
            set => tertiary = value;
        }

        public Scalar Quaternary
        {
            get => quaternary;
            set => quaternary = value;
        }

        public override ushort TypeId => 6986;

        public override ushort Version => 1;

        public override byte Opcode => 27;

        public override int GetHashCode() => 0;

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (obj.GetType() != typeof(SnapshotPacket))
            {
                return base.Equals(obj);
            }

            var other = (SnapshotPacket)obj;
            // All four pairs must match. For two packets that differ only in quaternary, three
            // comparisons succeed before the fourth returns false.
            return primary.Equals(other.primary) && secondary.Equals(other.secondary) && tertiary.Equals(other.tertiary) && quaternary.Equals(other.quaternary);
        }

        public static bool operator ==(SnapshotPacket left, SnapshotPacket right)
        {
            bool result;
            if (left is null && right is null)
            {
                result = true;
            }
            else if (left is null || right is null)
            {
                result = false;
            }
            else
            {
                result = left.Equals(right);
            }

            return result;
        }

        public static bool operator !=(SnapshotPacket left, SnapshotPacket right) => !(left == right);

        /// <summary>
        /// The call order primary, secondary, tertiary, quaternary is the order Deserialize reads
        /// them in.
        /// </summary>
        public override void Serialize(BinaryWriter writer)
        {
            try
            {
                primary.d(writer);
                secondary.d(writer);
                tertiary.d(writer);
                quaternary.d(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Deserialize(BinaryReader reader, int length)
        {
            try
            {
                ValueCodec.b(reader, out primary);
                ValueCodec.b(reader, out secondary);
                ValueCodec.b(reader, out tertiary);
                // y becomes Sentinel.b after three of the four Scalars are read; in both
                // Deserialize methods the mark sits just before the last read.
                y = Sentinel.b;
                ValueCodec.b(reader, out quaternary);
            }
            catch (Exception)
            {
                // As in PositionPacket, any failed read ends with y set to Sentinel.d before the
                // exception is rethrown.
                y = Sentinel.d;
                throw;
            }
        }
    }
}
