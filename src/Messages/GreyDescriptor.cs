/*
 * Describes grey code 11 with the same label, level and Descriptor 0 as GreyCommand, but has no
 * payload. Write emits nothing, and Read reads no bytes, ignores length and just marks Kind
 * Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Mapping]
internal class GreyDescriptor : ReadableValue<GreyDescriptor>
{
	public const byte CommandCodeValue = 11;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandCodeValue;

	public override string Label => "SetGreySettings";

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
