/*
 * Describes a command on port 0x74, labelled GetCapabilitiesV2, that has no body: Write emits
 * nothing, and Read consumes no bytes and only marks the packet Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Sequence]
	internal class CapabilitiesV2Command : ValueRecord<CapabilitiesV2Command>
	{
		public const byte CommandCode = 0x74;

		[DefaultValue(false)]
		public override bool IsDefault => false;
		public override byte Port => CommandCode;
		public override string Label => "GetCapabilitiesV2";
		public override byte Level => 1;
		/// <summary>
		/// Descriptor 2, the port and the label are shared with CapabilityListCommand.
		/// </summary>
		public override UInt16Value Descriptor => (UInt16Value)2;

		public CapabilitiesV2Command()
		{
		}

		public override void Write(BinaryWriter writer)
		{
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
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
