/*
 * Holds an entity reference plus four Header values for helmet, armor, boots and weapon, and
 * writes them to a BinaryWriter as a message with a fixed id, version and channel. Both
 * constructors fill all five fields, and the public setters can replace any of them later. Equals
 * and the == and != operators compare the five fields one by one. Serialize emits the fields in
 * the order entity, helmet, armor, boots, weapon.
 */
using System;
using System.IO;

namespace App.Serialization
{
    [Persistable]
    internal partial class AvatarUpdate : SerializableBase
    {
        public AvatarUpdate()
        {
            // The parameterless constructor starts the entity from EntityRef.a and gives the
            // weapon Header(15), while the other three slots get Header(0), so a default instance
            // differs from one built with all Header(0) values.
            this.am = EntityRef.a;
            this.an = new Header(0);
            this.ao = new Header(0);
            this.ap = new Header(0);
            this.aq = new Header(15);
        }

        public AvatarUpdate(EntityRef entity, Header helmet, Header armor, Header boots, Header weapon)
        {
            this.am = entity;
            this.an = helmet;
            this.ao = armor;
            this.ap = boots;
            this.aq = weapon;
        }

        public EntityRef Entity
        {
            get 
            {
                return am;
            }
            set 
            {
                am = value;
            }
        }

        public Header Helmet
        {
            get 
            {
                return an;
            }
            set 
            {
                an = value;
            }
        }

        public Header Armor
        {
            get 
            {
                return ao;
            }
            set 
            {
                ao = value;
            }
        }

        public Header Boots
        {
            get 
            {
                return ap;
            }
            set 
            {
                ap = value;
            }
        }

        public Header Weapon
        {
            get 
            {
                return aq;
            }
            set 
            {
                aq = value;
            }
        }

        public override ushort MessageId
        {
            get
            {
                return 5640;
            }
        }

        public override ushort Version
        {
            get
            {
                return 2;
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
            // Every instance hashes to the same value, so equal instances always share a hash,
            // even after a setter changes a field.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The type test is exact, so a subclass instance skips the field comparison and goes
            // to base.Equals.
            bool isSameType = obj.GetType() == typeof(AvatarUpdate);
            if (!isSameType)
            {
                return base.Equals(obj);
            }
            AvatarUpdate other = (AvatarUpdate)obj;
            if (!this.am.Equals(other.am))
            {
                return false;
            }
            if (!this.an.Equals(other.an))
            {
                return false;
            }
            if (!this.ao.Equals(other.ao))
            {
                return false;
            }
            if (!this.ap.Equals(other.ap))
            {
                return false;
            }
            if (!this.aq.Equals(other.aq))
            {
                return false;
            }
            return true;
        }

        public static bool operator ==(AvatarUpdate left, AvatarUpdate right)
        {
            // The casts to object make these reference null tests rather than calls back into this
            // operator. Exactly one null side gives false, and two nulls count as equal.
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

        public static bool operator !=(AvatarUpdate left, AvatarUpdate right)
        {
            return !(left == right);
        }

        public override void Serialize(BinaryWriter writer)
        {
            try
            {
                // Fields are written in this fixed order, the entity through Serializer.c and each
                // header through its own d method, so reading them back has to follow the same
                // order.
                Serializer.c<EntityRef>(this.am, writer);
                this.an.d(writer);
                this.ao.d(writer);
                this.ap.d(writer);
                this.aq.d(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
}
