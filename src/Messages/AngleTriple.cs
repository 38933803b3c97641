/*
 * Holds three single-precision values as one serializable value with a fixed type id. Write emits
 * first, second and third in that order, and Read consumes them in the same order, so the two
 * methods must change together. Read sets Kind to Loaded on success, or to Faulted before
 * rethrowing any exception.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Data]
	internal class AngleTriple : SerializableValue
	{
		private SingleValue first;
		private SingleValue second;
		private SingleValue third;
		public const ushort TypeCode = 12296;

		/// <summary>
		/// Every component starts at zero, so a fresh instance can be written at once.
		/// </summary>
		public AngleTriple()
		{
			this.first = new SingleValue(0f);
			this.second = new SingleValue(0f);
			this.third = new SingleValue(0f);
		}

		public AngleTriple(SingleValue first, SingleValue second, SingleValue third)
		{
			this.first = first;
			this.second = second;
			this.third = third;
		}

		public SingleValue First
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

		public SingleValue Second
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

		public SingleValue Third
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

		public override ushort TypeId => TypeCode;

		/// <summary>
		/// A constant hash gives every pair of instances that Equals treats as equal the same hash
		/// code.
		/// </summary>
		public override int GetHashCode() => 0;

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (obj.GetType() != typeof (AngleTriple))
				return base.Equals(obj);
			AngleTriple other = (AngleTriple) obj;
			return this.first.Equals(other.first)
				&& this.second.Equals(other.second)
				&& this.third.Equals(other.third);
		}

		public static bool operator ==(AngleTriple left, AngleTriple right)
		{
			// Casting to object tests for null by reference without calling this operator again:
			// null == null is true, and null == x is false.
			if ((object) left == null)
				return (object) right == null;
			return left.Equals(right);
		}

		public static bool operator !=(AngleTriple left, AngleTriple right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			this.first.Write(writer);
			this.second.Write(writer);
			this.third.Write(writer);
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<SingleValue>(reader, out this.first);
				TypeCodes.ReadInto<SingleValue>(reader, out this.second);
				TypeCodes.ReadInto<SingleValue>(reader, out this.third);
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
