using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Defines a request/response message to configure subpixel algorithm setting
	/// </summary>
	[Sequence]
	internal class SubPixelAlgorithmCommand : ValueRecord<SubPixelAlgorithmCommand>
	{
		/// <summary>
		/// The whole body is this single enum value.
		/// </summary>
		private DataFormat mode;

		/// <summary>
		/// message id
		/// </summary>
		public const byte SubPixelAlgorithmCode = 14;

		/// <summary>
		/// Default constructor
		/// </summary>
		public SubPixelAlgorithmCommand()
		{
			// The default algorithm is DataFormat.Binary.
			this.mode = DataFormat.Binary;
		}

		/// <summary>
		/// Creates the message with the given algorithm
		/// </summary>
		public SubPixelAlgorithmCommand(DataFormat mode)
		{
			this.mode = mode;
		}

		/// <summary>
		/// Subpixel algorithm type
		/// </summary>
		public DataFormat Mode
		{
			get { return this.mode; }
			set { this.mode = value; }
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get { return false; }
		}

		public override byte Port
		{
			get { return SubPixelAlgorithmCode; }
		}

		public override string Label
		{
			get { return "SetSubPixelAlgorithm"; }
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
				// Only the enum is written, so Read must read exactly one enum of the same type.
				SerializableObject.WriteEnum<DataFormat>(this.mode, writer);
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
				this.mode = (DataFormat)SerializableObject.ReadEnum<DataFormat>(reader);
				// Kind becomes Loaded only after the enum has been read.
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// On failure the message is marked Faulted and the exception is passed on.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
