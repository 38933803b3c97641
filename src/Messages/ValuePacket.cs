/*
 * Carries one DoubleValue as message 3589, defaulting to 0 when built without arguments. Write
 * serializes it, and Read fills it back through TypeCodes.ReadInto and sets Kind to Loaded, or to
 * Faulted before rethrowing when the read throws. Equality covers exact ValuePacket instances
 * only.
 */
using System;
using System.IO;

namespace Messages
{
	[Root]
	internal class ValuePacket : BinaryRecord
	{

		#region Field Declarations

		private DoubleValue scalar;


		public const ushort ValueMessageId = 3589;

		#endregion

		#region Constructors

		public ValuePacket()
		{
			this.scalar = new DoubleValue(0d);

		}

		public ValuePacket(DoubleValue scalar)
		{
			this.scalar = scalar;
		}

		#endregion

		#region Class Properties

		public DoubleValue Scalar
		{
			get
			{
				return this.scalar;
			}
			set
			{
				this.scalar = value;
			}
		}

		public override ushort WireId
		{
			get
			{
				return ValueMessageId;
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
			// All instances hash to 0, consistent with Equals whatever Scalar holds.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			// An AltValuePacket with the same value is not equal here, because the type check
			// fails and base.Equals decides.
			if (obj.GetType() == typeof(ValuePacket))
			{

				ValuePacket other = (ValuePacket)obj;
				if (this.scalar.Equals(other.scalar) == false) return false;

				return true;
			}
			else
				return base.Equals(obj);
		}
		public static bool operator ==(ValuePacket left, ValuePacket right)
		{
			if ((object)left == null && (object)right == null)
				return true;
			if ((object)left == null)
				return false;
			return left.Equals(right); ;
		}
		public static bool operator !=(ValuePacket left, ValuePacket right)
		{
			// Defined as the negation of ==, so the null rules match exactly.
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
		{
			this.scalar.Write(writer);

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
				TypeCodes.ReadInto<DoubleValue>(reader, out this.scalar);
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
