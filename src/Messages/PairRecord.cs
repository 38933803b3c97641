/*
 * Pairs a TripleValue with an Int32Value as one SerializableValue that writes both to a
 * BinaryWriter and reads them back in the same order, first then second. Equality compares the two
 * fields one by one, and Read records success or failure in Kind before any exception leaves the
 * method.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Brimeto.Types.Data]
	internal class PairRecord : SerializableValue
	{
		private TripleValue first;

		private Int32Value second;

		public const ushort TypeCode = 6932;

		public TripleValue First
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

		public Int32Value Second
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

		public PairRecord()
		{
			// The parameterless constructor fills both fields with fresh default objects, so
			// Equals and Write have non-null fields to call into.
			this.first = new TripleValue();
			this.second = new Int32Value();
		}

		public PairRecord(TripleValue first, Int32Value second)
		{
			this.first = first;
			this.second = second;
		}

		/// <summary>
		/// A constant hash stays consistent with the field-wise Equals however the settable fields
		/// later change.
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
			// The exact type test means a subclass instance is not compared field by field but
			// falls through to base.Equals.
			if (obj.GetType() == typeof(PairRecord))
			{
				PairRecord other = (PairRecord)obj;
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

		public static bool operator ==(PairRecord left, PairRecord right)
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

		public static bool operator !=(PairRecord left, PairRecord right)
		{
			return !(left == right);
		}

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

		public override void Read(BinaryReader reader, int version)
		{
			try
			{
				TypeCodes.ReadInstance<TripleValue>(reader, out this.first);
				TypeCodes.ReadInstance<Int32Value>(reader, out this.second);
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
