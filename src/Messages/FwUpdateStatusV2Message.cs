/*
 * Defines a status message made of two unsigned 32-bit counters, a status byte and an ASCII mode
 * string, exposed as FirstCounter, SecondCounter, Status and Mode6. Write emits the fields in that
 * order and Read consumes them in that order, and Port returns Code to identify the message.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Element]
	internal class FwUpdateStatusV2Message : ValueKindTwo<FwUpdateStatusV2Message>
	{
		private UInt32Value firstCounter;

		private UInt32Value secondCounter;

		private ByteValue status;

		private AsciiStringValue mode;

		public const byte Code = 39;

		/// <summary>
		/// Every field starts as a new instance, so a newly built message has no null field when
		/// Write is called.
		/// </summary>
		public FwUpdateStatusV2Message()
		{
			firstCounter = new UInt32Value();
			secondCounter = new UInt32Value();
			status = new ByteValue();
			mode = new AsciiStringValue();
		}

		public FwUpdateStatusV2Message(UInt32Value firstCounter, UInt32Value secondCounter, ByteValue status, AsciiStringValue mode)
		{
			this.firstCounter = firstCounter;
			this.secondCounter = secondCounter;
			this.status = status;
			this.mode = mode;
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

		public AsciiStringValue Mode6
		{
			get
			{
				return mode;
			}
			set
			{
				mode = value;
			}
		}

		public override byte Port => Code;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override string Label => "FwUpdateStatusV2";

		public override byte Level => 50;

		public override void Write(BinaryWriter writer)
		{
			try
			{
				firstCounter.Write(writer);
				secondCounter.Write(writer);
				status.Write(writer);
				mode.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The mode is read last, after the status byte. Kind becomes Loaded only when all four
		/// reads succeed; if any one fails, it becomes Faulted and the exception is rethrown.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance<UInt32Value>(reader, out firstCounter);
				TypeCodes.ReadInstance<UInt32Value>(reader, out secondCounter);
				TypeCodes.ReadInstance<ByteValue>(reader, out status);
				TypeCodes.ReadInstance<AsciiStringValue>(reader, out mode);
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
