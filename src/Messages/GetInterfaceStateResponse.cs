/*
 * Reply to command 9 carrying a single InterfaceState enum, which Write emits and Read restores
 * through SerializableObject's enum helpers.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Mapping]
internal class GetInterfaceStateResponse : ReadableValue<GetInterfaceStateResponse>
{
	private InterfaceState interfaceState_;

	public const byte CommandIdValue = 9;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandIdValue;

	public override string Label => "GetInterfaceState";

	public override byte Level => 253;

	public override UInt16Value Descriptor => (UInt16Value)2;

	public InterfaceState InterfaceState
	{
		get
		{
			return interfaceState_;
		}
		set
		{
			interfaceState_ = value;
		}
	}

	public GetInterfaceStateResponse()
	{
		// Until a Read succeeds or a value is assigned, InterfaceState reports Unknown.
		interfaceState_ = InterfaceState.Unknown;
	}

	public GetInterfaceStateResponse(InterfaceState interfaceState)
	{
		this.interfaceState_ = interfaceState;
	}

	public override void Write(BinaryWriter message_stream)
	{
		try
		{
			SerializableObject.WriteEnum<InterfaceState>(interfaceState_, message_stream);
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
			// The field is assigned only after ReadEnum returns and the cast succeeds, so a failed
			// Read leaves the previous state in place while the catch switches Kind to Faulted.
			interfaceState_ = (InterfaceState)SerializableObject.ReadEnum<InterfaceState>(message_stream);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
