/*
 * Carries a header profile, a body format, a signature kind, a CRC kind, a tag profile and a flag
 * set, and writes them to a binary stream. Serialize writes them in a fixed order: header, body,
 * signature, crc, tag, flags. The two profiles serialize themselves, while the four enum-like
 * values go through Serializer.Write. Equality requires the exact runtime type and all six fields
 * equal. Every instance hashes to 0, and the message is identified by code 0xFD01, revision 16 and
 * category 0xFD.
 */
using System;
using System.IO;

namespace App.Serialization
{
    [Persistable]
    internal partial class ProfileUpdate : SerializableBase
    {
        /// <summary>
        /// Creates two separate Profile instances for header and tag, so Serialize and Equals can
        /// call members on both without null checks.
        /// </summary>
        public ProfileUpdate()
		{
            this.header = new Profile();
            this.body = BodyFormat.None;
            this.signature = SignatureKind.None;
            this.crc = CrcKind.None;
            this.tag = new Profile();
            this.flags = FlagSet.Default;
        }
        /// <summary>
        /// Fields are assigned in a different order than the parameters, but all six are set.
        /// Header and tag must be non-null, because Serialize calls them directly.
        /// </summary>
        public ProfileUpdate(Profile header, BodyFormat body, SignatureKind signature, CrcKind crc, Profile tag, FlagSet flags)
		{
            this.header = header;
            this.crc = crc;
            this.tag = tag;
            this.signature = signature;
            this.flags = flags;
            this.body = body;
        }
        public Profile Header
		{
			get
			{
                return this.header;
            }
			set
			{
                this.header = value;
            }
		}

        public BodyFormat Body
		{
			get
			{
                return this.body;
            }
			set
			{
                this.body = value;
            }
		}

        public SignatureKind Signature
		{
			get
			{
                return this.signature;
            }
			set
			{
                this.signature = value;
            }
		}

        public CrcKind Crc
		{
			get
			{
                return this.crc;
            }
			set
			{
                this.crc = value;
            }
		}

        public Profile Tag
		{
			get
			{
                return this.tag;
            }
			set
			{
                this.tag = value;
            }
		}

        public FlagSet Flags
		{
			get
			{
                return this.flags;
            }
			set
			{
                this.flags = value;
            }
		}

        /// <summary>
        /// The high byte of 0xFD01 is 0xFD, which is the Category below.
        /// </summary>
        public override ushort MessageCode
		{
			get
			{
                return 0xFD01;
            }
		}

        public override ushort Revision
		{
			get
			{
                return 16;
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
        /// A constant hash keeps equal objects hashing alike, even though all six fields are
        /// settable.
        /// </summary>
        public override int GetHashCode()
		{
            return 0;
        }
        /// <summary>
        /// Null gives false, and a different runtime type falls back to base.Equals. Otherwise all
        /// six fields are compared in declaration order, and the check stops at the first
        /// difference.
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
                bool condition = obj.GetType() == typeof(ProfileUpdate);
                if (!condition)
				{
                    result = base.Equals(obj);
                }
				else
				{
                    ProfileUpdate other = (ProfileUpdate)obj;
                    result = (this.header.Equals(other.header) && this.body.Equals(other.body) && this.signature.Equals(other.signature) && this.crc.Equals(other.crc) && this.tag.Equals(other.tag) && this.flags.Equals(other.flags));
                }
            }
            return result;
        }
        public static bool operator ==(ProfileUpdate left, ProfileUpdate right)
		{

            // Casting to object avoids recursion into this operator. Two nulls are equal, and a
            // null and a non-null are not.
            if ((object)left == null)
			{
                return (object)right == null;
            }
            return left.Equals(right);
        }
        public static bool operator !=(ProfileUpdate left, ProfileUpdate right)
		{
            return !(left == right);
        }
        /// <summary>
        /// A reader must consume the fields in this same order. Reordering these calls changes the
        /// wire layout.
        /// </summary>
        public override void Serialize(BinaryWriter writer)
		{
            try
			{
                // Header and tag write themselves through their own Serialize. The remaining four
                // fields are written by the generic Serializer.Write.
                this.header.Serialize(writer);
                Serializer.Write<BodyFormat>(this.body, writer);
                Serializer.Write<SignatureKind>(this.signature, writer);
                Serializer.Write<CrcKind>(this.crc, writer);
                this.tag.Serialize(writer);
                Serializer.Write<FlagSet>(this.flags, writer);
            }
            catch (Exception)
			{
                // The exception is rethrown unchanged. Anything already written before the failure
                // stays in the writer.
                throw;
            }
		}
    }
}
