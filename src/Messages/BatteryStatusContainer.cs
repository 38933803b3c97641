/*
 * Packet wrapper carrying one DeviceStatus, with fixed identity values and binary read and write
 * that delegate to the status object.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages;

[Mapping]
internal class BatteryStatusContainer : ReadableValue<BatteryStatusContainer>
{
	private DeviceStatus battery;

	public const byte FormatVersion = 1;

	public DeviceStatus Battery
	{
		get
		{
			return battery;
		}
		set
		{
			battery = value;
		}
	}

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

	public BatteryStatusContainer()
	{
		// The parameterless form starts with a fresh DeviceStatus so Write has an object to
		// serialize.
		battery = new DeviceStatus();
	}

	public BatteryStatusContainer(DeviceStatus battery)
	{
		this.battery = battery;
	}

	public override void Write(BinaryWriter writer)
	{
		try
		{
			battery.Write(writer);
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
			// TypeCodes.ReadInstance decides how much to consume; Kind becomes Loaded only after a
			// successful read, and Faulted before any exception is rethrown.
			TypeCodes.ReadInstance(reader, out battery);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
