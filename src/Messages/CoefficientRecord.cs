/*
 * Holds nine DoubleValue coefficients as one binary message, writing them to a stream and reading
 * them back in the fixed order Alpha through Iota, so Write and Read must keep the same sequence.
 * Equality compares all nine pairwise, and Read records success or failure in the inherited Kind.
 */
using System;
using System.IO;

namespace Messages
{
	[Root]
	internal class CoefficientRecord : BinaryRecord
	{
		private DoubleValue m_Alpha;
		private DoubleValue m_Beta;
		private DoubleValue m_Gamma;
		private DoubleValue m_Delta;
		private DoubleValue m_Epsilon;
		private DoubleValue m_Zeta;
		private DoubleValue m_Eta;
		private DoubleValue m_Theta;
		private DoubleValue m_Iota;

		/// <summary>
		/// The defaults put 1 in Alpha, Epsilon and Iota and 0 in the other six. Laid out as three
		/// rows of three in field order, the ones fall on the diagonal.
		/// </summary>
		public CoefficientRecord()
		{
			this.m_Alpha = new DoubleValue(1d);
			this.m_Beta = new DoubleValue(0d);
			this.m_Gamma = new DoubleValue(0d);
			this.m_Delta = new DoubleValue(0d);
			this.m_Epsilon = new DoubleValue(1d);
			this.m_Zeta = new DoubleValue(0d);
			this.m_Eta = new DoubleValue(0d);
			this.m_Theta = new DoubleValue(0d);
			this.m_Iota = new DoubleValue(1d);
		}
		/// <summary>
		/// Arguments are kept as given, so a null one later makes Equals or Write throw on that
		/// field.
		/// </summary>
		public CoefficientRecord(DoubleValue Alpha, DoubleValue Beta, DoubleValue Gamma, DoubleValue Delta, DoubleValue Epsilon, DoubleValue Zeta, DoubleValue Eta, DoubleValue Theta, DoubleValue Iota)
		{
			this.m_Alpha = Alpha;
			this.m_Beta = Beta;
			this.m_Gamma = Gamma;
			this.m_Delta = Delta;
			this.m_Epsilon = Epsilon;
			this.m_Zeta = Zeta;
			this.m_Eta = Eta;
			this.m_Theta = Theta;
			this.m_Iota = Iota;
		}
		public DoubleValue Alpha
		{
			get
			{
				return this.m_Alpha;
			}
			set
			{
				this.m_Alpha = value;
			}
		}
		public DoubleValue Beta
		{
			get
			{
				return this.m_Beta;
			}
			set
			{
				this.m_Beta = value;
			}
		}
		public DoubleValue Gamma
		{
			get
			{
				return this.m_Gamma;
			}
			set
			{
				this.m_Gamma = value;
			}
		}
		public DoubleValue Delta
		{
			get
			{
				return this.m_Delta;
			}
			set
			{
				this.m_Delta = value;
			}
		}
		public DoubleValue Epsilon
		{
			get
			{
				return this.m_Epsilon;
			}
			set
			{
				this.m_Epsilon = value;
			}
		}
		public DoubleValue Zeta
		{
			get
			{
				return this.m_Zeta;
			}
			set
			{
				this.m_Zeta = value;
			}
		}
		public DoubleValue Eta
		{
			get
			{
				return this.m_Eta;
			}
			set
			{
				this.m_Eta = value;
			}
		}
		public DoubleValue Theta
		{
			get
			{
				return this.m_Theta;
			}
			set
			{
				this.m_Theta = value;
			}
		}
		public DoubleValue Iota
		{
			get
			{
				return this.m_Iota;
			}
			set
			{
				this.m_Iota = value;
			}
		}
		public override ushort WireId
		{
			get
			{
				return 6979;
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
		/// Returning a constant keeps the hash consistent with Equals for any field values, though
		/// every instance then shares one hash.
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
			// Requires the exact type, so a subclass instance is handed to the inherited Equals
			// instead of being compared field by field.
			if (obj.GetType() == typeof(CoefficientRecord))
			{
				CoefficientRecord coefficientRecord = (CoefficientRecord)obj;
				// Stops at the first unequal coefficient and leaves the comparison of each value
				// to DoubleValue.Equals.
				return this.m_Alpha.Equals(coefficientRecord.m_Alpha) && this.m_Beta.Equals(coefficientRecord.m_Beta) && this.m_Gamma.Equals(coefficientRecord.m_Gamma) && this.m_Delta.Equals(coefficientRecord.m_Delta) && this.m_Epsilon.Equals(coefficientRecord.m_Epsilon) && this.m_Zeta.Equals(coefficientRecord.m_Zeta) && this.m_Eta.Equals(coefficientRecord.m_Eta) && this.m_Theta.Equals(coefficientRecord.m_Theta) && this.m_Iota.Equals(coefficientRecord.m_Iota);
			}
			return base.Equals(obj);
		}
		public static bool operator ==(CoefficientRecord lhs, CoefficientRecord rhs)
		{
			// The object cast compares references, so the check does not recurse into this
			// operator; null equals only null.
			if ((object)lhs == null)
			{
				return (object)rhs == null;
			}
			return lhs.Equals(rhs);
		}
		public static bool operator !=(CoefficientRecord lhs, CoefficientRecord rhs)
		{
			return !(lhs == rhs);
		}
		public override void Write(BinaryWriter io)
		{
			try
			{
				// The nine values are written back to back, and this method adds no count or
				// separator of its own, so a reader must know the order to split them.
				this.m_Alpha.Write(io);
				this.m_Beta.Write(io);
				this.m_Gamma.Write(io);
				this.m_Delta.Write(io);
				this.m_Epsilon.Write(io);
				this.m_Zeta.Write(io);
				this.m_Eta.Write(io);
				this.m_Theta.Write(io);
				this.m_Iota.Write(io);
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
				TypeCodes.ReadInto<DoubleValue>(io, out this.m_Alpha);
				TypeCodes.ReadInto<DoubleValue>(io, out this.m_Beta);
				TypeCodes.ReadInto<DoubleValue>(io, out this.m_Gamma);
				TypeCodes.ReadInto<DoubleValue>(io, out this.m_Delta);
				TypeCodes.ReadInto<DoubleValue>(io, out this.m_Epsilon);
				TypeCodes.ReadInto<DoubleValue>(io, out this.m_Zeta);
				TypeCodes.ReadInto<DoubleValue>(io, out this.m_Eta);
				TypeCodes.ReadInto<DoubleValue>(io, out this.m_Theta);
				TypeCodes.ReadInto<DoubleValue>(io, out this.m_Iota);
				// Reached only when all nine reads succeed. A failure partway leaves the earlier
				// fields updated, sets Faulted and rethrows the original exception.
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
