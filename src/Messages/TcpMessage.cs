/*
 * Defines four message records that write their fields in a fixed order through a BinaryWriter and
 * rebuild them with TypeCodes.ReadInstance in that same order, so each Write and Read pair must
 * list fields identically. Each record reports its own ClassId through TypeId, compares field by
 * field in Equals, and routes == and != through Equals. Read sets Kind to Loaded after every field
 * is read, or to Faulted before rethrowing. GroupRecord embeds a list of ProfileRecord, so a
 * group's payload nests whole profile records after its DeviceInstance.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    /// <summary>
    /// Record made of a UInt32Value, a ByteValue and a list of WorkspaceState entries, serialized
    /// in that order.
    /// </summary>
    [Data]
    internal class HeaderRecord2 : SerializableValue
    {
        private UInt32Value mainHeader;
        private ByteValue bounds;
        private ItemList<WorkspaceState> records;
        /// <summary>
        /// TypeId returns this constant; the four records here use 66 through 69, so each reports a
        /// different id.
        /// </summary>
        public const ushort ClassId = 66;
        /// <summary>
        /// The parameterless constructor fills every field, so Equals and Write have an object to
        /// call on before Read or the setters run.
        /// </summary>
        public HeaderRecord2() { this.mainHeader = new UInt32Value(); this.bounds = new ByteValue(); this.records = new ItemList<WorkspaceState>(); }
        public HeaderRecord2(UInt32Value mainHeader, ByteValue bounds, ItemList<WorkspaceState> records) { this.mainHeader = mainHeader; this.bounds = bounds; this.records = records; }
        public UInt32Value MainHeader { get { return this.mainHeader; } set { this.mainHeader = value; } }
        public ByteValue Bounds { get { return this.bounds; } set { this.bounds = value; } }
        /// <summary>
        /// Converts between the array and ItemList forms with the list type's explicit casts in
        /// both directions.
        /// </summary>
        public WorkspaceState[] Records { get { return (WorkspaceState[])this.records; } set { this.records = (ItemList<WorkspaceState>)value; } }
        public override ushort TypeId { get { return ClassId; } }
        /// <summary>
        /// Returning a constant keeps the hash consistent with Equals however the fields change,
        /// but every instance falls into the same hash bucket.
        /// </summary>
        public override int GetHashCode() { return 0; }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // Any other runtime type, including a subclass, is handed to the base Equals instead
            // of being compared field by field.
            if (obj.GetType() != typeof(HeaderRecord2)) return base.Equals(obj);
            HeaderRecord2 other = (HeaderRecord2)obj;
            if (!this.mainHeader.Equals(other.mainHeader)) return false;
            if (!this.bounds.Equals(other.bounds)) return false;
            // The list field is compared with IsEqualTo rather than Equals.
            if (!this.records.IsEqualTo(other.records)) return false;
            return true;
        }
        /// <summary>
        /// Two nulls are equal and a null left side is unequal; a null right side reaches Equals,
        /// which returns false.
        /// </summary>
        public static bool operator ==(HeaderRecord2 left, HeaderRecord2 right) { if ((object)left == null && (object)right == null) return true; if ((object)left == null) return false; return left.Equals(right); }
        public static bool operator !=(HeaderRecord2 left, HeaderRecord2 right) { return !(left == right); }
        /// <summary>
        /// Field order here is the wire order and must stay in step with Read.
        /// </summary>
        public override void Write(BinaryWriter writer) { try { this.mainHeader.Write(writer); this.bounds.Write(writer); this.records.Write(writer); } catch (Exception) { throw; } }
        /// <summary>
        /// Kind becomes Loaded only after all three reads succeed; if a later read throws, fields
        /// already read keep their new values while Kind is Faulted.
        /// </summary>
        public override void Read(BinaryReader reader, int length) { try { TypeCodes.ReadInstance<UInt32Value>(reader, out this.mainHeader); TypeCodes.ReadInstance<ByteValue>(reader, out this.bounds); TypeCodes.ReadInstance<ItemList<WorkspaceState>>(reader, out this.records); this.Kind = PacketKind.Loaded; } catch (Exception) { this.Kind = PacketKind.Faulted; throw; } }
    }
    /// <summary>
    /// Record of an AsciiStringValue followed by two ByteValue fields; instances are also the
    /// elements of GroupRecord's list.
    /// </summary>
    [Data]
    internal class ProfileRecord : SerializableValue
    {
        private AsciiStringValue profileInfo;
        private ByteValue bounds;
        private ByteValue extent;
        /// <summary>
        /// Distinct from the neighbouring 66, 68 and 69 so TypeId tells the records apart.
        /// </summary>
        public const ushort ClassId = 67;
        /// <summary>
        /// All three fields start as fresh empty values, so a default instance can be written or
        /// compared at once.
        /// </summary>
        public ProfileRecord() { this.profileInfo = new AsciiStringValue(); this.bounds = new ByteValue(); this.extent = new ByteValue(); }
        public ProfileRecord(AsciiStringValue profileInfo, ByteValue bounds, ByteValue extent) { this.profileInfo = profileInfo; this.bounds = bounds; this.extent = extent; }
        public AsciiStringValue ProfileInfo { get { return this.profileInfo; } set { this.profileInfo = value; } }
        public ByteValue Bounds { get { return this.bounds; } set { this.bounds = value; } }
        public ByteValue Extent { get { return this.extent; } set { this.extent = value; } }
        public override ushort TypeId { get { return ClassId; } }
        public override int GetHashCode() { return 0; }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (obj.GetType() != typeof(ProfileRecord)) return base.Equals(obj);
            ProfileRecord other = (ProfileRecord)obj;
            if (!this.profileInfo.Equals(other.profileInfo)) return false;
            if (!this.bounds.Equals(other.bounds)) return false;
            if (!this.extent.Equals(other.extent)) return false;
            return true;
        }
        public static bool operator ==(ProfileRecord left, ProfileRecord right) { if ((object)left == null && (object)right == null) return true; if ((object)left == null) return false; return left.Equals(right); }
        public static bool operator !=(ProfileRecord left, ProfileRecord right) { return !(left == right); }
        /// <summary>
        /// Writes string, bounds, extent; Read restores them in that same sequence.
        /// </summary>
        public override void Write(BinaryWriter writer) { try { this.profileInfo.Write(writer); this.bounds.Write(writer); this.extent.Write(writer); } catch (Exception) { throw; } }
        /// <summary>
        /// Both ByteValue fields share one type, so swapping bounds and extent here or in Write
        /// would still parse but put values in the wrong fields.
        /// </summary>
        public override void Read(BinaryReader reader, int length) { try { TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.profileInfo); TypeCodes.ReadInstance<ByteValue>(reader, out this.bounds); TypeCodes.ReadInstance<ByteValue>(reader, out this.extent); this.Kind = PacketKind.Loaded; } catch (Exception) { this.Kind = PacketKind.Faulted; throw; } }
    }
    /// <summary>
    /// Record of a DeviceInstance followed by a list of ProfileRecord entries.
    /// </summary>
    [Data]
    internal class GroupRecord : SerializableValue
    {
        /// <summary>
        /// Written first, ahead of the profile list.
        /// </summary>
        private DeviceInstance metaInfo;
        private ItemList<ProfileRecord> items;
        public const ushort ClassId = 68;
        public GroupRecord() { this.metaInfo = new DeviceInstance(); this.items = new ItemList<ProfileRecord>(); }
        public GroupRecord(DeviceInstance metaInfo, ItemList<ProfileRecord> items) { this.metaInfo = metaInfo; this.items = items; }
        public DeviceInstance MetaInfo { get => this.metaInfo; set => this.metaInfo = value; }
        /// <summary>
        /// Same explicit cast pair as HeaderRecord2.Records, here over ProfileRecord elements.
        /// </summary>
        public ProfileRecord[] Items { get => (ProfileRecord[])this.items; set => this.items = (ItemList<ProfileRecord>)value; }
        public override ushort TypeId { get { return ClassId; } }
        public override int GetHashCode() { return 0; }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (obj.GetType() != typeof(GroupRecord)) return base.Equals(obj);
            GroupRecord other = (GroupRecord)obj;
            if (!this.metaInfo.Equals(other.metaInfo)) return false;
            if (!this.items.IsEqualTo(other.items)) return false;
            return true;
        }
        public static bool operator ==(GroupRecord left, GroupRecord right) { if ((object)left == null && (object)right == null) return true; if ((object)left == null) return false; return left.Equals(right); }
        public static bool operator !=(GroupRecord left, GroupRecord right) { return !(left == right); }
        /// <summary>
        /// Writes the DeviceInstance value before the profile list; Read expects the same order.
        /// </summary>
        public override void Write(BinaryWriter writer) { try { this.metaInfo.Write(writer); this.items.Write(writer); } catch (Exception) { throw; } }
        /// <summary>
        /// Reads the DeviceInstance and then the ProfileRecord list; Kind is set to Loaded only
        /// after both reads complete.
        /// </summary>
        public override void Read(BinaryReader reader, int length) { try { TypeCodes.ReadInstance<DeviceInstance>(reader, out this.metaInfo); TypeCodes.ReadInstance<ItemList<ProfileRecord>>(reader, out this.items); this.Kind = PacketKind.Loaded; } catch (Exception) { this.Kind = PacketKind.Faulted; throw; } }
    }
    /// <summary>
    /// Record of a DeviceInstance, a UInt32Value and a ByteValue, serialized in that order.
    /// </summary>
    [Data]
    internal class MetaRecord : SerializableValue
    {
        private DeviceInstance metaData;
        private UInt32Value headerData;
        private ByteValue rangeData;
        /// <summary>
        /// Last of the 66 to 69 ids used by the four records here.
        /// </summary>
        public const ushort ClassId = 69;
        public MetaRecord() { this.metaData = new DeviceInstance(); this.headerData = new UInt32Value(); this.rangeData = new ByteValue(); }
        public MetaRecord(DeviceInstance metaData, UInt32Value headerData, ByteValue rangeData) { this.metaData = metaData; this.headerData = headerData; this.rangeData = rangeData; }
        public DeviceInstance MetaData { get { return this.metaData; } set { this.metaData = value; } }
        public UInt32Value HeaderData { get { return this.headerData; } set { this.headerData = value; } }
        public ByteValue RangeData { get { return this.rangeData; } set { this.rangeData = value; } }
        public override ushort TypeId { get { return ClassId; } }
        public override int GetHashCode() { return 0; }
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (obj.GetType() != typeof(MetaRecord)) return base.Equals(obj);
            MetaRecord other = (MetaRecord)obj;
            // Fields are checked in declaration order and the first mismatch returns false without
            // checking the rest.
            if (!this.metaData.Equals(other.metaData)) return false;
            if (!this.headerData.Equals(other.headerData)) return false;
            if (!this.rangeData.Equals(other.rangeData)) return false;
            return true;
        }
        public static bool operator ==(MetaRecord left, MetaRecord right) { if ((object)left == null && (object)right == null) return true; if ((object)left == null) return false; return left.Equals(right); }
        public static bool operator !=(MetaRecord left, MetaRecord right) { return !(left == right); }
        /// <summary>
        /// Same DeviceInstance-first order as GroupRecord.Write, followed by the header and range
        /// values.
        /// </summary>
        public override void Write(BinaryWriter writer) { try { this.metaData.Write(writer); this.headerData.Write(writer); this.rangeData.Write(writer); } catch (Exception) { throw; } }
        /// <summary>
        /// A failure in any of the three reads sets Kind to Faulted and rethrows the original
        /// exception.
        /// </summary>
        public override void Read(BinaryReader reader, int length) { try { TypeCodes.ReadInstance<DeviceInstance>(reader, out this.metaData); TypeCodes.ReadInstance<UInt32Value>(reader, out this.headerData); TypeCodes.ReadInstance<ByteValue>(reader, out this.rangeData); this.Kind = PacketKind.Loaded; } catch (Exception) { this.Kind = PacketKind.Faulted; throw; } }
    }
}
