using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Subpixel algorithm response
	/// </summary>
	[Mapping]
	internal class SubPixelAlgorithmDefault : ReadableValue<SubPixelAlgorithmDefault>
	{
		/// <summary>
		/// message id
		/// </summary>
		public const byte SubPixelAlgorithmCode = SubPixelAlgorithmCommand.SubPixelAlgorithmCode;

		/// <summary>
		/// Default constructor
		/// </summary>
		public SubPixelAlgorithmDefault()
		{
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get { return false; }
		}

		public override byte Port
		{
			// This is the same id as SubPixelAlgorithmCommand, so the empty reply is matched to
			// that request.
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

		/// <summary>
		/// The acknowledgement has no body to write.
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
				// The read consumes no bytes and always marks the reply as loaded.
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
