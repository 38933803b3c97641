/*
 * Describes line-stretch code 9 with the same label, level and Descriptor 0 as LineStretchCommand,
 * but no payload. Write emits nothing, and Read consumes no bytes, ignores length and only marks
 * Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Mapping]
internal class LineStretchDescriptor : ReadableValue<LineStretchDescriptor>
{
	public const byte CommandCodeValue = 9;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandCodeValue;

	public override string Label => "SetLineStretch";

	public override byte Level => 51;

	public override UInt16Value Descriptor => (UInt16Value)0;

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
