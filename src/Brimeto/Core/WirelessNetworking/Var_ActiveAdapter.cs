using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.Supervisor;

namespace Brimeto.Core.WirelessNetworking
{
	/// <summary>
	/// Message variable naming which link adapter is active; it carries a single field.
	/// </summary>
	[Variable]
	internal class Var_ActiveAdapter : VariableType
	{
		///Writer constructors
		public Var_ActiveAdapter()
		{
			this._Adapter = new LinkTypeInstance();
		}

		public Var_ActiveAdapter(LinkTypeInstance adapter)
		{
			this._Adapter = adapter;
		}

		public LinkTypeInstance Adapter
		{
			get { return this._Adapter; }
			set { this._Adapter = value; }
		}

		public const  UInt16 VariableId = 64772;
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
			// Constant hash so that instances equal by Adapter always share a hash code.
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
			// Only an exact Var_ActiveAdapter is compared by field; any other type falls back to
			// base equality.
			if (obj.GetType() != typeof(Var_ActiveAdapter))
				return base.Equals(obj);
			else
			{
				Var_ActiveAdapter compareobj = (Var_ActiveAdapter)obj;
				// Throws if this instance's Adapter was set to null, since Equals is called on it
				// directly.
				if(!this._Adapter.Equals(compareobj._Adapter))
					return false;
				return true;
			}
		}

		public static bool operator ==(Var_ActiveAdapter a, Var_ActiveAdapter b)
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

		public static bool operator !=(Var_ActiveAdapter a, Var_ActiveAdapter b)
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
				this._Adapter.ToBinaryStream(writer);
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
				// The whole payload is one adapter value; count is ignored.
				Globals.UnPack(reader,out _Adapter);
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// On failure the status is set before the exception propagates, leaving any
				// earlier value of Adapter unchanged only if UnPack did not assign it.
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		private LinkTypeInstance _Adapter;
	}
}
