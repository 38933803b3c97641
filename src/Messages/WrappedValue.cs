/*
 * Wraps a single DoubleValue so it can be written, read and compared as its own SerializableValue
 * with its own TypeId. Write and Read move just that one value, and Read leaves Kind as Loaded on
 * success or Faulted when the read throws.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Brimeto.Types.Data]
	internal class WrappedValue : SerializableValue
	{
		private DoubleValue value;

		public const ushort TypeCode = 6930;

		public DoubleValue Value
		{
			get
			{
				return this.value;
			}
			set
			{
				this.value = value;
			}
		}

		public override ushort TypeId
		{
			get
			{
				return TypeCode;
			}
		}

		public WrappedValue()
		{
			// The default wraps 0.0 rather than leaving null, so Equals and Write can call into
			// the field right away.
			this.value = new DoubleValue(0.0);
		}

		public WrappedValue(DoubleValue value)
		{
			this.value = value;
		}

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
			// Only an exact WrappedValue is compared by its inner value; any other type goes to
			// base.Equals.
			if (obj.GetType() == typeof(WrappedValue))
			{
				WrappedValue other = (WrappedValue)obj;
				if (!this.value.Equals(other.value))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(WrappedValue left, WrappedValue right)
		{
			if ((object)left == null && (object)right == null)
			{
				return true;
			}
			if ((object)left == null)
			{
				return false;
			}
			return left.Equals(right);
		}

		public static bool operator !=(WrappedValue left, WrappedValue right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.value.Write(writer);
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
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.value);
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
