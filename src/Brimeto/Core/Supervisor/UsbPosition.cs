using System;
using System.IO;
using System.Linq;

using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

using Brimeto.Core.SupervisorDiagnostic;
using Brimeto.Core.XnpProtocol;

namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// A simple data type used as a telegram response 
	/// </summary>
	[Data]
	internal class UsbPosition : DeviceValueType
	{
		#region Type_Id Marker

		/// <summary>
		/// Hides the base TypeId so this record carries its own tag, which Type_Id returns; it must
		/// stay unique among the DeviceValueType types.
		/// </summary>
		public new const UInt16 TypeId = 0xFF02;

		#endregion

		/// <summary>
		/// The hub chain packs the serial numbers along the path from the root hub into one 32-bit
		/// word, so how deep a path can be is limited by that width.
		/// </summary>
		private TU32 xnpHubChain;
		private DeviceInstance instance;

		/// <summary>
		/// The default constructor constructs the internal fields but does not assign any values
		/// </summary>
		public UsbPosition()
		{
			xnpHubChain = new TU32();
			instance = new DeviceInstance();
		}
		/// <summary>
		/// A constructor that sets the field values
		/// </summary>
		/// <param name="xnpHubChain">32 bit composite word, contains serial numbers needed to navigate from the root hun down the tree.</param>
		/// <param name="instance">The device type and the address.</param>
		public UsbPosition(	TU32 xnpHubChain,
							DeviceInstance instance)
		{
			this.xnpHubChain = xnpHubChain;
			this.instance = instance;
		}
		/// <summary>
		/// 32 bit composite word, contains serial numbers needed to navigate from the root hun down the tree.
		/// </summary>
		public TU32 XnpHubChain
		{
			get { return xnpHubChain; }
			set { xnpHubChain = value; }
		}
		/// <summary>
		/// The device type and the address.
		/// </summary>
		public DeviceInstance Instance
		{
			get { return instance; }
			set { instance = value; }
		}
		/// <summary>
		/// Supervisor Diagnostic command identifier.
		/// </summary>
		public override UInt16 Type_Id
		{
			get { return TypeId; }
		}
		#region Specialized Functions
		/// <summary>
		/// A constant hash keeps equal positions on equal hashes, but every position falls in one
		/// bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			// An object of any other type, including a subclass, falls back to the base
			// comparison.
			if (obj.GetType() != typeof(UsbPosition))
				return base.Equals(obj);

			UsbPosition b = (UsbPosition) obj;

			if (xnpHubChain.Equals(b.xnpHubChain) == false)
				return false;

			if (instance.Equals(b.instance) == false)
				return false;

			return true;
		}

		public static bool operator ==(UsbPosition a, UsbPosition b)
		{
			if (((object)a == null) && ((object)b == null))
				return true;

			if ((object)a == null)
				return false;

			return a.Equals(b);
		}

		public static bool operator !=(UsbPosition a, UsbPosition b)
		{
			return (a == b) == false;
		}

		#endregion

		#region Marshalling Functions
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The hub chain is written before the instance; ParseBinaryStream reads in this
				// same order.
				xnpHubChain.ToBinaryStream(writer);
				instance.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The count argument is not used; each field reads its own length.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out xnpHubChain);
				Globals.UnPack(reader, out instance);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// If instance fails to unpack, xnpHubChain has already been replaced. Failed marks
				// the record as partial before the exception is rethrown.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion

	}
}
