/*
 * Carries one RangePair as message 3591. Write serializes it, and Read restores it through
 * TypeCodes.ReadInto and marks Kind as Loaded, or as Faulted when the read throws, rethrowing the
 * exception to the caller. Equality compares the pair for exact StatePacket instances, and the
 * operators delegate to Equals.
 */
using System;
using System.IO;

namespace Messages
{
	[Root]
	internal class StatePacket : BinaryRecord
	{

		#region Field Declarations

		private RangePair status;


		public const ushort StateMessageId = 3591;

		#endregion

		#region Constructors

		public StatePacket()
		{
			this.status = new RangePair();

		}

		public StatePacket(RangePair status)
		{
			this.status = status;
		}

		#endregion

		#region Class Properties

		public RangePair Status
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
			}
		}

		public override ushort WireId
		{
			get
			{
				return StateMessageId;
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
			// Returning 0 for all instances keeps the hash consistent with Equals after Status is
			// replaced.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(StatePacket))
			{

				StatePacket other = (StatePacket)obj;
				if (this.status.Equals(other.status) == false) return false;

				return true;
			}
			else
				return base.Equals(obj);
		}
		public static bool operator ==(StatePacket left, StatePacket right)
		{
			if ((object)left == null && (object)right == null)
				return true;
			// Only a null left operand is rejected here; a null right reaches Equals, which
			// returns false.
			if ((object)left == null)
				return false;
			return left.Equals(right); ;
		}
		public static bool operator !=(StatePacket left, StatePacket right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
		{
			this.status.Write(writer);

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
				TypeCodes.ReadInto<RangePair>(reader, out this.status);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception ex)
			{
				// Set before rethrowing, so Kind reflects the failed read.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}

		#endregion

	}
}
