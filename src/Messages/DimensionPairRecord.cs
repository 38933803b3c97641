/*
 * Carries a width and a height, each a UInt16Value, as a binary record under code 6968. Write
 * emits width then height and Read consumes them in that same order, so the two must stay in step;
 * Read then sets Kind to Loaded, or to Faulted before rethrowing. Equality requires both values to
 * match.
 */
#pragma warning disable 1591

using System;
using System.IO;
namespace Messages
{
	[global::Messages.RootAttribute()]
	internal class DimensionPairRecord : BinaryRecord
	{
		private UInt16Value width;
		private UInt16Value height;
		public const ushort MessageTypeCode = 6968;
		/// <summary>
		/// A default record holds 320 by 240 rather than zero.
		/// </summary>
		public DimensionPairRecord()
		{
			this.width = new UInt16Value(320);
			this.height = new UInt16Value(240);
		}

		public DimensionPairRecord(UInt16Value width, UInt16Value height)
		{
			this.width = width;
			this.height = height;
		}
		public UInt16Value Width { get { return this.width; } set { this.width = value; } }
		public UInt16Value Height { get { return this.height; } set { this.height = value; } }
		public override ushort WireId { get { return MessageTypeCode; } }
		public override ushort PayloadSize { get { return 1; } }
		public override byte Version { get { return 27; } }
		/// <summary>
		/// A constant hash stays consistent with Equals over the two settable values.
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
			if (obj.GetType() == typeof(DimensionPairRecord))
			{
				DimensionPairRecord other = (DimensionPairRecord) obj;
				if (!this.width.Equals(other.width))
				{
					return false;
				}
				if (!this.height.Equals(other.height))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(DimensionPairRecord left, DimensionPairRecord right)
		{
			// The object casts stop this operator from recursing; null equals only null.
			if ((object) left == null)
			{
				return (object) right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(DimensionPairRecord left, DimensionPairRecord right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.width.Write(writer);
				this.height.Write(writer);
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
				// Width is read first to mirror Write; swapping these reads would exchange the two
				// values.
				TypeCodes.ReadInstance<UInt16Value>(reader, out this.width);
				TypeCodes.ReadInstance<UInt16Value>(reader, out this.height);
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
