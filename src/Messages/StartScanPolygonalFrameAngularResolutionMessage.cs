/*
 * Reply for opcode 17 whose only content is an AsciiStringValue payload. It shares Label, Level
 * and Descriptor 5 with StartScanPolygonalFrameAngularResolutionParams. Write hands the payload to
 * its own Write, and Read assigns the field through TypeCodes.ReadInstance before marking Kind
 * Loaded.
 */
using System;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class StartScanPolygonalFrameAngularResolutionMessage : ReadableValue<StartScanPolygonalFrameAngularResolutionMessage>
	{
		private AsciiStringValue payload;

		public const byte OpCode = 17;

		public AsciiStringValue Payload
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

		public override string Label => "StartScanPolygonalFrameAngularResolution";

		public override byte Level => 14;

		public override UInt16Value Descriptor => (UInt16Value)5;

		public StartScanPolygonalFrameAngularResolutionMessage()
		{
			// A non-null default payload lets Write run on a reply built with the parameterless
			// constructor.
			payload = new AsciiStringValue();
		}

		public StartScanPolygonalFrameAngularResolutionMessage(AsciiStringValue payload)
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
