/*
 * Holds nine Scalar values with the same defaults, constructors, properties and value equality as
 * ParamBlockA, but under its own Tag of 6981. Unlike ParamBlockA, it declares no Read override, so
 * reading falls to whatever SerializableBase provides.
 */
namespace App.Serialization
{
    [Persistable]
    internal class ParamBlockB : SerializableBase
    {
        /// <summary>
        /// Field order sets both the constructor's parameter mapping (a to primary through i to
        /// nonary) and the order in which Equals compares the fields.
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

        /// <summary>
        /// Defaults are 1 at primary, quinary and nonary and 0 in the other six; laid out as three
        /// rows of three, that is the identity pattern.
        /// </summary>
        public ParamBlockB()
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

        public ParamBlockB(Scalar a, Scalar b, Scalar c, Scalar d, Scalar e, Scalar f, Scalar g, Scalar h, Scalar i)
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
        /// Revision and Category match ParamBlockA, so Tag alone tells the two types apart.
        /// </summary>
        public override ushort Tag
        {
            get { return 6981; }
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
        /// A constant hash keeps equal instances hashing alike however their settable fields
        /// change, but every instance lands in the same bucket of a hashed collection.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// The field comparison needs an exact type match. For example, a ParamBlockA holding
        /// identical values is a different type, so it goes to base.Equals instead of being
        /// compared field by field.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() != typeof(ParamBlockB))
            {
                return base.Equals(obj);
            }
            ParamBlockB other = (ParamBlockB)obj;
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
        /// With a and b both null the result is true; with only a null it is false; otherwise it is
        /// a.Equals(b), which treats a null b as unequal.
        /// </summary>
        public static bool operator ==(ParamBlockB a, ParamBlockB b)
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
        /// Always the opposite of ==.
        /// </summary>
        public static bool operator !=(ParamBlockB a, ParamBlockB b)
        {
            return !(a == b);
        }
    }
}
