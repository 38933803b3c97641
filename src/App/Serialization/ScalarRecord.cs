/*
 * Holds nine Scalar values as one persistable record and fills them from a BinaryReader in a fixed
 * order, first through ninth. Read records the outcome in Status: Valid once all nine values are
 * read, Invalid when any read throws, after which the exception still propagates. The default
 * constructor seeds ones in the first, fifth and ninth slots and zeros elsewhere. Equality
 * compares the nine values pairwise, with the operators handling nulls before calling Equals.
 */
using System;
using System.IO;

namespace App.Serialization
{
    [Persistable]
    internal class ScalarRecord : SerializableBase
    {
        /// <summary>
        /// Ones go to slots one, five and nine, every fourth slot counting from the first, and the
        /// other six slots get zero.
        /// </summary>
        public ScalarRecord()
        {
            this.first = new Scalar(1.0);
            this.second = new Scalar(0.0);
            this.third = new Scalar(0.0);
            this.fourth = new Scalar(0.0);
            this.fifth = new Scalar(1.0);
            this.sixth = new Scalar(0.0);
            this.seventh = new Scalar(0.0);
            this.eighth = new Scalar(0.0);
            this.ninth = new Scalar(1.0);
        }

        /// <summary>
        /// Takes the nine values in slot order, first to ninth, and stores them as given.
        /// </summary>
        public ScalarRecord(Scalar first, Scalar second, Scalar third, Scalar fourth, Scalar fifth, Scalar sixth, Scalar seventh, Scalar eighth, Scalar ninth)
        {
            this.first = first;
            this.second = second;
            this.third = third;
            this.fourth = fourth;
            this.fifth = fifth;
            this.sixth = sixth;
            this.seventh = seventh;
            this.eighth = eighth;
            this.ninth = ninth;
        }

        public Scalar First
        {
            get
            {
                return this.first;
            }
            set
            {
                this.first = value;
            }
        }

        public Scalar Second
        {
            get
            {
                return this.second;
            }
            set
            {
                this.second = value;
            }
        }

        public Scalar Third
        {
            get
            {
                return this.third;
            }
            set
            {
                this.third = value;
            }
        }

        public Scalar Fourth
        {
            get
            {
                return this.fourth;
            }
            set
            {
                this.fourth = value;
            }
        }

        public Scalar Fifth
        {
            get
            {
                return this.fifth;
            }
            set
            {
                this.fifth = value;
            }
        }

        public Scalar Sixth
        {
            get
            {
                return this.sixth;
            }
            set
            {
                this.sixth = value;
            }
        }

        public Scalar Seventh
        {
            get
            {
                return this.seventh;
            }
            set
            {
                this.seventh = value;
            }
        }

        public Scalar Eighth
        {
            get
            {
                return this.eighth;
            }
            set
            {
                this.eighth = value;
            }
        }

        public Scalar Ninth
        {
            get
            {
                return this.ninth;
            }
            set
            {
                this.ninth = value;
            }
        }

        /// <summary>
        /// Fixed at 6979 for every instance, like Category's 27; PayloadSize here reports 1,
        /// against 64 for the five-node records.
        /// </summary>
        public override ushort TypeId
        {
            get
            {
                return 6979;
            }
        }

        public override ushort PayloadSize
        {
            get
            {
                return 1;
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
        /// A constant 0 keeps hashing consistent with Equals whatever the nine values are, and
        /// every record lands in the same hash bucket.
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
            // Only an exact ScalarRecord is compared slot by slot; subclasses and other types fall
            // through to base.Equals.
            if (obj.GetType() != typeof(ScalarRecord))
            {
                return base.Equals(obj);
            }
            ScalarRecord other = (ScalarRecord)obj;
            return this.first.Equals(other.first) && this.second.Equals(other.second) && this.third.Equals(other.third) && this.fourth.Equals(other.fourth) && this.fifth.Equals(other.fifth) && this.sixth.Equals(other.sixth) && this.seventh.Equals(other.seventh) && this.eighth.Equals(other.eighth) && this.ninth.Equals(other.ninth);
        }

        /// <summary>
        /// Casting to object makes these reference checks rather than recursive calls; two nulls
        /// are equal, and a non-null left side asks Equals, which rejects a null right side.
        /// </summary>
        public static bool operator ==(ScalarRecord a, ScalarRecord b)
        {
            if ((object)a == null)
            {
                return (object)b == null;
            }
            return a.Equals(b);
        }

        public static bool operator !=(ScalarRecord a, ScalarRecord b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Reads the nine values in slot order straight into the fields through out parameters;
        /// Status becomes Valid only after the ninth read returns.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                ValueCodec.Read(reader, out this.first);
                ValueCodec.Read(reader, out this.second);
                ValueCodec.Read(reader, out this.third);
                ValueCodec.Read(reader, out this.fourth);
                ValueCodec.Read(reader, out this.fifth);
                ValueCodec.Read(reader, out this.sixth);
                ValueCodec.Read(reader, out this.seventh);
                ValueCodec.Read(reader, out this.eighth);
                ValueCodec.Read(reader, out this.ninth);
                this.Status = Sentinel.Valid;
            }
            catch (Exception)
            {
                // Fields read before the failing call keep their new values, so a failed read can
                // leave a mix of new and old values; Invalid marks that state, and the bare throw
                // passes the original exception on with its stack trace.
                this.Status = Sentinel.Invalid;
                throw;
            }
        }

        private Scalar first;

        private Scalar second;

        private Scalar third;

        private Scalar fourth;

        private Scalar fifth;

        private Scalar sixth;

        private Scalar seventh;

        private Scalar eighth;

        private Scalar ninth;
    }
}
