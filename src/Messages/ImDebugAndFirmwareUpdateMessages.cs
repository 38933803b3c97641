/*
 * Defines binary message types: one snapshot record identified by a numeric TypeId, and several
 * request/response pairs identified by Label, Level and Port. Each type writes its fields to a
 * BinaryWriter in a fixed order, and its Read pulls them back in that same order. Read sets Kind
 * to PacketKind.Loaded once every field is read, or sets it to PacketKind.Faulted and rethrows on
 * any exception. Requests derive from ValueRecord<T> and carry [Sequence]; responses derive from
 * ReadableValue<T> and carry [Mapping]. A request and its response share Label, Level, Port and
 * Descriptor, and many pairs have an empty body.
 */
namespace Messages{using System;using System.ComponentModel;using System.IO;using Brimeto.Types;
/// <summary>
/// Fixed-layout record of twelve fields, identified by TypeId 9475 rather than by Port and Level,
/// serialized in declaration order by Write and read back in that order by Read.
/// </summary>
[Data()]
internal class DeviceSnapshot : SerializableValue
{
		
	private MarkKind deviceId;
	
	private RegionKind location;
	
	private ZoneKind status;
	
	private Int32Value primaryChannel;
	
	private Int32Value secondaryChannel;
	
	private ErrorLevel mode;
	
	private SByteValue limits;
	
	private BoolValue options;
	
	private DoubleValue input1Settings;
	
	private DoubleValue input2Settings;
	
	private DoubleValue outputSettings;
	
	private DoubleValue fallbackSettings;
	
	/// <summary>Message ID (09475)
	/// </summary>
	public const ushort MessageCode = 9475;
	
	/// <summary>Default constructor for DeviceSnapshot.
	/// </summary>
	public DeviceSnapshot()
	{
		// The enums get explicit starting values (RegionKind.Ok, ErrorLevel.None) or their
		// defaults, and each wrapper field gets a fresh instance, so Write and Equals have no null
		// field to dereference on a default-built snapshot.
		this.deviceId = default(MarkKind);
		this.location = RegionKind.Ok;
		this.status = default(ZoneKind);
		this.primaryChannel = new Int32Value();
		this.secondaryChannel = new Int32Value();
		this.mode = ErrorLevel.None;
		this.limits = new SByteValue();
		this.options = new BoolValue();
		this.input1Settings = new DoubleValue();
		this.input2Settings = new DoubleValue();
		this.outputSettings = new DoubleValue();
		this.fallbackSettings = new DoubleValue();
	}
	
	/// <summary>Parameterized constructor for DeviceSnapshot.
	/// </summary>
	public DeviceSnapshot(MarkKind deviceId, RegionKind location, ZoneKind status, Int32Value primaryChannel, Int32Value secondaryChannel, ErrorLevel mode, SByteValue limits, BoolValue options, DoubleValue input1Settings, DoubleValue input2Settings, DoubleValue outputSettings, DoubleValue fallbackSettings)
	{
		// Stores the arguments as given with no null checks; passing a null wrapper here makes
		// Write throw a NullReferenceException when it reaches that field.
		this.deviceId = deviceId;
		this.location = location;
		this.status = status;
		this.primaryChannel = primaryChannel;
		this.secondaryChannel = secondaryChannel;
		this.mode = mode;
		this.limits = limits;
		this.options = options;
		this.input1Settings = input1Settings;
		this.input2Settings = input2Settings;
		this.outputSettings = outputSettings;
		this.fallbackSettings = fallbackSettings;
	}
	
	/// <summary>
	/// The properties hand out and replace the stored references directly, so changing a wrapper
	/// obtained here changes what Write sends and what Equals compares.
	/// </summary>
	public MarkKind DeviceId
	{
		get
		{
			return this.deviceId;
		}
		set
		{
			this.deviceId = value;
		}
	}
	
	public RegionKind Location
	{
		get
		{
			return this.location;
		}
		set
		{
			this.location = value;
		}
	}
	
	public ZoneKind Status
	{
		get
		{
			return this.status;
		}
		set
		{
			this.status = value;
		}
	}
	
	public Int32Value PrimaryChannel
	{
		get
		{
			return this.primaryChannel;
		}
		set
		{
			this.primaryChannel = value;
		}
	}
	
	public Int32Value SecondaryChannel
	{
		get
		{
			return this.secondaryChannel;
		}
		set
		{
			this.secondaryChannel = value;
		}
	}
	
	public ErrorLevel Mode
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
	
	public SByteValue Limits
	{
		get
		{
			return this.limits;
		}
		set
		{
			this.limits = value;
		}
	}
	
	public BoolValue Options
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
	
	public DoubleValue Input1Settings
	{
		get
		{
			return this.input1Settings;
		}
		set
		{
			this.input1Settings = value;
		}
	}
	
	public DoubleValue Input2Settings
	{
		get
		{
			return this.input2Settings;
		}
		set
		{
			this.input2Settings = value;
		}
	}
	
	public DoubleValue OutputSettings
	{
		get
		{
			return this.outputSettings;
		}
		set
		{
			this.outputSettings = value;
		}
	}
	
	public DoubleValue FallbackSettings
	{
		get
		{
			return this.fallbackSettings;
		}
		set
		{
			this.fallbackSettings = value;
		}
	}
	
	/// <summary>Gets The Message ID
	/// </summary>
	public override ushort TypeId
	{
		get
		{
			// The constant 9475 is this type's only identifier; it is the only class here that
			// overrides TypeId instead of Port, Level and Label.
			return MessageCode;
		}
	}
	
	/// <summary>Gets the hash code of the object
	/// </summary>
	public override int GetHashCode()
	{
		// Every instance hashes to 0, so objects that Equals treats as equal always share a hash
		// code, even though their fields are mutable and compared by value.
		return 0;
	}
	
	/// <summary>Determines whether an object is equal to the current object
	/// </summary>
	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		// The runtime type must be exactly DeviceSnapshot; a subclass instance skips the field
		// comparison and falls through to base.Equals at the end.
		if (obj.GetType() == typeof(DeviceSnapshot))
		{
			DeviceSnapshot other = (DeviceSnapshot)obj;
			// Fields are compared in declaration order and the method returns false at the first
			// mismatch. For example, two snapshots that differ only in fallbackSettings pass
			// eleven checks and fail the twelfth.
			if (!this.deviceId.Equals(other.deviceId))
			{
				return false;
			}
			if (!this.location.Equals(other.location))
			{
				return false;
			}
			if (!this.status.Equals(other.status))
			{
				return false;
			}
			if (!this.primaryChannel.Equals(other.primaryChannel))
			{
				return false;
			}
			if (!this.secondaryChannel.Equals(other.secondaryChannel))
			{
				return false;
			}
			if (!this.mode.Equals(other.mode))
			{
				return false;
			}
			if (!this.limits.Equals(other.limits))
			{
				return false;
			}
			// Unlike every other field, options is compared with IsEqualTo rather than Equals.
			if (!this.options.IsEqualTo(other.options))
			{
				return false;
			}
			if (!this.input1Settings.Equals(other.input1Settings))
			{
				return false;
			}
			if (!this.input2Settings.Equals(other.input2Settings))
			{
				return false;
			}
			if (!this.outputSettings.Equals(other.outputSettings))
			{
				return false;
			}
			if (!this.fallbackSettings.Equals(other.fallbackSettings))
			{
				return false;
			}
			return true;
		}
		return base.Equals(obj);
	}
	
	/// <summary>Overloaded == operator
	/// </summary>
	public static bool operator ==(DeviceSnapshot left, DeviceSnapshot right)
	{
		// Casting to object tests for null without re-entering this operator. Two null references
		// count as equal.
		if ((object)left == null && (object)right == null)
		{
			return true;
		}
		// A null left with a non-null right is unequal. Once left is non-null, Equals returns
		// false for a null right.
		if ((object)left == null)
		{
			return false;
		}
		return left.Equals(right);
	}
	
	/// <summary>Overloaded != operator
	/// </summary>
	public static bool operator !=(DeviceSnapshot left, DeviceSnapshot right)
	{
		// Defined through == so the two operators cannot disagree.
		return !(left == right);
	}
	
	/// <summary>Serialize the datagram into bytes
	/// </summary>
	public override void Write(BinaryWriter writer)
	{
		// This wire order must match Read line for line. Enums go through WriteEnum and wrappers
		// write themselves. Adding, removing or reordering a field here without the same change in
		// Read makes receivers read every later field from the wrong bytes.
		SerializableObject.WriteEnum<MarkKind>(this.deviceId, writer);
		SerializableObject.WriteEnum<RegionKind>(this.location, writer);
		SerializableObject.WriteEnum<ZoneKind>(this.status, writer);
		this.primaryChannel.Write(writer);
		this.secondaryChannel.Write(writer);
		SerializableObject.WriteEnum<ErrorLevel>(this.mode, writer);
		this.limits.Write(writer);
		this.options.Write(writer);
		this.input1Settings.Write(writer);
		this.input2Settings.Write(writer);
		this.outputSettings.Write(writer);
		this.fallbackSettings.Write(writer);
	}
	
	/// <summary>Deserialize the datahram from bytes
	/// </summary>
	public override void Read(BinaryReader reader, int size)
	{
		try
		{
			// Reads back in exactly the order Write used. Enums come from ReadEnum and are cast to
			// the field type.
			this.deviceId = (MarkKind)SerializableObject.ReadEnum<MarkKind>(reader);
			this.location = (RegionKind)SerializableObject.ReadEnum<RegionKind>(reader);
			this.status = (ZoneKind)SerializableObject.ReadEnum<ZoneKind>(reader);
			// Each wrapper field is assigned through an out parameter, so the previous object is
			// not passed in; ReadInstance supplies the new value.
			TypeCodes.ReadInstance<Int32Value>(reader, out this.primaryChannel);
			TypeCodes.ReadInstance<Int32Value>(reader, out this.secondaryChannel);
			this.mode = (ErrorLevel)SerializableObject.ReadEnum<ErrorLevel>(reader);
			TypeCodes.ReadInstance<SByteValue>(reader, out this.limits);
			TypeCodes.ReadInstance<BoolValue>(reader, out this.options);
			TypeCodes.ReadInstance<DoubleValue>(reader, out this.input1Settings);
			TypeCodes.ReadInstance<DoubleValue>(reader, out this.input2Settings);
			TypeCodes.ReadInstance<DoubleValue>(reader, out this.outputSettings);
			TypeCodes.ReadInstance<DoubleValue>(reader, out this.fallbackSettings);
			// Loaded is set only after all twelve reads succeed.
			this.Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			// On any failure Kind becomes Faulted and the same exception is rethrown with its
			// stack trace intact. Fields whose reads completed before the failure keep their new
			// values, so the object may hold a mix of old and new data.
			this.Kind = PacketKind.Faulted;
			throw;
		}
	}
}

/// <summary>
/// Start request at Level 37 and Port 1. It is the only Level 37 request with a body, a single
/// ByteValue payload. Port 1 is also used by the GetStatus pair, which differs in Level (35).
/// </summary>
[Sequence]
internal class StartCpuLoadTestRequest : ValueRecord<StartCpuLoadTestRequest>
{
		
	private ByteValue payload;
	
	public const byte Code = 1;
	
	/// <summary>Default constructor for StartCpuLoadTestRequest.
	/// </summary>
	public StartCpuLoadTestRequest()
	{
		// A fresh instance keeps Write from dereferencing null on a default-built request.
		this.payload = new ByteValue();
	}
	
	/// <summary>Parameterized constructor for StartCpuLoadTestRequest.
	/// </summary>
	public StartCpuLoadTestRequest(ByteValue payload)
	{
		// The payload is stored without a null check; a null value makes Write throw.
		this.payload = payload;
	}
	
	public ByteValue Payload
	{
		get
		{
			return this.payload;
		}
		set
		{
			this.payload = value;
		}
	}
	
	/// <summary>
	/// Always false. The DefaultValue attribute only records metadata for
	/// System.ComponentModel-aware tools and does not change what the getter returns.
	/// </summary>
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
			// Port is the class's Code constant, and the matching response uses the same value.
			return Code;
		}
	}
	
	/// <summary>Gets the data name
	/// </summary>
	public override string Label
	{
		get
		{
			// The Label text is identical in the request and the response of each pair.
			return "StartCpuLoadTest";
		}
	}
	
	public override byte Level
	{
		get
		{
			// All four Level 37 pairs (StartCpuLoadTest, StopCpuLoadTest, VerifySyncTime,
			// SyncDevices) return 37 here.
			return 37;
		}
	}
	
	public override UInt16Value Descriptor
	{
		get
		{
			// Descriptor is 0 for every class here except the Delete pair.
			return ((UInt16Value)0);
		}
	}
	
	/// <summary>Serialize the data into bytes
	/// </summary>
	public override void Write(BinaryWriter writer)
	{
		// The body is just the payload; Read consumes it with ReadInstance in the same single
		// step.
		this.payload.Write(writer);
	}
	
	/// <summary>De-serialize the data from bytes
	/// </summary>
	public override void Read(BinaryReader reader, int size)
	{
		try
		{
			TypeCodes.ReadInstance<ByteValue>(reader, out this.payload);
			// Loaded is set only after the payload has been read.
			this.Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			// Marks the request Faulted and rethrows, leaving the caller to handle the failure.
			this.Kind = PacketKind.Faulted;
			throw;
		}
	}
}

/// <summary>
/// Acknowledgement for StartCpuLoadTest with an empty body. Its Label, Level, Port and Descriptor
/// match the request.
/// </summary>
[Mapping]
internal class StartCpuLoadTestResponse : ReadableValue<StartCpuLoadTestResponse>
{
		
	public const byte Code = 1;
	
	/// <summary>Default constructor for StartCpuLoadTestResponse.
	/// </summary>
	public StartCpuLoadTestResponse()
	{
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
			return Code;
		}
	}
	
	/// <summary>Gets the data name
	/// </summary>
	public override string Label
	{
		get
		{
			return "StartCpuLoadTest";
		}
	}
	
	public override byte Level
	{
		get
		{
			return 37;
		}
	}
	
	public override UInt16Value Descriptor
	{
		get
		{
			return ((UInt16Value)0);
		}
	}
	
	/// <summary>Serialize the data into bytes
	/// </summary>
	public override void Write(BinaryWriter writer)
	{
	}
	
	/// <summary>De-serialize the data from bytes
	/// </summary>
	public override void Read(BinaryReader reader, int size)
	{
		try
		{
			// Nothing is taken from the reader, so a successful Read consumes zero bytes. The
			// catch can only run if setting Kind itself throws.
			this.Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			this.Kind = PacketKind.Faulted;
			throw;
		}
	}
}

/// <summary>
/// Stop request at Level 37 and Port 2. It has no fields, and its Write adds no bytes.
/// </summary>
[Sequence]
internal class StopCpuLoadTestRequest : ValueRecord<StopCpuLoadTestRequest>
{
		
	public const byte Code = 2;
	
	/// <summary>Default constructor for StopCpuLoadTestRequest.
	/// </summary>
	public StopCpuLoadTestRequest()
	{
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
			return Code;
		}
	}
	
	/// <summary>Gets the data name
	/// </summary>
	public override string Label
	{
		get
		{
			return "StopCpuLoadTest";
		}
	}
	
	public override byte Level
	{
		get
		{
			return 37;
		}
	}
	
	public override UInt16Value Descriptor
	{
		get
		{
			return ((UInt16Value)0);
		}
	}
	
	/// <summary>Serialize the data into bytes
	/// </summary>
	public override void Write(BinaryWriter writer)
	{
	}
	
	/// <summary>De-serialize the data from bytes
	/// </summary>
	public override void Read(BinaryReader reader, int size)
	{
		try
		{
			// With no fields to read, Read only marks the request Loaded.
			this.Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			this.Kind = PacketKind.Faulted;
			throw;
		}
	}
}

/// <summary>
/// Empty-bodied reply to StopCpuLoadTest at Port 2. Its Read only sets Kind.
/// </summary>
[Mapping]
internal class StopCpuLoadTestResponse : ReadableValue<StopCpuLoadTestResponse>
{
		
	public const byte Code = 2;
	
	/// <summary>Default constructor for StopCpuLoadTestResponse.
	/// </summary>
	public StopCpuLoadTestResponse()
	{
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
			return Code;
		}
	}
	
	/// <summary>Gets the data name
	/// </summary>
	public override string Label
	{
		get
		{
			return "StopCpuLoadTest";
		}
	}
	
	public override byte Level
	{
		get
		{
			return 37;
		}
	}
	
	public override UInt16Value Descriptor
	{
		get
		{
			return ((UInt16Value)0);
		}
	}
	
	/// <summary>Serialize the data into bytes
	/// </summary>
	public override void Write(BinaryWriter writer)
	{
	}
	
	/// <summary>De-serialize the data from bytes
	/// </summary>
	public override void Read(BinaryReader reader, int size)
	{
		try
		{
			this.Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			this.Kind = PacketKind.Faulted;
			throw;
		}
	}
}

/// <summary>
/// VerifySyncTime request at Level 37 and Port 3, sent with an empty body. The reply carries the
/// data.
/// </summary>
[Sequence]
internal class VerifySyncTimeRequest2 : ValueRecord<VerifySyncTimeRequest2>
{
		
	public const byte Code = 3;
	
	/// <summary>Default constructor for VerifySyncTimeRequest2.
	/// </summary>
	public VerifySyncTimeRequest2()
	{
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
			return Code;
		}
	}
	
	/// <summary>Gets the data name
	/// </summary>
	public override string Label
	{
		get
		{
			return "VerifySyncTime";
		}
	}
	
	public override byte Level
	{
		get
		{
			return 37;
		}
	}
	
	public override UInt16Value Descriptor
	{
		get
		{
			return ((UInt16Value)0);
		}
	}
	
	/// <summary>Serialize the data into bytes
	/// </summary>
	public override void Write(BinaryWriter writer)
	{
	}
	
	/// <summary>De-serialize the data from bytes
	/// </summary>
	public override void Read(BinaryReader reader, int size)
	{
		try
		{
			this.Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			this.Kind = PacketKind.Faulted;
			throw;
		}
	}
}

/// <summary>
/// VerifySyncTime reply. Its body is a BoolValue followed by a list of ControlMessage items, in
/// that order.
/// </summary>
[Mapping]
internal class VerifySyncTimeResponse2 : ReadableValue<VerifySyncTimeResponse2>
{
		
	private BoolValue header;
	
	private ItemList<ControlMessage> records;
	
	public const byte Code = 3;
	
	/// <summary>Default constructor for VerifySyncTimeResponse2.
	/// </summary>
	public VerifySyncTimeResponse2()
	{
		// Both fields start as fresh empty objects, so Write works on a default-built response.
		this.header = new BoolValue();
		this.records = new ItemList<ControlMessage>();
	}
	
	/// <summary>Parameterized constructor for VerifySyncTimeResponse2.
	/// </summary>
	public VerifySyncTimeResponse2(BoolValue header, ItemList<ControlMessage> records)
	{
		this.header = header;
		this.records = records;
	}
	
	public BoolValue Header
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
	
	/// <summary>
	/// Callers see a ControlMessage[] while the field stays an ItemList. Both directions go through
	/// explicit conversions, and Write and Read always use the ItemList.
	/// </summary>
	public ControlMessage[] Records
	{
		get
		{
			return ((ControlMessage[])(this.records));
		}
		set
		{
			this.records = ((ItemList<ControlMessage>)(value));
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
			return Code;
		}
	}
	
	/// <summary>Gets the data name
	/// </summary>
	public override string Label
	{
		get
		{
			return "VerifySyncTime";
		}
	}
	
	public override byte Level
	{
		get
		{
			return 37;
		}
	}
	
	public override UInt16Value Descriptor
	{
		get
		{
			return ((UInt16Value)0);
		}
	}
	
	/// <summary>Serialize the data into bytes
	/// </summary>
	public override void Write(BinaryWriter writer)
	{
		// The header goes before the records, and Read reads them in the same order; swapping
		// either side breaks decoding.
		this.header.Write(writer);
		this.records.Write(writer);
	}
	
	/// <summary>De-serialize the data from bytes
	/// </summary>
	public override void Read(BinaryReader reader, int size)
	{
		try
		{
			TypeCodes.ReadInstance<BoolValue>(reader, out this.header);
			// The list is read as one instance through ReadInstance, the same way Write emits it
			// in one call.
			TypeCodes.ReadInstance<ItemList<ControlMessage>>(reader, out this.records);
			this.Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			this.Kind = PacketKind.Faulted;
			throw;
		}
	}
}

/// <summary>
/// SyncDevices request at Level 37 and Port 4, with no fields and an empty body.
/// </summary>
[Sequence]
internal class SyncDevicesRequest : ValueRecord<SyncDevicesRequest>
{
		
	public const byte Code = 4;
	
	/// <summary>Default constructor for SyncDevicesRequest.
	/// </summary>
	public SyncDevicesRequest()
	{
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
			return Code;
		}
	}
	
	/// <summary>Gets the data name
	/// </summary>
	public override string Label
	{
		get
		{
			return "SyncDevices";
		}
	}
	
	public override byte Level
	{
		get
		{
			return 37;
		}
	}
	
	public override UInt16Value Descriptor
	{
		get
		{
			return ((UInt16Value)0);
		}
	}
	
	/// <summary>Serialize the data into bytes
	/// </summary>
	public override void Write(BinaryWriter writer)
	{
	}
	
	/// <summary>De-serialize the data from bytes
	/// </summary>
	public override void Read(BinaryReader reader, int size)
	{
		try
		{
			// Read only marks the request Loaded, because there is nothing to consume.
			this.Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			this.Kind = PacketKind.Faulted;
			throw;
		}
	}
}

/// <summary>
/// Empty-bodied reply to SyncDevices, sharing Port 4 and Level 37 with the request.
/// </summary>
[Mapping]
internal class SyncDevicesResponse : ReadableValue<SyncDevicesResponse>
{
		
	public const byte Code = 4;
	
	/// <summary>Default constructor for SyncDevicesResponse.
	/// </summary>
	public SyncDevicesResponse()
	{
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
			return Code;
		}
	}
	
	/// <summary>Gets the data name
	/// </summary>
	public override string Label
	{
		get
		{
			return "SyncDevices";
		}
	}
	
	public override byte Level
	{
		get
		{
			return 37;
		}
	}
	
	public override UInt16Value Descriptor
	{
		get
		{
			return ((UInt16Value)0);
		}
	}
	
	/// <summary>Serialize the data into bytes
	/// </summary>
	public override void Write(BinaryWriter writer)
	{
	}
	
	/// <summary>De-serialize the data from bytes
	/// </summary>
	public override void Read(BinaryReader reader, int size)
	{
		try
		{
			this.Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			this.Kind = PacketKind.Faulted;
			throw;
		}
	}
}

/// <summary>
/// GetStatus request at Level 35 and Port 1, with an empty body. Its Port equals
/// StartCpuLoadTest's, and only the Level differs (35 against 37).
/// </summary>
[Sequence]
internal class GetStatusRequest : ValueRecord<GetStatusRequest>
{
		
	public const byte Code = 1;
	
	/// <summary>Default constructor for GetStatusRequest.
	/// </summary>
	public GetStatusRequest()
	{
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
			return Code;
		}
	}
	
	/// <summary>Gets the data name
	/// </summary>
	public override string Label
	{
		get
		{
			return "GetStatus";
		}
	}
	
	public override byte Level
	{
		get
		{
			return 35;
		}
	}
	
	public override UInt16Value Descriptor
	{
		get
		{
			return ((UInt16Value)0);
		}
	}
	
	/// <summary>Serialize the data into bytes
	/// </summary>
	public override void Write(BinaryWriter writer)
	{
	}
	
	/// <summary>De-serialize the data from bytes
	/// </summary>
	public override void Read(BinaryReader reader, int size)
	{
		try
		{
			this.Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			this.Kind = PacketKind.Faulted;
			throw;
		}
	}
}

/// <summary>GetStatus response
/// </summary>
[Mapping]
internal class GetStatusResponse : ReadableValue<GetStatusResponse>
{
		
	/// <summary>
	/// The body order is header, state, health, diagnostics. Both enums pass through WriteEnum and
	/// ReadEnum, while the other two fields are wrapper objects.
	/// </summary>
	private UInt32Value header;
	
	private ItemKind state;
	
	private ToggleMode health;
	
	private AsciiStringValue diagnostics;
	
	public const byte Code = 1;
	
	/// <summary>Default constructor for GetStatusResponse.
	/// </summary>
	public GetStatusResponse()
	{
		// Defaults are an empty header and diagnostics, ItemKind.Item0 and ToggleMode.Off, so a
		// default-built response can be written at once.
		this.header = new UInt32Value();
		this.state = ItemKind.Item0;
		this.health = ToggleMode.Off;
		this.diagnostics = new AsciiStringValue();
	}
	
	/// <summary>Parameterized constructor for GetStatusResponse.
	/// </summary>
	public GetStatusResponse(UInt32Value header, ItemKind state, ToggleMode health, AsciiStringValue diagnostics)
	{
		// References are stored as given; a null header or diagnostics makes Write throw.
		this.header = header;
		this.state = state;
		this.health = health;
		this.diagnostics = diagnostics;
	}
	
	public UInt32Value Header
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
	
	public ItemKind State
	{
		get
		{
			return this.state;
		}
		set
		{
			this.state = value;
		}
	}
	
	public ToggleMode Health
	{
		get
		{
			return this.health;
		}
		set
		{
			this.health = value;
		}
	}
	
	public AsciiStringValue Diagnostics
	{
		get
		{
			return this.diagnostics;
		}
		set
		{
			this.diagnostics = value;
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
			return Code;
		}
	}
	
	/// <summary>Gets the data name
	/// </summary>
	public override string Label
	{
		get
		{
			return "GetStatus";
		}
	}
	
	public override byte Level
	{
		get
		{
			return 35;
		}
	}
	
	public override UInt16Value Descriptor
	{
		get
		{
			return ((UInt16Value)0);
		}
	}
	
	/// <summary>Serialize the data into bytes
	/// </summary>
	public override void Write(BinaryWriter writer)
	{
		// Write and Read must keep the same four-step order; for example, moving diagnostics first
		// would make Read decode string bytes as the UInt32 header.
		this.header.Write(writer);
		SerializableObject.WriteEnum<ItemKind>(this.state, writer);
		SerializableObject.WriteEnum<ToggleMode>(this.health, writer);
		this.diagnostics.Write(writer);
	}
	
	/// <summary>De-serialize the data from bytes
	/// </summary>
	public override void Read(BinaryReader reader, int size)
	{
		try
		{
			// Each step depends on the reader position the previous step left behind.
			TypeCodes.ReadInstance<UInt32Value>(reader, out this.header);
			this.state = (ItemKind)SerializableObject.ReadEnum<ItemKind>(reader);
			this.health = (ToggleMode)SerializableObject.ReadEnum<ToggleMode>(reader);
			TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.diagnostics);
			// Loaded is set only after all four fields are read.
			this.Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			this.Kind = PacketKind.Faulted;
			throw;
		}
	}
}

/// <summary>
/// Delete request at Level 35 and Port 2, with a single CursorKind field as its body. It is one of
/// only two classes here with a non-zero Descriptor.
/// </summary>
[Sequence]
internal class DeleteRequest : ValueRecord<DeleteRequest>
{
		
	private CursorKind selection;
	
	public const byte Code = 2;
	
	/// <summary>Default constructor for DeleteRequest.
	/// </summary>
	public DeleteRequest()
	{
		// Starts at CursorKind.Cursor0 unless the other constructor supplies a value.
		this.selection = CursorKind.Cursor0;
	}
	
	/// <summary>Parameterized constructor for DeleteRequest.
	/// </summary>
	public DeleteRequest(CursorKind selection)
	{
		this.selection = selection;
	}
	
	public CursorKind Selection
	{
		get
		{
			return this.selection;
		}
		set
		{
			this.selection = value;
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
			return Code;
		}
	}
	
	/// <summary>Gets the data name
	/// </summary>
	public override string Label
	{
		get
		{
			return "Delete";
		}
	}
	
	public override byte Level
	{
		get
		{
			return 35;
		}
	}
	
	public override UInt16Value Descriptor
	{
		get
		{
			// Returns 10000, while every other class in this file returns 0. The Delete response
			// returns the same value.
			return ((UInt16Value)10000);
		}
	}
	
	/// <summary>Serialize the data into bytes
	/// </summary>
	public override void Write(BinaryWriter writer)
	{
		// The whole body is this one enum. Read takes it back with ReadEnum and casts it to
		// CursorKind.
		SerializableObject.WriteEnum<CursorKind>(this.selection, writer);
	}
	
	/// <summary>De-serialize the data from bytes
	/// </summary>
	public override void Read(BinaryReader reader, int size)
	{
		try
		{
			// If ReadEnum throws, selection keeps its previous value and the catch marks the
			// request Faulted.
			this.selection = (CursorKind)SerializableObject.ReadEnum<CursorKind>(reader);
			this.Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			this.Kind = PacketKind.Faulted;
			throw;
		}
	}
}

/// <summary>
/// Empty-bodied reply to Delete. It mirrors the request's Port 2, Level 35 and Descriptor 10000.
/// </summary>
[Mapping]
internal class DeleteResponse : ReadableValue<DeleteResponse>
{
		
	public const byte Code = 2;
	
	/// <summary>Default constructor for DeleteResponse.
	/// </summary>
	public DeleteResponse()
	{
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
			return Code;
		}
	}
	
	/// <summary>Gets the data name
	/// </summary>
	public override string Label
	{
		get
		{
			return "Delete";
		}
	}
	
	public override byte Level
	{
		get
		{
			return 35;
		}
	}
	
	public override UInt16Value Descriptor
	{
		get
		{
			// Must stay equal to the Delete request's Descriptor so that both halves of the pair
			// report the same value.
			return ((UInt16Value)10000);
		}
	}
	
	/// <summary>Serialize the data into bytes
	/// </summary>
	public override void Write(BinaryWriter writer)
	{
	}
	
	/// <summary>De-serialize the data from bytes
	/// </summary>
	public override void Read(BinaryReader reader, int size)
	{
		try
		{
			// A successful Read consumes no bytes and only marks the reply Loaded.
			this.Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			this.Kind = PacketKind.Faulted;
			throw;
		}
	}
}
}
