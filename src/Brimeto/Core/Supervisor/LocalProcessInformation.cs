/*
 * Wraps one list of LocalProcessInfo entries as the variable 0xFF0C and compares instances by that
 * list's contents. ParseBinaryStream replaces the list from a reader and records in Parsed whether
 * that succeeded. ToBinaryStream writes the list as it stands.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
	[Variable]
	internal class LocalProcessInformation : VariableType
	{
		public const UInt16 VariableId = 0xFF0C;

		private TArray<LocalProcessInfo> processInfos;

		public LocalProcessInformation()
		{
			this.processInfos = new TArray<LocalProcessInfo>();
		}

		public LocalProcessInformation(TArray<LocalProcessInfo> processInfoList)
		{
			this.processInfos = processInfoList;
		}

		public LocalProcessInfo[] ProcessInfoList
		{
			get { return this.processInfos; }
			set { this.processInfos = value; }
		}

		
		public override UInt16 Variable_Id
		{
			// Returns the literal rather than VariableId, so the two must be changed together.
			get { return 0xFF0C; }
		}

		
		public override UInt16 Category
		{
			get { return 2; }
		}

		
		public override byte Func_InterfaceId
		{
			get { return 255; }
		}

		/// <summary>
		/// A constant hash means instances that are equal by list contents always share a hash
		/// code.
		/// </summary>
		public override Int32 GetHashCode() { return 0; }
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (obj.GetType() != typeof(LocalProcessInformation)) return base.Equals(obj);

			LocalProcessInformation TObj = (LocalProcessInformation)obj;

			if (!this.processInfos.Equals(TObj.processInfos)) return false;

			return true;
		}

		public static bool operator ==(LocalProcessInformation a, LocalProcessInformation b)
		{
			// check if both aren't null
			if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
				return ReferenceEquals(a, b);

			return a.Equals(b);
		}

		public static bool operator !=(LocalProcessInformation a, LocalProcessInformation b) { return !(a == b); }

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.processInfos.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, Int32
			 count)
		{
			try
			{
				// UnPack assigns the field through out, replacing the whole list rather than
				// adding to it.
				Globals.UnPack(reader, out this.processInfos);

				// Set only after UnPack returns. If UnPack throws, Parsed becomes Failed and the
				// exception propagates to the caller.
				this.Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				this.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}

}
