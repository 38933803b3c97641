using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	/// <summary>
	/// 3d edge filter response.
	/// </summary>
	[Mapping]
	internal class EdgeFilter3DDefault : ReadableValue<EdgeFilter3DDefault>
	{
		/// <summary>
		/// Message id
		/// </summary>
		public const byte EdgeFilter3DCode = EdgeFilter3DCommand.EdgeFilter3DCode;

		/// <summary>
		/// Default constructor
		/// </summary>
		public EdgeFilter3DDefault()
		{
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get { return false; }
		}

		public override byte Port
		{
			// This is the same id as EdgeFilter3DCommand, so the empty reply matches the request.
			get { return EdgeFilter3DCode; }
		}

		public override string Label
		{
			get { return "SetEdgeFilterSettings3D"; }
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
		/// The acknowledgement has no body.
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
				// Nothing is consumed; the reply is always marked loaded.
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
