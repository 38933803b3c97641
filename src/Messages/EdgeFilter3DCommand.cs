using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Sets the configuration for the 3d edge filter.
	/// </summary>
	[Sequence]
	internal class EdgeFilter3DCommand : ValueRecord<EdgeFilter3DCommand>
	{
		/// <summary>
		/// The wire order is channel, edge mode, then the filter value.
		/// </summary>
		private TransferMode channel;
		private Direction edgeMode;
		private UInt32Value filter;

		/// <summary>
		/// Message id
		/// </summary>
		public const byte EdgeFilter3DCode = 16;

		/// <summary>
		/// Default constructor
		/// </summary>
		public EdgeFilter3DCommand()
		{
			// Defaults are an idle channel, Direction.Input and a default filter value.
			this.channel = TransferMode.Idle;
			this.edgeMode = Direction.Input;
			this.filter = new UInt32Value();
		}

		/// <summary>
		/// Creates the message with all values
		/// </summary>
		public EdgeFilter3DCommand(TransferMode channel, Direction edgeMode, UInt32Value filter)
		{
			this.channel = channel;
			this.edgeMode = edgeMode;
			this.filter = filter;
		}

		/// <summary>
		/// Select which channel to apply the edge filter for
		/// </summary>
		public TransferMode Channel
		{
			get { return this.channel; }
			set { this.channel = value; }
		}

		/// <summary>
		/// Which edge filter type to use
		/// </summary>
		public Direction EdgeMode
		{
			get { return this.edgeMode; }
			set { this.edgeMode = value; }
		}

		/// <summary>
		/// Edge filter setting
		/// </summary>
		public UInt32Value Filter
		{
			get { return this.filter; }
			set { this.filter = value; }
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get { return false; }
		}

		public override byte Port
		{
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

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// Both enums precede the filter value; Read consumes them in the same order.
				SerializableObject.WriteEnum<TransferMode>(this.channel, writer);
				SerializableObject.WriteEnum<Direction>(this.edgeMode, writer);
				this.filter.Write(writer);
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
				// This must mirror Write exactly, because a misordered enum read shifts every
				// later field.
				this.channel = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
				this.edgeMode = (Direction)SerializableObject.ReadEnum<Direction>(reader);
				TypeCodes.ReadInstance<UInt32Value>(reader, out this.filter);

				// Kind becomes Loaded only after all three fields have been read.
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// On failure the message is marked Faulted while keeping any fields already read,
				// and the exception is rethrown.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
