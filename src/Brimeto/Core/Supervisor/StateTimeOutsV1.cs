/*
 * Holds two TU32 values, systemIdleDetachDevices and systemSuspend, as the variable 0xFF0F in
 * category 16. Instances are equal when both values are equal, and the writer emits them idle
 * value first.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
	[Variable]
	internal class StateTimeOutsV1 : VariableType
	{
		public const UInt16 VariableId = 0xFF0F;

		private TU32 systemIdleDetachDevices;

		private TU32 systemSuspend;

		public StateTimeOutsV1()
		{
			// Defaults are 300 for the idle value and 4000000000 for the suspend value. The second
			// exceeds Int32.MaxValue (2147483647) but fits the unsigned 32-bit range, whose
			// maximum is 4294967295.
			this.systemIdleDetachDevices = new TU32(300);
			this.systemSuspend = new TU32(4000000000);
		}

		/// <summary>
		/// Stores both values as passed, with no range check.
		/// </summary>
		public StateTimeOutsV1(TU32 systemIdleDetachDevices, TU32 systemSuspend)
		{
			this.systemIdleDetachDevices = systemIdleDetachDevices;
			this.systemSuspend = systemSuspend;
		}

		public TU32 SystemIdleDetachDevices
		{
			get { return this.systemIdleDetachDevices; }
			set { this.systemIdleDetachDevices = value; }
		}

		public TU32 SystemSuspend
		{
			get { return this.systemSuspend; }
			set { this.systemSuspend = value; }
		}
        
        public override UInt16 Variable_Id
		{
			get { return 0xFF0F; }
		}
        
        public override UInt16 Category
		{
			// Category here is 16, while LedControllerData, LocalProcessInformation,
			// MountedDevicesV2 and Var_Links return 2.
			get { return 16; }
		}
        
        public override byte Func_InterfaceId
		{
			get { return 255; }
		}

        public override Int32 GetHashCode() { return 0; }
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (obj.GetType() != typeof(StateTimeOutsV1)) return base.Equals(obj);

			StateTimeOutsV1 TObj = (StateTimeOutsV1)obj;

			// Compares the idle value first and returns false at the first mismatch.
			if (!this.systemIdleDetachDevices.Equals(TObj.systemIdleDetachDevices)) return false;
			if (!this.systemSuspend.Equals(TObj.systemSuspend)) return false;

			return true;
		}

		public static bool operator ==(StateTimeOutsV1 a, StateTimeOutsV1 b)
		{
			// check if both aren't null
			if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
				return ReferenceEquals(a, b);

			return a.Equals(b);
		}

		public static bool operator !=(StateTimeOutsV1 a, StateTimeOutsV1 b) { return !(a == b); }

        public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The idle value is written before the suspend value, so a reader must take them
				// in the same order.
				this.systemIdleDetachDevices.ToBinaryStream(writer);
				this.systemSuspend.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
    }
}
