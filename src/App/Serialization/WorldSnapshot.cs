/*
 * Groups eight StatValue fields, named root, left, right, top, bottom, front, back and extra, into
 * one persistable message with a fixed id, version and channel. The parameterless constructor
 * gives each field a new StatValue(), and the second constructor assigns its eight arguments in
 * parameter order. Properties expose each field for reading and replacing. Equality is decided by
 * comparing all eight fields, and the == and != operators route through that comparison after
 * handling null.
 */
using System;

namespace App.Serialization
{
    [Persistable]
    internal partial class WorldSnapshot : SerializableBase
    {
        public WorldSnapshot()
        {
            this.de = new StatValue();
            this.df = new StatValue();
            this.dg = new StatValue();
            this.dh = new StatValue();
            this.di = new StatValue();
            this.dj = new StatValue();
            this.dk = new StatValue();
            // Every field is assigned here, so two default instances compare equal exactly when
            // new StatValue() values compare equal to each other.
            this.dl = new StatValue();
        }

        public WorldSnapshot(StatValue root, StatValue left, StatValue right, StatValue top, StatValue bottom, StatValue front, StatValue back, StatValue extra)
        {
            this.de = root;
            this.df = left;
            this.dg = right;
            this.dh = top;
            this.di = bottom;
            this.dj = front;
            this.dk = back;
            // Arguments map one to one onto de through dl, so passing two sides swapped stores
            // them swapped with no check.
            this.dl = extra;
        }

        public StatValue Root
        {
            get 
            {
                return this.de;
            }
            set 
            {
                this.de = value;
            }
        }

        public StatValue Left
        {
            get 
            {
                return this.df;
            }
            set 
            {
                this.df = value;
            }
        }

        public StatValue Right
        {
            get 
            {
                return this.dg;
            }
            set 
            {
                this.dg = value;
            }
        }

        public StatValue Top
        {
            get 
            {
                return this.dh;
            }
            set 
            {
                this.dh = value;
            }
        }

        public StatValue Bottom
        {
            get 
            {
                return this.di;
            }
            set 
            {
                this.di = value;
            }
        }

        public StatValue Front
        {
            get 
            {
                return this.dj;
            }
            set 
            {
                this.dj = value;
            }
        }

        public StatValue Back
        {
            get 
            {
                return this.dk;
            }
            set 
            {
                this.dk = value;
            }
        }

        public StatValue Extra
        {
            get 
            {
                return this.dl;
            }
            set 
            {
                this.dl = value;
            }
        }

        public override ushort MessageId
        {
            get
            {
                return 3586;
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
                // MessageId, Version and Channel are fixed per type. This type uses channel 14,
                // distinct from the 22 of the avatar and inventory messages and the 17 of
                // TradeOffer.
                return 14;
            }
        }

        public override int GetHashCode()
        {
            // A constant hash satisfies the rule that equal objects hash equal for any field
            // values, and it puts every instance in the same bucket of a hash table.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only an exact type match gets the eight-field comparison; a subclass goes to
            // base.Equals.
            bool isSameType = obj.GetType() == typeof(WorldSnapshot);
            if (!isSameType)
            {
                return base.Equals(obj);
            }
            WorldSnapshot other = (WorldSnapshot)obj;
            if (!this.de.Equals(other.de))
            {
                return false;
            }
            if (!this.df.Equals(other.df))
            {
                return false;
            }
            if (!this.dg.Equals(other.dg))
            {
                return false;
            }
            if (!this.dh.Equals(other.dh))
            {
                return false;
            }
            if (!this.di.Equals(other.di))
            {
                return false;
            }
            if (!this.dj.Equals(other.dj))
            {
                return false;
            }
            if (!this.dk.Equals(other.dk))
            {
                return false;
            }
            // This is the last pair checked, so reaching the return below means all eight pairs
            // were equal. For example, snapshots differing only in Top stop early at the dh check.
            if (!this.dl.Equals(other.dl))
            {
                return false;
            }
            return true;
        }

        public static bool operator ==(WorldSnapshot left, WorldSnapshot right)
        {
            // The object casts keep these as reference null tests rather than recursive operator
            // calls. Exactly one null gives false, and both null gives true.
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

        public static bool operator !=(WorldSnapshot left, WorldSnapshot right)
        {
            return !(left == right);
        }
    }
}
