/*
 * Holds a controller state, a reading record, device settings, a session record and a blob, and
 * writes them to or reads them from a binary stream. Write emits the five parts back to back in a
 * fixed order, and Read fills them from the stream in that same order, so the two methods must
 * change together. Read marks the record Loaded once all five parts are read, or Faulted before
 * passing on any exception. Equality compares the five parts in turn, and every instance hashes to
 * zero.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Data]
	internal class CompositeRecord : SerializableValue
	{
		/// <summary>
		/// Returned by TypeId below so callers can tell this record type from others.
		/// </summary>
		public const ushort ClassId = 9438;

		private ControllerState header;

		private ReadingRecord footer;

		private DeviceSettings index;

		private SessionRecord trailer;

		private BlobValue checksum;

		public ControllerState Header
		{
			get
			{
				return header;
			}
			set
			{
				header = value;
			}
		}

		public ReadingRecord Footer
		{
			get
			{
				return footer;
			}
			set
			{
				footer = value;
			}
		}

		public DeviceSettings Index
		{
			get
			{
				return index;
			}
			set
			{
				index = value;
			}
		}

		public SessionRecord Trailer
		{
			get
			{
				return trailer;
			}
			set
			{
				trailer = value;
			}
		}

		public BlobValue Checksum
		{
			get
			{
				return checksum;
			}
			set
			{
				checksum = value;
			}
		}

		public override ushort TypeId => ClassId;

		/// <summary>
		/// Fills every part with a fresh empty instance so Write and Equals have an object to call
		/// on before anything is assigned.
		/// </summary>
		public CompositeRecord()
		{
			header = new ControllerState();
			footer = new ReadingRecord();
			index = new DeviceSettings();
			trailer = new SessionRecord();
			checksum = new BlobValue();
		}

		public CompositeRecord(ControllerState header, ReadingRecord footer, DeviceSettings index, SessionRecord trailer, BlobValue checksum)
		{
			this.header = header;
			this.footer = footer;
			this.index = index;
			this.trailer = trailer;
			this.checksum = checksum;
		}

		/// <summary>
		/// A constant hash keeps any two equal records hashing equal, whatever their parts hold.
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
			// Only an exact CompositeRecord is compared part by part, stopping at the first
			// unequal part; any other type goes to the base comparison.
			if (obj.GetType() == typeof(CompositeRecord))
			{
				CompositeRecord other = (CompositeRecord)obj;
				if (!header.Equals(other.header))
				{
					return false;
				}
				if (!footer.Equals(other.footer))
				{
					return false;
				}
				if (!index.Equals(other.index))
				{
					return false;
				}
				if (!trailer.Equals(other.trailer))
				{
					return false;
				}
				if (!checksum.Equals(other.checksum))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// Two nulls are equal, and a null left is unequal to a non-null right; a null right
		/// reaches Equals, which returns false.
		/// </summary>
		public static bool operator ==(CompositeRecord left, CompositeRecord right)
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

		public static bool operator !=(CompositeRecord left, CompositeRecord right)
		{
			return !(left == right);
		}

		/// <summary>
		/// No count or tag is written between parts, so the byte layout is just the five parts in
		/// this order.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				header.Write(writer);
				footer.Write(writer);
				index.Write(writer);
				trailer.Write(writer);
				checksum.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// If one part fails to read, the parts read before it keep their new values while Kind
		/// becomes Faulted.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance<ControllerState>(reader, out header);
				TypeCodes.ReadInstance<ReadingRecord>(reader, out footer);
				TypeCodes.ReadInstance<DeviceSettings>(reader, out index);
				TypeCodes.ReadInstance<SessionRecord>(reader, out trailer);
				TypeCodes.ReadInstance<BlobValue>(reader, out checksum);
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
