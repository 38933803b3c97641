/*
 * Defines eight message records that all derive from BinaryRecord. Each one pairs a fixed wire
 * code with a payload size, a version and one or two typed fields. Write serializes the fields in
 * declaration order. Read restores them in the same order through TypeCodes.ReadInto and sets Kind
 * to Loaded on success or Faulted on failure. Equality compares the fields when the runtime type
 * is exactly the same and falls back to the base class otherwise. Several classes share an
 * identical layout and differ only in their wire code, so WireId alone tells them apart.
 */
using System;
using System.IO;

namespace Messages;

/// <summary>
/// Carries a single PageRecord. The bytes this class writes are exactly what PageRecord.Write
/// emits; no extra framing is added here.
/// </summary>
[Root]
internal class DataBlockMessage : BinaryRecord
{
	/// <summary>
	/// Holds an empty record after the parameterless constructor. The other constructor and the
	/// setter store whatever reference they are given, including null.
	/// </summary>
	private PageRecord payload;

	public const ushort MessageCode = 6972;

	public PageRecord Payload
	{
		get
		{
			return payload;
		}
		set
		{
			payload = value;
		}
	}

	/// <summary>
	/// Returning the constant keeps the instance value and MessageCode (6972) from diverging. Each
	/// class in this file has its own code.
	/// </summary>
	public override ushort WireId => MessageCode;

	public override ushort PayloadSize => 1;

	public override byte Version => 27;

	public DataBlockMessage()
	{
		// Starting with an empty PageRecord lets Write and Equals run on a freshly built message
		// before Payload is assigned.
		payload = new PageRecord();
	}

	public DataBlockMessage(PageRecord payload)
	{
		this.payload = payload;
	}

	public override int GetHashCode()
	{
		// A constant hash stays consistent with the field-based Equals, because any two messages
		// that compare equal necessarily return the same value.
		return 0;
	}

	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		// This is an exact type match rather than an is test. A subclass instance skips this
		// branch and is handed to BinaryRecord.Equals.
		if (obj.GetType() == typeof(DataBlockMessage))
		{
			DataBlockMessage other = (DataBlockMessage)obj;
			if (!payload.Equals(other.payload))
			{
				return false;
			}
			return true;
		}
		return base.Equals(obj);
	}

	public static bool operator ==(DataBlockMessage left, DataBlockMessage right)
	{
		// Both operands null gives true, and left null with right set gives false. With left set,
		// Equals decides, and it returns false for a null argument. For example, msg == null with
		// msg non-null yields false.
		if ((object)left != null || (object)right != null)
		{
			if ((object)left == null)
			{
				return false;
			}
			return left.Equals(right);
		}
		return true;
	}

	public static bool operator !=(DataBlockMessage left, DataBlockMessage right)
	{
		return !(left == right);
	}

	public override void Write(BinaryWriter writer)
	{
		try
		{
			// Any exception from PageRecord.Write reaches the caller unchanged; the catch only
			// rethrows.
			payload.Write(writer);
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
			// The out argument replaces the field with the object ReadInto produces rather than
			// filling the existing payload. Kind is set only after that read returns.
			TypeCodes.ReadInto(reader, out payload);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			// Marking the instance Faulted before rethrowing lets a caller that catches the
			// exception still inspect the failed state on the message.
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
/// <summary>
/// Has the same field, layout, equality and read/write behavior as DataBlockMessage; only the wire
/// code differs (6973 instead of 6972).
/// </summary>
[Root]
internal class DataBlockAckMessage : BinaryRecord
{
	private PageRecord payload;

	public const ushort MessageCode = 6973;

	public PageRecord Payload
	{
		get
		{
			return payload;
		}
		set
		{
			payload = value;
		}
	}

	public override ushort WireId => MessageCode;

	public override ushort PayloadSize => 1;

	public override byte Version => 27;

	public DataBlockAckMessage()
	{
		payload = new PageRecord();
	}

	public DataBlockAckMessage(PageRecord payload)
	{
		this.payload = payload;
	}

	public override int GetHashCode()
	{
		return 0;
	}

	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (obj.GetType() == typeof(DataBlockAckMessage))
		{
			DataBlockAckMessage other = (DataBlockAckMessage)obj;
			if (!payload.Equals(other.payload))
			{
				return false;
			}
			return true;
		}
		return base.Equals(obj);
	}

	public static bool operator ==(DataBlockAckMessage left, DataBlockAckMessage right)
	{
		if ((object)left != null || (object)right != null)
		{
			if ((object)left == null)
			{
				return false;
			}
			return left.Equals(right);
		}
		return true;
	}

	public static bool operator !=(DataBlockAckMessage left, DataBlockAckMessage right)
	{
		return !(left == right);
	}

	public override void Write(BinaryWriter writer)
	{
		try
		{
			payload.Write(writer);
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
			// Kind moves to Loaded only after the payload has been read.
			TypeCodes.ReadInto(reader, out payload);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
/// <summary>
/// Carries two DoubleValue lists written back to back. The receiver relies on the field order, not
/// on any marker, to know where the first list ends and the second begins.
/// </summary>
[Root]
internal class PairedListMessage : BinaryRecord
{
	/// <summary>
	/// The list behind FirstItems, serialized before secondItems.
	/// </summary>
	private ItemList<DoubleValue> firstItems;

	private ItemList<DoubleValue> secondItems;

	public const ushort MessageCode = 6974;

	/// <summary>
	/// The getter converts the stored ItemList to an array through an explicit conversion, and the
	/// setter converts an array back. Callers therefore see plain arrays while the field keeps the
	/// serializable list type.
	/// </summary>
	public DoubleValue[] FirstItems
	{
		get
		{
			return (DoubleValue[])firstItems;
		}
		set
		{
			firstItems = (ItemList<DoubleValue>)value;
		}
	}

	public DoubleValue[] SecondItems
	{
		get
		{
			return (DoubleValue[])secondItems;
		}
		set
		{
			secondItems = (ItemList<DoubleValue>)value;
		}
	}

	public override ushort WireId => MessageCode;

	public override ushort PayloadSize => 1;

	public override byte Version => 27;

	public PairedListMessage()
	{
		// Empty lists give Write, Read and Equals non-null fields to work on before anything is
		// assigned.
		firstItems = new ItemList<DoubleValue>();
		secondItems = new ItemList<DoubleValue>();
	}

	public PairedListMessage(ItemList<DoubleValue> firstItems, ItemList<DoubleValue> secondItems)
	{
		this.firstItems = firstItems;
		this.secondItems = secondItems;
	}

	public override int GetHashCode()
	{
		return 0;
	}

	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (obj.GetType() == typeof(PairedListMessage))
		{
			PairedListMessage other = (PairedListMessage)obj;
			// IsEqualTo compares the two lists. The first list that differs ends the check with
			// false, so secondItems is examined only when firstItems match.
			if (!firstItems.IsEqualTo(other.firstItems))
			{
				return false;
			}
			if (!secondItems.IsEqualTo(other.secondItems))
			{
				return false;
			}
			return true;
		}
		return base.Equals(obj);
	}

	public static bool operator ==(PairedListMessage left, PairedListMessage right)
	{
		if ((object)left != null || (object)right != null)
		{
			if ((object)left == null)
			{
				return false;
			}
			return left.Equals(right);
		}
		return true;
	}

	public static bool operator !=(PairedListMessage left, PairedListMessage right)
	{
		return !(left == right);
	}

	public override void Write(BinaryWriter writer)
	{
		try
		{
			// Write order is first list, then second. Read must use the same order, or the two
			// lists swap on the receiving side.
			firstItems.Write(writer);
			secondItems.Write(writer);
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
			// Reads the lists in the order Write emitted them, and only then marks the record
			// Loaded.
			TypeCodes.ReadInto(reader, out firstItems);
			TypeCodes.ReadInto(reader, out secondItems);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
/// <summary>
/// Mirrors PairedListMessage field for field; only the wire code differs (6975).
/// </summary>
[Root]
internal class PairedListReplyMessage : BinaryRecord
{
	private ItemList<DoubleValue> firstItems;

	private ItemList<DoubleValue> secondItems;

	public const ushort MessageCode = 6975;

	public DoubleValue[] FirstItems
	{
		get
		{
			return (DoubleValue[])firstItems;
		}
		set
		{
			firstItems = (ItemList<DoubleValue>)value;
		}
	}

	public DoubleValue[] SecondItems
	{
		get
		{
			return (DoubleValue[])secondItems;
		}
		set
		{
			secondItems = (ItemList<DoubleValue>)value;
		}
	}

	public override ushort WireId => MessageCode;

	public override ushort PayloadSize => 1;

	public override byte Version => 27;

	public PairedListReplyMessage()
	{
		firstItems = new ItemList<DoubleValue>();
		secondItems = new ItemList<DoubleValue>();
	}

	public PairedListReplyMessage(ItemList<DoubleValue> firstItems, ItemList<DoubleValue> secondItems)
	{
		this.firstItems = firstItems;
		this.secondItems = secondItems;
	}

	public override int GetHashCode()
	{
		return 0;
	}

	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (obj.GetType() == typeof(PairedListReplyMessage))
		{
			PairedListReplyMessage other = (PairedListReplyMessage)obj;
			if (!firstItems.IsEqualTo(other.firstItems))
			{
				return false;
			}
			if (!secondItems.IsEqualTo(other.secondItems))
			{
				return false;
			}
			return true;
		}
		return base.Equals(obj);
	}

	public static bool operator ==(PairedListReplyMessage left, PairedListReplyMessage right)
	{
		if ((object)left != null || (object)right != null)
		{
			if ((object)left == null)
			{
				return false;
			}
			return left.Equals(right);
		}
		return true;
	}

	public static bool operator !=(PairedListReplyMessage left, PairedListReplyMessage right)
	{
		return !(left == right);
	}

	public override void Write(BinaryWriter writer)
	{
		try
		{
			firstItems.Write(writer);
			secondItems.Write(writer);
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
			// Uses the same read order as Write: firstItems, then secondItems.
			TypeCodes.ReadInto(reader, out firstItems);
			TypeCodes.ReadInto(reader, out secondItems);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
/// <summary>
/// Uses the same two-list layout as PairedListMessage, identified on the wire by code 6976.
/// </summary>
[Root]
internal class PairedListQueryMessage : BinaryRecord
{
	private ItemList<DoubleValue> firstItems;

	private ItemList<DoubleValue> secondItems;

	public const ushort MessageCode = 6976;

	public DoubleValue[] FirstItems
	{
		get
		{
			return (DoubleValue[])firstItems;
		}
		set
		{
			firstItems = (ItemList<DoubleValue>)value;
		}
	}

	public DoubleValue[] SecondItems
	{
		get
		{
			return (DoubleValue[])secondItems;
		}
		set
		{
			secondItems = (ItemList<DoubleValue>)value;
		}
	}

	public override ushort WireId => MessageCode;

	public override ushort PayloadSize => 1;

	public override byte Version => 27;

	public PairedListQueryMessage()
	{
		firstItems = new ItemList<DoubleValue>();
		secondItems = new ItemList<DoubleValue>();
	}

	public PairedListQueryMessage(ItemList<DoubleValue> firstItems, ItemList<DoubleValue> secondItems)
	{
		this.firstItems = firstItems;
		this.secondItems = secondItems;
	}

	public override int GetHashCode()
	{
		return 0;
	}

	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (obj.GetType() == typeof(PairedListQueryMessage))
		{
			PairedListQueryMessage other = (PairedListQueryMessage)obj;
			if (!firstItems.IsEqualTo(other.firstItems))
			{
				return false;
			}
			if (!secondItems.IsEqualTo(other.secondItems))
			{
				return false;
			}
			return true;
		}
		return base.Equals(obj);
	}

	public static bool operator ==(PairedListQueryMessage left, PairedListQueryMessage right)
	{
		if ((object)left != null || (object)right != null)
		{
			if ((object)left == null)
			{
				return false;
			}
			return left.Equals(right);
		}
		return true;
	}

	public static bool operator !=(PairedListQueryMessage left, PairedListQueryMessage right)
	{
		return !(left == right);
	}

	public override void Write(BinaryWriter writer)
	{
		try
		{
			firstItems.Write(writer);
			secondItems.Write(writer);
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
			// The read order must match Write, first list and then second.
			TypeCodes.ReadInto(reader, out firstItems);
			TypeCodes.ReadInto(reader, out secondItems);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
/// <summary>
/// Another two-list message with the shared layout, distinguished only by code 6977.
/// </summary>
[Root]
internal class PairedListNoticeMessage : BinaryRecord
{
	private ItemList<DoubleValue> firstItems;

	private ItemList<DoubleValue> secondItems;

	public const ushort MessageCode = 6977;

	public DoubleValue[] FirstItems
	{
		get
		{
			return (DoubleValue[])firstItems;
		}
		set
		{
			firstItems = (ItemList<DoubleValue>)value;
		}
	}

	public DoubleValue[] SecondItems
	{
		get
		{
			return (DoubleValue[])secondItems;
		}
		set
		{
			secondItems = (ItemList<DoubleValue>)value;
		}
	}

	public override ushort WireId => MessageCode;

	public override ushort PayloadSize => 1;

	public override byte Version => 27;

	public PairedListNoticeMessage()
	{
		firstItems = new ItemList<DoubleValue>();
		secondItems = new ItemList<DoubleValue>();
	}

	public PairedListNoticeMessage(ItemList<DoubleValue> firstItems, ItemList<DoubleValue> secondItems)
	{
		this.firstItems = firstItems;
		this.secondItems = secondItems;
	}

	public override int GetHashCode()
	{
		return 0;
	}

	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (obj.GetType() == typeof(PairedListNoticeMessage))
		{
			PairedListNoticeMessage other = (PairedListNoticeMessage)obj;
			if (!firstItems.IsEqualTo(other.firstItems))
			{
				return false;
			}
			if (!secondItems.IsEqualTo(other.secondItems))
			{
				return false;
			}
			return true;
		}
		return base.Equals(obj);
	}

	public static bool operator ==(PairedListNoticeMessage left, PairedListNoticeMessage right)
	{
		if ((object)left != null || (object)right != null)
		{
			if ((object)left == null)
			{
				return false;
			}
			return left.Equals(right);
		}
		return true;
	}

	public static bool operator !=(PairedListNoticeMessage left, PairedListNoticeMessage right)
	{
		return !(left == right);
	}

	public override void Write(BinaryWriter writer)
	{
		try
		{
			firstItems.Write(writer);
			secondItems.Write(writer);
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
			// Reads the first list and then the second, matching the order Write used.
			TypeCodes.ReadInto(reader, out firstItems);
			TypeCodes.ReadInto(reader, out secondItems);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
/// <summary>
/// Carries two Int16Value fields written one after the other.
/// </summary>
[Root]
internal class ShortPairMessage : BinaryRecord
{
	private Int16Value first;

	private Int16Value second;

	public const ushort MessageCode = 6978;

	public Int16Value First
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

	public Int16Value Second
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

	public override ushort WireId => MessageCode;

	/// <summary>
	/// This payload size differs from the list-based messages in this file.
	/// </summary>
	public override ushort PayloadSize => 8;

	public override byte Version => 27;

	public ShortPairMessage()
	{
		// Both fields start at zero, so a default message compares equal to another default
		// message through the field-wise Equals.
		first = new Int16Value(0);
		second = new Int16Value(0);
	}

	public ShortPairMessage(Int16Value first, Int16Value second)
	{
		this.first = first;
		this.second = second;
	}

	public override int GetHashCode()
	{
		return 0;
	}

	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (obj.GetType() == typeof(ShortPairMessage))
		{
			ShortPairMessage other = (ShortPairMessage)obj;
			// Compares the fields with Int16Value.Equals, first then second, and returns false at
			// the first mismatch.
			if (!first.Equals(other.first))
			{
				return false;
			}
			if (!second.Equals(other.second))
			{
				return false;
			}
			return true;
		}
		return base.Equals(obj);
	}

	public static bool operator ==(ShortPairMessage left, ShortPairMessage right)
	{
		if ((object)left != null || (object)right != null)
		{
			if ((object)left == null)
			{
				return false;
			}
			return left.Equals(right);
		}
		return true;
	}

	public static bool operator !=(ShortPairMessage left, ShortPairMessage right)
	{
		return !(left == right);
	}

	public override void Write(BinaryWriter writer)
	{
		try
		{
			// The field order is first then second, and Read below consumes them in the same
			// sequence.
			first.Write(writer);
			second.Write(writer);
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
			// Each ReadInto call assigns its field in turn. Kind becomes Loaded only after both
			// have been read.
			TypeCodes.ReadInto(reader, out first);
			TypeCodes.ReadInto(reader, out second);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
/// <summary>
/// Carries one list of StreamGroup entries, identified on the wire by code 6985.
/// </summary>
[Root]
internal class ChannelListMessage : BinaryRecord
{
	private ItemList<StreamGroup> items;

	public const ushort MessageCode = 6985;

	/// <summary>
	/// Exposes the list as an array through the explicit conversions, in the same way as the
	/// DoubleValue list properties.
	/// </summary>
	public StreamGroup[] Items
	{
		get
		{
			return (StreamGroup[])items;
		}
		set
		{
			items = (ItemList<StreamGroup>)value;
		}
	}

	public override ushort WireId => MessageCode;

	public override ushort PayloadSize => 2;

	public override byte Version => 27;

	public ChannelListMessage()
	{
		// An empty list lets a new message be written or compared before Items is set.
		items = new ItemList<StreamGroup>();
	}

	public ChannelListMessage(ItemList<StreamGroup> items)
	{
		this.items = items;
	}

	public override int GetHashCode()
	{
		return 0;
	}

	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (obj.GetType() == typeof(ChannelListMessage))
		{
			ChannelListMessage other = (ChannelListMessage)obj;
			// Equality depends entirely on IsEqualTo over the StreamGroup lists.
			if (!items.IsEqualTo(other.items))
			{
				return false;
			}
			return true;
		}
		return base.Equals(obj);
	}

	public static bool operator ==(ChannelListMessage left, ChannelListMessage right)
	{
		if ((object)left != null || (object)right != null)
		{
			if ((object)left == null)
			{
				return false;
			}
			return left.Equals(right);
		}
		return true;
	}

	public static bool operator !=(ChannelListMessage left, ChannelListMessage right)
	{
		return !(left == right);
	}

	public override void Write(BinaryWriter writer)
	{
		try
		{
			// The list is the whole payload here, so whatever ItemList.Write emits is all this
			// message writes.
			items.Write(writer);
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
			// Replaces items with the list read from the stream, then marks the record Loaded.
			TypeCodes.ReadInto(reader, out items);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
