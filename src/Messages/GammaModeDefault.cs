using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Gamma mode response
	/// </summary>
	[Mapping]
	internal class GammaModeDefault : ReadableValue<GammaModeDefault>
	{
		/// <summary>
		/// message id
		/// </summary>
		public const byte GammaModeCode = GammaModeCommand.GammaModeCode;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GammaModeDefault()
		{
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get { return false; }
		}

		public override byte Port
		{
			// This is the same id as GammaModeCommand, so the reply pairs with that request.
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

		/// <summary>
		/// The acknowledgement writes no body.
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
				// No bytes are read and the reply counts as loaded.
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
