/*
 * Holds nine Scalar values as a persistable record that can be compared by value and restored from
 * a binary stream. The parameterless constructor puts 1 in the first, fifth and ninth positions
 * and 0 in the rest; read as three rows of three, that is an identity matrix. The other
 * constructor and the setters take values as given. Equals compares the nine fields in declaration
 * order, and Read consumes them from the stream in that same order, setting the state field y to
 * show whether it succeeded or failed.
 */
using System;
using System.IO;

namespace App.Serialization
{
    [Persistable]
    internal class ParamBlockA : SerializableBase
    {
        /// <summary>
        /// These are plain fields rather than auto-properties because Read passes them by reference
        /// as out arguments, which a property cannot be.
        /// </summary>
        private Scalar primary;
        private Scalar secondary;
        private Scalar tertiary;
        private Scalar quaternary;
        private Scalar quinary;
        private Scalar senary;
        private Scalar septenary;
        private Scalar octonary;
        private Scalar nonary;

        public ParamBlockA()
        {
            this.primary = new Scalar(1d);
            this.secondary = new Scalar(0d);
            this.tertiary = new Scalar(0d);
            this.quaternary = new Scalar(0d);
            this.quinary = new Scalar(1d);
            this.senary = new Scalar(0d);
            this.septenary = new Scalar(0d);
            this.octonary = new Scalar(0d);
            this.nonary = new Scalar(1d);
        }

        /// <summary>
        /// Assigns a to primary, b to secondary and so on through i to nonary, in declaration order
        /// and without any checks.
        /// </summary>
        public ParamBlockA(Scalar a, Scalar b, Scalar c, Scalar d, Scalar e, Scalar f, Scalar g, Scalar h, Scalar i)
        {
            this.primary = a;
            this.secondary = b;
            this.tertiary = c;
            this.quaternary = d;
            this.quinary = e;
            this.senary = f;
            this.septenary = g;
            this.octonary = h;
            this.nonary = i;
        }

        public Scalar Primary
        {
            get { return this.primary; }
            set { this.primary = value; }
        }

        public Scalar Secondary
        {
            get { return this.secondary; }
            set { this.secondary = value; }
        }

        public Scalar Tertiary
        {
            get { return this.tertiary; }
            set { this.tertiary = value; }
        }

        public Scalar Quaternary
        {
            get { return this.quaternary; }
            set { this.quaternary = value; }
        }

        public Scalar Quinary
        {
            get { return this.quinary; }
            set { this.quinary = value; }
        }

        public Scalar Senary
        {
            get { return this.senary; }
            set { this.senary = value; }
        }

        public Scalar Septenary
        {
            get { return this.septenary; }
            set { this.septenary = value; }
        }

        public Scalar Octonary
        {
            get { return this.octonary; }
            set { this.octonary = value; }
        }

        public Scalar Nonary
        {
            get { return this.nonary; }
            set { this.nonary = value; }
        }

        /// <summary>
        /// Only Tag differs from the other two block types in this folder: it is 6980 here and 6981
        /// and 6982 for the others, while Revision 1 and Category 27 are the same for all three.
        /// </summary>
        public override ushort Tag
        {
            get { return 6980; }
        }

        public override ushort Revision
        {
            get { return 1; }
        }

        public override byte Category
        {
            get { return 27; }
        }

        /// <summary>
        /// Every instance hashes to 0, so equal instances always hash alike, even after the setters
        /// change their fields; as a result, hashed collections cannot spread instances apart.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Returns false for null. If the runtime type is not exactly ParamBlockA, including a
        /// subclass, the decision passes to base.Equals. Otherwise the nine fields are compared
        /// pair by pair, and the first mismatch returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() != typeof(ParamBlockA))
            {
                return base.Equals(obj);
            }
            ParamBlockA other = (ParamBlockA)obj;
            if (!this.primary.Equals((object)other.primary)) return false;
            if (!this.secondary.Equals((object)other.secondary)) return false;
            if (!this.tertiary.Equals((object)other.tertiary)) return false;
            if (!this.quaternary.Equals((object)other.quaternary)) return false;
            if (!this.quinary.Equals((object)other.quinary)) return false;
            if (!this.senary.Equals((object)other.senary)) return false;
            if (!this.septenary.Equals((object)other.septenary)) return false;
            if (!this.octonary.Equals((object)other.octonary)) return false;
            if (!this.nonary.Equals((object)other.nonary)) return false;
            return true;
        }

        /// <summary>
        /// The casts to object keep the null checks from calling this operator again. Two nulls are
        /// equal, and a null left side is unequal to anything else. A non-null left side defers to
        /// Equals, which returns false when b is null.
        /// </summary>
        public static bool operator ==(ParamBlockA a, ParamBlockA b)
        {
            if ((object)a == null && (object)b == null)
            {
                return true;
            }
            if ((object)a == null)
            {
                return false;
            }
            return a.Equals((object)b);
        }

        /// <summary>
        /// Defined as the exact negation of ==, so the two operators always agree.
        /// </summary>
        public static bool operator !=(ParamBlockA a, ParamBlockA b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The version argument is not used. Each value is decoded in field declaration order, so
        /// the stream must present the nine Scalars in that sequence. y is set to Sentinel.b only
        /// after all nine reads complete.
        /// </summary>
        public override void Read(BinaryReader reader, int version)
        {
            try
            {
                ValueCodec.b<Scalar>(reader, out this.primary);
                ValueCodec.b<Scalar>(reader, out this.secondary);
                ValueCodec.b<Scalar>(reader, out this.tertiary);
                ValueCodec.b<Scalar>(reader, out this.quaternary);
                ValueCodec.b<Scalar>(reader, out this.quinary);
                ValueCodec.b<Scalar>(reader, out this.senary);
                ValueCodec.b<Scalar>(reader, out this.septenary);
                ValueCodec.b<Scalar>(reader, out this.octonary);
                ValueCodec.b<Scalar>(reader, out this.nonary);
                this.y = Sentinel.b;
            }
            catch (Exception)
            {
                // Any failure marks y with Sentinel.d before the exception is rethrown unchanged,
                // so callers still see the original error and its stack.
                this.y = Sentinel.d;
                throw;
            }
        }
    }
}
