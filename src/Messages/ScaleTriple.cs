/*
 * Stores X, Y and Z scale values as Int32Value fields and reads or writes them as a BinaryRecord
 * with a constant wire id, payload size and version. The byte layout is the field order X, Y, Z,
 * which Write and Read both follow, so reordering one without the other would misassign values.
 * Read leaves the inherited Kind as Loaded or Faulted. Equality is defined field by field for
 * exact ScaleTriple instances.
 */
using System;

namespace Messages
{

    [Obsolete]
    [Root]
    internal class ScaleTriple : BinaryRecord
    {
        private Int32Value scaleX;
        private Int32Value scaleY;
        private Int32Value scaleZ;

        /// <summary>
        /// Each scale starts at zero, giving a fresh instance values to write and compare.
        /// </summary>
        public ScaleTriple()
        {
            scaleX = new Int32Value(0);

            scaleY = new Int32Value(0);

            scaleZ = new Int32Value(0);
        }

        /// <summary>
        /// Assigns the three values directly, with no checks.
        /// </summary>
        public ScaleTriple(Int32Value scaleX, Int32Value scaleY, Int32Value scaleZ)
        {
            this.scaleX = scaleX;

            this.scaleY = scaleY;

            this.scaleZ = scaleZ;
        }

        public Int32Value ScaleX
        {
            get
            {
                return scaleX;
            }
            set
            {
                scaleX = value;
            }
        }

        public Int32Value ScaleY
        {
            get
            {
                return scaleY;
            }
            set
            {
                scaleY = value;
            }
        }

        public Int32Value ScaleZ
        {
            get
            {
                return scaleZ;
            }
            set
            {
                scaleZ = value;
            }
        }

        public override ushort WireId
        {
            get
            {
                return 6952;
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
        /// The constant hash agrees with Equals for every pair of equal instances.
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

            // Only an exact ScaleTriple takes the field comparison; other types, subclasses
            // included, go to base.Equals.
            if(obj.GetType() == typeof(ScaleTriple) != false)
            {
                ScaleTriple other = (ScaleTriple)obj;
                if(!scaleX.Equals(other.scaleX))
                {
                    return false;
                }

                if(!scaleY.Equals(other.scaleY))
                {
                    return false;
                }

                if(!scaleZ.Equals(other.scaleZ))
                {
                    return false;
                }

                return true;
            }

            return base.Equals(obj);
        }

        public static bool operator ==(ScaleTriple left, ScaleTriple right)
        {
            // Both null counts as equal; a null left against a non-null right is unequal, and a
            // null right goes to Equals, which returns false.
            if((object)left == null && (object)right == null)
            {
                return true;
            }

            if((object)left == null)
            {
                return false;
            }

            return left.Equals(right);
        }

        public static bool operator !=(ScaleTriple left, ScaleTriple right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Any write failure passes to the caller unchanged through the rethrowing catch.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                scaleX.Write(writer);

                scaleY.Write(writer);

                scaleZ.Write(writer);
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
                TypeCodes.ReadInto<Int32Value>(reader, out scaleX);

                TypeCodes.ReadInto<Int32Value>(reader, out scaleY);

                TypeCodes.ReadInto<Int32Value>(reader, out scaleZ);

                // Reached only when all three reads succeed; a failed read sets Kind to Faulted
                // and rethrows, leaving scales already read replaced.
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
