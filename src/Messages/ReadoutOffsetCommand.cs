using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Defines a request/response message for setting a readout offset
	/// </summary>
	[Sequence]
	internal class ReadoutOffsetCommand : ValueRecord<ReadoutOffsetCommand>
	{
		/// <summary>
		/// Fields are written and read in declaration order: channel, offset, then bias.
		/// </summary>
		private TransferMode channel;
		private Int32Value offset;
		private Int32Value bias;

		/// <summary>
		/// message id
		/// </summary>
		public const byte ReadoutOffsetCode = 13;

		/// <summary>
		/// Default constructor
		/// </summary>
		public ReadoutOffsetCommand()
		{
			// Defaults are an idle channel with zero offset and zero bias.
			this.channel = TransferMode.Idle;
			this.offset = new Int32Value(0);
			this.bias = new Int32Value(0);
		}

		/// <summary>
		/// Creates the message with all values
		/// </summary>
		public ReadoutOffsetCommand(TransferMode channel, Int32Value offset, Int32Value bias)
		{
			this.channel = channel;
			this.offset = offset;
			this.bias = bias;
		}

		/// <summary>
		/// Selected channel
		/// </summary>
		public TransferMode Channel
		{
			get { return this.channel; }
			set { this.channel = value; }
		}

		/// <summary>
		/// Offset in pixels for reading out
		/// </summary>
		public Int32Value Offset
		{
			get { return this.offset; }
			set { this.offset = value; }
		}

		/// <summary>
		/// Bias
		/// </summary>
		public Int32Value Bias
		{
			get { return this.bias; }
			set { this.bias = value; }
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get { return false; }
		}

		public override byte Port
		{
			get { return ReadoutOffsetCode; }
		}

		public override string Label
		{
			get { return "SetReadoutOffset"; }
		}

		public override byte Level
		{
			get { return 51; }
		}

		public override UInt16Value Descriptor
		{
			get { return (UInt16Value)0; }
		}

		/// <summary>
		/// Offset must precede bias on the wire, and Read relies on the same order.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteEnum<TransferMode>(this.channel, writer);
				this.offset.Write(writer);
				this.bias.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Deserialize from client stream
		/// </summary>
		/// <param name="reader">reader for data from client</param>
		/// <param name="messageLength">size of data</param>
		public override void Read(BinaryReader reader, int messageLength)
		{
			try
			{
				// The order must match Write; swapping offset and bias would silently swap their
				// values.
				this.channel = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
				TypeCodes.ReadInstance<Int32Value>(reader, out this.offset);
				TypeCodes.ReadInstance<Int32Value>(reader, out this.bias);

				// Kind becomes Loaded only once all three fields have been read.
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// A failed read can leave some fields already overwritten; Faulted marks the
				// object before the exception is rethrown.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
