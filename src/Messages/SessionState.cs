/*
 * Bundles a SingleValue header, a UInt32Value payload and an AngleTriple trailer into one
 * SerializableValue. Write emits the three in that fixed order and Read consumes them in the same
 * order, so the two methods define the wire layout together and must change together. After a
 * read, Kind is Loaded, or Faulted if any field failed, and the exception is still passed on to
 * the caller.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Brimeto.Types.Data]
	internal class SessionState : SerializableValue
	{
		private SingleValue header;

		private UInt32Value payload;

		private AngleTriple trailer;

		public const ushort TypeCode = 6928;

		public SingleValue Header
		{
			get
			{
				return this.header;
			}
			set
			{
				this.header = value;
			}
		}

		public UInt32Value Payload
		{
			get
			{
				return this.payload;
			}
			set
			{
				this.payload = value;
			}
		}

		public AngleTriple Trailer
		{
			get
			{
				return this.trailer;
			}
			set
			{
				this.trailer = value;
			}
		}

		public override ushort TypeId
		{
			get
			{
				return TypeCode;
			}
		}

		/// <summary>
		/// Defaults give every field an object, since Equals and Write call members on the fields
		/// without null checks.
		/// </summary>
		public SessionState()
		{
			this.header = new SingleValue();
			this.payload = new UInt32Value();
			this.trailer = new AngleTriple();
		}

		public SessionState(SingleValue header, UInt32Value payload, AngleTriple trailer)
		{
			this.header = header;
			this.payload = payload;
			this.trailer = trailer;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Fields are compared in order and the first mismatch returns false, so two instances are
		/// equal only when header, payload and trailer all match.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj.GetType() == typeof(SessionState))
			{
				SessionState other = (SessionState)obj;
				if (!this.header.Equals(other.header))
				{
					return false;
				}
				if (!this.payload.Equals(other.payload))
				{
					return false;
				}
				if (!this.trailer.Equals(other.trailer))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(SessionState left, SessionState right)
		{
			if ((object)left == null && (object)right == null)
			{
				return true;
			}
			// Reached only when right is non-null, so a null left never equals a live instance.
			if ((object)left == null)
			{
				return false;
			}
			return left.Equals(right);
		}

		public static bool operator !=(SessionState left, SessionState right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.header.Write(writer);
				this.payload.Write(writer);
				this.trailer.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int version)
		{
			try
			{
				TypeCodes.ReadInstance<SingleValue>(reader, out this.header);
				TypeCodes.ReadInstance<UInt32Value>(reader, out this.payload);
				TypeCodes.ReadInstance<AngleTriple>(reader, out this.trailer);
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
