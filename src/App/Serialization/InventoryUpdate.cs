/*
 * Carries five Scalar values named entity, helmet, armor and so on, and writes them to a
 * BinaryWriter under its own message id and version, on the same channel as AvatarUpdate. Unlike
 * in AvatarUpdate, the entity here is a Scalar, and every field, the entity included, is written
 * through its d method. The parameterless constructor gives each field a fresh Scalar(), while the
 * other constructor stores the five arguments as given. Equality compares all five fields.
 */
using System;
using System.IO;

namespace App.Serialization
{
    [Persistable]
    internal partial class InventoryUpdate : SerializableBase
    {
        public InventoryUpdate()
        {
            this.ad = new Scalar();
            this.ae = new Scalar();
            this.af = new Scalar();
            this.ah = new Scalar();
            this.ai = new Scalar();
        }

        public InventoryUpdate(Scalar entity, Scalar helmet, Scalar armor, Scalar boots, Scalar weapon)
        {
            this.ad = entity;
            this.ae = helmet;
            this.af = armor;
            this.ah = boots;
            this.ai = weapon;
        }

        public Scalar Entity
        {
            get 
            {
                return ad;
            }
            set 
            {
                ad = value;
            }
        }

        public Scalar Helmet
        {
            get 
            {
                return ae;
            }
            set 
            {
                ae = value;
            }
        }

        public Scalar Armor
        {
            get 
            {
                return af;
            }
            set 
            {
                af = value;
            }
        }

        public Scalar Boots
        {
            get 
            {
                return ah;
            }
            set 
            {
                ah = value;
            }
        }

        public Scalar Weapon
        {
            get 
            {
                return ai;
            }
            set 
            {
                ai = value;
            }
        }

        public override ushort MessageId
        {
            get
            {
                return 5643;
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
                return 22;
            }
        }

        public override int GetHashCode()
        {
            // A constant hash keeps equal instances hashing alike, even though every field has a
            // public setter.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            bool isSameType = obj.GetType() == typeof(InventoryUpdate);
            if (!isSameType)
            {
                return base.Equals(obj);
            }
            InventoryUpdate other = (InventoryUpdate)obj;
            // Fields are checked in declaration order, and the first mismatch returns false. A
            // non-InventoryUpdate argument, including a subclass, was already sent to base.Equals.
            if (!this.ad.Equals(other.ad))
            {
                return false;
            }
            if (!this.ae.Equals(other.ae))
            {
                return false;
            }
            if (!this.af.Equals(other.af))
            {
                return false;
            }
            if (!this.ah.Equals(other.ah))
            {
                return false;
            }
            if (!this.ai.Equals(other.ai))
            {
                return false;
            }
            return true;
        }

        public static bool operator ==(InventoryUpdate left, InventoryUpdate right)
        {
            // Both sides are cast to object so the null tests do not call this operator again. One
            // null gives false, two nulls give true, and otherwise Equals decides.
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

        public static bool operator !=(InventoryUpdate left, InventoryUpdate right)
        {
            // Defined as the negation of == so the two operators cannot disagree.
            return !(left == right);
        }

        public override void Serialize(BinaryWriter writer)
        {
            try
            {
                // A stream written here holds the five values in this order, so reading them back
                // has to follow it.
                this.ad.d(writer);
                this.ae.d(writer);
                this.af.d(writer);
                this.ah.d(writer);
                this.ai.d(writer);
            }
            catch (System.Exception)
            {
                // The bare throw rethrows the caught exception with its original stack trace and
                // adds no handling.
                throw;
            }
        }
    }
}
