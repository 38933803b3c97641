/*
 * Carries one Int32Value as message 3592, defaulting to 220 when built without arguments. Write
 * serializes the value, and Read restores it through TypeCodes.ReadInto, setting Kind to Loaded
 * or, on an exception, to Faulted before rethrowing.
 */
using System;
using System.IO;

namespace Messages
{
	[Root]
	internal class BufferPacket : BinaryRecord
	{

		#region Field Declarations

		private Int32Value buffer;


		public const ushort BufferMessageId = 3592;

		#endregion

		#region Constructors

		public BufferPacket()
		{
			this.buffer = new Int32Value(220);

		}

		public BufferPacket(Int32Value buffer)
		{
			this.buffer = buffer;
		}

		#endregion

		#region Class Properties

		public Int32Value Buffer
		{
			get
			{
				return this.buffer;
			}
			set
			{
				this.buffer = value;
			}
		}

		public override ushort WireId
		{
			get
			{
				return BufferMessageId;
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
			// A constant hash stays consistent with Equals, since Buffer can be replaced after the
			// packet is stored.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() == typeof(BufferPacket))
			{

				BufferPacket other = (BufferPacket)obj;
				// Delegates to Int32Value.Equals; a null buffer on this side throws a
				// NullReferenceException here rather than returning false.
				if (this.buffer.Equals(other.buffer) == false) return false;

				return true;
			}
			else
				return base.Equals(obj);
		}
		public static bool operator ==(BufferPacket left, BufferPacket right)
		{
			if ((object)left == null && (object)right == null)
				return true;
			if ((object)left == null)
				return false;
			// Right may be null here; Equals returns false for it.
			return left.Equals(right); ;
		}
		public static bool operator !=(BufferPacket left, BufferPacket right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
		{
			this.buffer.Write(writer);

		}
		catch (Exception ex)
		{
			// The bare throw rethrows the original exception unchanged, keeping its stack trace.
			throw;
		}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<Int32Value>(reader, out this.buffer);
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
