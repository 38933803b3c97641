/*
 * Holds a settings record of a header byte, a mode, four 16-bit values and a 32-bit options value,
 * and moves it to and from a binary stream. Write emits the seven fields in declaration order and
 * Read takes them back in that same order. The mode goes through the enum helpers in
 * SerializableObject, while the other fields use their own Write and TypeCodes.ReadInstance.
 * Equality compares every field, and Read records success or failure in the inherited Kind.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Brimeto.Types;

namespace Messages;

[Data]
internal class DeviceSettings : SerializableValue
{
	private ByteValue header;

	private ModeSetting mode;

	private UInt16Value counter;

	private UInt16Value limit;

	private UInt16Value timeout;

	private UInt16Value retryCount;

	private UInt32Value options;

	public const ushort SettingsCode = 5299;

	/// <summary>
	/// All numeric fields start at zero and mode at ModeSetting.None, so an empty record still writes
	/// a complete body.
	/// </summary>
	public DeviceSettings()
	{
		this.header = new ByteValue(0);
		this.mode = ModeSetting.None;
		this.counter = new UInt16Value(0);
		this.limit = new UInt16Value(0);
		this.timeout = new UInt16Value(0);
		this.retryCount = new UInt16Value(0);
		this.options = new UInt32Value(0u);
	}

	/// <summary>
	/// The values are stored as given, with no check between them, so nothing here keeps Counter
	/// within Limit.
	/// </summary>
	public DeviceSettings(ByteValue header, ModeSetting mode, UInt16Value counter, UInt16Value limit, UInt16Value timeout, UInt16Value retryCount, UInt32Value options)
	{
		this.header = header;
		this.mode = mode;
		this.counter = counter;
		this.limit = limit;
		this.timeout = timeout;
		this.retryCount = retryCount;
		this.options = options;
	}

	public ByteValue Header
	{
		get
		{
			return this.header;
		}
		set
		{
			this.header = value;
		}
	}

	public ModeSetting Mode
	{
		get
		{
			return this.mode;
		}
		set
		{
			this.mode = value;
		}
	}

	public UInt16Value Counter
	{
		get
		{
			return this.counter;
		}
		set
		{
			this.counter = value;
		}
	}

	public UInt16Value Limit
	{
		get
		{
			return this.limit;
		}
		set
		{
			this.limit = value;
		}
	}

	public UInt16Value Timeout
	{
		get
		{
			return this.timeout;
		}
		set
		{
			this.timeout = value;
		}
	}

	public UInt16Value RetryCount
	{
		get
		{
			return this.retryCount;
		}
		set
		{
			this.retryCount = value;
		}
	}

	public UInt32Value Options
	{
		get
		{
			return this.options;
		}
		set
		{
			this.options = value;
		}
	}

	public override ushort TypeId => SettingsCode;

	public override int GetHashCode()
	{
		return 0;
	}

	public override bool Equals(object other)
	{
		if (other == null)
		{
			return false;
		}
		// The type test is exact, so an instance of a derived type is never compared field by
		// field and goes to base.Equals instead.
		if (other.GetType() == typeof(DeviceSettings))
		{
			DeviceSettings obj = (DeviceSettings)other;
			// Fields are compared in wire order, and the first mismatch returns false without
			// looking at the rest.
			if (!this.header.Equals(obj.header))
			{
				return false;
			}
			if (!this.mode.Equals(obj.mode))
			{
				return false;
			}
			if (!this.counter.Equals(obj.counter))
			{
				return false;
			}
			if (!this.limit.Equals(obj.limit))
			{
				return false;
			}
			if (!this.timeout.Equals(obj.timeout))
			{
				return false;
			}
			if (!this.retryCount.Equals(obj.retryCount))
			{
				return false;
			}
			if (!this.options.Equals(obj.options))
			{
				return false;
			}
			return true;
		}
		return base.Equals(other);
	}

	public static bool operator ==(DeviceSettings left, DeviceSettings right)
	{
		// For example, two null references compare equal. A null left against a record gives
		// false. A record against a null right reaches Equals and also gives false.
		if ((object)left == null && (object)right == null)
		{
			return true;
		}
		if ((object)left == null)
		{
			return false;
		}
		return left.Equals(right);
	}

	public static bool operator !=(DeviceSettings left, DeviceSettings right)
	{
		return !(left == right);
	}

	public override void Write(BinaryWriter writer)
	{
		this.header.Write(writer);
		// The mode is written through WriteEnum rather than a value Write, so Read must use
		// ReadEnum at this same second position.
		SerializableObject.WriteEnum<ModeSetting>(this.mode, writer);
		this.counter.Write(writer);
		this.limit.Write(writer);
		this.timeout.Write(writer);
		this.retryCount.Write(writer);
		this.options.Write(writer);
	}

	public override void Read(BinaryReader reader, int length)
	{
		try
		{
			TypeCodes.ReadInstance<ByteValue>(reader, out this.header);
			// The result of ReadEnum is cast back to ModeSetting; moving this line would shift
			// every later field off its bytes.
			this.mode = (ModeSetting)SerializableObject.ReadEnum<ModeSetting>(reader);
			TypeCodes.ReadInstance<UInt16Value>(reader, out this.counter);
			TypeCodes.ReadInstance<UInt16Value>(reader, out this.limit);
			TypeCodes.ReadInstance<UInt16Value>(reader, out this.timeout);
			TypeCodes.ReadInstance<UInt16Value>(reader, out this.retryCount);
			TypeCodes.ReadInstance<UInt32Value>(reader, out this.options);
			// Loaded is set only once all seven fields have been read without an exception.
			this.Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			// Faulted is recorded before rethrowing, and fields read before the failure keep their
			// new values.
			this.Kind = PacketKind.Faulted;
			throw;
		}
	}
}
