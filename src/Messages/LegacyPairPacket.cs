/*
 * Carries two MeasureRange values as message 3593, with the same layout as PairPacket2 but its own
 * id, and is marked Obsolete so the compiler warns wherever it is used. Write emits the first
 * range and then the second, and Read consumes them in that same order, so changing either
 * sequence alone would mismatch the fields on the wire. Kind records whether the last Read
 * finished or threw.
 */
using System;
using System.IO;

namespace Messages
{
	[Obsolete]
	[Root]
	internal class LegacyPairPacket : BinaryRecord
	{

		#region Field Declarations

		private MeasureRange legacyFirstStamp;
		private MeasureRange legacySecondStamp;

		public const ushort LegacyPairMessageId = 3593;

		#endregion

		#region Constructors

		public LegacyPairPacket()
		{
			this.legacyFirstStamp = new MeasureRange();
			this.legacySecondStamp = new MeasureRange();
		}

		public LegacyPairPacket(MeasureRange legacyFirstStamp, MeasureRange legacySecondStamp)
		{
			this.legacyFirstStamp = legacyFirstStamp;
			this.legacySecondStamp = legacySecondStamp;
		}
		#endregion

		#region Class Properties

		public MeasureRange LegacyFirstStamp
		{
			get
			{
				return this.legacyFirstStamp;
			}
			set
			{
				this.legacyFirstStamp = value;
			}
		}

		public MeasureRange LegacySecondStamp
		{
			get
			{
				return this.legacySecondStamp;
			}
			set
			{
				this.legacySecondStamp = value;
			}
		}

		public override ushort WireId
		{
			get
			{
				return LegacyPairMessageId;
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
			// Returns 0 for every instance, which agrees with Equals for any field values.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(LegacyPairPacket))
			{

				LegacyPairPacket other = (LegacyPairPacket)obj;
				// Both ranges must match; the comparison returns at the first mismatch, so the
				// second Equals is not called when the first range differs.
				if (this.legacyFirstStamp.Equals(other.legacyFirstStamp) == false) return false;
				if (this.legacySecondStamp.Equals(other.legacySecondStamp) == false) return false;

				return true;
			}
			else
				return base.Equals(obj);
		}
		public static bool operator ==(LegacyPairPacket left, LegacyPairPacket right)
		{
			if ((object)left == null && (object)right == null)
				return true;
			if ((object)left == null)
				return false;
			// Equals handles a null right operand by returning false.
			return left.Equals(right); ;
		}
		public static bool operator !=(LegacyPairPacket left, LegacyPairPacket right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
		{
			this.legacyFirstStamp.Write(writer);
			this.legacySecondStamp.Write(writer);

		}
		catch (Exception ex)
		{
			throw;
		}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<MeasureRange>(reader, out this.legacyFirstStamp);
				TypeCodes.ReadInto<MeasureRange>(reader, out this.legacySecondStamp);
				// Reached only if both ranges were read; an exception from either read skips this
				// line and lands in the catch.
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
