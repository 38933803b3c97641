/*
 * Wraps a single boolean result in a message with type code 11 and serializes only that one field.
 * Read sets Kind to Loaded after a successful read and to Faulted when it throws. The Obsolete
 * attribute flags any use of the class at build time.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Obsolete]
	[Element]
	internal class JtagFinished : ValueKindTwo<JtagFinished>
	{
		private BoolValue result;

		public const byte TypeCode = 11;

		public BoolValue Result
		{
			get
			{
				return result;
			}
			set
			{
				result = value;
			}
		}

		public override byte Port => TypeCode;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override string Label => "RunJtagFinished";

		public override byte Level => 11;

		public JtagFinished()
		{
			result = new BoolValue();
		}

		public JtagFinished(BoolValue result)
		{
			this.result = result;
		}

		public override void Write(BinaryWriter outStrm)
		{
			try
			{
				result.Write(outStrm);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader inStrm, int msgLenBytes)
		{
			try
			{
				TypeCodes.ReadInstance(inStrm, out result);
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
