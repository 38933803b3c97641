/*
 * Holds two lists of counter values and a settings kind, and writes them to a binary stream.
 * Serialize writes primary, then secondary, then settings. Equality compares both lists with
 * ContentEquals and the settings with Equals, but only against the exact same runtime type. The
 * message code 0xFD05, revision 2 and category 0xFD are fixed, and every instance hashes to 0.
 */
using System;
using System.IO;

namespace App.Serialization
{
    [Persistable]
    internal partial class RoomSnapshot : SerializableBase
    {
        /// <summary>
        /// Starts with two separate empty lists, so Serialize and Equals can call members on both.
        /// </summary>
        public RoomSnapshot()
		{
            this.primary = new ItemList<CounterValue>();
            this.secondary = new ItemList<CounterValue>();
            this.settings = SettingsKind.None;
        }
        /// <summary>
        /// Stores the arguments unchecked. Both lists must be non-null, because Serialize and
        /// Equals call them directly.
        /// </summary>
        public RoomSnapshot(ItemList<CounterValue> primary, ItemList<CounterValue> secondary, SettingsKind settings)
		{
            this.primary = primary;
            this.secondary = secondary;
            this.settings = settings;
        }
        public ItemList<CounterValue> Primary
		{
			get
			{
                return this.primary;
            }
			set
			{
                this.primary = value;
            }
		}

        public ItemList<CounterValue> Secondary
		{
			get
			{
                return this.secondary;
            }
			set
			{
                this.secondary = value;
            }
		}

        public SettingsKind Settings
		{
			get
			{
                return this.settings;
            }
			set
			{
                this.settings = value;
            }
		}

        /// <summary>
        /// Its high byte 0xFD matches Category. The revision below is 2, where the other two
        /// messages use 16.
        /// </summary>
        public override ushort MessageCode
		{
			get
			{
                return 0xFD05;
            }
		}

        public override ushort Revision
		{
			get
			{
                return 2;
            }
		}

        public override byte Category
		{
			get
			{
                return 0xFD;
            }
		}

        /// <summary>
        /// A constant hash stays consistent with the content-based Equals while the fields remain
        /// mutable.
        /// </summary>
        public override int GetHashCode()
		{
            return 0;
        }
        /// <summary>
        /// Null gives false, and another runtime type goes to base.Equals. Otherwise primary,
        /// secondary and settings must all match, checked in that order.
        /// </summary>
        public override bool Equals(object obj)
		{
            bool result;
            if (obj == null)
			{
                result = false;
            }
			else
			{
                bool condition = obj.GetType() == typeof(RoomSnapshot);
                if (!condition)
				{
                    result = base.Equals(obj);
                }
				else
				{
                    RoomSnapshot other = (RoomSnapshot)obj;
                    result = (this.primary.ContentEquals(other.primary) && this.secondary.ContentEquals(other.secondary) && this.settings.Equals(other.settings));
                }
            }
            return result;
        }
        public static bool operator ==(RoomSnapshot left, RoomSnapshot right)
		{

            // Casting to object prevents recursion into this operator. Null equals only null.
            if ((object)left == null)
			{
                return (object)right == null;
            }
            return left.Equals(right);
        }
        public static bool operator !=(RoomSnapshot left, RoomSnapshot right)
		{
            return !(left == right);
        }
        /// <summary>
        /// Primary must come before secondary on the wire, because both lists have the same element
        /// type and a reader tells them apart only by position.
        /// </summary>
        public override void Serialize(BinaryWriter writer)
		{
            try
			{
                this.primary.Serialize(writer);
                this.secondary.Serialize(writer);
                Serializer.Write<SettingsKind>(this.settings, writer);
            }
            catch (Exception)
			{
                // The exception is rethrown unchanged, so the caller sees the original failure.
                // Bytes already written stay in the writer.
                throw;
            }
		}
    }
}
