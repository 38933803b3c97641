using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Sets the configuration for 3d noise reduction.
	/// </summary>
	[Sequence]
	internal class NoiseReduction3DCommand : ValueRecord<NoiseReduction3DCommand>
	{
		/// <summary>
		/// The wire order is channel, mode, then the four filter values in declaration order.
		/// </summary>
		private TransferMode channel;
		private Polarity mode;
		private UInt32Value spatialFilter;
		private UInt32Value temporalFilter;
		private UInt32Value motionFilter;
		private UInt32Value noiseFilter;

		/// <summary>
		/// Message id
		/// </summary>
		public const byte NoiseReduction3DCode = 15;

		/// <summary>
		/// Default constructor
		/// </summary>
		public NoiseReduction3DCommand()
		{
			// Defaults are an idle channel, Neutral mode and four filter values from their
			// parameterless constructors.
			this.channel = TransferMode.Idle;
			this.mode = Polarity.Neutral;
			this.spatialFilter = new UInt32Value();
			this.temporalFilter = new UInt32Value();
			this.motionFilter = new UInt32Value();
			this.noiseFilter = new UInt32Value();
		}

		/// <summary>
		/// Creates the message with all values
		/// </summary>
		public NoiseReduction3DCommand(TransferMode channel, Polarity mode, UInt32Value spatialFilter, UInt32Value temporalFilter, UInt32Value motionFilter, UInt32Value noiseFilter)
		{
			// The values are stored as given; no filter value is range-checked here.
			this.channel = channel;
			this.mode = mode;
			this.spatialFilter = spatialFilter;
			this.temporalFilter = temporalFilter;
			this.motionFilter = motionFilter;
			this.noiseFilter = noiseFilter;
		}

		/// <summary>
		/// Select which channel to apply 3d noise reduction for
		/// </summary>
		public TransferMode Channel
		{
			get { return this.channel; }
			set { this.channel = value; }
		}

		/// <summary>
		/// Noise reduction mode
		/// </summary>
		public Polarity Mode
		{
			get { return this.mode; }
			set { this.mode = value; }
		}

		/// <summary>
		/// Spatial filter setting
		/// </summary>
		public UInt32Value SpatialFilter
		{
			get { return this.spatialFilter; }
			set { this.spatialFilter = value; }
		}

		/// <summary>
		/// Temporal filter setting
		/// </summary>
		public UInt32Value TemporalFilter
		{
			get { return this.temporalFilter; }
			set { this.temporalFilter = value; }
		}

		/// <summary>
		/// Motion filter setting
		/// </summary>
		public UInt32Value MotionFilter
		{
			get { return this.motionFilter; }
			set { this.motionFilter = value; }
		}

		/// <summary>
		/// Noise filter setting
		/// </summary>
		public UInt32Value NoiseFilter
		{
			get { return this.noiseFilter; }
			set { this.noiseFilter = value; }
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get { return false; }
		}

		public override byte Port
		{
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

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// Two enums come first, then spatial, temporal, motion and noise filters; Read
				// depends on this exact sequence.
				SerializableObject.WriteEnum<TransferMode>(this.channel, writer);
				SerializableObject.WriteEnum<Polarity>(this.mode, writer);
				this.spatialFilter.Write(writer);
				this.temporalFilter.Write(writer);
				this.motionFilter.Write(writer);
				this.noiseFilter.Write(writer);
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
				// This must mirror Write: reordering the four UInt32 filters would not fail, but
				// it would assign values to the wrong filters.
				this.channel = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
				this.mode = (Polarity)SerializableObject.ReadEnum<Polarity>(reader);
				TypeCodes.ReadInstance<UInt32Value>(reader, out this.spatialFilter);
				TypeCodes.ReadInstance<UInt32Value>(reader, out this.temporalFilter);
				TypeCodes.ReadInstance<UInt32Value>(reader, out this.motionFilter);
				TypeCodes.ReadInstance<UInt32Value>(reader, out this.noiseFilter);

				// Kind becomes Loaded only after all six fields have been read.
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// A partial read may have replaced earlier fields, so Faulted is set before
				// rethrowing.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
