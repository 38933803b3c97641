/*
 * Holds a start and an end DoubleValue as one binary record. Write emits start then end, and Read
 * consumes them in the same order through TypeCodes.ReadInstance, so the two sequences must match;
 * Read then sets Kind to Loaded, or to Faulted before rethrowing. Records are equal when both
 * values match.
 */
#pragma warning disable 1591

using System;
using System.IO;
namespace Messages
{
	/// <summary>
	/// Record carrying a start and end value; the message type code and the wire id are both
	/// 6956.
	/// </summary>
	[global::Messages.RootAttribute()]
	internal class ValuePairRecordA : BinaryRecord
	{
		private DoubleValue start;
		private DoubleValue end;
		public const ushort MessageTypeCode = 6956;
		public ValuePairRecordA()
		{
			// 1.0*0 evaluates to 0.0, so a default record has start and end both zero.
			this.start = new DoubleValue(1.0*0);
			this.end = new DoubleValue(1.0*0);
		}

		public ValuePairRecordA(DoubleValue start, DoubleValue end)
		{
			this.start = start;
			this.end = end;
		}
		public DoubleValue Start { get { return this.start; } set { this.start = value; } }
		public DoubleValue End { get { return this.end; } set { this.end = value; } }
		public override ushort WireId { get { return MessageTypeCode; } }
		public override ushort PayloadSize { get { return 8; } }
		public override byte Version { get { return 27; } }
		public override int GetHashCode()
		{
			// A constant hash stays consistent with Equals over the two settable values.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj.GetType() == typeof(ValuePairRecordA))
			{
				ValuePairRecordA other = (ValuePairRecordA) obj;
				if (!this.start.Equals(other.start))
				{
					return false;
				}
				if (!this.end.Equals(other.end))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(ValuePairRecordA left, ValuePairRecordA right)
		{
			// The object casts keep this operator from recursing; null equals only null.
			if ((object) left == null)
			{
				return (object) right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(ValuePairRecordA left, ValuePairRecordA right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.start.Write(writer);
				this.end.Write(writer);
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
				// Start comes first to mirror Write; reversing these reads would swap the values.
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.start);
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.end);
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
