/*
 * Holds five PairRecord values as one binary message and moves them to and from a stream in a
 * fixed order. Write emits Anchor, Center, Base, Crest and Ridge, and Read fills the fields back
 * in that same order, so the two sequences must change together. Equality compares the five fields
 * pairwise, and Read marks the record Loaded or Faulted through the inherited Kind.
 */
using System;
using System.IO;

namespace Messages
{
	[Root]
	internal class BoundingSet : BinaryRecord
	{
		private PairRecord m_Anchor;
		private PairRecord m_Center;
		private PairRecord m_Base;
		private PairRecord m_Crest;
		private PairRecord m_Ridge;

		public BoundingSet()
		{
			this.m_Anchor = new PairRecord();
			this.m_Center = new PairRecord();
			this.m_Base = new PairRecord();
			this.m_Crest = new PairRecord();
			this.m_Ridge = new PairRecord();
		}
		/// <summary>
		/// Stores the arguments as given, so a null argument later makes Equals or Write throw a
		/// NullReferenceException on that field.
		/// </summary>
		public BoundingSet(PairRecord Anchor, PairRecord Center, PairRecord Base, PairRecord Crest, PairRecord Ridge)
		{
			this.m_Anchor = Anchor;
			this.m_Center = Center;
			this.m_Base = Base;
			this.m_Crest = Crest;
			this.m_Ridge = Ridge;
		}
		public PairRecord Anchor
		{
			get
			{
				return this.m_Anchor;
			}
			set
			{
				this.m_Anchor = value;
			}
		}
		public PairRecord Center
		{
			get
			{
				return this.m_Center;
			}
			set
			{
				this.m_Center = value;
			}
		}
		public PairRecord Base
		{
			get
			{
				return this.m_Base;
			}
			set
			{
				this.m_Base = value;
			}
		}
		public PairRecord Crest
		{
			get
			{
				return this.m_Crest;
			}
			set
			{
				this.m_Crest = value;
			}
		}
		public PairRecord Ridge
		{
			get
			{
				return this.m_Ridge;
			}
			set
			{
				this.m_Ridge = value;
			}
		}
		public override ushort WireId
		{
			get
			{
				return 6966;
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
		/// Returning a constant keeps the hash consistent with Equals whatever the field values,
		/// though every instance then shares one hash.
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
			// Only an exact BoundingSet matches here; a subclass or any other type falls through
			// to the inherited comparison.
			if (obj.GetType() == typeof(BoundingSet))
			{
				BoundingSet boundingSet = (BoundingSet)obj;
				return this.m_Anchor.Equals(boundingSet.m_Anchor) && this.m_Center.Equals(boundingSet.m_Center) && this.m_Base.Equals(boundingSet.m_Base) && this.m_Crest.Equals(boundingSet.m_Crest) && this.m_Ridge.Equals(boundingSet.m_Ridge);
			}
			return base.Equals(obj);
		}
		public static bool operator ==(BoundingSet lhs, BoundingSet rhs)
		{
			// Casting to object compares references, so this check does not call this operator
			// again; two nulls are equal.
			if ((object)lhs == null)
			{
				return (object)rhs == null;
			}
			return lhs.Equals(rhs);
		}
		public static bool operator !=(BoundingSet lhs, BoundingSet rhs)
		{
			return !(lhs == rhs);
		}
		public override void Write(BinaryWriter io)
		{
			try
			{
				this.m_Anchor.Write(io);
				this.m_Center.Write(io);
				this.m_Base.Write(io);
				this.m_Crest.Write(io);
				this.m_Ridge.Write(io);
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void Read(BinaryReader io, int messageSize)
		{
			try
			{
				TypeCodes.ReadInto<PairRecord>(io, out this.m_Anchor);
				TypeCodes.ReadInto<PairRecord>(io, out this.m_Center);
				TypeCodes.ReadInto<PairRecord>(io, out this.m_Base);
				TypeCodes.ReadInto<PairRecord>(io, out this.m_Crest);
				TypeCodes.ReadInto<PairRecord>(io, out this.m_Ridge);
				// Set only after all five fields are read. If one read throws, the fields read
				// before it keep their new values, and Kind becomes Faulted before the exception
				// is rethrown.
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
