/*
 * Holds a session record of four byte values, a 16-bit flags value and two enums, a route and a
 * status, and moves it to and from a binary stream. Write emits the seven fields in declaration
 * order, and the enums go through the helpers in SerializableObject at positions two and six. Read
 * consumes them in exactly that order, so the two lists must stay aligned. Equality compares all
 * seven fields, and Read reports its outcome through the inherited Kind.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;

namespace Messages;

[Data]
internal class SessionRecord : SerializableValue
{
	private ByteValue payload;

	private RouteMode route;

	private ByteValue body;

	private UInt16Value flags;

	private ByteValue extra;

	private RequestStatus status;

	private ByteValue trailer;

	public const ushort SessionCode = 44514;

	/// <summary>
	/// Defaults are zero values, RouteMode.None and RequestStatus.Ok, giving a writable record without
	/// arguments.
	/// </summary>
	public SessionRecord()
	{
		this.payload = new ByteValue(0);
		this.route = RouteMode.None;
		this.body = new ByteValue(0);
		this.flags = new UInt16Value(0);
		this.extra = new ByteValue(0);
		this.status = RequestStatus.Ok;
		this.trailer = new ByteValue(0);
	}

	/// <summary>
	/// The values are stored unchanged; nothing here ties status to the other fields.
	/// </summary>
	public SessionRecord(ByteValue payload, RouteMode route, ByteValue body, UInt16Value flags, ByteValue extra, RequestStatus status, ByteValue trailer)
	{
		this.payload = payload;
		this.route = route;
		this.body = body;
		this.flags = flags;
		this.extra = extra;
		this.status = status;
		this.trailer = trailer;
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

	public RouteMode Route
	{
		get
		{
			return this.route;
		}
		set
		{
			this.route = value;
		}
	}

	public ByteValue Body
	{
		get
		{
			return this.body;
		}
		set
		{
			this.body = value;
		}
	}

	public UInt16Value Flags
	{
		get
		{
			return this.flags;
		}
		set
		{
			this.flags = value;
		}
	}

	public ByteValue Extra
	{
		get
		{
			return this.extra;
		}
		set
		{
			this.extra = value;
		}
	}

	public RequestStatus Status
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

	public ByteValue Trailer
	{
		get
		{
			return this.trailer;
		}
		set
		{
			this.trailer = value;
		}
	}

	public override ushort TypeId => SessionCode;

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
		// Only an exact SessionRecord is compared field by field; any other type, derived ones
		// included, is passed to base.Equals.
		if (other.GetType() == typeof(SessionRecord))
		{
			SessionRecord obj = (SessionRecord)other;
			// Checks run in wire order and stop at the first differing field.
			if (!this.payload.Equals(obj.payload))
			{
				return false;
			}
			if (!this.route.Equals(obj.route))
			{
				return false;
			}
			if (!this.body.Equals(obj.body))
			{
				return false;
			}
			if (!this.flags.Equals(obj.flags))
			{
				return false;
			}
			if (!this.extra.Equals(obj.extra))
			{
				return false;
			}
			if (!this.status.Equals(obj.status))
			{
				return false;
			}
			if (!this.trailer.Equals(obj.trailer))
			{
				return false;
			}
			return true;
		}
		return base.Equals(other);
	}

	public static bool operator ==(SessionRecord left, SessionRecord right)
	{
		// Both null is equal, left null alone is not, and otherwise Equals decides, which returns
		// false for a null right.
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

	public static bool operator !=(SessionRecord left, SessionRecord right)
	{
		return !(left == right);
	}

	public override void Write(BinaryWriter writer)
	{
		this.payload.Write(writer);
		// The route is written as an enum here and read back with ReadEnum second in Read.
		SerializableObject.WriteEnum<RouteMode>(this.route, writer);
		this.body.Write(writer);
		this.flags.Write(writer);
		this.extra.Write(writer);
		// The status is the second enum, written sixth, after extra and before trailer.
		SerializableObject.WriteEnum<RequestStatus>(this.status, writer);
		this.trailer.Write(writer);
	}

	public override void Read(BinaryReader reader, int length)
	{
		try
		{
			TypeCodes.ReadInstance<ByteValue>(reader, out this.payload);
			this.route = (RouteMode)SerializableObject.ReadEnum<RouteMode>(reader);
			TypeCodes.ReadInstance<ByteValue>(reader, out this.body);
			TypeCodes.ReadInstance<UInt16Value>(reader, out this.flags);
			TypeCodes.ReadInstance<ByteValue>(reader, out this.extra);
			// This read must stay sixth to match Write; the result of ReadEnum is cast back to
			// RequestStatus.
			this.status = (RequestStatus)SerializableObject.ReadEnum<RequestStatus>(reader);
			TypeCodes.ReadInstance<ByteValue>(reader, out this.trailer);
			// Loaded is set only after the trailer, the last field, has been read.
			this.Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			// On any failure the record is marked Faulted and the exception is rethrown, so fields
			// read earlier keep their new values.
			this.Kind = PacketKind.Faulted;
			throw;
		}
	}
}
