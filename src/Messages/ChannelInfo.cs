/*
 * Holds a channel kind, an index and a label as one serializable record, and moves it to and from
 * a binary stream. Write emits kind, index and label in that order, and Read consumes them in the
 * same order, so the two methods must change together. Equality compares all three fields.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Brimeto.Types;

namespace Messages;

[Data]
internal class ChannelInfo : SerializableValue
{
	private ChannelKind kind;

	private UInt16Value index;

	private ByteValue label;

	public const ushort ChannelCode = 62684;

	public ChannelInfo()
	{
		this.kind = ChannelKind.Value0;
		this.index = new UInt16Value(0);
		this.label = new ByteValue(0);
	}

	public ChannelInfo(ChannelKind kind, UInt16Value index, ByteValue label)
	{
		this.kind = kind;
		this.index = index;
		this.label = label;
	}

	public ChannelKind Kind11
	{
		get
		{
			return this.kind;
		}
		set
		{
			this.kind = value;
		}
	}

	public UInt16Value Index
	{
		get
		{
			return this.index;
		}
		set
		{
			this.index = value;
		}
	}

	public ByteValue Label
	{
		get
		{
			return this.label;
		}
		set
		{
			this.label = value;
		}
	}

	public override ushort TypeId => ChannelCode;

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
		// Only an exact ChannelInfo matches here; a derived type or any other object falls through
		// to base.Equals.
		if (other.GetType() == typeof(ChannelInfo))
		{
			ChannelInfo obj = (ChannelInfo)other;
			if (!this.kind.Equals(obj.kind))
			{
				return false;
			}
			if (!this.index.Equals(obj.index))
			{
				return false;
			}
			if (!this.label.Equals(obj.label))
			{
				return false;
			}
			return true;
		}
		return base.Equals(other);
	}

	public static bool operator ==(ChannelInfo left, ChannelInfo right)
	{
		// Casting to object keeps these null tests from calling this operator again. Both null
		// gives true, only left null gives false, and a null right reaches Equals, which returns
		// false.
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

	public static bool operator !=(ChannelInfo left, ChannelInfo right)
	{
		return !(left == right);
	}

	public override void Write(BinaryWriter writer)
	{
		SerializableObject.WriteEnum<ChannelKind>(this.kind, writer);
		this.index.Write(writer);
		this.label.Write(writer);
	}

	public override void Read(BinaryReader reader, int length)
	{
		try
		{
			this.kind = (ChannelKind)SerializableObject.ReadEnum<ChannelKind>(reader);
			TypeCodes.ReadInstance<UInt16Value>(reader, out this.index);
			TypeCodes.ReadInstance<ByteValue>(reader, out this.label);
			// The record is marked Loaded only after all three fields are read; any exception sets
			// Faulted and is rethrown.
			this.Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			this.Kind = PacketKind.Faulted;
			throw;
		}
	}
}
