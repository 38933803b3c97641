using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Defines a request/response message to configure crop and scale settings
	/// </summary>
	[Sequence]
	internal class CropAndScaleCommand : ValueRecord<CropAndScaleCommand>
	{
		/// <summary>
		/// Fields are written and read in declaration order, so the field order here is the wire
		/// layout of the message body.
		/// </summary>
		private TransferMode channel;
		private Int32Value offset;
		private UInt64Value scale;
		private UInt64Value cropX;
		private UInt64Value cropY;
		private UInt64Value width;
		private UInt64Value height;

		/// <summary>
		/// message id
		/// </summary>
		public const byte CropAndScaleCode = 12;

		/// <summary>
		/// Default constructor
		/// </summary>
		public CropAndScaleCommand()
		{
			// Defaults are an idle channel, no offset, scale 1, no crop and a 640 x 480 output.
			this.channel = TransferMode.Idle;
			this.offset = new Int32Value(0);
			this.scale = new UInt64Value(1ul);
			this.cropX = new UInt64Value(0ul);
			this.cropY = new UInt64Value(0ul);
			this.width = new UInt64Value(640ul);
			this.height = new UInt64Value(480ul);
		}

		/// <summary>
		/// Creates the message with all values
		/// </summary>
		public CropAndScaleCommand(TransferMode channel, Int32Value offset, UInt64Value scale, UInt64Value cropX, UInt64Value cropY, UInt64Value width, UInt64Value height)
		{
			// The given values are stored as passed, with no range or null checks.
			this.channel = channel;
			this.offset = offset;
			this.scale = scale;
			this.cropX = cropX;
			this.cropY = cropY;
			this.width = width;
			this.height = height;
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
		/// Offset
		/// </summary>
		public Int32Value Offset
		{
			get { return this.offset; }
			set { this.offset = value; }
		}

		/// <summary>
		/// Scale, 1 is identical resolution to sensor
		/// </summary>
		public UInt64Value Scale
		{
			get { return this.scale; }
			set { this.scale = value; }
		}

		/// <summary>
		/// Horizontal crop
		/// </summary>
		public UInt64Value CropX
		{
			get { return this.cropX; }
			set { this.cropX = value; }
		}

		/// <summary>
		/// Vertical crop
		/// </summary>
		public UInt64Value CropY
		{
			get { return this.cropY; }
			set { this.cropY = value; }
		}

		/// <summary>
		/// Desired width of images
		/// </summary>
		public UInt64Value Width
		{
			get { return this.width; }
			set { this.width = value; }
		}

		/// <summary>
		/// Desired height of images
		/// </summary>
		public UInt64Value Height
		{
			get { return this.height; }
			set { this.height = value; }
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get { return false; }
		}

		public override byte Port
		{
			get { return CropAndScaleCode; }
		}

		public override string Label
		{
			get { return "SetCropAndScaleConfiguration"; }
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
		/// The body is the channel enum followed by offset, scale, cropX, cropY, width and height;
		/// Read must consume the fields in this same order.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteEnum<TransferMode>(this.channel, writer);
				this.offset.Write(writer);
				this.scale.Write(writer);
				this.cropX.Write(writer);
				this.cropY.Write(writer);
				this.width.Write(writer);
				this.height.Write(writer);
			}
			catch (Exception)
			{
				// The exception is rethrown unchanged; bytes already written stay in the writer.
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
				// The order must match Write exactly, because each read starts where the previous
				// one stopped.
				this.channel = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
				TypeCodes.ReadInstance<Int32Value>(reader, out this.offset);
				TypeCodes.ReadInstance<UInt64Value>(reader, out this.scale);
				TypeCodes.ReadInstance<UInt64Value>(reader, out this.cropX);
				TypeCodes.ReadInstance<UInt64Value>(reader, out this.cropY);
				TypeCodes.ReadInstance<UInt64Value>(reader, out this.width);
				TypeCodes.ReadInstance<UInt64Value>(reader, out this.height);

				// Kind becomes Loaded only after every field has been read.
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// If a read fails, fields read before the failure keep their new values, so Kind
				// is set to Faulted before rethrowing.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
