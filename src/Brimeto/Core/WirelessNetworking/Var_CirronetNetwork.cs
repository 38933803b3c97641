using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using Brimeto.Core.Supervisor;

namespace Brimeto.Core.WirelessNetworking
{
	/// <summary>
	/// Message variable holding a radio network number and its lockout key.
	/// </summary>
	[Variable]
	internal class Var_CirronetNetwork : VariableType
	{
		///Writer constructors
		public Var_CirronetNetwork()
		{
			// Defaults are fresh TS8 and TU8 values, so Equals never meets null fields on a
			// default-built instance.
			this._NetworkNumber = new TS8();
			this._LockoutKey = new TU8();
		}

		public Var_CirronetNetwork(TS8 networkNumber, TU8 lockoutKey)
		{
			this._NetworkNumber = networkNumber;
			this._LockoutKey = lockoutKey;
		}

		public TS8 NetworkNumber
		{
			get { return this._NetworkNumber; }
			set { this._NetworkNumber = value; }
		}

		public TU8 LockoutKey
		{
			get { return this._LockoutKey; }
			set { this._LockoutKey = value; }
		}

		public const  UInt16 VariableId = 64774;
		/// <summary>
		/// Universal Variable ID for the Variable Type
		/// </summary>
		public override UInt16 Variable_Id
		{
			get { return VariableId; }
		}

		/// <summary>
		/// Universal Category for the Variable Type
		/// </summary>
		public override UInt16 Category
		{
			get { return 0x0010; }
		}
		/// <summary>
		/// Universal Function Interface for the Variable Type
		/// </summary>
		public override byte Func_InterfaceId
		{
			get { return 0xFD; }
		}
		/// <summary>
		/// Computes a hash code for the object.
		/// </summary>
		/// <returns>A hash code for the current Object. </returns>
		/// <remarks> A hash function is a function that converts an object into an integer value
		/// </remarks>
		public override int GetHashCode()
		{
			// Constant hash keeps equal instances hashing alike, even though NetworkNumber and
			// LockoutKey could distinguish them.
			return 0;
		}

		/// <summary>
		/// Determines whether the specified Object is equal to the current Object. 
		/// </summary>
		/// <param name="obj">The Object to compare with the current Object. </param>
		/// <returns>true if the specified Object is equal to the current Object; otherwise, false.</returns>
		public override bool Equals(object obj)
		{   
			if (obj == null)
				return false;
			// Field comparison happens only for an exact type match; subclasses defer to base
			// equality.
			if (obj.GetType() != typeof(Var_CirronetNetwork))
				return base.Equals(obj);
			else
			{
				Var_CirronetNetwork compareobj = (Var_CirronetNetwork)obj;
				if(!this._NetworkNumber.Equals(compareobj._NetworkNumber))
					return false;
				if(!this._LockoutKey.Equals(compareobj._LockoutKey))
					return false;
				return true;
			}
		}

		public static bool operator ==(Var_CirronetNetwork a, Var_CirronetNetwork b)
		{
			///If both are null, or both are same instance, return true.
			if (System.Object.ReferenceEquals(a, b))
			{
				return true;
			}
			///If one is null, but not both, return false.
			if (((object)a == null) || ((object)b == null))
			{
				return false;
			}
			return a.Equals(b);
		}

		public static bool operator !=(Var_CirronetNetwork a, Var_CirronetNetwork b)
		{
			return !(a == b);
		}

		///<summary>
		/// Converts (serializes) a VariableType object to a binary stream
		/// </summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// Network number is written first and lockout key second; the parser reads them in
				// the same order.
				this._NetworkNumber.ToBinaryStream(writer);
				this._LockoutKey.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		///<summary>
		/// Parses a VariableType object from a binary stream
		/// </summary>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Each field reads its own fixed width from the stream; count is not used.
				Globals.UnPack(reader, out _NetworkNumber);
				Globals.UnPack(reader, out _LockoutKey);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// The failure status is recorded before rethrowing, and NetworkNumber may already
				// hold the new value.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		private TS8 _NetworkNumber;
		private TU8 _LockoutKey;
	}
}
