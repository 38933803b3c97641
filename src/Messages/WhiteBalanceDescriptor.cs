/*
 * Describes white-balance code 6 with the same label, level and Descriptor 0 as
 * WhiteBalanceCommand, but no payload. Write emits nothing, and Read consumes no bytes, ignores
 * length and only marks Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Mapping]
internal class WhiteBalanceDescriptor : ReadableValue<WhiteBalanceDescriptor>
{
	public const byte CommandCodeValue = 6;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandCodeValue;

	public override string Label => "SetWhiteBalanceSetting";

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
