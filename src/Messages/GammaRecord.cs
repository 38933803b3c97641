/*
 * Carries four DoubleValue fields, First through Fourth, as a binary record with WireId 6986 and
 * Version 27. Write emits the four values in field order, and Read restores them through
 * TypeCodes.ReadInstance in the same order. Read sets Kind to Loaded on success or Faulted on any
 * exception. Equality is field-by-field over all four values, with == and != built on Equals.
 */
using System;
using System.IO;
namespace Messages
{
	[Root]
	internal partial class GammaRecord : BinaryRecord
	{
		private DoubleValue jj;
		private DoubleValue jk;
		private DoubleValue jl;
		private DoubleValue jm;
		public DoubleValue First
		{
			get
			{
				return this.jj;
			}
			set
			{
				this.jj = value;
			}
		}
		public DoubleValue Second
		{
			get
			{
				return this.jk;
			}
			set
			{
				this.jk = value;
			}
		}
		public DoubleValue Third
		{
			get
			{
				return this.jl;
			}
			set
			{
				this.jl = value;
			}
		}
		public DoubleValue Fourth
		{
			get
			{
				return this.jm;
			}
			set
			{
				this.jm = value;
			}
		}
		/// <summary>
		/// Defaults each of the four fields to a new DoubleValue so a record is usable for Write or
		/// Equals before it is read.
		/// </summary>
		public GammaRecord()
		{
			this.jj = new DoubleValue();
			this.jk = new DoubleValue();
			this.jl = new DoubleValue();
			this.jm = new DoubleValue();
		}
		public GammaRecord(DoubleValue first, DoubleValue second, DoubleValue third, DoubleValue fourth)
		{
			this.jj = first;
			this.jk = second;
			this.jl = third;
			this.jm = fourth;
		}
		public override ushort WireId
		{
			get
			{
				return 6986;
			}
		}
		public override ushort PayloadSize
		{
			get
			{
				return 1;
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
		/// Returning 0 for every instance never conflicts with Equals, since equal records then
		/// always get the same hash.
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
			if (obj.GetType() == typeof(GammaRecord))
			{
				GammaRecord other = (GammaRecord)obj;
				// Comparison stops at the first differing field; for example, records differing
				// only in Fourth pass three checks before returning false.
				if (!this.jj.Equals(other.jj))
				{
					return false;
				}
				if (!this.jk.Equals(other.jk))
				{
					return false;
				}
				if (!this.jl.Equals(other.jl))
				{
					return false;
				}
				if (!this.jm.Equals(other.jm))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}
		public static bool operator ==(GammaRecord left, GammaRecord right)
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
		public static bool operator !=(GammaRecord left, GammaRecord right)
		{
			return !(left == right);
		}
		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.jj.Write(writer);
				this.jk.Write(writer);
				this.jl.Write(writer);
				this.jm.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// The out arguments replace the fields directly, so a throw on the third read leaves First
		/// and Second already holding new values while Kind ends up Faulted.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.jj);
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.jk);
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.jl);
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.jm);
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
