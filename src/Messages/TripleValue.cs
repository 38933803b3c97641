/*
 * Stores three DoubleValue components and serializes them as a unit for composite messages such as
 * PairRecord, which writes a TripleValue before its integer. Write puts first, second and third
 * out in that order and Read takes them back in the same order, setting Kind to Loaded when all
 * three arrive and to Faulted before rethrowing when any read throws.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Brimeto.Types.Data]
	internal class TripleValue : SerializableValue
	{
		private DoubleValue first;

		private DoubleValue second;

		private DoubleValue third;

		public const ushort TypeCode = 6931;

		public DoubleValue First
		{
			get
			{
				return this.first;
			}
			set
			{
				this.first = value;
			}
		}

		public DoubleValue Second
		{
			get
			{
				return this.second;
			}
			set
			{
				this.second = value;
			}
		}

		public DoubleValue Third
		{
			get
			{
				return this.third;
			}
			set
			{
				this.third = value;
			}
		}

		public override ushort TypeId
		{
			get
			{
				return TypeCode;
			}
		}

		public TripleValue()
		{
			// Unlike WrappedValue, whose default is 0.0, each component starts at 1.0, so a
			// default PairRecord carries a triple of 1.0 values.
			this.first = new DoubleValue(1.0);
			this.second = new DoubleValue(1.0);
			this.third = new DoubleValue(1.0);
		}

		public TripleValue(DoubleValue first, DoubleValue second, DoubleValue third)
		{
			this.first = first;
			this.second = second;
			this.third = third;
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
			if (obj.GetType() == typeof(TripleValue))
			{
				TripleValue other = (TripleValue)obj;
				if (!this.first.Equals(other.first))
				{
					return false;
				}
				if (!this.second.Equals(other.second))
				{
					return false;
				}
				if (!this.third.Equals(other.third))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// Two null operands are equal; with left non-null, Equals handles a null right by
		/// returning false, so neither case throws.
		/// </summary>
		public static bool operator ==(TripleValue left, TripleValue right)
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

		public static bool operator !=(TripleValue left, TripleValue right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.first.Write(writer);
				this.second.Write(writer);
				this.third.Write(writer);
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
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.first);
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.second);
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.third);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// Fields read before the failing one may already hold new values, so Faulted tells
				// callers the instance is not a complete read.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
