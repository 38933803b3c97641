/*
 * Defines request and response message pairs and three small data records, each of which
 * serializes itself with BinaryWriter and rebuilds itself with BinaryReader. Each request is
 * marked Sequence and each response Mapping, and each pair shares one OpCode, which Port returns,
 * and one Label; every message here reports Level 11 and Descriptor 0. Write emits the fields in
 * declaration order, and Read consumes them in that same order before setting Kind to Loaded. Any
 * exception inside Read sets Kind to Faulted and is rethrown. The three records report their
 * Signature through TypeId and compare field by field.
 */
using System.ComponentModel;
using System.IO;
using System;
using Brimeto.Types;
namespace Messages
{
	/// <summary>
	/// Request with no body: Write emits nothing and Read consumes nothing. It pairs with
	/// GetMeasureModeResponse through the shared OpCode 3 and Label.
	/// </summary>
	[Sequence]
	internal class GetMeasureModeRequest : ValueRecord<GetMeasureModeRequest>
	{
		/// <summary>
		/// IsDefault is hard-coded false, and the attribute records that same value. Every message
		/// class below repeats this pattern.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// GetMeasureModeResponse uses the same value, and Port returns it, so change both classes
		/// together.
		/// </summary>
		public const byte OpCode = 3;

		public override byte Port
		{
			get
			{
				return OpCode;
			}
		}

		public override string Label
		{
			get
			{
				return "GetMeasureMode";
			}
		}

		public override byte Level
		{
			get
			{
				return 11;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)(0);
			}
		}

		public GetMeasureModeRequest()
		{
		}

		public override void Write(BinaryWriter writer)
		{
		}

		/// <summary>
		/// No bytes are read, so Kind always ends as Loaded. The try/catch keeps the same shape as
		/// the payload-bearing messages.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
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
	/// Reply carrying a single PanelKind, written and read through the SerializableObject enum
	/// helpers.
	/// </summary>
	[Mapping]
	internal class GetMeasureModeResponse : ReadableValue<GetMeasureModeResponse>
	{
		private PanelKind payload;

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public const byte OpCode = 3;

		public PanelKind Payload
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

		public override byte Port
		{
			get
			{
				return OpCode;
			}
		}

		public override string Label
		{
			get
			{
				return "GetMeasureMode";
			}
		}

		public override byte Level
		{
			get
			{
				return 11;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)(0);
			}
		}

		public GetMeasureModeResponse()
		{
			// PanelKind.None is the starting value until Read or the setter replaces it.
			this.payload = PanelKind.None;
		}

		public GetMeasureModeResponse(PanelKind payload)
		{
			this.payload = payload;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// The value is written with WriteEnum, so Read must use ReadEnum with the same
				// type argument for the bytes to line up.
				SerializableObject.WriteEnum<PanelKind>(this.payload, writer);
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
				// ReadEnum's result is cast back to PanelKind. If the read throws, the assignment
				// never happens: payload keeps its old value and Kind becomes Faulted.
				this.payload = (PanelKind)SerializableObject.ReadEnum<PanelKind>(reader);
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
	/// Request under OpCode 4 that sends one LevelTag followed by a list of PairRecord10 entries.
	/// The matching response has no body.
	/// </summary>
	[Sequence]
	internal class SetDeflectionFireTimeTableRequest : ValueRecord<SetDeflectionFireTimeTableRequest>
	{
		private LevelTag baseLevel;

		/// <summary>
		/// Stored as an ItemList and exposed through FireTimes as an array, using explicit
		/// conversions in both directions.
		/// </summary>
		private ItemList<PairRecord10> fireTimes;

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public const byte OpCode = 4;

		public LevelTag Base
		{
			get
			{
				return this.baseLevel;
			}
			set
			{
				this.baseLevel = value;
			}
		}

		public PairRecord10[] FireTimes
		{
			get
			{
				// Each get converts the stored list with an explicit cast, and each set converts
				// the assigned array back to an ItemList.
				return (PairRecord10[])this.fireTimes;
			}
			set
			{
				this.fireTimes = (ItemList<PairRecord10>)value;
			}
		}

		public override byte Port
		{
			get
			{
				return OpCode;
			}
		}

		public override string Label
		{
			get
			{
				return "SetDeflectionFireTimeTable";
			}
		}

		public override byte Level
		{
			get
			{
				return 11;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)(0);
			}
		}

		public SetDeflectionFireTimeTableRequest()
		{
			// default(LevelTag) is the enum's zero value. The empty list gives Write a non-null
			// object to call.
			this.baseLevel = default(LevelTag);
			this.fireTimes = new ItemList<PairRecord10>();
		}

		/// <summary>
		/// Stores both arguments exactly as given; no null check is made here.
		/// </summary>
		public SetDeflectionFireTimeTableRequest(LevelTag baseLevel, ItemList<PairRecord10> fireTimes)
		{
			this.baseLevel = baseLevel;
			this.fireTimes = fireTimes;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// The order is fixed: the enum comes first, then the list, exactly as Read
				// consumes them.
				SerializableObject.WriteEnum<LevelTag>(this.baseLevel, writer);
				this.fireTimes.Write(writer);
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
				// If the list read on the next line fails, baseLevel already holds the newly read
				// tag while Kind becomes Faulted.
				this.baseLevel = (LevelTag)SerializableObject.ReadEnum<LevelTag>(reader);
				// ReadInstance fills the field directly through its out parameter, replacing any
				// list assigned before.
				TypeCodes.ReadInstance<ItemList<PairRecord10>>(reader, out this.fireTimes);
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
	/// Acknowledgement for OpCode 4 with no body: nothing is written, and Read only sets Kind.
	/// </summary>
	[Mapping]
	internal class SetDeflectionFireTimeTableResponse : ReadableValue<SetDeflectionFireTimeTableResponse>
	{
		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public const byte OpCode = 4;

		public override byte Port
		{
			get
			{
				return OpCode;
			}
		}

		public override string Label
		{
			get
			{
				return "SetDeflectionFireTimeTable";
			}
		}

		public override byte Level
		{
			get
			{
				return 11;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)(0);
			}
		}

		public SetDeflectionFireTimeTableResponse()
		{
		}

		public override void Write(BinaryWriter writer)
		{
		}

		public override void Read(BinaryReader reader, int length)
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
	/// Asks for the table belonging to one LevelTag. GetDeflectionFireTimeTableResponse answers
	/// under the same OpCode 5.
	/// </summary>
	[Sequence]
	internal class GetDeflectionFireTimeTableRequest : ValueRecord<GetDeflectionFireTimeTableRequest>
	{
		private LevelTag payload;

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public const byte OpCode = 5;

		public LevelTag Payload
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

		public override byte Port
		{
			get
			{
				return OpCode;
			}
		}

		public override string Label
		{
			get
			{
				return "GetDeflectionFireTimeTable";
			}
		}

		public override byte Level
		{
			get
			{
				return 11;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)(0);
			}
		}

		public GetDeflectionFireTimeTableRequest()
		{
			// The parameterless constructor leaves the tag at the enum's zero value, and that
			// value is written as-is if no Payload is set.
			this.payload = default(LevelTag);
		}

		public GetDeflectionFireTimeTableRequest(LevelTag payload)
		{
			this.payload = payload;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteEnum<LevelTag>(this.payload, writer);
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
				// Reads the same single enum that Write emits. A failed read leaves payload
				// unchanged and marks the packet Faulted.
				this.payload = (LevelTag)SerializableObject.ReadEnum<LevelTag>(reader);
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
	/// Returns the table as a list of PairRecord10 entries under OpCode 5, with the same
	/// list-to-array property pattern as the request under OpCode 4.
	/// </summary>
	[Mapping]
	internal class GetDeflectionFireTimeTableResponse : ReadableValue<GetDeflectionFireTimeTableResponse>
	{
		private ItemList<PairRecord10> entries;

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public const byte OpCode = 5;

		public PairRecord10[] Entries
		{
			get
			{
				return (PairRecord10[])this.entries;
			}
			set
			{
				this.entries = (ItemList<PairRecord10>)value;
			}
		}

		public override byte Port
		{
			get
			{
				return OpCode;
			}
		}

		public override string Label
		{
			get
			{
				return "GetDeflectionFireTimeTable";
			}
		}

		public override byte Level
		{
			get
			{
				return 11;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)(0);
			}
		}

		public GetDeflectionFireTimeTableResponse()
		{
			// An empty list, so a freshly built response writes an empty table instead of calling
			// Write on nothing.
			this.entries = new ItemList<PairRecord10>();
		}

		public GetDeflectionFireTimeTableResponse(ItemList<PairRecord10> entries)
		{
			this.entries = entries;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.entries.Write(writer);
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
				// The whole body is this one list. ReadInstance replaces entries through the out
				// parameter before Kind is set to Loaded.
				TypeCodes.ReadInstance<ItemList<PairRecord10>>(reader, out this.entries);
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
	/// Sends a list of PairRecord10 offsets under OpCode 6. The response has no body.
	/// </summary>
	[Sequence]
	internal class SetInterleaveLevelStartOffsetRequest : ValueRecord<SetInterleaveLevelStartOffsetRequest>
	{
		private ItemList<PairRecord10> offsets;

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public const byte OpCode = 6;

		public PairRecord10[] Offsets
		{
			get
			{
				return (PairRecord10[])this.offsets;
			}
			set
			{
				this.offsets = (ItemList<PairRecord10>)value;
			}
		}

		public override byte Port
		{
			get
			{
				return OpCode;
			}
		}

		public override string Label
		{
			get
			{
				return "SetInterleaveLevelStartOffset";
			}
		}

		public override byte Level
		{
			get
			{
				return 11;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)(0);
			}
		}

		public SetInterleaveLevelStartOffsetRequest()
		{
			// Starts with an empty list, so Write has an object to call even before Offsets is
			// assigned.
			this.offsets = new ItemList<PairRecord10>();
		}

		public SetInterleaveLevelStartOffsetRequest(ItemList<PairRecord10> offsets)
		{
			// The list is kept as passed, with no null check.
			this.offsets = offsets;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// The list is the only content; Read mirrors it with a single ReadInstance call.
				this.offsets.Write(writer);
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
				// ReadInstance assigns offsets through its out parameter, and Kind becomes Loaded
				// only after that call returns.
				TypeCodes.ReadInstance<ItemList<PairRecord10>>(reader, out this.offsets);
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
	/// Empty acknowledgement for OpCode 6; Read touches no bytes.
	/// </summary>
	[Mapping]
	internal class SetInterleaveLevelStartOffsetResponse : ReadableValue<SetInterleaveLevelStartOffsetResponse>
	{
		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public const byte OpCode = 6;

		public override byte Port
		{
			get
			{
				return OpCode;
			}
		}

		public override string Label
		{
			get
			{
				return "SetInterleaveLevelStartOffset";
			}
		}

		public override byte Level
		{
			get
			{
				return 11;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)(0);
			}
		}

		public SetInterleaveLevelStartOffsetResponse()
		{
		}

		public override void Write(BinaryWriter writer)
		{
		}

		public override void Read(BinaryReader reader, int length)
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
	/// Bodiless query under OpCode 7. GetInterleaveLevelStartOffsetResponse carries the answer.
	/// </summary>
	[Sequence]
	internal class GetInterleaveLevelStartOffsetRequest : ValueRecord<GetInterleaveLevelStartOffsetRequest>
	{
		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public const byte OpCode = 7;

		public override byte Port
		{
			get
			{
				return OpCode;
			}
		}

		public override string Label
		{
			get
			{
				return "GetInterleaveLevelStartOffset";
			}
		}

		public override byte Level
		{
			get
			{
				return 11;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)(0);
			}
		}

		public GetInterleaveLevelStartOffsetRequest()
		{
		}

		public override void Write(BinaryWriter writer)
		{
		}

		public override void Read(BinaryReader reader, int length)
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
	/// Carries the offsets back as a PairRecord10 list. Its layout is the same as
	/// SetInterleaveLevelStartOffsetRequest's body under OpCode 6.
	/// </summary>
	[Mapping]
	internal class GetInterleaveLevelStartOffsetResponse : ReadableValue<GetInterleaveLevelStartOffsetResponse>
	{
		private ItemList<PairRecord10> offsets;

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public const byte OpCode = 7;

		public PairRecord10[] Offsets
		{
			get
			{
				return (PairRecord10[])this.offsets;
			}
			set
			{
				this.offsets = (ItemList<PairRecord10>)value;
			}
		}

		public override byte Port
		{
			get
			{
				return OpCode;
			}
		}

		public override string Label
		{
			get
			{
				return "GetInterleaveLevelStartOffset";
			}
		}

		public override byte Level
		{
			get
			{
				return 11;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)(0);
			}
		}

		public GetInterleaveLevelStartOffsetResponse()
		{
			// An empty list until Read or the Offsets setter replaces it.
			this.offsets = new ItemList<PairRecord10>();
		}

		public GetInterleaveLevelStartOffsetResponse(ItemList<PairRecord10> offsets)
		{
			this.offsets = offsets;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.offsets.Write(writer);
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
				// Kind turns Loaded only if this read completes; otherwise the catch marks the
				// packet Faulted and rethrows.
				TypeCodes.ReadInstance<ItemList<PairRecord10>>(reader, out this.offsets);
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
	/// Bodiless query under OpCode 8. SenderWavelengthResponse returns two DoubleValue fields.
	/// </summary>
	[Sequence]
	internal class SenderWavelengthRequest : ValueRecord<SenderWavelengthRequest>
	{
		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public const byte OpCode = 8;

		public override byte Port
		{
			get
			{
				return OpCode;
			}
		}

		public override string Label
		{
			get
			{
				return "SenderWavelength";
			}
		}

		public override byte Level
		{
			get
			{
				return 11;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)(0);
			}
		}

		public SenderWavelengthRequest()
		{
		}

		public override void Write(BinaryWriter writer)
		{
		}

		public override void Read(BinaryReader reader, int length)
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
	/// Reply holding two DoubleValue fields, primary then secondary, in that fixed order.
	/// </summary>
	[Mapping]
	internal class SenderWavelengthResponse : ReadableValue<SenderWavelengthResponse>
	{
		private DoubleValue primary;

		private DoubleValue secondary;

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public const byte OpCode = 8;

		public DoubleValue Primary
		{
			get
			{
				return this.primary;
			}
			set
			{
				this.primary = value;
			}
		}

		public DoubleValue Secondary
		{
			get
			{
				return this.secondary;
			}
			set
			{
				this.secondary = value;
			}
		}

		public override byte Port
		{
			get
			{
				return OpCode;
			}
		}

		public override string Label
		{
			get
			{
				return "SenderWavelength";
			}
		}

		public override byte Level
		{
			get
			{
				return 11;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)(0);
			}
		}

		public SenderWavelengthResponse()
		{
			// Both fields start as fresh DoubleValue instances, so Write can run on a newly built
			// response.
			this.primary = new DoubleValue();
			this.secondary = new DoubleValue();
		}

		public SenderWavelengthResponse(DoubleValue primary, DoubleValue secondary)
		{
			this.primary = primary;
			this.secondary = secondary;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// primary is written before secondary. Reversing the order in only Write or only
				// Read would swap the two values as seen by the reader.
				this.primary.Write(writer);
				this.secondary.Write(writer);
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
				// If reading secondary fails, primary already holds its new value while Kind
				// becomes Faulted.
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.primary);
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.secondary);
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
	/// Request under OpCode 9 whose body is one AsciiStringValue named command. The response has no
	/// body.
	/// </summary>
	[Sequence]
	internal class TurnOffLaserQuickRequest : ValueRecord<TurnOffLaserQuickRequest>
	{
		private AsciiStringValue command;

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public const byte OpCode = 9;

		public AsciiStringValue Command
		{
			get
			{
				return this.command;
			}
			set
			{
				this.command = value;
			}
		}

		public override byte Port
		{
			get
			{
				return OpCode;
			}
		}

		public override string Label
		{
			get
			{
				return "TurnOffLaserQuick";
			}
		}

		public override byte Level
		{
			get
			{
				return 11;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)(0);
			}
		}

		public TurnOffLaserQuickRequest()
		{
			// A fresh AsciiStringValue gives Write an object to call when no command is supplied.
			this.command = new AsciiStringValue();
		}

		public TurnOffLaserQuickRequest(AsciiStringValue command)
		{
			this.command = command;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// The string's own Write decides its byte layout. Read mirrors it with
				// ReadInstance of the same type.
				this.command.Write(writer);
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
				// The field is replaced through the out parameter, and Kind is set only after that
				// read succeeds.
				TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.command);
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
	/// Empty reply for OpCode 9: nothing is written, and Read only marks the packet Loaded.
	/// </summary>
	[Mapping]
	internal class TurnOffLaserQuickResponse : ReadableValue<TurnOffLaserQuickResponse>
	{
		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public const byte OpCode = 9;

		public override byte Port
		{
			get
			{
				return OpCode;
			}
		}

		public override string Label
		{
			get
			{
				return "TurnOffLaserQuick";
			}
		}

		public override byte Level
		{
			get
			{
				return 11;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)(0);
			}
		}

		public TurnOffLaserQuickResponse()
		{
		}

		public override void Write(BinaryWriter writer)
		{
		}

		public override void Read(BinaryReader reader, int length)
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
	/// Bodiless request under OpCode 13, answered by StatusResponse2.
	/// </summary>
	[Sequence]
	internal class StatusRequest : ValueRecord<StatusRequest>
	{
		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public const byte OpCode = 13;

		public override byte Port
		{
			get
			{
				return OpCode;
			}
		}

		public override string Label
		{
			get
			{
				return "Status";
			}
		}

		public override byte Level
		{
			get
			{
				return 11;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)(0);
			}
		}

		public StatusRequest()
		{
		}

		public override void Write(BinaryWriter writer)
		{
		}

		public override void Read(BinaryReader reader, int length)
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
	/// Reply for OpCode 13 carrying one ScanSettings object as its whole body.
	/// </summary>
	[Mapping]
	internal class StatusResponse2 : ReadableValue<StatusResponse2>
	{
		private ScanSettings status;

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public const byte OpCode = 13;

		public ScanSettings Status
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

		public override byte Port
		{
			get
			{
				return OpCode;
			}
		}

		public override string Label
		{
			get
			{
				return "Status";
			}
		}

		public override byte Level
		{
			get
			{
				return 11;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)(0);
			}
		}

		public StatusResponse2()
		{
			// A fresh ScanSettings, so an unfilled response still has an object to write.
			this.status = new ScanSettings();
		}

		public StatusResponse2(ScanSettings status)
		{
			this.status = status;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// The ScanSettings object's own Write produces every byte of this message's body.
				this.status.Write(writer);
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
				// ReadInstance rebuilds the whole ScanSettings through the out parameter. A
				// failure leaves the Kind set to Faulted.
				TypeCodes.ReadInstance<ScanSettings>(reader, out this.status);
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
	/// Record pairing a UInt32Value offset with a UInt16Value mode. TypeId reports Signature, and
	/// equality compares both fields.
	/// </summary>
	[Brimeto.Types.Data]
	internal class OffsetRecord : SerializableValue
	{
		/// <summary>
		/// TypeId returns this constant. It differs from the 6658 and 6659 used by WavelengthRecord
		/// and DeflectionRecord.
		/// </summary>
		public const ushort Signature = 6657;

		private UInt32Value offset;

		private UInt16Value mode;

		public UInt32Value Offset
		{
			get
			{
				return this.offset;
			}
			set
			{
				this.offset = value;
			}
		}

		public UInt16Value Mode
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

		public override ushort TypeId
		{
			get
			{
				return Signature;
			}
		}

		public OffsetRecord()
		{
			this.offset = new UInt32Value();
			// Both fields start as fresh value objects, so Write and Equals have something to call
			// on a default instance.
			this.mode = new UInt16Value();
		}

		public OffsetRecord(UInt32Value offset, UInt16Value mode)
		{
			this.offset = offset;
			this.mode = mode;
		}

		/// <summary>
		/// A constant hash keeps the contract with the field-based Equals, because any two equal
		/// records hash alike whatever their fields hold.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Compares field by field only when obj's runtime type is exactly OffsetRecord. A subclass
		/// or any other type falls through to base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			bool sameType;
			sameType = obj.GetType()==typeof(OffsetRecord);
			if (sameType)
			{
				OffsetRecord other = (OffsetRecord)obj;
				if (!this.offset.Equals(other.offset))
				{
					return false;
				}
				if (!this.mode.Equals(other.mode))
				{
					return false;
				}
				return true;
			}
			else
			{
				return base.Equals(obj);
			}
		}

		/// <summary>
		/// Two nulls are equal, and a null left side is unequal to any record. Otherwise Equals
		/// decides, and it returns false for a null right side.
		/// </summary>
		public static bool operator ==(OffsetRecord left, OffsetRecord right)
		{
			if ((object)left == null && (object)right == null)
			{
				return true;
			}
			if ((object)left == null)
			{
				return false;
			}
			else
			{
				return left.Equals(right);
			}
		}

		public static bool operator !=(OffsetRecord left, OffsetRecord right)
		{
			// Defined as the negation of ==, so both operators follow the same null rules.
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// offset is written before mode, which is the same order Read uses.
				this.offset.Write(writer);
				this.mode.Write(writer);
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
				// If reading mode fails, offset already holds the newly read value while Kind
				// becomes Faulted.
				TypeCodes.ReadInstance<UInt32Value>(reader, out this.offset);
				TypeCodes.ReadInstance<UInt16Value>(reader, out this.mode);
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
	/// Data record pairing a byte value with a flag; TypeId returns 6659.
	/// </summary>
	[Brimeto.Types.Data]
	internal class DeflectionRecord : SerializableValue
	{
		public const ushort Signature = 6659;

		private ByteValue offsetTable;

		private BoolValue wavelength;

		public ByteValue OffsetTable
		{
			get
			{
				return this.offsetTable;
			}
			set
			{
				this.offsetTable = value;
			}
		}

		public BoolValue Wavelength
		{
			get
			{
				return this.wavelength;
			}
			set
			{
				this.wavelength = value;
			}
		}

		public override ushort TypeId
		{
			get
			{
				return Signature;
			}
		}

		public DeflectionRecord()
		{
			this.offsetTable = new ByteValue();
			// The flag starts as an explicit false, while offsetTable comes from ByteValue's
			// parameterless constructor.
			this.wavelength = new BoolValue(false);
		}

		public DeflectionRecord(ByteValue offsetTable, BoolValue wavelength)
		{
			this.offsetTable = offsetTable;
			this.wavelength = wavelength;
		}

		/// <summary>
		/// A constant hash, consistent with the Equals below for any field values.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Exact runtime type match is required. offsetTable is compared with Equals but the flag
		/// with IsEqualTo, and both must match.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			bool sameType;
			sameType = obj.GetType()==typeof(DeflectionRecord);
			if (sameType)
			{
				DeflectionRecord other = (DeflectionRecord)obj;
				if (!this.offsetTable.Equals(other.offsetTable))
				{
					return false;
				}
				if (!this.wavelength.IsEqualTo(other.wavelength))
				{
					return false;
				}
				return true;
			}
			else
			{
				return base.Equals(obj);
			}
		}

		/// <summary>
		/// Same null handling as OffsetRecord: two nulls are equal, and a null left side is unequal
		/// to any record.
		/// </summary>
		public static bool operator ==(DeflectionRecord left, DeflectionRecord right)
		{
			if ((object)left == null && (object)right == null)
			{
				return true;
			}
			if ((object)left == null)
			{
				return false;
			}
			else
			{
				return left.Equals(right);
			}
		}

		public static bool operator !=(DeflectionRecord left, DeflectionRecord right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// The byte value is written before the flag, matching the order of the two
				// ReadInstance calls in Read.
				this.offsetTable.Write(writer);
				this.wavelength.Write(writer);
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
				// Reads in Write's order. A failure on the flag leaves offsetTable already
				// replaced.
				TypeCodes.ReadInstance<ByteValue>(reader, out this.offsetTable);
				TypeCodes.ReadInstance<BoolValue>(reader, out this.wavelength);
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
	/// Data record holding only a flag; TypeId returns 6658.
	/// </summary>
	[Brimeto.Types.Data]
	internal class WavelengthRecord : SerializableValue
	{
		public const ushort Signature = 6658;

		private BoolValue wavelength;

		public BoolValue Wavelength
		{
			get
			{
				return this.wavelength;
			}
			set
			{
				this.wavelength = value;
			}
		}

		public override ushort TypeId
		{
			get
			{
				return Signature;
			}
		}

		public WavelengthRecord()
		{
			// Unlike DeflectionRecord, the flag comes from BoolValue's parameterless constructor
			// rather than an explicit false.
			this.wavelength = new BoolValue();
		}

		public WavelengthRecord(BoolValue wavelength)
		{
			this.wavelength = wavelength;
		}

		/// <summary>
		/// A constant hash, so records that compare equal always share it.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Only an exact WavelengthRecord is compared, and then only the one flag through
		/// IsEqualTo. Any other type goes to base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			bool sameType;
			sameType = obj.GetType()==typeof(WavelengthRecord);
			if (sameType)
			{
				WavelengthRecord other = (WavelengthRecord)obj;
				if (!this.wavelength.IsEqualTo(other.wavelength))
				{
					return false;
				}
				return true;
			}
			else
			{
				return base.Equals(obj);
			}
		}

		/// <summary>
		/// Null handling matches the other two records, with Equals deciding once the left side is
		/// non-null.
		/// </summary>
		public static bool operator ==(WavelengthRecord left, WavelengthRecord right)
		{
			if ((object)left == null && (object)right == null)
			{
				return true;
			}
			if ((object)left == null)
			{
				return false;
			}
			else
			{
				return left.Equals(right);
			}
		}

		public static bool operator !=(WavelengthRecord left, WavelengthRecord right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// The single flag is the whole body, so Read makes exactly one ReadInstance call.
				this.wavelength.Write(writer);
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
				// The field is replaced through the out parameter. Kind becomes Loaded only after
				// that call returns.
				TypeCodes.ReadInstance<BoolValue>(reader, out this.wavelength);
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
