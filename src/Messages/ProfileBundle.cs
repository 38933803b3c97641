/*
 * Holds a byte, a 32-bit unsigned value, an ASCII string and a marker record, and writes them to a
 * binary stream or reads them back. Write and Read handle the four parts in the same order with
 * nothing written between them, so the order in one must match the other. Read sets Kind to Loaded
 * after the last part, or to Faulted and rethrows if any part fails. Equality checks each part in
 * turn, and all instances share hash code zero.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Data]
	internal class ProfileBundle : SerializableValue
	{
		public const ushort ClassId = 65283;

		private ByteValue name;

		private UInt32Value stamp;

		private AsciiStringValue links;

		private MarkerRecord note;

		public ByteValue Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public UInt32Value Stamp
		{
			get
			{
				return stamp;
			}
			set
			{
				stamp = value;
			}
		}

		public AsciiStringValue Links
		{
			get
			{
				return links;
			}
			set
			{
				links = value;
			}
		}

		public MarkerRecord Note
		{
			get
			{
				return note;
			}
			set
			{
				note = value;
			}
		}

		public override ushort TypeId => ClassId;

		/// <summary>
		/// Starts each part as an empty instance so the bundle can be written or compared before
		/// anything is assigned.
		/// </summary>
		public ProfileBundle()
		{
			name = new ByteValue();
			stamp = new UInt32Value();
			links = new AsciiStringValue();
			note = new MarkerRecord();
		}

		public ProfileBundle(ByteValue name, UInt32Value stamp, AsciiStringValue links, MarkerRecord note)
		{
			this.name = name;
			this.stamp = stamp;
			this.links = links;
			this.note = note;
		}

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
			// Exact-type match only: a derived or unrelated object is left to the base comparison.
			if (obj.GetType() == typeof(ProfileBundle))
			{
				ProfileBundle other = (ProfileBundle)obj;
				if (!name.Equals(other.name))
				{
					return false;
				}
				if (!stamp.Equals(other.stamp))
				{
					return false;
				}
				if (!links.Equals(other.links))
				{
					return false;
				}
				if (!note.Equals(other.note))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// A null left equals only a null right; otherwise the result is left.Equals(right), which
		/// is false for a null right.
		/// </summary>
		public static bool operator ==(ProfileBundle left, ProfileBundle right)
		{
			if (object.Equals(left, null) && object.Equals(right, null))
			{
				return true;
			}
			if (object.Equals(left, null))
			{
				return false;
			}
			return left.Equals(right);
		}

		public static bool operator !=(ProfileBundle left, ProfileBundle right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				name.Write(writer);
				stamp.Write(writer);
				links.Write(writer);
				note.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				// Parts are read in the order Write emits them: byte, 32-bit value, string,
				// marker.
				TypeCodes.ReadInstance<ByteValue>(reader, out name);
				TypeCodes.ReadInstance<UInt32Value>(reader, out stamp);
				TypeCodes.ReadInstance<AsciiStringValue>(reader, out links);
				TypeCodes.ReadInstance<MarkerRecord>(reader, out note);
				base.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				base.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
