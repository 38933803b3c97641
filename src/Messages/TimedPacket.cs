/*
 * Carries one SingleValue as message 3590, defaulting to 30 when built without arguments. Write
 * emits it, and Read restores it through TypeCodes.ReadInto and records success or failure in Kind
 * before any exception propagates.
 */
using System;
using System.IO;

namespace Messages
{
	[Root]
	internal class TimedPacket : BinaryRecord
	{

		#region Field Declarations

		private SingleValue timer;


		public const ushort TimedMessageId = 3590;

		#endregion

		#region Constructors

		public TimedPacket()
		{
			this.timer = new SingleValue(30f);

		}

		public TimedPacket(SingleValue timer)
		{
			this.timer = timer;
		}

		#endregion

		#region Class Properties

		public SingleValue Timer
		{
			get
			{
				return this.timer;
			}
			set
			{
				this.timer = value;
			}
		}

		public override ushort WireId
		{
			get
			{
				return TimedMessageId;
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
			// A constant 0 hash is consistent with Equals regardless of the timer value.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(TimedPacket))
			{

				TimedPacket other = (TimedPacket)obj;
				// Equality rests solely on the timer, through SingleValue.Equals.
				if (this.timer.Equals(other.timer) == false) return false;

				return true;
			}
			else
				return base.Equals(obj);
		}
		public static bool operator ==(TimedPacket left, TimedPacket right)
		{
			// The object casts make these true null checks instead of recursive calls to this
			// operator; two nulls count as equal.
			if ((object)left == null && (object)right == null)
				return true;
			if ((object)left == null)
				return false;
			return left.Equals(right); ;
		}
		public static bool operator !=(TimedPacket left, TimedPacket right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
		{
			this.timer.Write(writer);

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
				TypeCodes.ReadInto<SingleValue>(reader, out this.timer);
				// Reached only when the read did not throw.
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
