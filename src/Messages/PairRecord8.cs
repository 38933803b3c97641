/*
 * Holds two DoubleValue fields and moves them to and from a binary stream, with equality based on
 * both fields. Write emits first then second, and Read takes them back in that order through
 * TypeCodes.ReadInstance. Read then sets Kind to Loaded, or to Faulted if a read throws.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	/// <summary>
	/// Record with type code 11105 holding two doubles, written first then second.
	/// </summary>
	[Data]
	internal class PairRecord8 : SerializableValue
	{
		private DoubleValue first;

		private DoubleValue second;

		public const ushort TypeCode = 11105;

		public PairRecord8()
		{
			// Fresh instances give Write and Equals non-null fields to call into.
			this.first = new DoubleValue();
			this.second = new DoubleValue();
		}

		/// <summary>
		/// Arguments are stored unchecked, so a null one makes Write or Equals throw later.
		/// </summary>
		public PairRecord8(DoubleValue first, DoubleValue second)
		{
			this.first = first;
			this.second = second;
		}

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

		public override ushort TypeId
		{
			get
			{
				return TypeCode;
			}
		}

		/// <summary>
		/// Constant hash, which keeps it consistent with the value-based Equals.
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
			// Only an exact PairRecord8 compares by fields; a subclass instance falls back to
			// base.Equals.
			if (obj.GetType() == typeof(PairRecord8))
			{
				PairRecord8 other = (PairRecord8)obj;
				if (!this.first.Equals(other.first))
				{
					return false;
				}
				if (!this.second.Equals(other.second))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(PairRecord8 left, PairRecord8 right)
		{
			// The cast to object stops this check from calling the operator again; two nulls count
			// as equal.
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(PairRecord8 left, PairRecord8 right)
		{
			return !(left == right);
		}

		/// <summary>
		/// The two values are written back to back, and Read expects the same order.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.first.Write(writer);
				this.second.Write(writer);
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
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.first);
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.second);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// If the second read fails, first has already been replaced when the exception is
				// rethrown.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
