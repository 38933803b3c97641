/*
 * Holds three ChannelConfig values and serializes them as one binary record. Write emits Primary,
 * Secondary and Tertiary in that order. Read fills the same fields in the same order through
 * TypeCodes.ReadInstance, so the two orders must stay matched. Equality compares the three configs
 * field by field. The fixed WireId, PayloadSize and Version values are supplied to the
 * BinaryRecord base.
 */
using System;
using System.IO;
namespace Messages
{
	[Root]
	internal partial class AlphaRecord : BinaryRecord
	{
		private ChannelConfig fs;
		private ChannelConfig ft;
		private ChannelConfig fu;
		public ChannelConfig Primary
		{
			get
			{
				return this.fs;
			}
			set
			{
				this.fs = value;
			}
		}
		public ChannelConfig Secondary
		{
			get
			{
				return this.ft;
			}
			set
			{
				this.ft = value;
			}
		}
		public ChannelConfig Tertiary
		{
			get
			{
				return this.fu;
			}
			set
			{
				this.fu = value;
			}
		}
		/// <summary>
		/// Gives every field a fresh ChannelConfig so Write and Equals can be called before any
		/// Read.
		/// </summary>
		public AlphaRecord()
		{
			this.fs = new ChannelConfig();
			this.ft = new ChannelConfig();
			this.fu = new ChannelConfig();
		}
		public AlphaRecord(ChannelConfig primary, ChannelConfig secondary, ChannelConfig tertiary)
		{
			this.fs = primary;
			this.ft = secondary;
			this.fu = tertiary;
		}
		public override ushort WireId
		{
			get
			{
				return 6983;
			}
		}
		public override ushort PayloadSize
		{
			get
			{
				return 1;
			}
		}
		public override byte Version
		{
			get
			{
				return 27;
			}
		}
		/// <summary>
		/// A constant hash keeps equal records hashing alike, whatever their contents.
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
			// The exact type test means a subclass instance is not compared field by field but
			// handed to base.Equals instead.
			if (obj.GetType() == typeof(AlphaRecord))
			{
				AlphaRecord other = (AlphaRecord)obj;
				if (!this.fs.Equals(other.fs))
				{
					return false;
				}
				if (!this.ft.Equals(other.ft))
				{
					return false;
				}
				if (!this.fu.Equals(other.fu))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}
		public static bool operator ==(AlphaRecord left, AlphaRecord right)
		{
			if ((object)left == null && (object)right == null)
			{
				return true;
			}
			if ((object)left == null)
			{
				return false;
			}
			return left.Equals(right);
		}
		public static bool operator !=(AlphaRecord left, AlphaRecord right)
		{
			return !(left == right);
		}
		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.fs.Write(writer);
				this.ft.Write(writer);
				this.fu.Write(writer);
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
				TypeCodes.ReadInstance<ChannelConfig>(reader, out this.fs);
				TypeCodes.ReadInstance<ChannelConfig>(reader, out this.ft);
				TypeCodes.ReadInstance<ChannelConfig>(reader, out this.fu);
				// Kind becomes Loaded only after all three reads succeed. A failure part way marks
				// it Faulted and rethrows, leaving the earlier fields already overwritten.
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
