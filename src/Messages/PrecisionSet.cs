/*
 * Groups four DoubleValue settings into a BinaryRecord with a constant wire id, payload size and
 * version. Write sends epsilon, coarse, medium and fine in that order. Read fills the fields back
 * in the same order and sets the inherited Kind to Loaded on success or Faulted on failure. The
 * parameterless constructor supplies non-zero defaults, unlike the other records here. Two
 * instances are equal only when they share the exact type and all four values compare equal.
 */
using System;


namespace Messages
{


    [Root]
    internal class PrecisionSet : BinaryRecord
    {
        private DoubleValue epsilon;
        private DoubleValue coarse;
        private DoubleValue medium;
        private DoubleValue fine;

        /// <summary>
        /// Defaults are epsilon 0.0001, medium 100, fine 1 and coarse 0.007. A fresh instance
        /// therefore equals another fresh one, while an instance loaded by Read takes whatever the
        /// stream holds.
        /// </summary>
        public PrecisionSet()
        {
            epsilon = new DoubleValue(0.0001d);

            medium = new DoubleValue(100.0d);

            fine = new DoubleValue(1.0d);

            coarse = new DoubleValue(0.007d);
        }

        /// <summary>
        /// Parameters run in wire order: epsilon, coarse, medium, fine. The fields are assigned in
        /// a different order, with the same result.
        /// </summary>
        public PrecisionSet(DoubleValue epsilon, DoubleValue coarse, DoubleValue medium, DoubleValue fine)
        {
            this.epsilon = epsilon;

            this.medium = medium;

            this.fine = fine;

            this.coarse = coarse;
        }

        public DoubleValue Epsilon
        {
            get
            {
                return epsilon;
            }
            set
            {
                epsilon = value;
            }
        }

        public DoubleValue Coarse
        {
            get
            {
                return coarse;
            }
            set
            {
                coarse = value;
            }
        }

        public DoubleValue Medium
        {
            get
            {
                return medium;
            }
            set
            {
                medium = value;
            }
        }

        public DoubleValue Fine
        {
            get
            {
                return fine;
            }
            set
            {
                fine = value;
            }
        }

        public override ushort WireId
        {
            get
            {
                return 9729;
            }
        }

        public override ushort PayloadSize
        {
            get
            {
                return 64;
            }
        }

        public override byte Version
        {
            get
            {
                return 38;
            }
        }

        /// <summary>
        /// All instances share hash zero, which never contradicts Equals.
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

            // An exact type test: a derived instance skips the four-value comparison and is judged
            // by base.Equals.
            if(obj.GetType() == typeof(PrecisionSet) != false)
            {
                PrecisionSet other = (PrecisionSet)obj;
                // Returns at the first value that differs, so later fields are not compared.
                if(!epsilon.Equals(other.epsilon))
                {
                    return false;
                }

                if(!coarse.Equals(other.coarse))
                {
                    return false;
                }

                if(!medium.Equals(other.medium))
                {
                    return false;
                }

                if(!fine.Equals(other.fine))
                {
                    return false;
                }

                return true;
            }

            return base.Equals(obj);
        }

        public static bool operator ==(PrecisionSet left, PrecisionSet right)
        {
            if((object)left == null && (object)right == null)
            {
                return true;
            }

            // With left null and right non-null the sets differ; Equals handles a null right.
            if((object)left == null)
            {
                return false;
            }

            return left.Equals(right);
        }

        public static bool operator !=(PrecisionSet left, PrecisionSet right)
        {
            return !(left == right);
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                epsilon.Write(writer);

                coarse.Write(writer);

                medium.Write(writer);

                fine.Write(writer);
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
                TypeCodes.ReadInto<DoubleValue>(reader, out epsilon);

                TypeCodes.ReadInto<DoubleValue>(reader, out coarse);

                TypeCodes.ReadInto<DoubleValue>(reader, out medium);

                TypeCodes.ReadInto<DoubleValue>(reader, out fine);

                // Reached only after all four reads; a throw from any read leaves earlier fields
                // updated, marks Kind as Faulted and rethrows.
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
