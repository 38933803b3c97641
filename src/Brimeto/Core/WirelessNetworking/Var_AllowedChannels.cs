using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.Variables;
using Brimeto.Core.Diagnostic;
using Brimeto.Core.SupervisorDiagnostic;
using Brimeto.Core.File;
using Brimeto.Directory;
using Brimeto.Core.Supervisor;
using Brimeto.Diagnostics;
using Brimeto.Core.Publisher;

namespace Brimeto.Core.WirelessNetworking
{
	/// <summary>
	/// Message variable listing permitted channel numbers for the 2.4 GHz and 5 GHz bands together
	/// with the regulatory domain they apply to.
	/// </summary>
	[Variable]
	internal class Var_AllowedChannels : VariableType
	{
		///Writer constructors
		public Var_AllowedChannels()
		{
			this._Band24GHz = new TArray<TU16>();
			this._Band5GHz = new TArray<TU16>();
			// A new instance starts with both bands empty and the domain set to WorldWide.
			this._RegulatoryDomain = RegulatoryDomain.WorldWide;
		}

		public Var_AllowedChannels(TArray<TU16> band24GHz, TArray<TU16> band5GHz, RegulatoryDomain regulatoryDomain)
		{
			this._Band24GHz = band24GHz;
			this._Band5GHz = band5GHz;
			this._RegulatoryDomain = regulatoryDomain;
		}

		public TU16[] Band24GHz
		{
			// The properties expose plain arrays through conversions on TArray, so the stored
			// field and the returned array are different types.
			get { return (TU16[])this._Band24GHz; }
			set { this._Band24GHz = (TArray<TU16>)value; }
		}

		public TU16[] Band5GHz
		{
			get { return (TU16[])this._Band5GHz; }
			set { this._Band5GHz = (TArray<TU16>)value; }
		}

		public RegulatoryDomain RegulatoryDomain
		{
			get { return this._RegulatoryDomain; }
			set { this._RegulatoryDomain = value; }
		}

		public const  UInt16 VariableId = 64773;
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
			// Constant hash keeps the hash consistent with Equals, which compares both channel
			// lists and the domain.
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
			if (obj.GetType() != typeof(Var_AllowedChannels))
				return base.Equals(obj);
			else
			{
				Var_AllowedChannels compareobj = (Var_AllowedChannels)obj;
				// Band lists are compared through TArray.Equals; equality depends on how that type
				// compares elements and order.
				if(!this._Band24GHz.Equals(compareobj._Band24GHz))
					return false;
				if(!this._Band5GHz.Equals(compareobj._Band5GHz))
					return false;
				if(!this._RegulatoryDomain.Equals(compareobj._RegulatoryDomain))
					return false;
				return true;
			}
		}

		public static bool operator ==(Var_AllowedChannels a, Var_AllowedChannels b)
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

		public static bool operator !=(Var_AllowedChannels a, Var_AllowedChannels b)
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
				this._Band24GHz.ToBinaryStream(writer);
				// The domain is written between the two bands, not after them: the wire order is
				// 2.4 GHz list, domain, 5 GHz list.
				CalrivoSerializeRoot.WriteEnum<RegulatoryDomain>(this._RegulatoryDomain, writer);
				this._Band5GHz.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out _Band24GHz);
				// Parsing must mirror that order exactly; reading the domain after the 5 GHz list
				// would misalign every following byte.
				this.RegulatoryDomain = (Brimeto.Core.WirelessNetworking.RegulatoryDomain)CalrivoSerializeRoot.ReadEnum<Brimeto.Core.WirelessNetworking.RegulatoryDomain>(reader);
				Globals.UnPack(reader, out _Band5GHz);
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// Parsed is set to Failed and the exception rethrown, so a half-read object may
				// hold a new 2.4 GHz list but an old domain.
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}

		private TArray<TU16> _Band24GHz;
		private TArray<TU16> _Band5GHz;
		private  RegulatoryDomain _RegulatoryDomain;
	}
}
