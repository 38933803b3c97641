/*
 * Holds one status enum and one 32-bit payload value, which serialize as a fixed sequence. Write
 * emits the enum and then the payload, and Read must consume them in that same order. Read sets
 * Kind to Loaded on success, or to Faulted before rethrowing any error, so Kind reflects the
 * outcome of the last read. Equality compares both fields, but only when the other object's
 * runtime type is exactly this class.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Data]
	internal class FixRecord : SerializableValue
	{
		private FormatKind status;

		private UInt32Value payload;

		public const ushort TypeCode = 43412;

		public FixRecord()
		{
			this.status = FormatKind.Format0;
			this.payload = new UInt32Value();
		}

		public FixRecord(FormatKind status, UInt32Value payload)
		{
			this.status = status;
			this.payload = payload;
		}

		public FormatKind Status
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

		public override ushort TypeId
		{
			get
			{
				return TypeCode;
			}
		}

		/// <summary>
		/// Every instance returns the same hash. This stays consistent with the field-wise Equals
		/// even though both fields can be changed after the record is stored.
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
			if (obj.GetType() == typeof(FixRecord))
			{
				FixRecord other = (FixRecord)obj;
				if (!this.status.Equals(other.status))
				{
					return false;
				}
				if (!this.payload.Equals(other.payload))
				{
					return false;
				}
				return true;
			}
			// Non-null objects of any other runtime type, subclasses included, go to the base
			// comparison.
			return base.Equals(obj);
		}

		public static bool operator ==(FixRecord left, FixRecord right)
		{
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(FixRecord left, FixRecord right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteEnum<FormatKind>(this.status, writer);
				this.payload.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int size)
		{
			try
			{
				this.status = (FormatKind)SerializableObject.ReadEnum<FormatKind>(reader);
				TypeCodes.ReadInstance<UInt32Value>(reader, out this.payload);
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
