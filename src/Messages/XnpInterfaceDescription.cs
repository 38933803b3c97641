/*
 * Defines binary message records and the service lists that go with them. BlockArrayRecord and
 * ReadingArrayRecord are root records that each carry a single ItemList. They serialize by handing
 * the writer to that list and rebuild it through TypeCodes.ReadInto, then mark themselves Loaded
 * or Faulted. DataPairRecord, CompositeStateRecord and ExtendedStatusRecord write their fields in
 * a fixed order and read them back in that same order, and CompositeStateRecord nests a
 * DataPairRecord inline. SupervisorService and TestService are choice groups that map numeric ids
 * to names, and ServiceRegistry exposes both through one shared static array.
 */
using System;

namespace Messages
{
	/// <summary>
	/// Root record with wire id 514 and version 2, whose payload is only the workspace state list.
	/// </summary>
	[RootAttribute()]
	internal class BlockArrayRecord : BinaryRecord
	{
		private ItemList<WorkspaceState> items;
		public const ushort BlockTypeCode = 514;
		/// <summary>
		/// The default constructor starts with an empty list, so Write works on a fresh instance
		/// without any setup.
		/// </summary>
		public BlockArrayRecord()
		{
			this.items = new ItemList<WorkspaceState>();
		}
		public BlockArrayRecord(ItemList<WorkspaceState> items)
		{
			this.items = items;
		}
		/// <summary>
		/// Both accessors go through the explicit conversions between
		/// ItemList&lt;WorkspaceState&gt; and an array, so the record's storage stays an ItemList
		/// whichever form the caller uses.
		/// </summary>
		public WorkspaceState[] Items
		{
			get
			{
				return (WorkspaceState[])this.items;
			}
			set
			{
				this.items = (ItemList<WorkspaceState>)value;
			}
		}
		public override ushort WireId {
			get {
				return BlockTypeCode;
			}
		}
		/// <summary>
		/// Returns the constant 4 however many items the list holds.
		/// </summary>
		public override ushort PayloadSize {
			get {
				return 4;
			}
		}
		public override byte Version {
			get {
				return 2;
			}
		}
		/// <summary>
		/// Every instance hashes to 0. Equal records therefore always share a hash, but hashed
		/// collections place all instances in one bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		/// <summary>
		/// Null gives false. Only an object whose runtime type is exactly BlockArrayRecord gets its
		/// list compared with IsEqualTo. Any other type, including a subclass, falls through to
		/// base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj.GetType() == typeof(BlockArrayRecord))
			{
				BlockArrayRecord other = (BlockArrayRecord)obj;
				if (!this.items.IsEqualTo(other.items))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}
		/// <summary>
		/// Two nulls are equal, and a null left with a non-null right is unequal. Otherwise the
		/// result comes from Equals, which returns false when right is null.
		/// </summary>
		public static bool operator ==(BlockArrayRecord left, BlockArrayRecord right)
		{
			if (ReferenceEquals(left, null))
			{
				if (ReferenceEquals(right, null))
				{
					return true;
				}
			}
			if (ReferenceEquals(left, null))
			{
				return false;
			}
			return left.Equals(right);
		}
		public static bool operator !=(BlockArrayRecord left, BlockArrayRecord right)
		{
			return !(left == right);
		}
		/// <summary>
		/// Only the list is written. The bare rethrow passes any writer failure up unchanged with
		/// its original stack trace.
		/// </summary>
		public override void Write(System.IO.BinaryWriter writer)
		{
			try
			{
				this.items.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Kind becomes Loaded only after the list has been read without error. On any exception
		/// Kind is set to Faulted before the rethrow, so a caller that catches can still tell that
		/// this record failed to load.
		/// </summary>
		public override void Read(System.IO.BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<ItemList<WorkspaceState>>(reader, out this.items);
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
	/// Root record with wire id 516 and version 2, whose payload is only the view settings list. It
	/// uses the same read, write and equality scheme as BlockArrayRecord.
	/// </summary>
	[RootAttribute()]
	internal class ReadingArrayRecord : BinaryRecord
	{
		private ItemList<ViewSettings> readings;
		public const ushort ReadingTypeCode = 516;
		public ReadingArrayRecord()
		{
			this.readings = new ItemList<ViewSettings>();
		}
		public ReadingArrayRecord(ItemList<ViewSettings> readings)
		{
			this.readings = readings;
		}
		/// <summary>
		/// Like Items on BlockArrayRecord, this converts between the stored ItemList and an array
		/// in both directions.
		/// </summary>
		public ViewSettings[] Readings
		{
			get
			{
				return (ViewSettings[])this.readings;
			}
			set
			{
				this.readings = (ItemList<ViewSettings>)value;
			}
		}
		public override ushort WireId {
			get {
				return ReadingTypeCode;
			}
		}
		/// <summary>
		/// Returns the constant 2 regardless of the list length.
		/// </summary>
		public override ushort PayloadSize {
			get {
				return 2;
			}
		}
		public override byte Version {
			get {
				return 2;
			}
		}
		/// <summary>
		/// Returns a constant hash of 0, matching the other records here.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		/// <summary>
		/// The list is compared only when the runtime type is exactly ReadingArrayRecord; anything
		/// else goes to base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj.GetType() == typeof(ReadingArrayRecord))
			{
				ReadingArrayRecord other = (ReadingArrayRecord)obj;
				if (!this.readings.IsEqualTo(other.readings))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}
		public static bool operator ==(ReadingArrayRecord left, ReadingArrayRecord right)
		{
			if (ReferenceEquals(left, null))
			{
				if (ReferenceEquals(right, null))
				{
					return true;
				}
			}
			if (ReferenceEquals(left, null))
			{
				return false;
			}
			return left.Equals(right);
		}
		public static bool operator !=(ReadingArrayRecord left, ReadingArrayRecord right)
		{
			return !(left == right);
		}
		public override void Write(System.IO.BinaryWriter writer)
		{
			try
			{
				this.readings.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Follows the same Loaded/Faulted pattern as BlockArrayRecord.Read: the state is set after
		/// the read succeeds, or just before the rethrow.
		/// </summary>
		public override void Read(System.IO.BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<ItemList<ViewSettings>>(reader, out this.readings);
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
	/// Choice group with id 255 and the name Supervisor, listing the services under it as id/name
	/// pairs.
	/// </summary>
	[PrimitiveAttribute()]
	internal class SupervisorService : ChoiceGroupBase
	{
		public override ChoiceItem[] Items
		{
			get
			{
				return this.serviceEntries;
			}
		}
		public override int GroupId
		{
			get
			{
				return 255;
			}
		}
		public override string GroupName
		{
			get
			{
				return "Supervisor";
			}
		}
		/// <summary>
		/// The array holds eleven entries in the listed order, not sorted by id, so any lookup by
		/// id has to search it. Its first entry repeats the group's own id 255. It is an instance
		/// field returned directly by Items, so changing an element changes this instance's list.
		/// </summary>
		protected ChoiceItem[] serviceEntries = new ChoiceItem[]{new ChoiceItem(255, "Supervisor"),new ChoiceItem(1, "XnpInternal"),new ChoiceItem(2, "DeviceCommon"),new ChoiceItem(25, "Variables"),new ChoiceItem(16, "FileTransfer"),new ChoiceItem(254, "SupervisorDiagnostic"),new ChoiceItem(96, "Battery"),new ChoiceItem(253, "WirelessNetworking"),new ChoiceItem(252, "InstrumentConnect"),new ChoiceItem(248, "SupervisorManagement"),new ChoiceItem(24, "OneWireManagement")};
		public SupervisorService()
		{
		}
	}
	/// <summary>
	/// Choice group with id 100 and the name Test.
	/// </summary>
	[PrimitiveAttribute()]
	internal class TestService : ChoiceGroupBase
	{
		public override ChoiceItem[] Items
		{
			get
			{
				return this.serviceEntries;
			}
		}
		public override int GroupId
		{
			get
			{
				return 100;
			}
		}
		public override string GroupName
		{
			get
			{
				return "Test";
			}
		}
		/// <summary>
		/// The four entries (2, 25, 16 and 1) also appear in the Supervisor list with the same
		/// names, but in a different order.
		/// </summary>
		protected ChoiceItem[] serviceEntries = new ChoiceItem[]{new ChoiceItem(2, "DeviceCommon"),new ChoiceItem(25, "Variables"),new ChoiceItem(16, "FileTransfer"),new ChoiceItem(1, "XnpInternal")};
		public TestService()
		{
		}
	}
	/// <summary>
	/// Both the static AllServices and the instance Channels return the same static array. Every
	/// registry instance therefore shares one SupervisorService and one TestService, and changes to
	/// that array are seen everywhere.
	/// </summary>
	internal class ServiceRegistry : IChannelList
	{
		public static ChoiceGroupBase[] AllServices
		{
			get
			{
				return services;
			}
		}
		public virtual ChoiceGroupBase[] Channels
		{
			get
			{
				return services;
			}
		}
		/// <summary>
		/// Built once when the type is initialized. The order is Supervisor first, then Test.
		/// </summary>
		private static ChoiceGroupBase[] services = new ChoiceGroupBase[]{new SupervisorService(),new TestService()};
		public ServiceRegistry()
		{
		}
	}
	/// <summary>
	/// Data value with type id 30 that holds two UInt32Value fields.
	/// </summary>
	[Brimeto.Types.Data]
	internal class DataPairRecord : SerializableValue
	{
		private UInt32Value first;
		private UInt32Value second;
		public const ushort PairTypeCode = 30;
		/// <summary>
		/// Fills both fields with fresh values so that Write and Equals have objects to call on.
		/// </summary>
		public DataPairRecord()
		{
			this.first = new UInt32Value();
			this.second = new UInt32Value();
		}
		public DataPairRecord(UInt32Value first, UInt32Value second)
		{
			this.first = first;
			this.second = second;
		}
		public UInt32Value First
		{
			get
			{
				return first;
			}
			set
			{
				first = value;
			}
		}
		public UInt32Value Second
		{
			get
			{
				return second;
			}
			set
			{
				second = value;
			}
		}
		public override ushort TypeId {
			get {
				return PairTypeCode;
			}
		}
		public override int GetHashCode()
		{
			return 0;
		}
		/// <summary>
		/// Only when the runtime type is exactly DataPairRecord are first and second compared with
		/// their own Equals, stopping at the first mismatch; other types go to base.Equals. A null
		/// field on this instance makes the call throw.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj.GetType() == typeof(DataPairRecord))
			{
				DataPairRecord other = (DataPairRecord)obj;
				if (!this.first.Equals(other.first))
				{
					return false;
				}
				if (!this.second.Equals(other.second))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}
		public static bool operator ==(DataPairRecord left, DataPairRecord right)
		{
			if (ReferenceEquals(left, null))
			{
				if (ReferenceEquals(right, null))
				{
					return true;
				}
			}
			if (ReferenceEquals(left, null))
			{
				return false;
			}
			return left.Equals(right);
		}
		public static bool operator !=(DataPairRecord left, DataPairRecord right)
		{
			return !(left == right);
		}
		/// <summary>
		/// Writes first and then second. Read consumes them in the same order, so the two must
		/// change together.
		/// </summary>
		public override void Write(System.IO.BinaryWriter writer)
		{
			try
			{
				this.first.Write(writer);
				this.second.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Each ReadInto fills its field through an out parameter. Kind becomes Loaded only after
		/// both values have been read, and becomes Faulted before any exception is rethrown.
		/// </summary>
		public override void Read(System.IO.BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<UInt32Value>(reader, out this.first);
				TypeCodes.ReadInto<UInt32Value>(reader, out this.second);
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
	/// Data value with type id 1040 and ten fields, one of which is a nested DataPairRecord.
	/// </summary>
	[Brimeto.Types.Data]
	internal class CompositeStateRecord : SerializableValue
	{
		private UInt32Value header;
		private DataPairRecord pair;
		private UInt16Value firstSetting;
		private UInt16Value secondSetting;
		private UInt16Value thirdSetting;
		private UInt16Value fourthSetting;
		private ByteValue mode;
		private BoolValue schedule;
		private UInt16Value limit;
		private UInt32Value offsets;
		public const ushort CompositeTypeCode = 1040;
		/// <summary>
		/// Every field gets a fresh value, including a default DataPairRecord, so a new instance
		/// can be written or compared at once.
		/// </summary>
		public CompositeStateRecord()
		{
			this.header = new UInt32Value();
			this.pair = new DataPairRecord();
			this.firstSetting = new UInt16Value();
			this.secondSetting = new UInt16Value();
			this.thirdSetting = new UInt16Value();
			this.fourthSetting = new UInt16Value();
			this.mode = new ByteValue();
			this.schedule = new BoolValue();
			this.limit = new UInt16Value();
			this.offsets = new UInt32Value();
		}
		public CompositeStateRecord(UInt32Value header, DataPairRecord pair, UInt16Value firstSetting, UInt16Value secondSetting, UInt16Value thirdSetting, UInt16Value fourthSetting, ByteValue mode, BoolValue schedule, UInt16Value limit, UInt32Value offsets)
		{
			this.header = header;
			this.pair = pair;
			this.firstSetting = firstSetting;
			this.secondSetting = secondSetting;
			this.thirdSetting = thirdSetting;
			this.fourthSetting = fourthSetting;
			this.mode = mode;
			this.schedule = schedule;
			this.limit = limit;
			this.offsets = offsets;
		}
		public UInt32Value Header
		{
			get
			{
				return header;
			}
			set
			{
				header = value;
			}
		}
		public DataPairRecord Pair
		{
			get
			{
				return pair;
			}
			set
			{
				pair = value;
			}
		}
		public UInt16Value FirstSetting
		{
			get
			{
				return firstSetting;
			}
			set
			{
				firstSetting = value;
			}
		}
		public UInt16Value SecondSetting
		{
			get
			{
				return secondSetting;
			}
			set
			{
				secondSetting = value;
			}
		}
		public UInt16Value ThirdSetting
		{
			get
			{
				return thirdSetting;
			}
			set
			{
				thirdSetting = value;
			}
		}
		public UInt16Value FourthSetting
		{
			get
			{
				return fourthSetting;
			}
			set
			{
				fourthSetting = value;
			}
		}
		public ByteValue Mode
		{
			get
			{
				return mode;
			}
			set
			{
				mode = value;
			}
		}
		public BoolValue Schedule
		{
			get
			{
				return schedule;
			}
			set
			{
				schedule = value;
			}
		}
		public UInt16Value Limit
		{
			get
			{
				return limit;
			}
			set
			{
				limit = value;
			}
		}
		public UInt32Value Offsets
		{
			get
			{
				return offsets;
			}
			set
			{
				offsets = value;
			}
		}
		public override ushort TypeId {
			get {
				return CompositeTypeCode;
			}
		}
		public override int GetHashCode()
		{
			return 0;
		}
		/// <summary>
		/// Fields are checked in declaration order and the first mismatch returns false. Schedule
		/// is compared with IsEqualTo and the rest with Equals, so pair uses DataPairRecord.Equals
		/// on both halves. A null field on this instance throws.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj.GetType() == typeof(CompositeStateRecord))
			{
				CompositeStateRecord other = (CompositeStateRecord)obj;
				if (!this.header.Equals(other.header))
				{
					return false;
				}
				if (!this.pair.Equals(other.pair))
				{
					return false;
				}
				if (!this.firstSetting.Equals(other.firstSetting))
				{
					return false;
				}
				if (!this.secondSetting.Equals(other.secondSetting))
				{
					return false;
				}
				if (!this.thirdSetting.Equals(other.thirdSetting))
				{
					return false;
				}
				if (!this.fourthSetting.Equals(other.fourthSetting))
				{
					return false;
				}
				if (!this.mode.Equals(other.mode))
				{
					return false;
				}
				if (!this.schedule.IsEqualTo(other.schedule))
				{
					return false;
				}
				if (!this.limit.Equals(other.limit))
				{
					return false;
				}
				if (!this.offsets.Equals(other.offsets))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}
		public static bool operator ==(CompositeStateRecord left, CompositeStateRecord right)
		{
			if (ReferenceEquals(left, null))
			{
				if (ReferenceEquals(right, null))
				{
					return true;
				}
			}
			if (ReferenceEquals(left, null))
			{
				return false;
			}
			return left.Equals(right);
		}
		public static bool operator !=(CompositeStateRecord left, CompositeStateRecord right)
		{
			return !(left == right);
		}
		/// <summary>
		/// The order is header, pair, the four settings, mode, schedule, limit and offsets. The
		/// pair writes its two values inline between header and firstSetting, and Read expects
		/// exactly this sequence.
		/// </summary>
		public override void Write(System.IO.BinaryWriter writer)
		{
			try
			{
				this.header.Write(writer);
				this.pair.Write(writer);
				this.firstSetting.Write(writer);
				this.secondSetting.Write(writer);
				this.thirdSetting.Write(writer);
				this.fourthSetting.Write(writer);
				this.mode.Write(writer);
				this.schedule.Write(writer);
				this.limit.Write(writer);
				this.offsets.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Reads the fields in the same order Write produced them, with the nested pair read as a
		/// whole DataPairRecord. Kind is set to Loaded after the last field, or to Faulted before
		/// the exception is rethrown.
		/// </summary>
		public override void Read(System.IO.BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<UInt32Value>(reader, out this.header);
				TypeCodes.ReadInto<DataPairRecord>(reader, out this.pair);
				TypeCodes.ReadInto<UInt16Value>(reader, out this.firstSetting);
				TypeCodes.ReadInto<UInt16Value>(reader, out this.secondSetting);
				TypeCodes.ReadInto<UInt16Value>(reader, out this.thirdSetting);
				TypeCodes.ReadInto<UInt16Value>(reader, out this.fourthSetting);
				TypeCodes.ReadInto<ByteValue>(reader, out this.mode);
				TypeCodes.ReadInto<BoolValue>(reader, out this.schedule);
				TypeCodes.ReadInto<UInt16Value>(reader, out this.limit);
				TypeCodes.ReadInto<UInt32Value>(reader, out this.offsets);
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
	/// Data value with type id 52. Its status field is a CapabilitySet that is serialized through
	/// SerializableObject instead of its own Write method.
	/// </summary>
	[Brimeto.Types.Data]
	internal class ExtendedStatusRecord : SerializableValue
	{
		private CapabilitySet status;
		private UInt16Value statusSetting;
		private BoolValue primaryEntry;
		private BoolValue secondaryEntry;
		private BoolValue tertiaryEntry;
		private AsciiStringValue firstOffset;
		private AsciiStringValue secondOffset;
		private AsciiStringValue thirdOffset;
		private ItemList<UInt16Value> settingList;
		public const ushort StatusTypeCode = 52;
		/// <summary>
		/// Status starts as CapabilitySet.None and the list starts empty, while the other fields
		/// get fresh values.
		/// </summary>
		public ExtendedStatusRecord()
		{
			this.status = CapabilitySet.None;
			this.statusSetting = new UInt16Value();
			this.primaryEntry = new BoolValue();
			this.secondaryEntry = new BoolValue();
			this.tertiaryEntry = new BoolValue();
			this.firstOffset = new AsciiStringValue();
			this.secondOffset = new AsciiStringValue();
			this.thirdOffset = new AsciiStringValue();
			this.settingList = new ItemList<UInt16Value>();
		}
		public ExtendedStatusRecord(CapabilitySet status, UInt16Value statusSetting, BoolValue primaryEntry, BoolValue secondaryEntry, BoolValue tertiaryEntry, AsciiStringValue firstOffset, AsciiStringValue secondOffset, AsciiStringValue thirdOffset, ItemList<UInt16Value> settingList)
		{
			this.status = status;
			this.statusSetting = statusSetting;
			this.primaryEntry = primaryEntry;
			this.secondaryEntry = secondaryEntry;
			this.tertiaryEntry = tertiaryEntry;
			this.firstOffset = firstOffset;
			this.secondOffset = secondOffset;
			this.thirdOffset = thirdOffset;
			this.settingList = settingList;
		}
		public CapabilitySet Status
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}
		public UInt16Value StatusSetting
		{
			get
			{
				return statusSetting;
			}
			set
			{
				statusSetting = value;
			}
		}
		public BoolValue PrimaryEntry
		{
			get
			{
				return primaryEntry;
			}
			set
			{
				primaryEntry = value;
			}
		}
		public BoolValue SecondaryEntry
		{
			get
			{
				return secondaryEntry;
			}
			set
			{
				secondaryEntry = value;
			}
		}
		public BoolValue TertiaryEntry
		{
			get
			{
				return tertiaryEntry;
			}
			set
			{
				tertiaryEntry = value;
			}
		}
		public AsciiStringValue FirstOffset
		{
			get
			{
				return firstOffset;
			}
			set
			{
				firstOffset = value;
			}
		}
		public AsciiStringValue SecondOffset
		{
			get
			{
				return secondOffset;
			}
			set
			{
				secondOffset = value;
			}
		}
		public AsciiStringValue ThirdOffset
		{
			get
			{
				return thirdOffset;
			}
			set
			{
				thirdOffset = value;
			}
		}
		/// <summary>
		/// Converts between the stored ItemList&lt;UInt16Value&gt; and an array, in the same way as
		/// the array properties of the root records.
		/// </summary>
		public UInt16Value[] SettingList
		{
			get
			{
				return (UInt16Value[])settingList;
			}
			set
			{
				settingList = (ItemList<UInt16Value>)value;
			}
		}
		public override ushort TypeId {
			get {
				return StatusTypeCode;
			}
		}
		public override int GetHashCode()
		{
			return 0;
		}
		/// <summary>
		/// Status is compared with Equals, and the three flags and the setting list with IsEqualTo.
		/// The checks run in declaration order and stop at the first difference, and only when the
		/// runtime type is exactly ExtendedStatusRecord.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj.GetType() == typeof(ExtendedStatusRecord))
			{
				ExtendedStatusRecord other = (ExtendedStatusRecord)obj;
				if (!this.status.Equals(other.status))
				{
					return false;
				}
				if (!this.statusSetting.Equals(other.statusSetting))
				{
					return false;
				}
				if (!this.primaryEntry.IsEqualTo(other.primaryEntry))
				{
					return false;
				}
				if (!this.secondaryEntry.IsEqualTo(other.secondaryEntry))
				{
					return false;
				}
				if (!this.tertiaryEntry.IsEqualTo(other.tertiaryEntry))
				{
					return false;
				}
				if (!this.firstOffset.Equals(other.firstOffset))
				{
					return false;
				}
				if (!this.secondOffset.Equals(other.secondOffset))
				{
					return false;
				}
				if (!this.thirdOffset.Equals(other.thirdOffset))
				{
					return false;
				}
				if (!this.settingList.IsEqualTo(other.settingList))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}
		public static bool operator ==(ExtendedStatusRecord left, ExtendedStatusRecord right)
		{
			if (ReferenceEquals(left, null))
			{
				if (ReferenceEquals(right, null))
				{
					return true;
				}
			}
			if (ReferenceEquals(left, null))
			{
				return false;
			}
			return left.Equals(right);
		}
		public static bool operator !=(ExtendedStatusRecord left, ExtendedStatusRecord right)
		{
			return !(left == right);
		}
		/// <summary>
		/// Status goes first through the generic SerializableObject.WriteObject helper. The
		/// remaining fields follow in declaration order with the list last, which is the order Read
		/// relies on.
		/// </summary>
		public override void Write(System.IO.BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteObject<CapabilitySet>(this.status, writer);
				this.statusSetting.Write(writer);
				this.primaryEntry.Write(writer);
				this.secondaryEntry.Write(writer);
				this.tertiaryEntry.Write(writer);
				this.firstOffset.Write(writer);
				this.secondOffset.Write(writer);
				this.thirdOffset.Write(writer);
				this.settingList.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// The status object comes back from ReadObject and is cast to CapabilitySet before the
		/// other fields are read in Write's order. Kind becomes Loaded after the list is read, or
		/// Faulted just before the exception is rethrown.
		/// </summary>
		public override void Read(System.IO.BinaryReader reader, int length)
		{
			try
			{
				this.status = (CapabilitySet)SerializableObject.ReadObject<CapabilitySet>(reader);
				TypeCodes.ReadInto<UInt16Value>(reader, out this.statusSetting);
				TypeCodes.ReadInto<BoolValue>(reader, out this.primaryEntry);
				TypeCodes.ReadInto<BoolValue>(reader, out this.secondaryEntry);
				TypeCodes.ReadInto<BoolValue>(reader, out this.tertiaryEntry);
				TypeCodes.ReadInto<AsciiStringValue>(reader, out this.firstOffset);
				TypeCodes.ReadInto<AsciiStringValue>(reader, out this.secondOffset);
				TypeCodes.ReadInto<AsciiStringValue>(reader, out this.thirdOffset);
				TypeCodes.ReadInto<ItemList<UInt16Value>>(reader, out this.settingList);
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
