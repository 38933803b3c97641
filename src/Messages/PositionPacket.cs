/*
 * Carries a DoubleValue followed by a DataPairRecord as message 3587. Write emits the value before
 * the extra record, and Read reads them back in that order through TypeCodes.ReadInto, marking
 * Kind as Loaded once both succeed or Faulted if either throws. A parameterless packet starts with
 * a value of 0 and a default-constructed DataPairRecord.
 */
using System;
using System.IO;

namespace Messages
{
	[Root]
	internal class PositionPacket : BinaryRecord
	{

		#region Field Declarations

		private DoubleValue value;
		private DataPairRecord extra;

		public const ushort PositionMessageId = 3587;

		#endregion

		#region Constructors

		public PositionPacket()
		{
			this.value = new DoubleValue(0d);
			this.extra = new DataPairRecord();
		}

		public PositionPacket(DoubleValue value, DataPairRecord extra)
		{
			this.value = value;
			this.extra = extra;
		}
		#endregion

		#region Class Properties

		public DoubleValue Value
		{
			get
			{
				return this.value;
			}
			set
			{
				// Inside this setter, value is the incoming parameter, which is why the field is
				// reached through this.value.
				this.value = value;
			}
		}

		public DataPairRecord Extra
		{
			get
			{
				return this.extra;
			}
			set
			{
				this.extra = value;
			}
		}

		public override ushort WireId
		{
			get
			{
				return PositionMessageId;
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
			// All instances share hash 0, so the hash stays consistent with Equals whatever Value
			// and Extra hold.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(PositionPacket))
			{

				PositionPacket other = (PositionPacket)obj;
				if (this.value.Equals(other.value) == false) return false;
				if (this.extra.Equals(other.extra) == false) return false;

				return true;
			}
			else
				return base.Equals(obj);
		}
		public static bool operator ==(PositionPacket left, PositionPacket right)
		{
			if ((object)left == null && (object)right == null)
				return true;
			if ((object)left == null)
				return false;
			return left.Equals(right); ;
		}
		public static bool operator !=(PositionPacket left, PositionPacket right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
		{
			this.value.Write(writer);
			this.extra.Write(writer);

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
				// The double comes first on the wire; reading the record first would misalign both
				// fields.
				TypeCodes.ReadInto<DoubleValue>(reader, out this.value);
				TypeCodes.ReadInto<DataPairRecord>(reader, out this.extra);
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
