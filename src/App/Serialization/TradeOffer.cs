/*
 * Holds a trade message of four values and writes them to a BinaryWriter with its own message id,
 * version and channel: origin and target as Scalar, flags as a Slot and counter as Bookmarks. The
 * parameterless constructor zeroes all four through their numeric constructors, while the other
 * stores the arguments unchanged. Equals and the operators compare the four fields. Serialize
 * writes them in the order origin, flags, counter, target.
 */
using System;
using System.IO;

namespace App.Serialization
{
    [Persistable]
    internal partial class TradeOffer : SerializableBase
    {
        public TradeOffer()
        {
            // Origin and target start from Scalar(0.0) rather than the parameterless Scalar() used
            // in InventoryUpdate.
            this.fa = new Scalar(0.0);
            this.fb = new Slot(0);
            this.fc = new Bookmarks(0);
            this.fd = new Scalar(0.0);
        }

        public TradeOffer(Scalar origin, Slot flags, Bookmarks counter, Scalar target)
        {
            this.fa = origin;
            this.fb = flags;
            this.fc = counter;
            this.fd = target;
        }

        public Scalar Origin
        {
            get 
            {
                return this.fa;
            }
            set 
            {
                this.fa = value;
            }
        }

        public Slot Flags
        {
            get 
            {
                return this.fb;
            }
            set 
            {
                this.fb = value;
            }
        }

        public Bookmarks Counter
        {
            get 
            {
                return this.fc;
            }
            set 
            {
                this.fc = value;
            }
        }

        public Scalar Target
        {
            get 
            {
                return this.fd;
            }
            set 
            {
                this.fd = value;
            }
        }

        public override ushort MessageId
        {
            get
            {
                return 4353;
            }
        }

        public override ushort Version
        {
            get
            {
                return 1;
            }
        }

        public override byte Channel
        {
            get
            {
                return 17;
            }
        }

        public override int GetHashCode()
        {
            // All instances share one hash value, which stays consistent with the field-wise
            // Equals while the setters change fields.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only an exact TradeOffer is compared field by field. Any other type, subclasses
            // included, falls back to base.Equals.
            bool isSameType = obj.GetType() == typeof(TradeOffer);
            if (!isSameType)
            {
                return base.Equals(obj);
            }
            TradeOffer other = (TradeOffer)obj;
            if (!this.fa.Equals(other.fa))
            {
                return false;
            }
            if (!this.fb.Equals(other.fb))
            {
                return false;
            }
            if (!this.fc.Equals(other.fc))
            {
                return false;
            }
            if (!this.fd.Equals(other.fd))
            {
                return false;
            }
            return true;
        }

        public static bool operator ==(TradeOffer left, TradeOffer right)
        {
            // Each side is reduced to a non-null test through object casts, which avoids recursion
            // into this operator. Mismatched nullness gives false, and both null gives true.
            if (((object)left == null ? false : true) != ((object)right == null ? false : true))
            {
                return false;
            }
            if ((object)left == null)
            {
                return true;
            }
            return left.Equals(right);
        }

        public static bool operator !=(TradeOffer left, TradeOffer right)
        {
            return !(left == right);
        }

        public override void Serialize(BinaryWriter writer)
        {
            try
            {
                // The stream layout is fixed by this sequence, so swapping two of these lines
                // would change which value sits at each position in the written data.
                this.fa.d(writer);
                this.fb.d(writer);
                this.fc.d(writer);
                this.fd.d(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
}
