using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.Supervisor;

namespace Brimeto.Core.WirelessNetworking
{
	/// <summary>
	/// Message variable naming the serial port used by the radio adapter.
	/// </summary>
	[Variable]
	internal class Var_CirronetAdapter : VariableType
	{
		///Writer constructors
		public Var_CirronetAdapter()
		{
			// A default instance starts with an empty wide string rather than null so comparison
			// and writing work immediately.
			this._ComPortName = new TStringW();
		}

		public Var_CirronetAdapter(TStringW comPortName)
		{
			this._ComPortName = comPortName;
		}

		public TStringW ComPortName
		{
			get { return this._ComPortName; }
			set { this._ComPortName = value; }
		}

		public const  UInt16 VariableId = 64775;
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
			get { return 0x0002; }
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
			// Constant hash stays consistent with Equals, which compares only ComPortName.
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
			// An object of any other exact type is passed to base equality rather than compared by
			// port name.
			if (obj.GetType() != typeof(Var_CirronetAdapter))
				return base.Equals(obj);
			else
			{
				Var_CirronetAdapter compareobj = (Var_CirronetAdapter)obj;
				// Throws if ComPortName on this instance was set to null.
				if(!this._ComPortName.Equals(compareobj._ComPortName))
					return false;
				return true;
			}
		}

		public static bool operator ==(Var_CirronetAdapter a, Var_CirronetAdapter b)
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

		public static bool operator !=(Var_CirronetAdapter a, Var_CirronetAdapter b)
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
				// The payload is just the port name in TStringW encoding.
				this._ComPortName.ToBinaryStream(writer);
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
				// The string's own encoding determines the bytes read; count is ignored.
				Globals.UnPack(reader, out _ComPortName);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// Parsed is marked Failed so callers can tell a broken read from a complete one
				// before the exception reaches them.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		private TStringW _ComPortName;
	}
}
