/*
 * Describes code 5 with no payload: Write emits nothing, and Read consumes no bytes, ignores
 * length and only sets Kind to Loaded. Its Descriptor is 2, while every other descriptor here
 * reports 0.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Mapping]
internal class IgnoreCapabilitiesDescriptor : ReadableValue<IgnoreCapabilitiesDescriptor>
{
	public const byte CommandCodeValue = 5;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandCodeValue;

	public override string Label => "SetIgnoreCapabilities";

	public override byte Level => 51;

	public override UInt16Value Descriptor => (UInt16Value)2;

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
