/*
 * Request for opcode 17 with the same three fields and wire layout as the opcode 18 estimate
 * request: a ScanResolutionKind mode, a LayerKind resolution and a PairContainer list. Write emits
 * them in that order and Read restores them in the same order. Kind is set to Loaded only once all
 * three are read.
 */
using System;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Request packet for opcode 17; Port repeats OpCode, and both must match the reply class
	/// below.
	/// </summary>
	[Sequence]
	internal class StartScanPolygonalFrameAngularResolutionParams : ValueRecord<StartScanPolygonalFrameAngularResolutionParams>
	{
		private ScanResolutionKind mode;

		private LayerKind resolution;

		private ItemList<PairContainer> points;

		public const byte OpCode = 17;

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

		/// <summary>
		/// The getter and setter go through a user-defined conversion between
		/// ItemList&lt;PairContainer&gt; and PairContainer[]. Callers work with arrays while
		/// serialization uses the list.
		/// </summary>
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

		public override string Label => "StartScanPolygonalFrameAngularResolution";

		public override byte Level => 14;

		public override UInt16Value Descriptor => (UInt16Value)5;

		public StartScanPolygonalFrameAngularResolutionParams()
		{
			mode = default(ScanResolutionKind);
			resolution = default(LayerKind);
			// Starts empty rather than null, so a default request has a list for Write to
			// serialize.
			points = new ItemList<PairContainer>();
		}

		public StartScanPolygonalFrameAngularResolutionParams(ScanResolutionKind mode, LayerKind resolution, ItemList<PairContainer> points)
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
				TypeCodes.ReadInstance(reader, out points);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// Mode and resolution may already hold new values when the list read fails, but
				// Kind still becomes Faulted.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
