/*
 * Wraps one PageRecord as a binary record: Write hands the writer to the page's own Write, and
 * Read rebuilds the page with TypeCodes.ReadInstance, setting Kind to Loaded, or to Faulted before
 * the exception is rethrown. Records compare equal when their pages do.
 */
#pragma warning disable 1591

using System;
using System.IO;
namespace Messages
{
	/// <summary>
	/// Record carrying one metadata page; the message type code and the wire id are both 6969.
	/// </summary>
	[global::Messages.RootAttribute()]
	internal class MetadataRecordA : BinaryRecord
	{
		private PageRecord metadata;
		public const ushort MessageTypeCode = 6969;
		public MetadataRecordA()
		{
			this.metadata = new PageRecord();
		}

		public MetadataRecordA(PageRecord metadata)
		{
			this.metadata = metadata;
		}
		public PageRecord Metadata { get { return this.metadata; } set { this.metadata = value; } }
		public override ushort WireId { get { return MessageTypeCode; } }
		public override ushort PayloadSize { get { return 1; } }
		public override byte Version { get { return 27; } }
		public override int GetHashCode()
		{
			// A constant hash stays consistent with Equals, whose result follows the settable
			// Metadata page.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// Only an exact MetadataRecordA compares pages; anything else falls through to
			// base.Equals.
			if (obj.GetType() == typeof(MetadataRecordA))
			{
				MetadataRecordA other = (MetadataRecordA) obj;
				if (!this.metadata.Equals(other.metadata))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(MetadataRecordA left, MetadataRecordA right)
		{
			// The object casts keep this operator from calling itself; null equals only null.
			if ((object) left == null)
			{
				return (object) right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(MetadataRecordA left, MetadataRecordA right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.metadata.Write(writer);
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
				TypeCodes.ReadInstance<PageRecord>(reader, out this.metadata);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
