using System;

using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
	/// <summary>
	/// TrafficLogEntry is designed to be used by the Supervisor commands for reporting traffic logging situations that would
	/// identify device information and whether the traffic was Tx/Rx or TxRx
	/// </summary>
	[Data]
	internal class TrafficLogEntry : DeviceValueType
	{
		#region Type_Id Marker

		/// <summary>
		/// Hides the base TypeId so this record carries its own tag, which Type_Id returns.
		/// </summary>
		public new const UInt16 TypeId = 0x3E96;

		#endregion

		/// <summary>
		/// deviceSerial holds the 32-bit serial for one device family and the upper 32 bits of the
		/// UUID for the other, so the value depends on deviceType.
		/// </summary>
		private TU8	deviceType;
		private TU16 deviceAddress;
		private TU32 deviceSerial;
		private TraceStream trafficLogStream;
		/// <summary>
		/// A simple default constructor.  Fields are constructed, but not assigned values
		/// </summary>
		public TrafficLogEntry()
		{
			deviceType = new TU8();
			deviceAddress = new TU16();
			deviceSerial = new TU32();
			// The default is None, meaning no traffic direction is selected until a caller sets
			// one.
			trafficLogStream = TraceStream.None;
		}
		/// <summary>
		/// TrafficLogEntry constructor
		/// </summary>
		/// <param name="deviceType">enumerated symbol type representing USBII or XNP/XNP2</param>
		/// <param name="deviceAddress">For USBII it is a 8 bit address, for XNP/XNP2 it is 16 bits</param>
		/// <param name="deviceSerial">For USBII it is the serial number, For XNP is the UUID (upper 32 bits)</param>
		/// <param name="trafficLogStream">Symbol that represents Rx,Tx,TxRx</param>
		public TrafficLogEntry(TU8 deviceType,TU16 deviceAddress, TU32 deviceSerial, TraceStream trafficLogStream)
		{
			// The arguments are stored as given; a null field makes Equals throw.
			this.deviceType = deviceType;
			this.deviceAddress = deviceAddress;
			this.deviceSerial = deviceSerial;
			this.trafficLogStream = trafficLogStream;
		}

		#region Properties
		/// <summary>
		/// Classification of the device being logged
		/// </summary>
		public TU8 DeviceType
		{
			get { return deviceType; }
			set { deviceType = value; }
		}
		/// <summary>
		/// Address of the device being logged
		/// </summary>
		public TU16 DeviceAddress
		{
			get { return deviceAddress; }
			set { deviceAddress = value; }
		}
		/// <summary>
		/// Serial Number/Global Unique Identifier of the device
		/// </summary>
		public TU32 DeviceSerial
		{
			get { return deviceSerial; }
			set { deviceSerial = value; }
		}
		/// <summary>
		/// This field represents the state of the communication: Transmitted, Received, Transmit/Receive
		/// </summary>
		public TraceStream TrafficLogStream
		{
			get { return trafficLogStream; }
			set { trafficLogStream = value; }
		}

		public override UInt16 Type_Id
		{
			get { return TypeId; }
		}
		#endregion

		#region Specialized Functions
		/// <summary>
		/// A constant hash stays consistent with the field-wise Equals, but it puts every entry in
		/// the same hash bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

         // An object of any other type, including a subclass, falls back to the base comparison.
         if (obj.GetType() != typeof(TrafficLogEntry))
            return base.Equals(obj);

		   var b = (TrafficLogEntry) obj;

         if (deviceType.Equals(b.deviceType) == false)
            return false;

         if (deviceAddress.Equals(b.deviceAddress) == false)
            return false;

         if (deviceSerial.Equals(b.deviceSerial) == false)
            return false;

         // The direction is part of identity, so the same device logged as Tx and as Rx gives two
         // unequal entries.
         if (trafficLogStream.Equals(b.trafficLogStream) == false)
            return false;

         return true;
		}

		public static bool operator ==(TrafficLogEntry a, TrafficLogEntry b)
		{
			// The casts to object avoid calling this operator again; a null right-hand side
			// reaches Equals, which returns false.
			if (((object)a == null) && ((object)b == null))
				return true;

			if ((object)a == null)
				return false;

			return a.Equals(b);
		}

		public static bool operator !=(TrafficLogEntry a, TrafficLogEntry b)
		{
			return (a == b) == false;
		}
		#endregion
	}
}
