using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Defines a request/response message to set the parameters for video encoder.
	/// </summary>
	[Sequence]
	internal class VideoEncoderCommand : ValueRecord<VideoEncoderCommand>
	{
		/// <summary>
		/// The main encoder configuration always precedes the sub encoder configuration on the
		/// wire.
		/// </summary>
		private DeviceConfig mainEncoder;
		private DeviceConfig subEncoder;

		/// <summary>
		/// message id
		/// </summary>
		public const byte VideoEncoderCode = 18;

		/// <summary>
		/// Default constructor
		/// </summary>
		public VideoEncoderCommand()
		{
			// Each encoder starts from a parameterless DeviceConfig.
			this.mainEncoder = new DeviceConfig();
			this.subEncoder = new DeviceConfig();
		}

		/// <summary>
		/// Creates the message with both encoder configurations
		/// </summary>
		public VideoEncoderCommand(DeviceConfig mainEncoder, DeviceConfig subEncoder)
		{
			// Both configurations are stored as passed, without null checks; a null here fails
			// later in Write.
			this.mainEncoder = mainEncoder;
			this.subEncoder = subEncoder;
		}

		/// <summary>
		/// configurations for the main video.
		/// </summary>
		public DeviceConfig MainEncoder
		{
			get { return this.mainEncoder; }
			set { this.mainEncoder = value; }
		}

		/// <summary>
		/// configurations for the secondary video.
		/// </summary>
		public DeviceConfig SubEncoder
		{
			get { return this.subEncoder; }
			set { this.subEncoder = value; }
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get { return false; }
		}

		public override byte Port
		{
			get { return VideoEncoderCode; }
		}

		public override string Label
		{
			get { return "SetVideoEncoderSettings"; }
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
				// The main encoder is written first, and Read assigns the first block it reads to
				// mainEncoder.
				this.mainEncoder.Write(writer);
				this.subEncoder.Write(writer);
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
				// This must mirror Write; swapping these lines would exchange the main and sub
				// encoder settings.
				TypeCodes.ReadInstance<DeviceConfig>(reader, out this.mainEncoder);
				TypeCodes.ReadInstance<DeviceConfig>(reader, out this.subEncoder);

				// Kind becomes Loaded only after both configurations have been read.
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// A failure while reading the sub encoder leaves the main encoder already
				// replaced; Faulted is set before rethrowing.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
