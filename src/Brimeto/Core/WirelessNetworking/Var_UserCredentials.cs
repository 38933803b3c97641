using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Core.Supervisor;
using Brimeto.Types;
using Brimeto.Interfaces;
using Brimeto.Pn;

namespace Brimeto.Core.WirelessNetworking
{
	/// <summary>
	/// Message variable holding a login name and password; field order here is the wire order for
	/// both writing and parsing.
	/// </summary>
	[Variable]
	internal class Var_UserCredentials : VariableType
	{
		///Writer constructors
		public Var_UserCredentials()
		{
			this._Name = new TStringW();
			this._Password = new TBlob();
		}

		public Var_UserCredentials(TStringW name, TBlob password)
		{
			this._Name = name;
			this._Password = password;
		}

		public TStringW Name
		{
			get { return this._Name; }
			set { this._Name = value; }
		}

		public TBlob Password
		{
			get { return this._Password; }
			set { this._Password = value; }
		}

		public const  UInt16 VariableId = 64771;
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
			// A constant hash keeps equal objects hashing alike whatever their fields hold, at the
			// cost of every instance sharing one bucket.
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
			// An exact type match is required, so a subclass instance is handed to the base
			// comparison instead of field comparison.
			if (obj.GetType() != typeof(Var_UserCredentials))
				return base.Equals(obj);
			else
			{
				Var_UserCredentials compareobj = (Var_UserCredentials)obj;
				if(!this._Name.Equals(compareobj._Name))
					return false;
				if(!this._Password.Equals(compareobj._Password))
					return false;
				return true;
			}
		}

		public static bool operator ==(Var_UserCredentials a, Var_UserCredentials b)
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

		public static bool operator !=(Var_UserCredentials a, Var_UserCredentials b)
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
				this._Name.ToBinaryStream(writer);
				// Name is written before Password; ParseBinaryStream must read them in that same
				// order or the fields shift.
				this._Password.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		///<summary>
		/// Parses a VariableType object from a binary stream
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The count argument is not consulted; each field's own encoding decides how many
				// bytes are consumed.
				Globals.UnPack(reader, out _Name);
				Globals.UnPack(reader, out _Password);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// Parsed is marked Failed before rethrowing so callers can see a partial read;
				// fields already unpacked keep their new values.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		private TStringW _Name;
		private TBlob _Password;
	}
}
