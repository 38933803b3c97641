/*
 * Defines a firmware update status message made of two unsigned 32-bit counters and a status byte,
 * with Port returning Code. The fields are written and read in the order first counter, second
 * counter, status. Unlike the finish messages, it carries no BoolValue header.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Element]
	internal class FwUpdateStatusMessage : ValueKindTwo<FwUpdateStatusMessage>
	{
		private UInt32Value firstCounter;

		private UInt32Value secondCounter;

		private ByteValue status;

		public const byte Code = 2;

		public FwUpdateStatusMessage()
		{
			firstCounter = new UInt32Value();
			secondCounter = new UInt32Value();
			status = new ByteValue();
		}

		public FwUpdateStatusMessage(UInt32Value firstCounter, UInt32Value secondCounter, ByteValue status)
		{
			this.firstCounter = firstCounter;
			this.secondCounter = secondCounter;
			this.status = status;
		}

		public UInt32Value FirstCounter
		{
			get
			{
				return firstCounter;
			}
			set
			{
				firstCounter = value;
			}
		}

		public UInt32Value SecondCounter
		{
			get
			{
				return secondCounter;
			}
			set
			{
				secondCounter = value;
			}
		}

		public ByteValue Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}

		public override byte Port => Code;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override string Label => "FwUpdateStatus";

		public override byte Level => 50;

		/// <summary>
		/// This write order is the layout Read expects: it reads the same three fields in the same
		/// sequence. Reordering either side alone breaks decoding.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				firstCounter.Write(writer);
				secondCounter.Write(writer);
				status.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// On success Kind is Loaded. If any of the three reads throws, Kind becomes Faulted and
		/// the exception propagates.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance<UInt32Value>(reader, out firstCounter);
				TypeCodes.ReadInstance<UInt32Value>(reader, out secondCounter);
				TypeCodes.ReadInstance<ByteValue>(reader, out status);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
