using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Crop and scale response
	/// </summary>
	[Mapping]
	internal class CropAndScaleDefault : ReadableValue<CropAndScaleDefault>
	{
		/// <summary>
		/// message id
		/// </summary>
		public const byte CropAndScaleCode = CropAndScaleCommand.CropAndScaleCode;

		/// <summary>
		/// Default constructor
		/// </summary>
		public CropAndScaleDefault()
		{
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get { return false; }
		}

		public override byte Port
		{
			// The acknowledgement shares its id with CropAndScaleCommand, which pairs the reply
			// with the request.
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
		/// The acknowledgement carries no body, so nothing is written.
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
				// No bytes are consumed; an empty reply counts as loaded.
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
