/*
 * Describes saturation code 7 with the same label, level and Descriptor 0 as SaturationCommand,
 * but no payload. Write emits nothing. Read consumes no bytes, ignores length and only marks
 * Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Mapping]
internal class SaturationDescriptor : ReadableValue<SaturationDescriptor>
{
	public const byte CommandCodeValue = 7;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandCodeValue;

	public override string Label => "SetSaturationSetting";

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
