/*
 * Holds five SerialNode values as one persistable record and writes them to a BinaryWriter in a
 * fixed order, primary through quinary. TypeId, PayloadSize and Category return constants, so
 * every instance reports the same values. Equality compares the five nodes pairwise, and the ==
 * and != operators handle nulls before calling Equals. The properties replace nodes by reference,
 * so Equals and Write see whatever was assigned last.
 */
using System;
using System.IO;

namespace App.Serialization
{
    [Persistable]
    internal class PrimaryRecord : SerializableBase
    {
        /// <summary>
        /// Gives every slot a fresh SerialNode, so Equals and Write have a non-null node to call
        /// on.
        /// </summary>
        public PrimaryRecord()
        {
            this.primary = new SerialNode();
            this.secondary = new SerialNode();
            this.tertiary = new SerialNode();
            this.quaternary = new SerialNode();
            this.quinary = new SerialNode();
        }

        /// <summary>
        /// Stores the given nodes as passed, without copying; a null argument stays null until
        /// replaced, and Equals or Write then throw when they reach that slot.
        /// </summary>
        public PrimaryRecord(SerialNode primary, SerialNode secondary, SerialNode tertiary, SerialNode quaternary, SerialNode quinary)
        {
            this.primary = primary;
            this.secondary = secondary;
            this.tertiary = tertiary;
            this.quaternary = quaternary;
            this.quinary = quinary;
        }

        public SerialNode Primary
        {
            get
            {
                return this.primary;
            }
            set
            {
                this.primary = value;
            }
        }

        public SerialNode Secondary
        {
            get
            {
                return this.secondary;
            }
            set
            {
                this.secondary = value;
            }
        }

        public SerialNode Tertiary
        {
            get
            {
                return this.tertiary;
            }
            set
            {
                this.tertiary = value;
            }
        }

        public SerialNode Quaternary
        {
            get
            {
                return this.quaternary;
            }
            set
            {
                this.quaternary = value;
            }
        }

        public SerialNode Quinary
        {
            get
            {
                return this.quinary;
            }
            set
            {
                this.quinary = value;
            }
        }

        /// <summary>
        /// Fixed at 6965 for every instance; SecondaryRecord has the same five-node layout and
        /// differs here, reporting 6966.
        /// </summary>
        public override ushort TypeId
        {
            get
            {
                return 6965;
            }
        }

        public override ushort PayloadSize
        {
            get
            {
                return 64;
            }
        }

        public override byte Category
        {
            get
            {
                return 27;
            }
        }

        /// <summary>
        /// Returns 0 for every instance, so equal records share a hash code even after their nodes
        /// are swapped through the setters; hash-based collections place all of them in one bucket.
        /// </summary>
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
            // A subclass instance fails this exact-type test and is handed to base.Equals instead
            // of being compared node by node.
            if (obj.GetType() != typeof(PrimaryRecord))
            {
                return base.Equals(obj);
            }
            PrimaryRecord other = (PrimaryRecord)obj;
            return this.primary.Equals(other.primary) && this.secondary.Equals(other.secondary) && this.tertiary.Equals(other.tertiary) && this.quaternary.Equals(other.quaternary) && this.quinary.Equals(other.quinary);
        }

        /// <summary>
        /// The object casts make the null checks compare references instead of calling this
        /// operator again; null == null gives true, and a non-null left side defers to Equals,
        /// which returns false for a null right side.
        /// </summary>
        public static bool operator ==(PrimaryRecord a, PrimaryRecord b)
        {
            if ((object)a == null)
            {
                return (object)b == null;
            }
            return a.Equals(b);
        }

        public static bool operator !=(PrimaryRecord a, PrimaryRecord b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the nodes back to back in declaration order; whatever reads this data must
        /// consume them in the same order.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.primary.Write(writer);
                this.secondary.Write(writer);
                this.tertiary.Write(writer);
                this.quaternary.Write(writer);
                this.quinary.Write(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        private SerialNode primary;

        private SerialNode secondary;

        private SerialNode tertiary;

        private SerialNode quaternary;

        private SerialNode quinary;
    }
}
