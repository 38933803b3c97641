/*
 * Holds an X, Y and Z offset as Int32Value fields and serialises them as a BinaryRecord whose wire
 * id, payload size and version are constants. Write and Read walk the fields in the same X, Y, Z
 * order, which is all that ties the byte layout to the fields. A successful Read marks the
 * inherited Kind as Loaded, and a failed one marks it as Faulted. Equality is field-wise between
 * exact OffsetTriple instances.
 */
using System;

namespace Messages
{

    [Obsolete]
    [Root]
    internal class OffsetTriple : BinaryRecord
    {
        private Int32Value offsetX;
        private Int32Value offsetY;
        private Int32Value offsetZ;

        /// <summary>
        /// Every offset begins at zero, so an instance made this way can be written or compared at
        /// once.
        /// </summary>
        public OffsetTriple()
        {
            offsetX = new Int32Value(0);

            offsetY = new Int32Value(0);

            offsetZ = new Int32Value(0);
        }

        /// <summary>
        /// Fields take the passed values as they are; the order of the assignments does not matter.
        /// </summary>
        public OffsetTriple(Int32Value offsetX, Int32Value offsetY, Int32Value offsetZ)
        {
            this.offsetX = offsetX;

            this.offsetZ = offsetZ;

            this.offsetY = offsetY;
        }

        public Int32Value OffsetX
        {
            get
            {
                return offsetX;
            }
            set
            {
                offsetX = value;
            }
        }

        public Int32Value OffsetY
        {
            get
            {
                return offsetY;
            }
            set
            {
                offsetY = value;
            }
        }

        public Int32Value OffsetZ
        {
            get
            {
                return offsetZ;
            }
            set
            {
                offsetZ = value;
            }
        }

        public override ushort WireId
        {
            get
            {
                return 6951;
            }
        }

        public override ushort PayloadSize
        {
            get
            {
                return 1;
            }
        }

        public override byte Version
        {
            get
            {
                return 27;
            }
        }

        /// <summary>
        /// Returning zero for every instance keeps the hash consistent with the field-wise Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            // Compares the exact type, so for a subclass instance the decision is left to
            // base.Equals.
            if(obj.GetType() == typeof(OffsetTriple) != false)
            {
                OffsetTriple other = (OffsetTriple)obj;
                if(!offsetX.Equals(other.offsetX))
                {
                    return false;
                }

                if(!offsetY.Equals(other.offsetY))
                {
                    return false;
                }

                if(!offsetZ.Equals(other.offsetZ))
                {
                    return false;
                }

                return true;
            }

            return base.Equals(obj);
        }

        public static bool operator ==(OffsetTriple left, OffsetTriple right)
        {
            if((object)left == null && (object)right == null)
            {
                return true;
            }

            // Left is null and right is not, so the two differ; a null right with a non-null left
            // is handled by Equals returning false.
            if((object)left == null)
            {
                return false;
            }

            return left.Equals(right);
        }

        public static bool operator !=(OffsetTriple left, OffsetTriple right)
        {
            return !(left == right);
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                // The order X, Y, Z must match Read; the catch rethrows the original exception
                // unchanged.
                offsetX.Write(writer);

                offsetY.Write(writer);

                offsetZ.Write(writer);
            }
            catch(Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int size)
        {
            try
            {
                TypeCodes.ReadInto<Int32Value>(reader, out offsetX);

                TypeCodes.ReadInto<Int32Value>(reader, out offsetY);

                TypeCodes.ReadInto<Int32Value>(reader, out offsetZ);

                Kind = PacketKind.Loaded;
            }
            catch(Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
