/*
 * Obsolete reply to command 8 whose body is one UnicodeStringValue, written by the value's own
 * Write and read back through TypeCodes.ReadInstance. The compiler warns wherever this class is
 * used.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Mapping]
[Obsolete]
internal class GetUserResponse : ReadableValue<GetUserResponse>
{
	private UnicodeStringValue userInfo_;

	public const byte CommandIdValue = 8;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandIdValue;

	public override string Label => "GetUser";

	public override byte Level => 253;

	public override UInt16Value Descriptor => (UInt16Value)2;

	public UnicodeStringValue UserInfo
	{
		get
		{
			return userInfo_;
		}
		set
		{
			userInfo_ = value;
		}
	}

	public GetUserResponse()
	{
		// Starts with a new string value rather than null, so Write has an object to call before
		// any Read.
		userInfo_ = new UnicodeStringValue();
	}

	public GetUserResponse(UnicodeStringValue userInfo)
	{
		this.userInfo_ = userInfo;
	}

	public override void Write(BinaryWriter message_stream)
	{
		try
		{
			userInfo_.Write(message_stream);
		}
		catch (Exception)
		{
			throw;
		}
	}

	public override void Read(BinaryReader message_stream, int message_size)
	{
		try
		{
			TypeCodes.ReadInstance(message_stream, out userInfo_);
			// Kind becomes Loaded only after the string read returns; an exception from it takes
			// the Faulted path instead.
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
