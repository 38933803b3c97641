/*
 * Holds five PairRecord values as one binary message. Write sends Root, Middle, Lower, Upper and
 * Spare in that order, and Read fills them back in the same order, so the two sequences must stay
 * in step. Equality compares the five fields pairwise, and Read leaves the inherited Kind as
 * Loaded or Faulted.
 */
using System;
using System.IO;

namespace Messages
{
	[Root]
	internal class CoordinateSet : BinaryRecord
	{
		private PairRecord m_Root;
		private PairRecord m_Middle;
		private PairRecord m_Lower;
		private PairRecord m_Upper;
		private PairRecord m_Spare;

		public CoordinateSet()
		{
			this.m_Root = new PairRecord();
			this.m_Middle = new PairRecord();
			this.m_Lower = new PairRecord();
			this.m_Upper = new PairRecord();
			this.m_Spare = new PairRecord();
		}
		/// <summary>
		/// Keeps the passed references unchanged, so a null makes Equals or Write fail on that
		/// field.
		/// </summary>
		public CoordinateSet(PairRecord Root, PairRecord Middle, PairRecord Lower, PairRecord Upper, PairRecord Spare)
		{
			this.m_Root = Root;
			this.m_Middle = Middle;
			this.m_Lower = Lower;
			this.m_Upper = Upper;
			this.m_Spare = Spare;
		}
		public PairRecord Root
		{
			get
			{
				return this.m_Root;
			}
			set
			{
				this.m_Root = value;
			}
		}
		public PairRecord Middle
		{
			get
			{
				return this.m_Middle;
			}
			set
			{
				this.m_Middle = value;
			}
		}
		public PairRecord Lower
		{
			get
			{
				return this.m_Lower;
			}
			set
			{
				this.m_Lower = value;
			}
		}
		public PairRecord Upper
		{
			get
			{
				return this.m_Upper;
			}
			set
			{
				this.m_Upper = value;
			}
		}
		public PairRecord Spare
		{
			get
			{
				return this.m_Spare;
			}
			set
			{
				this.m_Spare = value;
			}
		}
		public override ushort WireId
		{
			get
			{
				return 6965;
			}
		}
		public override ushort PayloadSize
		{
			get
			{
				return 64;
			}
		}
		public override byte Version
		{
			get
			{
				return 27;
			}
		}
		/// <summary>
		/// A constant hash stays consistent with the field-wise Equals, though every instance
		/// shares it.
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
			// Matches only the exact CoordinateSet type; anything else goes to the inherited
			// Equals.
			if (obj.GetType() == typeof(CoordinateSet))
			{
				CoordinateSet coordinateSet = (CoordinateSet)obj;
				return this.m_Root.Equals(coordinateSet.m_Root) && this.m_Middle.Equals(coordinateSet.m_Middle) && this.m_Lower.Equals(coordinateSet.m_Lower) && this.m_Upper.Equals(coordinateSet.m_Upper) && this.m_Spare.Equals(coordinateSet.m_Spare);
			}
			return base.Equals(obj);
		}
		public static bool operator ==(CoordinateSet lhs, CoordinateSet rhs)
		{
			// Casting to object tests references without recursing into this operator; two nulls
			// compare equal.
			if ((object)lhs == null)
			{
				return (object)rhs == null;
			}
			return lhs.Equals(rhs);
		}
		public static bool operator !=(CoordinateSet lhs, CoordinateSet rhs)
		{
			return !(lhs == rhs);
		}
		public override void Write(BinaryWriter io)
		{
			try
			{
				this.m_Root.Write(io);
				this.m_Middle.Write(io);
				this.m_Lower.Write(io);
				this.m_Upper.Write(io);
				this.m_Spare.Write(io);
			}
			catch (Exception)
			{
				// Rethrows the same exception unchanged, and any fields written before the failure
				// are already in the stream.
				throw;
			}
		}
		public override void Read(BinaryReader io, int messageSize)
		{
			try
			{
				TypeCodes.ReadInto<PairRecord>(io, out this.m_Root);
				TypeCodes.ReadInto<PairRecord>(io, out this.m_Middle);
				TypeCodes.ReadInto<PairRecord>(io, out this.m_Lower);
				TypeCodes.ReadInto<PairRecord>(io, out this.m_Upper);
				TypeCodes.ReadInto<PairRecord>(io, out this.m_Spare);
				// Set only after all five reads succeed; on failure, Kind becomes Faulted before
				// the exception propagates.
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
