using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Readout offset response
	/// </summary>
	[Mapping]
	internal class ReadoutOffsetDefault : ReadableValue<ReadoutOffsetDefault>
	{
		/// <summary>
		/// message id
		/// </summary>
		public const byte ReadoutOffsetCode = ReadoutOffsetCommand.ReadoutOffsetCode;

		/// <summary>
		/// Default constructor
		/// </summary>
		public ReadoutOffsetDefault()
		{
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get { return false; }
		}

		public override byte Port
		{
			// This is the same id as ReadoutOffsetCommand, so the reply matches its request.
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
		/// The acknowledgement has an empty body.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
		}

		/// <summary>
		/// Deserialize from client stream
		/// </summary>
		/// <param name="reader">reader for response data from client</param>
		/// <param name="messageLength">size of response data</param>
		public override void Read(BinaryReader reader, int messageLength)
		{
			try
			{
				// Nothing is read; any reply with this id is taken as loaded.
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
