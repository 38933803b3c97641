/*
 * Reply for opcode 18 that carries one QuadRecord payload. It reports the same OpCode, Label,
 * Level and Descriptor as EstimateScanTimePolygonalFrameAngularResolutionParams. Write hands the
 * bytes to the payload's own Write. Read fills the field through TypeCodes.ReadInstance.
 */
using System;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class EstimateScanTimePolygonalFrameAngularResolutionMessage : ReadableValue<EstimateScanTimePolygonalFrameAngularResolutionMessage>
	{
		private QuadRecord payload;

		public const byte OpCode = 18;

		public QuadRecord Payload
		{
			get
			{
				return payload;
			}
			set
			{
				payload = value;
			}
		}

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => OpCode;

		public override string Label => "EstimateScanTimePolygonalFrameAngularResolution";

		public override byte Level => 14;

		public override UInt16Value Descriptor => (UInt16Value)5;

		public EstimateScanTimePolygonalFrameAngularResolutionMessage()
		{
			payload = new QuadRecord();
		}

		public EstimateScanTimePolygonalFrameAngularResolutionMessage(QuadRecord payload)
		{
			this.payload = payload;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				payload.Write(writer);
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
				TypeCodes.ReadInstance(reader, out payload);
				// Kind becomes Loaded only after the payload read returns. An exception sets
				// Faulted instead and propagates to the caller.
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
