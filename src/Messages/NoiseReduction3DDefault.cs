using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	/// <summary>
	/// 3d noise reduction response.
	/// </summary>
	[Mapping]
	internal class NoiseReduction3DDefault : ReadableValue<NoiseReduction3DDefault>
	{
		/// <summary>
		/// Message id
		/// </summary>
		public const byte NoiseReduction3DCode = NoiseReduction3DCommand.NoiseReduction3DCode;

		/// <summary>
		/// Default constructor
		/// </summary>
		public NoiseReduction3DDefault()
		{
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get { return false; }
		}

		public override byte Port
		{
			// This is the same id as NoiseReduction3DCommand, so the reply pairs with the request.
			get { return NoiseReduction3DCode; }
		}

		public override string Label
		{
			get { return "SetNoiseReduction3D"; }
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
		/// The acknowledgement body is empty.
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
				// No data is read; the reply is marked loaded as soon as it arrives.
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
