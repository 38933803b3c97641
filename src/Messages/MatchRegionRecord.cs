/*
 * Equals compares the four fields one by one, and Write and Read move them through a binary stream
 * in declaration order: kind5, altKind, angle, then anchor. The first three use their own Write
 * and TypeCodes.ReadInto. Anchor is an enum, so it goes through SerializableObject and is cast
 * back after reading. Read sets Kind to Loaded on success, or to Faulted before rethrowing, so a
 * failed read shows on the instance.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	/// <summary>
	/// Record with type code 6914, holding two 16-bit values, one single and a transfer mode.
	/// </summary>
	[Data]
	[Obsolete]
	internal class MatchRegionRecord : SerializableValue
	{
		private UInt16Value kind5;
		private UInt16Value altKind;
		private SingleValue angle;
		private TransferMode anchor;
		public const ushort TypeCode = 6914;

		public MatchRegionRecord()
		{
			this.kind5 = new UInt16Value();
			this.altKind = new UInt16Value();
			this.angle = new SingleValue();
			// Anchor starts at Idle, the same default MatchSettings uses for this enum.
			this.anchor = TransferMode.Idle;
		}

		public MatchRegionRecord(UInt16Value kind5, UInt16Value altKind, SingleValue angle, TransferMode anchor)
		{
			this.kind5 = kind5;
			this.altKind = altKind;
			this.angle = angle;
			this.anchor = anchor;
		}

		public UInt16Value Kind5
		{
			get
			{
				return this.kind5;
			}
			set
			{
				this.kind5 = value;
			}
		}

		public UInt16Value AltKind
		{
			get
			{
				return this.altKind;
			}
			set
			{
				this.altKind = value;
			}
		}

		public SingleValue Angle
		{
			get
			{
				return this.angle;
			}
			set
			{
				this.angle = value;
			}
		}

		public TransferMode Anchor
		{
			get
			{
				return this.anchor;
			}
			set
			{
				this.anchor = value;
			}
		}

		public override ushort TypeId => TypeCode;

		/// <summary>
		/// With a constant hash, instances that are equal under Equals always get the same code.
		/// </summary>
		public override int GetHashCode() => 0;

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			// An object of any other runtime type, subclasses included, falls back to base.Equals
			// instead of a field-by-field comparison.
			if (obj.GetType() != typeof (MatchRegionRecord))
				return base.Equals(obj);
			MatchRegionRecord other = (MatchRegionRecord) obj;
			return this.kind5.Equals(other.kind5)
				&& this.altKind.Equals(other.altKind)
				&& this.angle.Equals(other.angle)
				&& this.anchor.Equals(other.anchor);
		}

		public static bool operator ==(MatchRegionRecord left, MatchRegionRecord right)
		{
			// For example, null == null is true and null == record is false, while record == null
			// reaches Equals, which returns false.
			if ((object) left == null)
				return (object) right == null;
			return left.Equals(right);
		}

		public static bool operator !=(MatchRegionRecord left, MatchRegionRecord right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			this.kind5.Write(writer);
			this.altKind.Write(writer);
			this.angle.Write(writer);
			SerializableObject.WriteObject<TransferMode>(this.anchor, writer);
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<UInt16Value>(reader, out this.kind5);
				TypeCodes.ReadInto<UInt16Value>(reader, out this.altKind);
				TypeCodes.ReadInto<SingleValue>(reader, out this.angle);
				this.anchor = (TransferMode) SerializableObject.ReadObject<TransferMode>(reader);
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
