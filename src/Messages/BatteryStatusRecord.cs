/*
 * Payload-free counterpart of the battery status container, sharing its label, port, level and
 * descriptor.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages;

[Sequence]
internal class BatteryStatusRecord : ValueRecord<BatteryStatusRecord>
{
	public const byte FormatVersion = 1;

	[DefaultValue(false)]
	public override bool IsDefault
	{
		get
		{
			return false;
		}
	}

	public override byte Port
	{
		get
		{
			return 1;
		}
	}

	public override string Label
	{
		get
		{
			return "BatteryStatus";
		}
	}

	public override byte Level
	{
		get
		{
			return 96;
		}
	}

	public override UInt16Value Descriptor
	{
		get
		{
			return (UInt16Value)2;
		}
	}

	/// <summary>
	/// Writes no bytes, so the record carries only its identity.
	/// </summary>
	public override void Write(BinaryWriter writer)
	{
	}

	public override void Read(BinaryReader reader, int length)
	{
		try
		{
			// Read consumes nothing from reader and just marks the record Loaded.
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
