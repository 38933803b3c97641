/*
 * Carries three Int32Value channels as a BinaryRecord with a fixed wire id, payload size and
 * version. Write emits red, green and blue in that order, and Read consumes them in the same
 * order, so the two must change together. Read also records its outcome in the inherited Kind.
 * Equality compares the channels one by one, and only between exact ColorTriple instances.
 */
using System;

namespace Messages
{

    [Obsolete]
    [Root]
    internal class ColorTriple : BinaryRecord
    {
        private Int32Value red;
        private Int32Value green;
        private Int32Value blue;

        /// <summary>
        /// Starts each channel at zero, so Write and Equals have a value to call on in a fresh
        /// instance.
        /// </summary>
        public ColorTriple()
        {
            red = new Int32Value(0);

            green = new Int32Value(0);

            blue = new Int32Value(0);
        }

        /// <summary>
        /// Stores the given values as passed; assigning blue before green has no effect, since the
        /// wire order comes from Write and Read.
        /// </summary>
        public ColorTriple(Int32Value red, Int32Value green, Int32Value blue)
        {
            this.red = red;

            this.blue = blue;

            this.green = green;
        }

        public Int32Value Red
        {
            get
            {
                return red;
            }
            set
            {
                red = value;
            }
        }

        public Int32Value Green
        {
            get
            {
                return green;
            }
            set
            {
                green = value;
            }
        }

        public Int32Value Blue
        {
            get
            {
                return blue;
            }
            set
            {
                blue = value;
            }
        }

        public override ushort WireId
        {
            get
            {
                return 6950;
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
        /// A constant hash stays consistent with Equals, because instances that compare equal
        /// always share it.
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

            // Matches the exact runtime type only, so an instance of a derived type goes to
            // base.Equals rather than to the channel comparison.
            if(obj.GetType() == typeof(ColorTriple) != false)
            {
                ColorTriple other = (ColorTriple)obj;
                if(!red.Equals(other.red))
                {
                    return false;
                }

                if(!green.Equals(other.green))
                {
                    return false;
                }

                if(!blue.Equals(other.blue))
                {
                    return false;
                }

                return true;
            }

            return base.Equals(obj);
        }

        public static bool operator ==(ColorTriple left, ColorTriple right)
        {
            // Two nulls are equal and a null left side equals nothing; a null right side reaches
            // Equals, which returns false.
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

        public static bool operator !=(ColorTriple left, ColorTriple right)
        {
            return !(left == right);
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                red.Write(writer);

                green.Write(writer);

                blue.Write(writer);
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
                TypeCodes.ReadInto<Int32Value>(reader, out red);

                TypeCodes.ReadInto<Int32Value>(reader, out green);

                TypeCodes.ReadInto<Int32Value>(reader, out blue);

                // Set only after all three reads succeed; if one throws, channels read before it
                // keep their new values, Kind becomes Faulted and the exception still reaches the
                // caller.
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
