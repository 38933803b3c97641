using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Selects the gamma configuration.
	/// </summary>
	[Sequence]
	internal class GammaModeCommand : ValueRecord<GammaModeCommand>
	{
		/// <summary>
		/// The wire order is channel, then the enabled flag.
		/// </summary>
		private TransferMode channel;
		private BoolValue enabled;

		/// <summary>
		/// Message id
		/// </summary>
		public const byte GammaModeCode = 17;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GammaModeCommand()
		{
			// By default the channel is idle and gamma is disabled.
			this.channel = TransferMode.Idle;
			this.enabled = new BoolValue(false);
		}

		/// <summary>
		/// Creates the message with all values
		/// </summary>
		public GammaModeCommand(TransferMode channel, BoolValue enabled)
		{
			this.channel = channel;
			this.enabled = enabled;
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
		/// Sensor specific gamma
		/// </summary>
		public BoolValue Enabled
		{
			get { return this.enabled; }
			set { this.enabled = value; }
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get { return false; }
		}

		public override byte Port
		{
			get { return GammaModeCode; }
		}

		public override string Label
		{
			get { return "SetGammaMode"; }
		}

		public override byte Level
		{
			get { return 51; }
		}

		public override UInt16Value Descriptor
		{
			get { return (UInt16Value)0; }
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// The channel enum is written before the flag, and Read expects the same order.
				SerializableObject.WriteEnum<TransferMode>(this.channel, writer);
				this.enabled.Write(writer);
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
				// This must match Write's order of channel, then flag.
				this.channel = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
				TypeCodes.ReadInstance<BoolValue>(reader, out this.enabled);

				// Kind becomes Loaded only after both fields have been read.
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// If the flag read fails, the channel may already be overwritten; Faulted marks
				// this before rethrowing.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
