/*
 * Request record for opcode 18 holding a ScanResolutionKind mode, a LayerKind resolution and a
 * list of PairContainer points. Write emits mode, then resolution, then points, and Read consumes
 * them in that same order. The two methods must change together, or a round trip misaligns every
 * later field. Kind records whether Read completed.
 */
using System;
using System.IO;

namespace Messages
{
	[Sequence]
	internal class EstimateScanTimePolygonalFrameAngularResolutionParams : ValueRecord<EstimateScanTimePolygonalFrameAngularResolutionParams>
	{
		private ScanResolutionKind mode;

		private LayerKind resolution;

		/// <summary>
		/// Stored as ItemList so Write and Read can serialize it directly. The Points property
		/// exposes it as an array through a user-defined conversion between the two types.
		/// </summary>
		private ItemList<PairContainer> points;

		public const byte OpCode = 18;

		public ScanResolutionKind Mode
		{
			get
			{
				return mode;
			}
			set
			{
				mode = value;
			}
		}

		public LayerKind Resolution
		{
			get
			{
				return resolution;
			}
			set
			{
				resolution = value;
			}
		}

		public PairContainer[] Points
		{
			get
			{
				return (PairContainer[])points;
			}
			set
			{
				points = (ItemList<PairContainer>)value;
			}
		}

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => OpCode;

		public override string Label => "EstimateScanTimePolygonalFrameAngularResolution";

		public override byte Level => 14;

		public override UInt16Value Descriptor => (UInt16Value)5;

		public EstimateScanTimePolygonalFrameAngularResolutionParams()
		{
			mode = default(ScanResolutionKind);
			resolution = default(LayerKind);
			// Starts as an empty list rather than null, so a default instance has a list for Write
			// to serialize.
			points = new ItemList<PairContainer>();
		}

		public EstimateScanTimePolygonalFrameAngularResolutionParams(ScanResolutionKind mode, LayerKind resolution, ItemList<PairContainer> points)
		{
			this.mode = mode;
			this.resolution = resolution;
			this.points = points;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteEnum<ScanResolutionKind>(mode, writer);
				SerializableObject.WriteEnum<LayerKind>(resolution, writer);
				points.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				mode = (ScanResolutionKind)SerializableObject.ReadEnum<ScanResolutionKind>(reader);
				resolution = (LayerKind)SerializableObject.ReadEnum<LayerKind>(reader);
				// If this read throws, mode and resolution already hold the values just read while
				// Kind becomes Faulted.
				TypeCodes.ReadInstance(reader, out points);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
