/*
 * Describes a link reached through a serial port. It holds the port, a network number in 0 to 63,
 * a lockout key and a carrier detect mode, and passes them to the native XNP calls. Send, Exchange
 * and Transmit each cast the mode to CarrierDetectKind by its numeric value and forward the same
 * four settings. The constructor must therefore have stored them before any call runs. Name and
 * Index hide the base members and return the key and the mode, while base.Name stays
 * "CirronetLink".
 */
using System;

namespace Messages
{
	internal class CirronetLink : CommLink
	{
		internal enum CarrierDetectMode
		{
			Standard,
			Alternate
		}

		public const sbyte MinNetworkNumber = 0;

		public const sbyte MaxNetworkNumber = 63;

		public const byte MinLockoutKey = 0;

		public const byte MaxLockoutKey = byte.MaxValue;

		private string serialPort;

		private sbyte networkNumber;

		private byte lockoutKey;

		private CarrierDetectMode carrierDetect;

		public string Destination
		{
			get
			{
				return serialPort;
			}
			private set
			{
				serialPort = value;
			}
		}

		public sbyte NetworkNumber
		{
			get
			{
				return networkNumber;
			}
			private set
			{
				networkNumber = value;
			}
		}

		/// <summary>
		/// Hides CommLink.Name, so code holding a CommLink reference gets the string name instead
		/// of this key.
		/// </summary>
		public new byte Name
		{
			get
			{
				return lockoutKey;
			}
			private set
			{
				lockoutKey = value;
			}
		}

		public new CarrierDetectMode Index
		{
			get
			{
				return carrierDetect;
			}
			private set
			{
				carrierDetect = value;
			}
		}

		/// <summary>
		/// Uses the base name, so for port COM3 this reads "CirronetLink to COM3".
		/// </summary>
		public override string Description => $"{base.Name} to {Destination}";

		public override uint TimeoutMs => 30000u;

		/// <summary>
		/// Keeps older callers working by choosing Alternate carrier detection.
		/// </summary>
		[Obsolete("Specify which Carrier detect method should be used as the fourth parameter")]
		public CirronetLink(string serialPort, sbyte networkNumber, byte lockoutKey)
			: this(serialPort, networkNumber, lockoutKey, CarrierDetectMode.Alternate)
		{
		}

		public CirronetLink(string serialPort, sbyte networkNumber, byte lockoutKey, CarrierDetectMode carrierDetect)
			: base("CirronetLink")
		{
			if (networkNumber < 0 || networkNumber > 63)
			{
				throw new ArgumentOutOfRangeException("networkNumber");
			}
			if (lockoutKey < 0 || lockoutKey > byte.MaxValue)
			{
				throw new ArgumentOutOfRangeException("lockoutKey");
			}
			Destination = serialPort;
			NetworkNumber = networkNumber;
			Name = lockoutKey;
			Index = carrierDetect;
			// Sets the base-class index, which this class's own Index property hides.
			base.Index = 5;
		}

		public override int Send(uint connectionTimeOut, XnpNativeMethods.DataReceivedCallback dataReceived, XnpNativeMethods.LinkEventCallback linkEvent, ref uint xnpHandle, ref uint instrumentType, uint reserved)
		{
			CarrierDetectKind carrierDetectKind = (CarrierDetectKind)Index;
			return XnpNativeMethods.ConnectLinkCirronetWithCallbacks(Destination, NetworkNumber, Name, connectionTimeOut, dataReceived, linkEvent, ref xnpHandle, ref instrumentType, reserved, carrierDetectKind);
		}

		public override int Exchange(XnpNativeMethods.DataReceivedCallback dataReceived, XnpNativeMethods.LinkEventCallback linkEvent, ref uint xnpHandle, uint reserved)
		{
			CarrierDetectKind carrierDetectKind = (CarrierDetectKind)Index;
			return XnpNativeMethods.CreateSerialLinkWithCallbacks(Destination, NetworkNumber, Name, dataReceived, linkEvent, ref xnpHandle, reserved, carrierDetectKind);
		}

		public override int Transmit(uint xnpHandle, uint timeout, uint reserved)
		{
			CarrierDetectKind carrierDetectKind = (CarrierDetectKind)Index;
			return XnpNativeMethods.SwitchLinkToCirronet(xnpHandle, Destination, NetworkNumber, Name, timeout, reserved, carrierDetectKind);
		}
	}
}
