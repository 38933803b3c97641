/*
 * Defines a message made of a BoolValue header, an unsigned 32-bit counter and an ASCII mode
 * string, exposed as Header, Counter and Mode4. Write and Read handle the fields in that order,
 * and Port returns Code to identify the message.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Element]
	internal class RunJtagFinishedMessage : ValueKindTwo<RunJtagFinishedMessage>
	{
		private BoolValue header;

		private UInt32Value counter;

		private AsciiStringValue mode;

		public const byte Code = 34;

		/// <summary>
		/// The counter starts at zero and the other fields as new instances, so none of them is
		/// null before Write runs.
		/// </summary>
		public RunJtagFinishedMessage()
		{
			header = new BoolValue();
			counter = new UInt32Value(0u);
			mode = new AsciiStringValue();
		}

		public RunJtagFinishedMessage(BoolValue header, UInt32Value counter, AsciiStringValue mode)
		{
			this.header = header;
			this.counter = counter;
			this.mode = mode;
		}

		public BoolValue Header
		{
			get
			{
				return header;
			}
			set
			{
				header = value;
			}
		}

		public UInt32Value Counter
		{
			get
			{
				return counter;
			}
			set
			{
				counter = value;
			}
		}

		public AsciiStringValue Mode4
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

		public override string Label => "RunJtagFinished";

		public override byte Level => 50;

		public override void Write(BinaryWriter writer)
		{
			try
			{
				header.Write(writer);
				counter.Write(writer);
				mode.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Kind is Loaded after all three fields are read, or Faulted if any read throws, and the
		/// exception still reaches the caller.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance<BoolValue>(reader, out header);
				TypeCodes.ReadInstance<UInt32Value>(reader, out counter);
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
