/*
 * Carries one DoubleValue as message 3596. Write emits it to a BinaryWriter, and Read fills it
 * back through TypeCodes.ReadInto, recording the outcome in Kind. Equality compares that value
 * only for exact AltValuePacket instances, and the == and != operators route through Equals.
 */
using System;
using System.IO;

namespace Messages
{
	[Root]
	internal class AltValuePacket : BinaryRecord
	{

		#region Field Declarations

		private DoubleValue altScalar;
		
		
		public const ushort AltValueMessageId = 3596;

		#endregion

		#region Constructors

		public AltValuePacket()
		{
			// Unlike ValuePacket, the default value here comes from the parameterless DoubleValue
			// constructor rather than an explicit 0d.
			this.altScalar = new DoubleValue();
			
		}

		public AltValuePacket(DoubleValue altScalar)
		{
			this.altScalar = altScalar;
		}

		#endregion

		#region Class Properties

		public DoubleValue AltScalar
		{
			get
			{
				return this.altScalar;
			}
			set
			{
				this.altScalar = value;
			}
		}

		public override ushort WireId
		{
			get
			{
				return AltValueMessageId;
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
			// Every instance returns 0, which keeps the hash consistent with Equals however
			// AltScalar changes after the packet is stored.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			// Exact type match: a subclass instance is not compared field by field but falls
			// through to base.Equals.
			if (obj.GetType() == typeof(AltValuePacket))
			{

				AltValuePacket other = (AltValuePacket)obj;
				if (this.altScalar.Equals(other.altScalar) == false) return false;

				return true;
			}
			else
				return base.Equals(obj);
		}
		public static bool operator ==(AltValuePacket left, AltValuePacket right)
		{
			// The casts to object keep these null checks from re-entering this operator; two nulls
			// are equal, and a null left side is not equal to a non-null right.
			if ((object)left == null && (object)right == null)
				return true;
			if ((object)left == null)
				return false;
			return left.Equals(right); ;
		}
		public static bool operator !=(AltValuePacket left, AltValuePacket right)
		{
			return !(left == right);
		}
		
		public override void Write(BinaryWriter writer)
		{
			try
		{
			this.altScalar.Write(writer);
			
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
				// Kind becomes Loaded only after the value is read; any exception marks the packet
				// Faulted and is rethrown with its stack intact.
				TypeCodes.ReadInto<DoubleValue>(reader, out this.altScalar);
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
