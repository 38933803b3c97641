/*
 * Carries two MeasureRange values as message 3588. Write emits the first range and then the
 * second, and Read consumes them in the same order through TypeCodes.ReadInto, so the two methods
 * must change together. On success Read sets Kind to Loaded; any exception sets it to Faulted and
 * is rethrown. LegacyPairPacket shares this layout under id 3593.
 */
using System;
using System.IO;

namespace Messages
{
	[Root]
	internal class PairPacket2 : BinaryRecord
	{

		#region Field Declarations

		private MeasureRange firstStamp;
		private MeasureRange secondStamp;

		public const ushort PairMessageId = 3588;

		#endregion

		#region Constructors

		public PairPacket2()
		{
			// Both fields start as fresh instances, so Write and Equals have objects to call on
			// for a default-built packet.
			this.firstStamp = new MeasureRange();
			this.secondStamp = new MeasureRange();
		}

		public PairPacket2(MeasureRange firstStamp, MeasureRange secondStamp)
		{
			this.firstStamp = firstStamp;
			this.secondStamp = secondStamp;
		}
		#endregion

		#region Class Properties

		public MeasureRange FirstStamp
		{
			get
			{
				return this.firstStamp;
			}
			set
			{
				this.firstStamp = value;
			}
		}

		public MeasureRange SecondStamp
		{
			get
			{
				return this.secondStamp;
			}
			set
			{
				this.secondStamp = value;
			}
		}

		public override ushort WireId
		{
			get
			{
				return PairMessageId;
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
				return 14;
			}
		}
		#endregion

		#region Methods

		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(PairPacket2))
			{

				PairPacket2 other = (PairPacket2)obj;
				// Fields are compared in declaration order, and the first mismatch returns false.
				if (this.firstStamp.Equals(other.firstStamp) == false) return false;
				if (this.secondStamp.Equals(other.secondStamp) == false) return false;

				return true;
			}
			else
				return base.Equals(obj);
		}
		public static bool operator ==(PairPacket2 left, PairPacket2 right)
		{
			// The object casts keep these null checks from calling this operator recursively.
			if ((object)left == null && (object)right == null)
				return true;
			if ((object)left == null)
				return false;
			return left.Equals(right); ;
		}
		public static bool operator !=(PairPacket2 left, PairPacket2 right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
		{
			this.firstStamp.Write(writer);
			this.secondStamp.Write(writer);

		}
		catch (Exception ex)
		{
			// Rethrows the original exception untouched; unlike Read, a failed write leaves Kind
			// as it was.
			throw;
		}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<MeasureRange>(reader, out this.firstStamp);
				TypeCodes.ReadInto<MeasureRange>(reader, out this.secondStamp);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception ex)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}

		#endregion

	}
}
