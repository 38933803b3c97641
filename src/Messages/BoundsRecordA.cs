/*
 * Wraps one MeasureRange as a binary record sent under code 6960: Write emits the range through
 * its own Write, and Read rebuilds it with TypeCodes.ReadInstance, then marks Kind Loaded or
 * Faulted. Equality compares the wrapped range.
 */
#pragma warning disable 1591

using System;
using System.IO;
namespace Messages
{
	[global::Messages.RootAttribute()]
	internal class BoundsRecordA : BinaryRecord
	{
		private MeasureRange frame;
		public const ushort MessageTypeCode = 6960;
		public BoundsRecordA()
		{
			this.frame = new MeasureRange();
		}

		public BoundsRecordA(MeasureRange frame)
		{
			this.frame = frame;
		}
		public MeasureRange Frame { get { return this.frame; } set { this.frame = value; } }
		public override ushort WireId { get { return MessageTypeCode; } }
		public override ushort PayloadSize { get { return 1; } }
		public override byte Version { get { return 27; } }
		/// <summary>
		/// A constant hash stays consistent with Equals, whose result changes whenever Frame is
		/// set.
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
			if (obj.GetType() == typeof(BoundsRecordA))
			{
				BoundsRecordA other = (BoundsRecordA) obj;
				if (!this.frame.Equals(other.frame))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(BoundsRecordA left, BoundsRecordA right)
		{
			// The object casts keep this operator from calling itself; null equals only null.
			if ((object) left == null)
			{
				return (object) right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(BoundsRecordA left, BoundsRecordA right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.frame.Write(writer);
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
				TypeCodes.ReadInstance<MeasureRange>(reader, out this.frame);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// A failed read leaves Kind as Faulted before the exception is rethrown to the
				// caller.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
