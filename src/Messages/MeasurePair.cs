/*
 * Pairs a left and a right DoubleValue in a serializable message with type id 3598. Both Write and
 * Read handle left first, which keeps the two in step. Read records Loaded or Faulted in Kind, and
 * equality compares both sides.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    [Data]
    internal class MeasurePair : SerializableValue
    {
		public const ushort MeasurePairId = 3598;

		private DoubleValue left;

		private DoubleValue right;

		public MeasurePair()
		{
			this.left = new DoubleValue();
			this.right = new DoubleValue();
		}

		/// <summary>
		/// Stores both references unchecked. Equals and Write need them to be non-null.
		/// </summary>
		public MeasurePair(DoubleValue left, DoubleValue right)
		{
			this.left = left;
			this.right = right;
		}

		public DoubleValue Left
		{
			get
			{
				return this.left;
			}
			set
			{
				this.left = value;
			}
		}

		public DoubleValue Right
		{
			get
			{
				return this.right;
			}
			set
			{
				this.right = value;
			}
		}

		public override ushort TypeId
		{
			get
			{
				return MeasurePairId;
			}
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
			// An exact type match is required; other types, including subclasses, are left to
			// base.Equals.
			if (obj.GetType() == typeof(MeasurePair))
			{
				MeasurePair other = (MeasurePair)obj;
				if (!this.left.Equals(other.left))
				{
					return false;
				}
				if (!this.right.Equals(other.right))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(MeasurePair a, MeasurePair b)
		{
			// The object casts avoid recursion into this operator. Two nulls are equal, a lone
			// null a is not, and Equals rejects a null b.
			if ((object)a == null)
			{
				if ((object)b == null)
				{
					return true;
				}
			}
			if ((object)a == null)
			{
				return false;
			}
			return a.Equals(b);
		}

		public static bool operator !=(MeasurePair a, MeasurePair b)
		{
			return !(a == b);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.left.Write(writer);
				this.right.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<DoubleValue>(reader, out this.left);
				TypeCodes.ReadInto<DoubleValue>(reader, out this.right);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// Marks the instance Faulted before rethrowing, so callers can tell a failed read
				// from a finished one.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
